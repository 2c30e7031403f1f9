/*
 * Coroutine that slides the attached GUIText down the screen, scaling every pixel offset by
 * AdjustGUI.hmult. With flag set, it shows TextsA[indexpos], drops it from 280 to condition in
 * steps of 10, holds it for a second and hides it. Otherwise it shows str, drops it the same way,
 * holds it, raises it to 420 and hides it half a second later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GuiTextUp_Down : MonoBehaviour
{
	public AdjustGUI adjustGui;

	public virtual IEnumerator Down(int indexpos, int condition, string str, bool flag)
	{
	    if (flag)
	    {

	        GetComponent<GUIText>().pixelOffset = new Vector2(GetComponent<GUIText>().pixelOffset.x, 280*AdjustGUI.hmult);
	        GetComponent<GUIText>().text = ConstantScript.TextsA[indexpos];
	        GetComponent<GUIText>().enabled = true;
	        // Each step waits a tiny time, so the text moves about once per frame. For example,
	        // condition 200 gives nine positions (280, 270 … 200). If condition is above 280, the
	        // loop is skipped.
	        for (var i = 280; i >= condition; i -= 10)
	        {
	            yield return new WaitForSeconds(0.00001f);
	            GetComponent<GUIText>().pixelOffset = new Vector2(GetComponent<GUIText>().pixelOffset.x, i*AdjustGUI.hmult);
	        }

	        yield return new WaitForSeconds(1);
	        GetComponent<GUIText>().enabled = false;
	    }
	    else
	    {
	        GetComponent<GUIText>().text = str;
	        GetComponent<GUIText>().enabled = true;
	        for (var i = 280; i >= condition; i -= 10)
	        {
	            yield return new WaitForSeconds(0.00001f);
	            GetComponent<GUIText>().pixelOffset = new Vector2(GetComponent<GUIText>().pixelOffset.x, i*AdjustGUI.hmult);
	        }

	        yield return new WaitForSeconds(1);
	        // Moves the text back up from condition to 420, higher than where it started, so it
	        // leaves the screen upward before being hidden.
	        for (var i = condition; i <= 420; i += 10)
	        {
	            yield return new WaitForSeconds(0.00001f);
	            GetComponent<GUIText>().pixelOffset = new Vector2(GetComponent<GUIText>().pixelOffset.x, i*AdjustGUI.hmult);
	        }

	        yield return new WaitForSeconds(0.5f);
	        GetComponent<GUIText>().enabled = false;
	    }
	}

	public virtual void Main()
	{
	}
}
