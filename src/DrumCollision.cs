/*
 * Runs a three-drum sequence. At its turn, each drum enters the trigger of the object named
 * mixerTruck, snaps into place, and plays its animation, particles and sound. It then slides away
 * and hands dragging to the next drum. The static counter is the stage number shared by all
 * instances: even values 0, 2 and 4 let Drum1, Drum2 and Drum3 be accepted. The stop coroutines
 * raise it to an odd value, which makes the matching drum's instance slide it out in Update, and
 * the end of the slide raises it to the next even value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DrumCollision : MonoBehaviour
{

    /// <summary>
    /// Assigned per instance; Update compares its own gameObject to these to decide which instance
    /// runs each slide.
    /// </summary>
    public GameObject drum1, drum2, drum3;
    /// <summary>
    /// Static, so every instance reads and writes one stage value; after Drum3's slide it ends at
    /// 6.
    /// </summary>
    public static int counter = 0;
    /// <summary>
    /// Per-instance timer for the return slide, set back to 0 after each slide. Only the moving
    /// drum's own instance advances it, so each slide starts from 0.
    /// </summary>
    float slideTimer = 0;
    void Start()
    {

    }
    /// <summary>
    /// Accepts a drum only when its own name, the other collider's name and the current stage all
    /// match, so a drum that arrives out of turn is ignored. The three branches run the same steps
    /// apart from object names and the coroutines started.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (gameObject.name == "Drum1"&&other.gameObject.name=="mixerTruck"&&counter==0)
        {
            StartCoroutine(playParticle1());
            // Turning off the drum's collider keeps this trigger from firing again for the same
            // drum while counter is still unchanged.
            GameObject.Find("Drum1").GetComponent<BoxCollider>().enabled = false;
            // This spot equals the Lerp start used in Update, so the later slide begins exactly
            // where the drum was placed.
            gameObject.transform.localPosition = new Vector2(-0.09f, -0.11f);
            GameObject.Find("Drum1").GetComponent<Animator>().enabled = true;
            // Removing the drag component stops the player moving the drum; Update adds it to the
            // next drum once this one finishes its slide.
            Destroy(GameObject.Find("Drum1").GetComponent<Level5_1_Drag>());

            // Alpha 0 hides the indicator sprite.
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            // stop1 raises counter from 0 to 1 about 5.5 seconds after the trigger.
            StartCoroutine(stop1());
            AudioScript.instance.playMusic(10);
            GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
            print("counter "+counter);
           
        }
        else if (gameObject.name == "Drum2" && other.gameObject.name == "mixerTruck" && counter == 2)
        {
            StartCoroutine(playParticle2());
            GameObject.Find("Drum2").GetComponent<BoxCollider>().enabled = false;
            gameObject.transform.localPosition = new Vector2(-0.09f, -0.11f);
            GameObject.Find("Drum2").GetComponent<Animator>().enabled = true;
            Destroy(GameObject.Find("Drum2").GetComponent<Level5_1_Drag>());


            GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            AudioScript.instance.playMusic(10);
            GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
            StartCoroutine(stop2());

        }
        else if (gameObject.name == "Drum3" && other.gameObject.name == "mixerTruck" && counter == 4)
        {
            StartCoroutine(playParticle3());
            GameObject.Find("Drum3").GetComponent<BoxCollider>().enabled = false;
            gameObject.transform.localPosition = new Vector2(-0.09f, -0.11f);
            GameObject.Find("Drum3").GetComponent<Animator>().enabled = true;
            Destroy(GameObject.Find("Drum3").GetComponent<Level5_1_Drag>());


            GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            AudioScript.instance.playMusic(10);
            GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
            StartCoroutine(stop3());
        }
    }

    /// <summary>
    /// Timed from the trigger, the stones start at 0.5 s and scale1 starts at 1.5 s. If Stones123
    /// is already playing, neither the play nor scale1 happens.
    /// </summary>
    IEnumerator playParticle1()
    {
        yield return new WaitForSeconds(0.5f);
        if(!GameObject.Find("Stones123").GetComponent<ParticleSystem>().isPlaying)
        {
            GameObject.Find("Stones123").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1f);
            StartCoroutine(scale1());
        }
        

    }



    IEnumerator playParticle2()
    {
        yield return new WaitForSeconds(0.5f);
        if (!GameObject.Find("Stones124").GetComponent<ParticleSystem>().isPlaying)
        {
            GameObject.Find("Stones124").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1f);
            StartCoroutine(scale2());
        }

    }
    IEnumerator playParticle3()
    {
        yield return new WaitForSeconds(0.5f);
        if (!GameObject.Find("Stones125").GetComponent<ParticleSystem>().isPlaying)
        {
            GameObject.Find("Stones125").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1f);
            StartCoroutine(scale3());
        }

    }

    /// <summary>
    /// Shrinks BlackLayer1 by 0.063 per 0.2 s step. Starting from 1, the 16th step gives about
    /// -0.008, which ends the loop, so the shrink lasts about 3.2 s before the hit sound and
    /// particle play.
    /// </summary>
    IEnumerator scale1()
    {
        float s = 1;
        while (s >= 0)
        {
            s = s - 0.063f;
            GameObject.Find("BlackLayer1").transform.localScale = new Vector2(s, s);
            yield return new WaitForSeconds(0.2f);
        }
       

        AudioScript.instance.playMusic(10);
        GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Same steps and timing as scale1, applied to BlackLayer2.
    /// </summary>
    IEnumerator scale2()
    {
        float s = 1;
        while (s >= 0)
        {
            s = s - 0.063f;
            GameObject.Find("BlackLayer2").transform.localScale = new Vector2(s, s);
            yield return new WaitForSeconds(0.2f);
        }


        AudioScript.instance.playMusic(10);
        GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
    }
    IEnumerator scale3()
    {
        float s = 1;
        while (s >= 0)
        {
            s = s - 0.063f;
            GameObject.Find("BlackLayer3").transform.localScale = new Vector2(s, s);
            yield return new WaitForSeconds(0.2f);
        }


        AudioScript.instance.playMusic(10);
        // The tween's oncomplete sends effect to this gameObject, so ButtonEffect is added to
        // NextButton only when the 1-second move ends.
        iTween.MoveTo(GameObject.Find("NextButton"), iTween.Hash("x",374f, "y", -224f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "effect", "oncompleteTarget", gameObject));

        GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_02 (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_04 (1)").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Waits 4.5 s, stops the stones, then after 1 s more resets Drum1's rotation and disables its
    /// Animator. Both happen before counter goes from 0 to 1, so they are done before Update starts
    /// the slide.
    /// </summary>
    IEnumerator stop1()
    {
        yield return new WaitForSeconds(4.5f);
        GameObject.Find("Stones123").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1);
        GameObject.Find("Drum1").transform.localRotation = Quaternion.Euler(0,0,0);
        GameObject.Find("Drum1").GetComponent<Animator>().enabled = false;
        counter++;
        print("counter " + counter);


    }

    /// <summary>
    /// Same timing as stop1; counter goes from 2 to 3.
    /// </summary>
    IEnumerator stop2()
    {
        yield return new WaitForSeconds(4.5f);
        GameObject.Find("Stones124").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1);
        GameObject.Find("Drum2").transform.localRotation = Quaternion.Euler(0,0,0);
        GameObject.Find("Drum2").GetComponent<Animator>().enabled = false;
        counter++;
        print("counter " + counter);
    }

    /// <summary>
    /// Same timing as stop1; counter goes from 4 to 5, which starts Drum3's slide.
    /// </summary>
    IEnumerator stop3()
    {
        yield return new WaitForSeconds(4.5f);
        GameObject.Find("Stones125").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1);
        GameObject.Find("Drum3").transform.localRotation = Quaternion.Euler(0, 0, 0);
        GameObject.Find("Drum3").GetComponent<Animator>().enabled = false;
        counter++;
        print("counter " + counter);

    }

	// Update is called once per frame
	void Update () 
    {
        // Only the instance whose own object is drum1 moves it, so the three instances don't all
        // advance the slide at stage 1.
        if (counter == 1 && gameObject == drum1)
        {
            print("dd");
            // Lerp clamps t at 1, so the slide takes about one second. At slideTimer 0.5, drum1 is at
            // (0.325, -0.915).
            slideTimer += Time.deltaTime * 1;
            drum1.transform.localPosition = Vector3.Lerp(new Vector3(-0.09f, -0.11f, 0), new Vector3(0.74f, -1.72f, 0), slideTimer);
            // The end is detected by y, which reaches -1.72 only when the clamped t hits 1; the
            // next line snaps to the exact end point.
            if (drum1.transform.localPosition.y <= -1.72f)
            {
                
                drum1.transform.localPosition = new Vector3(0.74f, -1.72f, 0);
                // Raising counter to 2 ends this branch and lets Drum2 be accepted; slideTimer is
                // reset so this instance's timer starts from 0 again.
                counter++;
                slideTimer = 0;
                print("counter2 " + counter);
                GameObject.Find("front1").GetComponent<SpriteRenderer>().sortingOrder = 8;
               // Drum2 becomes draggable only now, after Drum1 has left the spot.
               GameObject.Find("Drum2").AddComponent<Level5_1_Drag>();
            }
           
        }
        else if (counter == 3 && gameObject == drum2)
        {
            print("dd");
            slideTimer += Time.deltaTime * 1;
            // Same slide as drum1, ending at (2.45, -1.74); at slideTimer 0.5 it is at (1.18,
            // -0.925).
            drum2.transform.localPosition = Vector3.Lerp(new Vector3(-0.09f, -0.11f, 0), new Vector3(2.45f, -1.74f, 0), slideTimer);
            if (drum2.transform.localPosition.y <= -1.74f)
            {
                
                drum2.transform.localPosition = new Vector3(2.45f, -1.74f, 0);
                counter++;
                print("counter " + counter);
                slideTimer = 0;
                GameObject.Find("front2").GetComponent<SpriteRenderer>().sortingOrder = 8;
                GameObject.Find("Drum3").AddComponent<Level5_1_Drag>();
            }

        }
        else if (counter == 5 && gameObject == drum3)
        {

            print("dd");
            slideTimer += Time.deltaTime * 1;
            // Ends at (4.2, -1.78); reaching it sets counter to 6 and, unlike the earlier
            // branches, adds no drag component to another drum.
            drum3.transform.localPosition = Vector3.Lerp(new Vector3(-0.09f, -0.11f, 0), new Vector3(4.2f, -1.78f, 0), slideTimer);
            if (drum3.transform.localPosition.y <= -1.78f)
            {
                
                drum3.transform.localPosition = new Vector3(4.2f, -1.78f, 0);
                counter++;
                print("counter " + counter);
                slideTimer = 0;
                GameObject.Find("front3").GetComponent<SpriteRenderer>().sortingOrder = 8;
            }
        }
	
	}
    /// <summary>
    /// Called by name from the oncomplete of the NextButton tween in scale3.
    /// </summary>
    void effect()
    {
        GameObject.Find("NextButton").AddComponent<ButtonEffect>();
    }
}
