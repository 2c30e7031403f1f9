// Stand-in for the Unity components that the game uses: Transform, GUI elements, assets, audio,
// camera, colliders and rigidbody. Nothing simulates physics; values stay as they are set.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		// No object has a parent here, so local angles are the world angles.
		public Vector3 localEulerAngles
		{
			get { return eulerAngles; }
			set { eulerAngles = value; }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d.magnitude < 1e-6f)
				return;
			double yaw = Math.Atan2(d.x, d.z) * 180 / Math.PI;
			double pitch = -Math.Asin(d.y / d.magnitude) * 180 / Math.PI;
			rotation = Quaternion.Euler((float)pitch, (float)yaw, 0);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * point;
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		/// <summary>
		/// The width and height are ignored here, whereas in Unity they set the new texture's size.
		/// </summary>
		public Texture2D(int width, int height)
		{
		}
	}

	public class Font : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Vector2 pixelOffset;
		public Font font;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1;
		public float pitch = 1;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// Play only prints the clip name, and isPlaying never returns to false, whereas in Unity
		/// playback is heard and isPlaying turns false when the clip ends.
		/// </summary>
		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("sound: " + (clip ? clip.name : "none"));
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Console.WriteLine("sound: " + (clip ? clip.name : "none"));
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				return Engine.Objects.Where(o => o.activeSelf && o.tag == "MainCamera")
					.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);
			}
		}
	}

	public class Collider : Component
	{
	}

	public class WheelCollider : Collider
	{
		public float rpm;
		public float steerAngle;
		public float motorTorque;
		public float brakeTorque;
		public float radius = 0.5f;
		public float suspensionDistance = 0.3f;
		public Vector3 center;
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		public float drag;
		public Vector3 velocity;

		// No physics engine moves the body, so a force changes nothing.
		public void AddRelativeForce(Vector3 force)
		{
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		// The only thing a ray can hit is the flat ground at y = 0, from above.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float length = direction.magnitude;
			if (origin.y < 0 || length == 0 || direction.y >= 0)
				return false;
			Vector3 unit = direction * (1 / length);
			float distance = origin.y / -unit.y;
			if (distance > maxDistance)
				return false;
			hitInfo.point = origin + unit * distance;
			return true;
		}
	}
}
