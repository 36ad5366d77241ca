/*
 * Moves a roller and the camera along the level one frame at a time, driven by two flags.
 * MoveStraight and moveBack set the flags, Stop clears both, and Update advances or retreats by
 * 0.1 local units per frame while turning both tyres 3 degrees. The static mudCounter, set outside
 * this class, picks where each run halts and which temporary button shows. Reaching 7.1 going
 * forward at stage 3, or -30 going back, ends the level: the roller buttons hide, LeftRoller stops
 * responding, and NextButton slides in before effect gives it a ButtonEffect. Camera x is held
 * between -9.56 and about 9.58.
 */
using UnityEngine;

public class RollerMove : MonoBehaviour
{

    /// <summary>
    /// Static count of the mud patches cleared so far, 0 to 3; each value has its own stop points.
    /// </summary>
    public static int mudCounter;
    public static int bulldozerCounter = 0;
    /// <summary>
    /// The transform.
    /// </summary>
    Transform CameraUpdatePosition;
    /// <summary>
    /// The bull dozer position
    /// DEFAULT VALUE -27.73325f, -0.5937253
    /// </summary>
    public  float bullDozerPosition;
    /// <summary>
    /// The camera position.
    /// </summary>
    public float CameraPosition;

    /// <summary>
    /// The move forward.
    /// </summary>
    public bool moveForward = false;
    /// <summary>
    /// The move backward.
    /// </summary>
    public bool MoveBackWard;
        
    /// <summary>
    /// The tyre angle.
    /// </summary>
    int tyreAngle = 0;
    /// <summary>
    /// The f_tyre.
    /// </summary>
    public GameObject f_tyre;
    /// <summary>
    /// The b_tyre1.
    /// </summary>
    public GameObject b_tyre1;

    /// <summary>
    /// The temp right button.
    /// </summary>
    public GameObject tempRightBtn;
    /// <summary>
    /// The temp left button.
    /// </summary>                       
    public GameObject tempLeftButton;
    /// <summary>
    /// The roller buttons.
    /// </summary>
    public GameObject rollerButtons;
    // Use this for initialization
    void Start()
    {
        tempRightBtn.SetActive(false);
        tempLeftButton.SetActive(true);
        // Overwrites any inspector values with the start values: the roller at local x -27.73325
        // and the camera at -9.56, which is its lower limit.
        bullDozerPosition = -27.73325f;
        CameraPosition = -9.56f;
    }

    /// <summary>
    /// Roller move.
    /// </summary>
    public void MoveStraight()
    {
        // Only sets the flag; the motion happens in Update until Stop clears it. This does not
        // clear MoveBackWard, so both flags can be set at once.
        moveForward = true;
        AudioScript.instance.playMusic(20);
    }

    /// <summary>
    /// Roller  move back.
    /// </summary>
    public void moveBack()
    {
        AudioScript.instance.playMusic(20);
        MoveBackWard = true;
    }

