/*
 * Drives one dig stage. Pieces named trash through trash7 attach themselves to BullDozer1 when
 * their trigger is touched. The object that meets a collider named BullDozer starts a timed
 * sequence: it stops the bulldozer, restarts the front animation, shows the door with a stone or
 * Mud particle burst, grows one fill layer, hides a button and finally raises the static counter.
 * The counter is shared by every instance and picks which layer fills and which particle and
 * button are used, with 0 to 2 meaning stone and 3 and above meaning mud. The Invoke delays are
 * ordered so that each step reads the counter before counterPlus raises it at six seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ParentScript : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances and kept across scene loads because it is static. Values 0 to 2 fill
    /// stone layer1 to stone layer3, and 3 to 5 fill mud3, mud2 and mud1.
    /// </summary>
    public static int counter = 0;
    public static float MudScale = 1;

    /// <summary>
    /// Scale of the layer being filled. scale() raises it from 0 and sets it back to 0 when the
    /// fill ends.
    /// </summary>
    private float layerScale;
    public GameObject door;
    public GameObject rightButton;
    public GameObject front;
    public GameObject leftButton;

    void Start()
    {
        layerScale = 0;
        print("Start counter" + counter);
    }

    /// <summary>
    /// Two separate jobs share this handler. The name checks act on this object whatever it hits,
    /// while the BullDozer check depends on what entered.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (gameObject.name == "trash")
        {
            // Turning the collider off first means later contacts cannot re-parent the trash or
            // replay the sound and hit particle.
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            // Parenting to BullDozer1 makes the trash ride along with that object from now on.
            gameObject.transform.parent = GameObject.Find("BullDozer1").transform;
            AudioScript.instance.playMusic(10);
            GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
        }
        if (gameObject.transform.name == "trash2")
        {
            AudioScript.instance.playMusic(10);
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            gameObject.transform.parent = GameObject.Find("BullDozer1").transform;
            GameObject.Find("Hit_02").GetComponent<ParticleSystem>().Play();
        }
        if (gameObject.transform.name == "trash3")
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            gameObject.transform.parent = GameObject.Find("BullDozer1").transform;
            AudioScript.instance.playMusic(10);
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        }
        if (gameObject.transform.name == "trash4")
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            gameObject.transform.parent = GameObject.Find("BullDozer1").transform;
            AudioScript.instance.playMusic(10);
            GameObject.Find("Hit_04").GetComponent<ParticleSystem>().Play();
        }
        if (gameObject.transform.name == "trash5")
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            gameObject.transform.parent = GameObject.Find("BullDozer1").transform;
            AudioScript.instance.playMusic(10);
            GameObject.Find("Hit_05").GetComponent<ParticleSystem>().Play();
        }
        if (gameObject.transform.name == "trash6")
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            gameObject.transform.parent = GameObject.Find("BullDozer1").transform;
            AudioScript.instance.playMusic(10); 
        }
        if (gameObject.transform.name == "trash7")
        {
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            gameObject.transform.parent = GameObject.Find("BullDozer1").transform;
            AudioScript.instance.playMusic(10);
        }

        // Timed steps after this hit: scale starts at 1.5 s, stopParticle runs at 3.5 s,
        // activeButton at 4 s and counterPlus at 6 s. The timing of doorUp follows the front
        // animation instead.
        if (other.name == "BullDozer")
        {
            // Disabling the collider keeps a second BullDozer contact from restarting the sequence
            // and scheduling a second counter increment.
            GetComponent<BoxCollider2D>().enabled = false;

            // Deactivating and then reactivating front makes Unity disable and re-enable its
            // components, so its Animator starts again from its default state.
            front.SetActive(false);
            front.SetActive(true);
            GameObject.Find("front").GetComponent<Animator>().enabled = true;
            StartCoroutine(doorUp());
            rightButton.SetActive(true);
            leftButton.SetActive(true);
            BulldozerMove2.instance.Stop();
            Invoke("activeButton", 4);
            Invoke("stopParticle", 3.5f);
            Invoke("counterPlus", 6f);
            StartCoroutine(scale());
            print("(collion) counter  = " + counter);
        }
    }

    IEnumerator doorUp()
    {
        Animator anim = GameObject.Find("front").GetComponent<Animator>();
        // Waits the current state's length minus four seconds. With a 6 s clip, the door appears
        // after 2 s and the particles start at 3 s.
        yield return new WaitForSeconds(anim.GetCurrentAnimatorStateInfo(0).length - 4);
        door.SetActive(true);

        yield return new WaitForSeconds(1f);
        // Counter values 0 to 2 play the stone particles and 3 and above play the Mud ones.
        // stopParticle uses the same split to stop them.
        if (counter < 3)
        {
            GameObject.Find("stone").GetComponent<ParticleSystem>().Play();
        }
        else
        {
            GameObject.Find("Mud").GetComponent<ParticleSystem>().Play();
        }
    }

    private void activeButton()
    {
        // Runs at 4 s, before counterPlus, so it sees the counter of the stage just played: 0 to 2
        // hides rightButton, and 3 and above hides leftButton.
        if (counter <= 2)
        {
            rightButton.SetActive(false);
        }
        else
        {
            leftButton.SetActive(false);
        }
        GameObject.Find("front").GetComponent<Animator>().enabled = false;
        door.SetActive(false);
    }

    IEnumerator scale()
    {
        // Starts 1.5 s after the hit and grows by 0.03 every 0.05 s. That is about 34 steps over
        // roughly 1.7 s, ending near 3.2 s, well before the counter is raised at 6 s.
        yield return new WaitForSeconds(1.5f);
        // layerScale is reset at the end so the next fill starts from zero; counter above 5 grows
        // nothing.
        while (layerScale <= 1)
        {
            if (counter == 0)
            {
                GameObject.Find("stone layer1").transform.localScale = new Vector2(layerScale, layerScale);
            }
            if (counter == 1)
            {
                GameObject.Find("stone layer2").transform.localScale = new Vector2(layerScale, layerScale);
            }
            if (counter == 2)
            {
                GameObject.Find("stone layer3").transform.localScale = new Vector2(layerScale, layerScale);
            }
            if (counter == 3)
            {
                GameObject.Find("mud3").transform.localScale = new Vector2(layerScale, layerScale);
            }
            if (counter == 4)
            {
                GameObject.Find("mud2").transform.localScale = new Vector2(layerScale, layerScale);

            }
            if (counter == 5)
            {
                GameObject.Find("mud1").transform.localScale = new Vector2(layerScale, layerScale);
            }

            layerScale += 0.03f;
            yield return new WaitForSeconds(0.05f);
        }
         AudioScript.instance.playMusic(10);
        int i = Random.Range(1, 6);
        AudioScript.instance.playMusic(-60);
        GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_02").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_04").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_05").GetComponent<ParticleSystem>().Play();
        layerScale = 0f;
    }
    
    

    private void stopParticle()
    {
        // Stops the same system that doorUp chose, using the same counter split; the counter is
        // still unchanged at 3.5 s.
        if (counter < 3)
        {
            GameObject.Find("stone").GetComponent<ParticleSystem>().Stop();
        }
        else
        {
            GameObject.Find("Mud").GetComponent<ParticleSystem>().Stop();
        }
        print("counter" + counter);
    }

    private void counterPlus()
    {
        // Raised at 6 s, after every other timed step, so the next BullDozer hit runs the next
        // stage's layer, particles and button.
        counter++;
    }


    void OnTriggerStay(Collider other)
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
