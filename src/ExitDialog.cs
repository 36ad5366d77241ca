using UnityEngine;

/// <summary>
/// Exit dialog.
/// </summary>
public class ExitDialog : MonoBehaviour
{
    /// <summary>
    /// Update is called once per frame.
    /// </summary>
    void Update()
    {
        // GetKey is true every frame the key is held, so the slide-in tween is restarted each
        // frame.
        if (Input.GetKey(KeyCode.Escape))
        {
            // Slides the dialog to the origin and disables the menu buttons so they can't be
            // pressed behind it.
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0,0,0), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
            GameManager.Instance.b_ExitDialogEnable = true;
            GameObject.Find("PlayButton").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("RateUsButton").GetComponent<tk2dButton>().enabled = false;
        }
    }

    /// <summary>
    /// Handles the btn yes.
    /// </summary>
    void BtnYes()
    {
        Application.Quit();
    }

    /// <summary>
    /// Handles the btn no.
    /// </summary>
    void BtnNo()
    {
		GameManager.Instance.b_ExitDialogEnable = false;
	 	// Moving back to x 10 takes the dialog off screen; the menu buttons are enabled again.
	 	iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(10,0,0), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
        GameObject.Find("PlayButton").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("RateUsButton").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Handles the btn rate.
    /// </summary>
    void BtnRate()
    {
        // Closes the dialog, opens the store page and enables PlayButton and RateUsButton again.
        GameManager.Instance.b_ExitDialogEnable = false;
        TsAdsManager.RateUs();
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(10, 0, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
        GameObject.Find("PlayButton").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("RateUsButton").GetComponent<tk2dButton>().enabled = true;

    }
}
