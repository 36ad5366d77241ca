/*
 * Moves a stone named stone or stone1 into place when it enters this trigger. Once the move
 * finishes, the stone is counted in the static stoneCounter.
 */
using UnityEngine;

public class StoneCollision : MonoBehaviour
{
    public static int stoneCounter = 0;
    // Use this for initialization
    void Start()
    {

    }

    void OnTriggerEnter(Collider other)
    {

        // Disabling the stone's collider keeps it from triggering again, and removing its
        // Level4_drag component ends dragging. Sorting order 5 draws it above sprites with lower
        // order.
        if (other.gameObject.name == "stone")
        {
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

            GameObject.Find("stone").GetComponent<SpriteRenderer>().sortingOrder = 5;
            GameObject.Find("stone").GetComponent<BoxCollider>().enabled = false;
            // The one-second linear tween ends at local (1.47, 0.68) for stone and (-0.03, 0.68)
            // for stone1. iTween then calls counterPlus on this object.
            iTween.MoveTo(GameObject.Find("stone"), iTween.Hash("x", 1.47f, "y", 0.68f, "time", 1f, "Islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "counterPlus", "oncompleteTarget", gameObject));
            Destroy(GameObject.Find("stone").GetComponent<Level4_drag>());
        }
        else if (other.gameObject.name == "stone1")
        {
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);

            GameObject.Find("stone1").GetComponent<SpriteRenderer>().sortingOrder = 5;
            GameObject.Find("stone1").GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("stone1"), iTween.Hash("x", -0.03f, "y", 0.68f, "time", 1f, "Islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "counterPlus", "oncompleteTarget", gameObject));
            Destroy(GameObject.Find("stone1").GetComponent<Level4_drag>());
        }
    }
    void counterPlus()
    {
        AudioScript.instance.playMusic(10);
        GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
        // Raised once per stone, only after its tween ends, so the count reflects stones that have
        // arrived rather than stones that have touched the trigger.
        stoneCounter++;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
