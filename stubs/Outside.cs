// Stand-ins for the outside code that the game calls besides the engine: the iTween animation
// library (ShakeRotation only) and JCBridge, the native ad bridge, which shows no ads and prints
// what it was asked to do.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear
	}

	static readonly System.Random random = new System.Random(1);
	Vector3 amount;
	float time;
	float elapsed;
	Quaternion start;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	// Shakes the target's rotation by up to "amount" degrees on each axis for "time" seconds, then puts it back.
	public static void ShakeRotation(GameObject target, Hashtable args)
	{
		iTween shake = target.AddComponent<iTween>();
		shake.amount = (Vector3)args["amount"];
		shake.time = Convert.ToSingle(args["time"]);
		shake.start = target.transform.rotation;
	}

	public virtual void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed >= time)
		{
			transform.rotation = start;
			Destroy(this);
			return;
		}
		float fade = 1 - elapsed / time;
		transform.rotation = start * Quaternion.Euler(Shake(amount.x * fade), Shake(amount.y * fade), Shake(amount.z * fade));
	}

	static float Shake(float limit)
	{
		return (float)(random.NextDouble() * 2 - 1) * limit;
	}
}

public static class JCBridge
{
	public static void LaunchAdInterstitial()
	{
		Console.WriteLine("ads: interstitial (none shown)");
	}

	public static void EnableRemoveAdButton(bool enable)
	{
		Console.WriteLine("ads: remove-ad button " + (enable ? "on" : "off"));
	}
}
