/*
 * Reacts when an object named spade enters this trigger, using the static Level3_Drag.spadeCounter
 * to pick one of four steps at values 0, 3, 6 and 9. Each step makes a sprite opaque, hides the
 * indicator, and scales sand or stones12222; it also raises the counter by one with a particle
 * burst and a sound. The checks run in order within one call, and each raise lands on a value that
 * no later check matches, so one entry runs at most one step.
 */
using UnityEngine;

public class SpadeCollision : MonoBehaviour
{

    /// <summary>
    /// One-shot flags, one per step. They make sure the counter is raised and the effects played
    /// only once per step, even if the spade re-enters while the counter still holds that value.
    /// </summary>
    bool spadeBool = true;
    bool spadeBool1 = true;
	bool spadeBool3 = true;
	bool spadeBool4 = true;
	// Use this for initialization
	void Start()
	{

	}
	
	void OnTriggerEnter(Collider other)
	{
        if (other.gameObject.name == "spade"&& Level3_Drag.spadeCounter == 0)
        {
			// These visual changes sit outside the flag check, so they are applied again on every
			// entry while the counter is 0.
			GameObject.Find("sand").GetComponent<SpriteRenderer>().transform.localScale = new Vector3 (0.5f,0.5f,0f);
            GameObject.Find("sandChild").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            if (spadeBool)
            {
                Level3_Drag.spadeCounter++;
                print(Level3_Drag.spadeCounter);
                GameObject.Find("level3").GetComponent<Level3>().downArrow1(12.63f, 0.12f);
                spadeBool = false;
                GameObject.Find("Hit_05").GetComponent<ParticleSystem>().Play();
                AudioScript.instance.playMusic(10);
            }
        }
        if (other.gameObject.name == "spade" && Level3_Drag.spadeCounter == 3)
        {
            // At step 3 the cart back collider is switched off, its Rigidbody is removed and the
            // sand is scaled to zero.
            GameObject.Find("cart back").GetComponent<BoxCollider>().enabled = false;
            Destroy(GameObject.Find("cart back").GetComponent<Rigidbody>());
            GameObject.Find("sand").GetComponent<SpriteRenderer>().transform.localScale = new Vector3 (0f,0f,0f);

            GameObject.Find("sandChild1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            if (spadeBool1)
            {
                Level3_Drag.spadeCounter++;
                print(Level3_Drag.spadeCounter);
                GameObject.Find("Hit_06").GetComponent<ParticleSystem>().Play();
                AudioScript.instance.playMusic(10);
                spadeBool1 = false;
            }
        }
		if (other.gameObject.name == "spade" && Level3_Drag.spadeCounter == 6 )
		{
			// Steps 6 and 9 repeat the sand pattern with stones12222, using half scale at 6 and
			// zero at 9, and reveal stone11 and then stone1.
			GameObject.Find("stones12222").GetComponent<SpriteRenderer>().transform.localScale = new Vector3 (0.5f,0.5f,0f);
			GameObject.Find("stone11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			if (spadeBool3)
			{
				Level3_Drag.spadeCounter++;
				print(Level3_Drag.spadeCounter);
                GameObject.Find("level3").GetComponent<Level3>().downArrow1(12.63f, 0.12f);
                spadeBool3 = false;
                GameObject.Find("Hit_05").GetComponent<ParticleSystem>().Play();
                AudioScript.instance.playMusic(10);
            }
		}
		if (other.gameObject.name == "spade" && Level3_Drag.spadeCounter == 9)
		{
            // Only the collider of cart back1 is turned off here; its Rigidbody is left in place,
            // unlike at step 3.
            GameObject.Find("cart back1").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("stones12222").GetComponent<SpriteRenderer>().transform.localScale = new Vector3 (0f,0f,0f);
			GameObject.Find("stone1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
			if (spadeBool4)
			{
				Level3_Drag.spadeCounter++;
				print(Level3_Drag.spadeCounter);
                GameObject.Find("level3").GetComponent<Level3>().downArrow1(12.63f, 0.12f);
                spadeBool4 = false;
                GameObject.Find("Hit_05").GetComponent<ParticleSystem>().Play();
                AudioScript.instance.playMusic(10);
            }
		}

	}
	// Update is called once per frame
	void Update()
	{

	}
}