    /// <summary>
    /// Stop movement of the specified roller.
    /// </summary>
    public void Stop()
    {
        // Clears both direction flags, so one call ends either kind of motion. Update calls it at
        // every stop point.
        moveForward = false;
        MoveBackWard = false;
        AudioScript.instance.playMusic(-20);
    }
    /// <summary>
    /// Effect this instance.
    /// </summary>
    void effect()
    {
        // Called by iTween as the oncomplete of the NextButton slide, once the button reaches its
        // place.
        GameObject.Find("NextButton").AddComponent<ButtonEffect>();
    }
    // Update is called once per frame
    void Update()
    {
        if (moveForward)
        {
            // Each frame adds 3 degrees to the shared tyre angle, applied as a negative Z rotation
            // to both tyres, and moves the roller 0.1 units. Starting from -27.73325, the first
            // stop at -15.2332 comes after about 125 frames.
            tyreAngle += 3;
            f_tyre.transform.rotation = Quaternion.Euler(0, 0, -tyreAngle);
            b_tyre1.transform.rotation = f_tyre.transform.rotation;  
            bullDozerPosition += 0.1f;
	    	GameObject.Find ("Roller").transform.localPosition = new Vector2 (bullDozerPosition, -0.5937253f);   
            // The camera follows only once the roller's world x reaches -11.11998, and it moves by
            // the same 0.1 so both keep pace.
            if (GameObject.Find("Roller").transform.position.x >= -11.11998f)
            {
                CameraPosition += 0.1f;
                GameObject.Find("Camera").transform.localPosition = new Vector3(CameraPosition, 0.82f, -10f);
                // Keeps the camera from sitting left of -9.56. The right clamp below also writes
                // 9.58 back into CameraPosition, so the value stops climbing.
                if (GameObject.Find("Camera").transform.localPosition.x <= -9.55f)
                {
                    GameObject.Find("Camera").transform.localPosition = new Vector3(-9.56f, 0.82f, -10f);
                   
                }
                // Once the camera has started following, the left temporary button is hidden.
                tempLeftButton.SetActive(false);
                if (GameObject.Find("Camera").transform.localPosition.x >= 9.59f)
                {
                    GameObject.Find("Camera").transform.localPosition = new Vector3(9.58f, 0.82f, -10f);
                    CameraPosition = 9.58f;
                }
            }
            // Forward stop points are -15.2332 at stage 0, -7.233175 at stage 1 and -0.52 at stage
            // 2. Each one shows the right temporary button and halts.
            if (GameObject.Find("Roller").transform.localPosition.x >= -15.2332f && mudCounter == 0)
            {
                tempRightBtn.SetActive(true);
                print("newPosition set");
                Stop();
            }
            if (GameObject.Find("Roller").transform.localPosition.x >= -7.233175f && mudCounter == 1)
            {
                tempRightBtn.SetActive(true);
                print("newPosition set1");
                Stop();
            }
            if (GameObject.Find("Roller").transform.localPosition.x >= -0.52f && mudCounter == 2)
            {
                tempRightBtn.SetActive(true);
                AudioScript.instance.playMusic(-20);
                Stop();
            }
            // Final stage: the roller runs on to 7.1, then the level finishes, shows the NextButton
            // and plays the burst effects.
            if (mudCounter == 3)
            {
                // Stop at the end of this block clears moveForward, so this finishing work runs in
                // a single frame.
                if (GameObject.Find("Roller").transform.localPosition.x >= 7.1f)
                {
                    
                        tyreAngle += 3;
                        f_tyre.transform.rotation = Quaternion.Euler(0, 0, -tyreAngle);
                        b_tyre1.transform.rotation = f_tyre.transform.rotation;
                        bullDozerPosition += 0.1f;
                        gameObject.transform.localPosition = new Vector2(bullDozerPosition, -0.5937253f);
                   
                GameObject.Find("LeftRoller").GetComponent<UnityEngine.UI.Button>().interactable = false;
                tempLeftButton.SetActive(true);
                AudioScript.instance.playMusic(-20);
                iTween.MoveTo(GameObject.Find("NextButton"), iTween.Hash("x", 374f, "y", -224f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "effect", "oncompleteTarget", gameObject));
                rollerButtons.SetActive(false);
                GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Hit_02 (1)").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
                GameObject.Find("Hit_04 (1)").GetComponent<ParticleSystem>().Play();

                // Resets only the stored camera value to the start value; the camera transform
                // itself is not moved here.
                CameraPosition = -9.56f;
                Stop();
                }
                else
                {
                }

            }
        }
        if (MoveBackWard)
        {
                // Going back, the camera pans first. The roller only reverses once the camera's
                // world x is at or below 8.879995, so from the far right the view moves before the
                // roller does.
                CameraPosition = CameraPosition - 0.1f;
                GameObject.Find("Camera").transform.localPosition = new Vector3(CameraPosition, 0.82f, -10f);
                print("cameraBack");

                if (GameObject.Find("Camera").transform.position.x <= 8.879995f)
                {
                    // The roller is placed at the current value before that value is reduced, so
                    // it trails bullDozerPosition by one 0.1 step.
                    GameObject.Find("Roller").transform.localPosition = new Vector3(bullDozerPosition, -0.5937253f, 0);
                    bullDozerPosition -= 0.1f;
                    tyreAngle -= 3;
                    f_tyre.transform.rotation = Quaternion.Euler(0, 0, -tyreAngle);
                    b_tyre1.transform.rotation = f_tyre.transform.rotation;
                }
                if (GameObject.Find("Camera").transform.position.x <= -9.55f)
                {
                    GameObject.Find("Camera").transform.localPosition = new Vector3(-9.56f, 0.82f, -10f);
                    CameraPosition = -9.56f;
                }
                // Backward stop points are -22.43323 at stage 0, -15.2332 at stage 1 and -11.2332
                // at stage 2. Each one shows the left temporary button and halts, and stage 0 also
                // resets the stored camera value.
                if (GameObject.Find("Roller").transform.localPosition.x <= -22.43323f && mudCounter == 0)
                {
                    tempLeftButton.SetActive(true);
                    AudioScript.instance.playMusic(-20);
                    Stop();
                    CameraPosition = -9.56f;
                }
                // The right temporary button is hidden again once the roller falls behind that
                // stage's forward stop point. Stage 2 checks the world x against -3.233175
                // instead.
                if (GameObject.Find("Roller").transform.localPosition.x < -15.2332f && mudCounter == 0)
                {
                    tempRightBtn.SetActive(false);
                }
                if (GameObject.Find("Roller").transform.localPosition.x <= -15.2332f && mudCounter == 1)
                {
                    tempLeftButton.SetActive(true);
                    print("newPosition set12");
                    Stop();
                }
                if (GameObject.Find("Roller").transform.localPosition.x < -7.233175f && mudCounter == 1)
                {
                    tempRightBtn.SetActive(false);
                }
                if (GameObject.Find("Roller").transform.localPosition.x <= -11.2332f && mudCounter == 2)
                {
                    tempLeftButton.SetActive(true);
                    print("newPosition set12");
                    Stop();
                }
                if (GameObject.Find("Roller").transform.position.x >= -3.233175f && mudCounter == 2)
                {
                    tempRightBtn.SetActive(false);
                }
                    // Backing to -30 or beyond, at any stage, ends the level the same way as the
                    // forward finish.
                    if (GameObject.Find("Roller").transform.localPosition.x <= -30f)
                    {
                        MoveBackWard = false;
                        GameObject.Find("LeftRoller").GetComponent<UnityEngine.UI.Button>().interactable = false;
                        CameraPosition = -9.56f;
                        AudioScript.instance.playMusic(-20);
                        rollerButtons.SetActive(false);
                        iTween.MoveTo(GameObject.Find("NextButton"), iTween.Hash("x", 374f, "y", -224f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "effect", "oncompleteTarget", gameObject));
                        GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("Hit_02 (1)").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("Hit_04 (1)").GetComponent<ParticleSystem>().Play();
                        Stop();
                        print("break");
                    }
                }
            if (GameObject.Find("Roller").transform.localPosition.x == -3.833179f)
            {
                  gameObject.transform.localPosition = new Vector2(-3.933178f, -0.5937253f);
            }
	}
}
