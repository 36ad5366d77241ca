using UnityEngine;

public class rot : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        gameObject.transform.Rotate(new Vector3(0, 0, 5));
        // At 200 degrees per second, reaching -15000 takes about 75 seconds, roughly 41 turns.
        iTween.RotateTo(gameObject, iTween.Hash("z",-15000f, "speed",200f, "easeType", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
