/*
 * Drives a staged dig-and-mix sequence: each time the draggable spade or the basket enters this
 * trigger, that object is snapped into place, loses its Level3_Drag component and an animation
 * coroutine starts. The shared static Level3_Drag.spadeCounter selects the stage: a trigger entry
 * moves it from 1, 4, 7 or 10 to the next value, and startAnimation reads that value to pick which
 * sprite to shrink, then advances it again. scaleCounter carries the shrinking scale between
 * frames, and each coroutine resets it for the next stage. The last dig makes the basket
 * draggable, and dropping the basket runs the water, mixer and liquid sequence that sets
 * Level3.mixtureBackBool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class mixterCollision : MonoBehaviour {

    /// <summary>
    /// Holds the scale currently being animated. Both coroutines start from its value, so each
    /// stage must leave it set for the next one: 0.29 for the next dig, or 1 before the basket
    /// pour.
    /// </summary>
    public float scaleCounter;
    // Use this for initialization
    void Start () {
        // Starting width for the first dig. At 0.01 per step, 0.29 shrinks to zero in about 29
        // steps.
        scaleCounter = 0.29f;

    }

    /// <summary>
    /// At most one spade branch runs per entry, because each branch increments the counter and the
    /// later equality checks then fail. The non-short-circuit &amp; evaluates both sides, which
    /// here only reads the name and the counter.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // First dig only: besides the steps the four branches share, the sand sprite is set to
        // half scale.
        if (other.gameObject.name == "spade" & Level3_Drag.spadeCounter==1)
        {
            // GameObject.Find only returns active objects, so each object named here must be
            // active in the scene or the chained call throws a NullReferenceException.
            GameObject.Find ("sand").GetComponent<SpriteRenderer> ().transform.localScale = new Vector3 (0.5f, 0.5f, 0);
            GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
            // Snapping the spade and destroying its Level3_Drag stops the player from dragging it
            // while the dig plays. addDrag puts the component back when the return tween finishes.
            GameObject.Find ("spade").transform.localPosition = new Vector2 (12.78f, 0.25f);
            Destroy (GameObject.Find ("spade").GetComponent<Level3_Drag> ());
            // The counter goes from 1 to 2, the value startAnimation matches for the first dig.
            Level3_Drag.spadeCounter++;
            print (Level3_Drag.spadeCounter);
            StartCoroutine (startAnimation ());
        }

        // Later digs repeat the first branch without resizing the sand. After a dig this class
        // leaves the counter at 3, 6 or 9, and it never sets 4, 7 or 10 itself.
        if (other.gameObject.name == "spade" & Level3_Drag.spadeCounter==4)
        {
            GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
            GameObject.Find ("spade").transform.localPosition = new Vector2 (12.78f, 0.25f);
            Destroy (GameObject.Find ("spade").GetComponent<Level3_Drag> ());
            Level3_Drag.spadeCounter++;
            print (Level3_Drag.spadeCounter);
            StartCoroutine (startAnimation ());
        }

        if (other.gameObject.name == "spade" & Level3_Drag.spadeCounter==7)
        {
            GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
            GameObject.Find ("spade").transform.localPosition = new Vector2 (12.78f, 0.25f);
            Destroy (GameObject.Find ("spade").GetComponent<Level3_Drag> ());
            Level3_Drag.spadeCounter++;
            print (Level3_Drag.spadeCounter);
            StartCoroutine (startAnimation ());
        }

        if (other.gameObject.name == "spade" & Level3_Drag.spadeCounter==10)
        {
            GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
            GameObject.Find ("spade").transform.localPosition = new Vector2 (12.78f, 0.25f);
            Destroy (GameObject.Find ("spade").GetComponent<Level3_Drag> ());
            Level3_Drag.spadeCounter++;
            print (Level3_Drag.spadeCounter);
            StartCoroutine (startAnimation ());
        }

        // The basket branch checks no counter value. In this class the basket only gets
        // Level3_Drag at the end of the fourth dig, and that dig also sets scaleCounter to 1 for
        // startWaterAnimation.
        if (other.gameObject.name == "Basket")
        {
            // Setting the basket to order 9 and front22 to 10 keeps front22 drawn over the basket.
            GameObject.Find ("Basket").GetComponent<SpriteRenderer>().sortingOrder =9;
            GameObject.Find ("front22").GetComponent<SpriteRenderer>().sortingOrder =10;
            GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
            GameObject.Find ("Basket").transform.localPosition = new Vector2 (13.2f, 0.28f);
            Destroy (GameObject.Find ("Basket").GetComponent<Level3_Drag> ());
            Level3_Drag.spadeCounter++;
            print (Level3_Drag.spadeCounter);
            StartCoroutine (startWaterAnimation ());
        }
    }
     
    /// <summary>
    /// Each branch checks the counter after the trigger entry has incremented it, so the values 2,
    /// 5, 8 and 11 select the four digs. A branch animates the spade, shrinks one sprite's width to
    /// zero, tweens the spade back and raises the counter to 3, 6, 9 or 12, which no later branch
    /// matches.
    /// </summary>
    IEnumerator startAnimation()
    {
        if(Level3_Drag.spadeCounter==2)
        {
            // The coroutine pauses for half a second, then the spade's Animator plays for 0.8 s
            // before the debris particles start.
            yield return new WaitForSeconds (0.5f);
            GameObject.Find ("spade").GetComponent<Animator>().enabled =true;
            yield return new WaitForSeconds (0.8f);
            GameObject.Find ("stone").GetComponent<ParticleSystem>().Play();
            // The width drops by 0.01 about every 0.01 s, but WaitForSeconds resumes at most once
            // per frame, so the speed depends on frame rate. Starting from 0.29, the loop runs
            // about 29 times and, with float rounding, stops on a value at or just below zero.
            while(scaleCounter>0f)
            {
                GameObject.Find("sandChild").GetComponent<SpriteRenderer>().transform.localScale=new Vector3(scaleCounter,0.4805438f,0);
                scaleCounter-=0.01f;
                yield return new WaitForSeconds (0.01f);
            }
            // The height is forced to 0 so the sprite is fully hidden, even though the width may
            // end as a tiny negative number.
            GameObject.Find("sandChild").GetComponent<SpriteRenderer>().transform.localScale=new Vector3(scaleCounter,0f,0);

            GameObject.Find ("Hit_05").GetComponent<ParticleSystem>().Play();
            AudioScript.instance.playMusic(10);
            GameObject.Find ("stone").GetComponent<ParticleSystem>().Stop();
            // iTween sends addDrag to this object when the 1 s move finishes, which puts
            // Level3_Drag back on the spade for the next dig. The Animator is disabled and the
            // rotation zeroed right after the tween starts, so the spade slides back upright.
            iTween.MoveTo(GameObject.Find("spade"),iTween.Hash("x",9.483001f,"y",-1.05f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","addDrag","oncompleteTarget",gameObject));
            GameObject.Find ("spade").GetComponent<Animator>().enabled =false;
            GameObject.Find ("spade").transform.localEulerAngles = new Vector3(0,0,0);
            Level3_Drag.spadeCounter++;
            print (Level3_Drag.spadeCounter);
            // Resets the width for the next dig's sprite.
            scaleCounter = 0.29f;
             yield return new WaitForSeconds (1f);
            // Waits out the 1 s return tween before Level3 shows its arrow at the given point.
            GameObject.Find ("level3").GetComponent<Level3>().downArrow1(18.86f,-0.84f);
        }

        if(Level3_Drag.spadeCounter==5)
        {
            yield return new WaitForSeconds (0.5f);
            GameObject.Find ("spade").GetComponent<Animator>().enabled =true;
            yield return new WaitForSeconds (0.8f);
            GameObject.Find ("stone").GetComponent<ParticleSystem>().Play();
            while(scaleCounter>0f)
            {
                GameObject.Find("sandChild1").GetComponent<SpriteRenderer>().transform.localScale=new Vector3(scaleCounter,0.4805438f,0);
                scaleCounter-=0.01f;
                yield return new WaitForSeconds (0.01f);
            }
            GameObject.Find("sandChild1").GetComponent<SpriteRenderer>().transform.localScale=new Vector3(scaleCounter,0f,0);

            GameObject.Find ("Hit_06").GetComponent<ParticleSystem>().Play();
            AudioScript.instance.playMusic(10);
            GameObject.Find ("stone").GetComponent<ParticleSystem>().Stop();
            iTween.MoveTo(GameObject.Find("spade"),iTween.Hash("x",9.483001f,"y",-1.05f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","addDrag","oncompleteTarget",gameObject));
            GameObject.Find ("spade").GetComponent<Animator>().enabled =false;
            GameObject.Find ("spade").transform.localEulerAngles = new Vector3(0,0,0);
            Level3_Drag.spadeCounter++;
            print (Level3_Drag.spadeCounter);
            // Set to 1 rather than 0.29, so the third dig shrinks stone11 from full width, which
            // takes about 100 steps.
            scaleCounter = 1f;
            // The cart back1 collider is enabled only after this second dig.
            GameObject.Find ("cart back1").GetComponent<BoxCollider>().enabled =true;
            yield return new WaitForSeconds (1f);
            GameObject.Find ("level3").GetComponent<Level3>().downArrow1(18.86f,-0.84f);
        }

        if(Level3_Drag.spadeCounter==8)
        {
            yield return new WaitForSeconds (0.5f);
            GameObject.Find ("spade").GetComponent<Animator>().enabled =true;
            yield return new WaitForSeconds (0.8f);
            GameObject.Find ("stone222").GetComponent<ParticleSystem>().Play();
            while(scaleCounter>0f)
            {
                GameObject.Find("stone11").GetComponent<SpriteRenderer>().transform.localScale=new Vector3(scaleCounter,0.4805438f,0);
                scaleCounter-=0.01f;
                yield return new WaitForSeconds (0.01f);
            }
            GameObject.Find("stone11").GetComponent<SpriteRenderer>().transform.localScale=new Vector3(scaleCounter,0f,0);

            GameObject.Find ("Hit_05").GetComponent<ParticleSystem>().Play();
            AudioScript.instance.playMusic(10);
            GameObject.Find ("stone222").GetComponent<ParticleSystem>().Stop();
            iTween.MoveTo(GameObject.Find("spade"),iTween.Hash("x",9.483001f,"y",-1.05f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","addDrag","oncompleteTarget",gameObject));
            GameObject.Find ("spade").GetComponent<Animator>().enabled =false;
            GameObject.Find ("spade").transform.localEulerAngles = new Vector3(0,0,0);
            Level3_Drag.spadeCounter++;
            print (Level3_Drag.spadeCounter);
            // Back to 0.29 for the fourth dig, which shrinks stone1.
            scaleCounter = 0.29f;
            yield return new WaitForSeconds (1f);
            GameObject.Find ("level3").GetComponent<Level3>().downArrow1(18.86f,-0.84f);
        }

        if(Level3_Drag.spadeCounter==11)
        {
            yield return new WaitForSeconds (0.5f);
            GameObject.Find ("spade").GetComponent<Animator>().enabled =true;
            yield return new WaitForSeconds (0.8f);
            GameObject.Find ("stone222").GetComponent<ParticleSystem>().Play();
            while(scaleCounter>0f)
            {
                GameObject.Find("stone1").GetComponent<SpriteRenderer>().transform.localScale=new Vector3(scaleCounter,0.4805438f,0);
                scaleCounter-=0.01f;
                yield return new WaitForSeconds (0.01f);
            }
            GameObject.Find("stone1").GetComponent<SpriteRenderer>().transform.localScale=new Vector3(scaleCounter,0f,0);

            GameObject.Find ("Hit_06").GetComponent<ParticleSystem>().Play();
            AudioScript.instance.playMusic(10);
            GameObject.Find ("stone222").GetComponent<ParticleSystem>().Stop();
            // No addDrag callback here, so the spade stays without Level3_Drag after the last dig
            // and the basket receives the component instead.
            iTween.MoveTo(GameObject.Find("spade"),iTween.Hash("x",9.483001f,"y",-1.05f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompleteTarget",gameObject));
            GameObject.Find ("spade").GetComponent<Animator>().enabled =false;
            GameObject.Find ("spade").transform.localEulerAngles = new Vector3(0,0,0);
            GameObject.Find ("Basket").AddComponent<Level3_Drag>();
            Level3_Drag.spadeCounter++;
            print (Level3_Drag.spadeCounter);
            // Setting 1 gives startWaterAnimation a full-width water layer, which takes about 100
            // steps to empty.
            scaleCounter = 1f;
            // There is no 1 s wait here, so the arrow moves to the basket target while the spade
            // is still returning.
            GameObject.Find ("level3").GetComponent<Level3>().downArrow1(16.97f,0.86f);
        }
    }

    /// <summary>
    /// Pours the basket, runs the mixer for 5 s, then grows layerOnFrame from 0 to about 1 while
    /// Liquid plays, and only then sets Level3.mixtureBackBool.
    /// </summary>
    IEnumerator startWaterAnimation()
    {
        yield return new WaitForSeconds (0.5f);
        GameObject.Find ("Basket").GetComponent<Animator>().enabled =true;
        yield return new WaitForSeconds (0.8f);
        GameObject.Find ("water").GetComponent<ParticleSystem>().Play();
        while(scaleCounter>0f)
        {
            // Only the width shrinks here; the height stays 1 until the line after the loop
            // collapses it.
            GameObject.Find("water layer").GetComponent<SpriteRenderer>().transform.localScale=new Vector3(scaleCounter,1f,0);
            scaleCounter-=0.01f;
            yield return new WaitForSeconds (0.01f);
        }
        GameObject.Find("water layer").GetComponent<SpriteRenderer>().transform.localScale=new Vector3(scaleCounter,0f,0);

        GameObject.Find ("Hit_05").GetComponent<ParticleSystem>().Play();
        AudioScript.instance.playMusic(10);
        GameObject.Find ("water").GetComponent<ParticleSystem>().Stop();
        // The basket returns to (7.473, 0.2) with no callback, so it does not get Level3_Drag
        // back.
        iTween.MoveTo(GameObject.Find("Basket"),iTween.Hash("x",7.4730005f,"y",0.20000002f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompleteTarget",gameObject));
        GameObject.Find ("Basket").GetComponent<Animator>().enabled =false;
        GameObject.Find ("Basket").transform.localEulerAngles = new Vector3(0,0,0);
        // mixerPart1 animates for 5 s. The audio calls around it pass 20 and then -20, the same
        // pair moveScript passes when movement starts and stops.
        GameObject.Find ("mixerPart1").GetComponent<Animator>().enabled =true;
        AudioScript.instance.playMusic(20);
        yield return new WaitForSeconds (5f);
        GameObject.Find ("mixerPart1").GetComponent<Animator>().enabled =false;
        AudioScript.instance.playMusic(-20);
        yield return new WaitForSeconds (1f);
        // Reset to 0 so the frame layer grows instead of shrinking.
        scaleCounter = 0f;
        GameObject.Find ("Liquid").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds (1f);
        // The scale is applied before the increment, so the first value shown is 0, and the loop
        // ends after the last value below 1.01, about 1.0, after roughly 101 steps.
        while(scaleCounter<1.01f)
        {
            GameObject.Find ("layerOnFrame").GetComponent<SpriteRenderer>().transform.localScale=new Vector3(scaleCounter,scaleCounter,0);
            yield return new WaitForSeconds(0.01f);
            scaleCounter+=0.01f;
        }

        GameObject.Find ("Hit_05").GetComponent<ParticleSystem>().Play();
        AudioScript.instance.playMusic(10);
        GameObject.Find ("Liquid").GetComponent<ParticleSystem>().Stop();
        // Set only after the whole sequence has finished, so any reader sees the mixture as
        // complete.
        Level3.mixtureBackBool=true;
        AudioScript.instance.playMusic(20);
    }

    /// <summary>
    /// iTween calls this by name as the oncomplete callback with this object as target, so renaming
    /// it stops the spade from becoming draggable again.
    /// </summary>
    void addDrag()
    {
        GameObject.Find ("spade").AddComponent<Level3_Drag>();
    }
    // Update is called once per frame
    void Update () {
    
    }
}
