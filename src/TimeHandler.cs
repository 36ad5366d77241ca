/*
 * Caches this object's tk2dTextMesh at Start and holds public time fields, seconds defaulting to
 * 50.
 */
using UnityEngine;

public class TimeHandler : MonoBehaviour {

	private tk2dTextMesh timer;

	public float f_Munites, f_Miliseconds;
	public float f_Seconds = 50;

	void Start () 
	{
		timer = gameObject.GetComponent<tk2dTextMesh>();
	}

	void Update () 
	{

	}
}
