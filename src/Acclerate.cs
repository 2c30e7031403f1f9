/*
 * An empty behaviour with no fields or methods, so attaching it adds nothing.
 */
using UnityEngine;

[System.Serializable]
public class Acclerate : MonoBehaviour
{	
	
}
