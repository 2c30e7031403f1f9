/*
 * Holds one skid-mark section: its centre, normal, tangent, left and right edge points, intensity
 * and an index.
 */
using UnityEngine;

[System.Serializable]
public class markSection 
{ 
	public Vector3 pos = Vector3.zero;
	public Vector3 normal = Vector3.zero;
	public Vector4 tangent = Vector4.zero;
	public Vector3 posl = Vector3.zero;
	public Vector3 posr = Vector3.zero;
	public float intensity;
	public int lastIndex;		
}
