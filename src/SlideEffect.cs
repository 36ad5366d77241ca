/*
 * Rotates the object on one axis after a half-second delay, then removes itself; a static flag
 * marks whether a slide is in progress across all instances.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour 
{
	
	private float angle, time, speed;
	private string axis;
	public  static bool isSlideEffectDone = true;
	
	public SlideEffect(float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	IEnumerator slideEffect(float angle,float time,float  speed, string axis )
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		
		
		// iTween calls rotateDone on this object when the tween ends, which sets the shared flag
		// back to true.
		iTween.RotateTo(gameObject, iTween.Hash(axis,angle,"time",time,"speed",speed, "onComplete","rotateDone","onCompleteTarget",gameObject ));
		yield return new WaitForSeconds(time);
		Destroy(gameObject.GetComponent<SlideEffect>());
		
	}
	
	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}
	
	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
