/*
 * Makes the tk2dSprite blink: hidden for a random 0 to 1 seconds, then visible for another random
 * 0 to 1 seconds, repeating forever.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour 

{
	private float time;

	void Start () 
	{
			StartCoroutine(blinkEffect());
	}

	void Update () 
	{
	
	}


	IEnumerator blinkEffect()
	{
		gameObject.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		time = Random.Range(0f, 1f);
		yield return new WaitForSeconds(time);
		gameObject.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		time = Random.Range(0f, 1f);
		yield return new WaitForSeconds(time);
		// Restarts itself to loop.
		StartCoroutine(blinkEffect());
	}
}
