/*
 * When any collider enters the trigger of the object named "bottom", the shared counter picks a
 * stage. That stage turns marker c1, c2 or c3 opaque white and shrinks both coal objects: to
 * 0.8×0.67, then 0.6×0.5, then zero scale, which hides them.
 */
using UnityEngine;

public class BottomCollision : MonoBehaviour {

	/// <summary>
	/// Static, so every instance reads the same value; values outside 1 to 3 make the trigger do
	/// nothing.
	/// </summary>
	public static int counter = 1;
	// Use this for initialization
	void Start () {

	}

	void OnTriggerEnter(Collider other)
	{

		if(gameObject.name == "bottom")
		{
		
			if(counter == 1)
			{
				GameObject.Find("c1").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
				GameObject.Find("Coal2").transform.localScale = new Vector2(0.8f,0.67f);
				GameObject.Find("Coal1").transform.localScale = new Vector2(0.8f,0.67f);
				print ("counter = "+counter);
			}
			
			if(counter == 2)
			{
				GameObject.Find("c2").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
				GameObject.Find("Coal2").transform.localScale = new Vector2(0.6f,0.5f);
				GameObject.Find("Coal1").transform.localScale = new Vector2(0.6f,0.5f);
				print ("counter = "+counter);
			}
			
			if(counter == 3)
			{
				GameObject.Find("c3").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
				GameObject.Find("Coal2").transform.localScale = new Vector2(0f,0f);
				GameObject.Find("Coal1").transform.localScale = new Vector2(0f,0f);
				print ("counter = "+counter);
			}


		}

	

	}

	// Update is called once per frame
	void Update () {


	}
}
