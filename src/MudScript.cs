/*
 * Shrinks three mud patches in turn as an object named Roller keeps entering this trigger.
 * RollerMove's static mudCounter picks the patch (0, 1 or 2), and the static MudScale holds its
 * current size. Each hit lowers MudScale and applies it to the patch's mud, stone layer and hole
 * objects. Once MudScale is no longer positive, the patch is set to zero scale and mudCounter
 * advances; after the first two patches MudScale is also reset to 1. When mudCounter reaches 3, no
 * branch runs.
 */
using UnityEngine;

public class MudScript : MonoBehaviour {

	/// <summary>
	/// Because it is static, one size is shared by every MudScript instance and carries over from
	/// hit to hit.
	/// </summary>
	public static float MudScale = 1f;

	public static int counter;

	// Use this for initialization
	void Start () {

		print ("Start counter" + counter);
	
	}

	void OnTriggerEnter2D(Collider2D other) {

		//on first roll in mud sequence

		if((other.gameObject.name == "Roller") && RollerMove.mudCounter == 0)
			{

				// From 1, ten hits leave about 0.05. The eleventh takes it just below zero and
				// that value is still applied. The twelfth reaches the clearing branch, so each
				// patch takes twelve roller entries.
				if(MudScale > 0)
					{ 
						MudScale -= 0.095f;
						print (" MudScale " + MudScale);
						GameObject.Find("mud1").transform.localScale = new Vector2(MudScale,MudScale);
						GameObject.Find("stone layer1").transform.localScale = new Vector2(MudScale,MudScale);
						GameObject.Find("hole1").transform.localScale = new Vector2(MudScale,MudScale);

					}
				else
					{
						
						AudioScript.instance.playMusic(10);
						GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play ();
						GameObject.Find("mud1").transform.localScale = new Vector2(0,0);
						GameObject.Find("stone layer1").transform.localScale = new Vector2(0,0);
						GameObject.Find("hole1").transform.localScale = new Vector2(0,0);
						// The blocks below are else-ifs, so the collision that clears this patch
						// leaves the next one whole.
						RollerMove.mudCounter += 1;
						print ("mudCounter " + RollerMove.mudCounter);
						// Resetting gives the next patch a full starting size.
						MudScale = 1;
				
					}
			}

		//on second roll in mud sequence

		else if((other.gameObject.name == "Roller") && RollerMove.mudCounter == 1)
			{

				if(MudScale > 0)
				{ 
					MudScale -= 0.095f;
					print (" MudScale " + MudScale);
					GameObject.Find("mud2").transform.localScale = new Vector2(MudScale,MudScale);
					GameObject.Find("stone layer2").transform.localScale = new Vector2(MudScale,MudScale);
					GameObject.Find("hole2").transform.localScale = new Vector2(MudScale,MudScale);

				}
				else
				{
					AudioScript.instance.playMusic(10);
					// The second patch plays Hit_04 instead of Hit_01.
					GameObject.Find("Hit_04").GetComponent<ParticleSystem>().Play ();
					GameObject.Find("mud2").transform.localScale = new Vector2(0,0);
					GameObject.Find("stone layer2").transform.localScale = new Vector2(0,0);
					GameObject.Find("hole2").transform.localScale = new Vector2(0,0);
					RollerMove.mudCounter += 1;
					print ("mudCounter " + RollerMove.mudCounter);
					MudScale = 1;

				}
			}

		//on third and last roll in mud sequence
		else if((other.gameObject.name == "Roller") && RollerMove.mudCounter == 2)
		{

			if(MudScale > 0)
			{ 
				MudScale -= 0.095f;
				print (" MudScale " + MudScale);
				GameObject.Find("mud3").transform.localScale = new Vector2(MudScale,MudScale);
				GameObject.Find("stone layer3").transform.localScale = new Vector2(MudScale,MudScale);
				GameObject.Find("hole3").transform.localScale = new Vector2(MudScale,MudScale);

			}
			else
			{
				AudioScript.instance.playMusic(10);
				GameObject.Find("mud3").transform.localScale = new Vector2(0,0);
				GameObject.Find("stone layer3").transform.localScale = new Vector2(0,0);
				GameObject.Find("hole3").transform.localScale = new Vector2(0,0);
				// MudScale is left at its non-positive value, which no branch here reads once
				// mudCounter is 3.
				RollerMove.mudCounter += 1;
				print ("mudCounter " + RollerMove.mudCounter);
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
