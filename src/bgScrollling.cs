/*
 * Scrolls this renderer's main texture sideways over time, and on start plays two named particle
 * systems drawn at sorting order 50.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour
{

    public float speed;
    private Vector2 savedOffset;

    #region Methods

    #region Wich be Called than the game obj or script is on(AWake/Start/Update/FixedUpdate)

    private void Start()
    {
        this.savedOffset = this.GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");

        ParticleSystem p=GameObject.Find("collision").GetComponent<ParticleSystem>();
        p.GetComponent<Renderer>().sortingOrder=50;
        GameObject.Find("collision").GetComponent<ParticleSystem>().Play();

        ParticleSystem p1=GameObject.Find("partical1").GetComponent<ParticleSystem>();
        p1.GetComponent<Renderer>().sortingOrder=50;
        GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();

    }



    private void Update()
    {
        // The offset wraps into the range 0 to 1; e.g. speed 0.1 at 12.5 s gives 1.25, which wraps
        // to 0.25.
        float x = Mathf.Repeat(Time.time * this.speed, 1);

        Debug.Log("X1 :" + x);

        Vector2 offset = new Vector2(x, 0);
        
		// sharedMaterial changes the material that every renderer using it shares, so OnDisable
		// restores the offset saved in Start.
		this.GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);

    }
    private void OnDisable()
    {
        this.GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", this.savedOffset);
    }

    #endregion


    #endregion
}
