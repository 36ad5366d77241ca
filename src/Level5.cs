	/*
	 * Drives a level's crane as a frame-by-frame state machine. UI button handlers set one
	 * direction flag, Update animates the matching stage every frame, and stop() clears the flags
	 * once a stage reaches its end angle or position. Static counters, one per direction, pick the
	 * stage. Each finished stage advances another direction's counter and leaves exactly one crane
	 * button interactable, which sets the order: down, right, down (drops c1), then left and down
	 * in turn until c3 is dropped. The arm moves by rotating the objects named hand2 and bottom,
	 * and each drop unparents c1, c2 or c3 and tweens it into place, while nextLevel resets the
	 * shared statics before loading the next scene.
	 */
	using UnityEngine;
	using UnityEngine.UI;
	public class Level5 : MonoBehaviour {
	    /// <summary>
	    /// Each flag stays true from a button press until stop() clears it, so a stage keeps
	    /// animating on every frame in between; Update tests down, then right, then left, then up.
	    /// </summary>
	    private bool upCrane, downCrane, leftCrane, rightCrane;
	
	    private bool c1Move, c2Move, c3Move;
	
	    bool drumBool1 = false; bool drumBool2 = false, drumBool3 = false;
	    /// <summary>
	    /// Public scene references; craneRight, craneLeft and craneDown are switched on and off as
	    /// stages end, and craneButtons is deactivated after the final drop.
	    /// </summary>
	    public GameObject craneButtons, craneRight, craneLeft, craneUp, craneDown, c1, c2, c3, drum1, drum2, drum3;
	
	    /// <summary>
	    /// Z angles for hand2 and bottom, carried from stage to stage: a finishing down swing
	    /// writes fixed values (-20.7 and -65) for the next left swing, while other stages leave
	    /// whatever value their last step reached.
	    /// </summary>
	    float hand2Rotationz, bottomRotationz, hand1Rotationz;
	
	    /// <summary>
	    /// Static, so the stage reached survives a scene reload and is shared by every instance;
	    /// nextLevel sets all four back to 0.
	    /// </summary>
	    static int craneCounterRight = 0, craneCounterLeft = 0, craneCounterUp = 0, craneCounterDown = 0;
	
	    private float ctimer;
	    public GameObject tyreFront;
	    public GameObject TyreBack;
	    /// <summary>
	    /// Accumulated in degrees per frame and applied, negated, as the z rotation of tyreFront;
	    /// each time, TyreBack copies that rotation, so both tyres show the same angle.
	    /// </summary>
	    private float tyreAngle;
	    /// <summary>
	    /// Sets the camera aspect to 1.5, shows the down-arrow indicator at its first spot,
	    /// attaches Level5_Drag to the object named matcheks, and seeds the arm angles that the
	    /// first down swing starts from (hand2 at -80.7, bottom at -14.4).
	    /// </summary>
	    void Start() {
	        Camera.main.aspect = 1.5f;
	        downArrow1(-6.31f, -0.56f);
	        GameObject.Find("matcheks").AddComponent<Level5_Drag>();
	        hand2Rotationz = -80.7f;
	        bottomRotationz = -14.4f;
	        hand1Rotationz = 0;
	
	    }
	
	    /// <summary>
	    /// Re-points the shared indicator object: makes its sprite opaque white, halts its tweens,
	    /// removes any DownArrowEffect or LeftArrowEffect it carries, moves it to the given local
	    /// position and attaches a new DownArrowEffect, so earlier arrow effects are removed before
	    /// the new one is added.
	    /// </summary>
	    public void downArrow1(float pX, float pY) {
	        print("in down arrow");
	        GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
	        // Stopped before the move so a running tween does not keep pulling the indicator away
	        // from the new position.
	        iTween.Stop(GameObject.Find("indicator"));
	        if (GameObject.Find("indicator").GetComponent<DownArrowEffect>() != null) {
	            Destroy(GameObject.Find("indicator").GetComponent<DownArrowEffect>());
	        }
	        if (GameObject.Find("indicator").GetComponent<LeftArrowEffect>() != null) {
	            Destroy(GameObject.Find("indicator").GetComponent<LeftArrowEffect>());
	        }
	        GameObject.Find("indicator").transform.localPosition = new Vector2(pX, pY);
	        GameObject.Find("indicator").AddComponent<DownArrowEffect>();
	    }
	
	    /// <summary>
	    /// Button handlers: each raises one direction flag that Update acts on every frame until
	    /// stop() clears it, and plays sound 20.
	    /// </summary>
	    public void right()  {
	        rightCrane = true;
	        AudioScript.instance.playMusic(20); //drop down crane sound
	    }
	    public void left()  {
	        leftCrane = true;
	        AudioScript.instance.playMusic(20); //drop down crane sound
	    }
	    public void Up()  {
	        upCrane = true;
	        AudioScript.instance.playMusic(20); //drop down crane sound
	    }
	    public void down()  {
	        downCrane = true;
	        AudioScript.instance.playMusic(20); //drop down crane sound
	    }
	
	    /// <summary>
	    /// Clears every direction flag, which ends the running stage; each stage's end branch calls
	    /// it, so the crane stays still until the next button press.
	    /// </summary>
	    public void stop()  {
	        rightCrane = false;
	        leftCrane = false;
	        upCrane = false;
	        downCrane = false;
	        AudioScript.instance.playMusic(-20);
	    }
	
	
	    /// <summary>
	    /// Hides c1 by setting its sprite to fully transparent white, skipping the write when alpha
	    /// is already 0.
	    /// </summary>
	    void colorOut() {
	        if (GameObject.Find("c1").GetComponent<SpriteRenderer>().color.a != 0) {
	            GameObject.Find("c1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
	        }
	    }
	    void animation() {
	
	    }
	
	    /// <summary>
	    /// Named as the oncomplete callback of the NextButton tween in the final drop stage; iTween
	    /// calls it on this object once the button has slid in, and it adds ButtonEffect to the
	    /// button.
	    /// </summary>
	    void effect() {
	        GameObject.Find("NextButton").AddComponent<ButtonEffect>();
	    }
	
	    /// <summary>
	    /// Resets the static state shared with Level5_Drag and BottomCollision, plus this class's
	    /// crane counters, before loading Level5_1; without it, the stages reached would carry into
	    /// the next load. BottomCollision.counter restarts at 1, not 0.
	    /// </summary>
	    public void nextLevel()
	    {
	        Level5_Drag.check1 = 1;
	        Level5_Drag.check2 = 1;
	        Level5_Drag.check3 = 1;
	        Level5_Drag.StickCounter = 0;
	        BottomCollision.counter = 1;
	        craneCounterRight = 0;
	        craneCounterLeft = 0;
	        craneCounterUp = 0;
	        craneCounterDown = 0;
	        Application.LoadLevel("Level5_1");
	    }
	
	    // Update is called once per frame
	    void Update() {
	        // Down presses select a stage by craneCounterDown: 0, 2 and 4 swing the arm with hand2
	        // and bottom, while 1, 3 and 5 tilt bottom through z and release c1, c2 or c3. No down
	        // stage changes craneCounterDown itself, so finishing one never starts the next down
	        // stage in the same frame.
	        if (downCrane)
	        {
	            // Two-phase swing: hand2 gains 2 degrees per frame, and once it passes -19.7,
	            // bottom gains 1.5 per frame instead. From -80.7, hand2 shows -20.7 after 30
	            // frames, and the 31st (-18.7) hands over. Bottom, from -14.4, reaches 69.6 after
	            // 56 steps, and the 57th (71.1) fails the 70.61 test and ends the stage. hand2
	            // keeps rising during the bottom phase but is no longer applied.
	            if (craneCounterDown == 0) {
	                hand2Rotationz = hand2Rotationz + 2;
	                if (hand2Rotationz <= -19.7f) {
	                    GameObject.Find("hand2").transform.localRotation = Quaternion.Euler(GameObject.Find("hand2").transform.rotation.x, GameObject.Find("hand2").transform.rotation.x, hand2Rotationz);
	                } else {
	                    bottomRotationz = bottomRotationz + 1.5f;
	                    if (bottomRotationz <= 70.61f) {
	                        GameObject.Find("bottom").transform.localRotation = Quaternion.Euler(GameObject.Find("bottom").transform.rotation.x, GameObject.Find("bottom").transform.rotation.x, bottomRotationz);
	                    } else {
	                        // End of stage 0: swaps craneRight for craneDown and leaves only
	                        // Craneright interactable, so the next allowed press runs right stage
	                        // 0.
	                        craneRight.SetActive(false);
	                        craneDown.SetActive(true);
	                        GameObject.Find("Cranedown").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Craneleft").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Craneright").GetComponent<Button>().interactable = true;
	                        AudioScript.instance.playMusic(10); //drop off drum sound
	                        GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
	                        // Overwrites the overshot angles with the start values of the later
	                        // left swing: hand2 -20.7 and bottom -65.
	                        hand2Rotationz = -20.7f;
	                        bottomRotationz = -65f;
	                        stop();
	                    }
	                }
	            }
	            // Tilt-and-drop stage: z, the bottom angle used only by these stages, falls 5 per
	            // frame while it stays at or above -65; past that, c1 is released.
	            if (craneCounterDown == 1)
	            {
	                z = z- 5f;
	                if (z >= -65f) {
	                    GameObject.Find("bottom").transform.localRotation = Quaternion.Euler(GameObject.Find("bottom").transform.rotation.x, GameObject.Find("bottom").transform.rotation.y, z);
	                } else {
	                    // Unparenting first keeps c1 from following later crane moves. With no
	                    // parent, its local coordinates are world coordinates, so the islocal
	                    // tween lands it at world (-9.35, -0.75).
	                    GameObject.Find("c1").transform.parent = null;
	                    iTween.MoveTo(GameObject.Find("c1"), iTween.Hash("x", -9.35f, "y", -0.75f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", this.gameObject));
	                    stop();
	                    GameObject.Find("Hit_06").GetComponent<ParticleSystem>().Play();
	                    AudioScript.instance.playMusic(10); //drop off drum sound
	                    craneDown.SetActive(true);
	                    craneLeft.SetActive(false);
	                    GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Cranedown").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneleft").GetComponent<Button>().interactable = true;
	                    // Resets z so the next tilt stage starts again from 0.
	                    z = 0;
	                    stop();
	                }
	            }
	            // Same swing as stage 0, but starting from whatever angles the preceding left
	            // swing left behind, and ending with only Craneleft interactable.
	            if (craneCounterDown == 2)
	            {
	                hand2Rotationz = hand2Rotationz + 2;
	                if (hand2Rotationz <= -19.7f) {
	                    GameObject.Find("hand2").transform.localRotation = Quaternion.Euler(GameObject.Find("hand2").transform.rotation.x, GameObject.Find("hand2").transform.rotation.x, hand2Rotationz);
	                } else {
	                    bottomRotationz = bottomRotationz + 1.5f;
	                    if (bottomRotationz <= 70.61f) {
	                        GameObject.Find("bottom").transform.localRotation = Quaternion.Euler(GameObject.Find("bottom").transform.rotation.x, GameObject.Find("bottom").transform.rotation.x, bottomRotationz);
	                    } else {
	                        craneLeft.SetActive(false);
	                        craneDown.SetActive(true);
	                        GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Cranedown").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Craneleft").GetComponent<Button>().interactable = true;
	                        AudioScript.instance.playMusic(10); //drop off drum sound
	                        GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
	                        hand2Rotationz = -20.7f;
	                        bottomRotationz = -65f;
	                        // Advances the left counter, so the next left press (the only one
	                        // allowed) runs the next left stage.
	                        craneCounterLeft = craneCounterLeft + 1;
	                        stop();
	                    }
	                }
	            }
	            // Same tilt-and-drop for c2, landing 1.74 further left at x -11.09. From z 0, -65
	            // is applied on the 13th frame and the 14th (-70) drops c2. This stage leaves z at
	            // -70; stage 4 resets it.
	            if (craneCounterDown == 3)
	            {
	                z = z- 5f;
	                if (z >= -65f) {
	                    GameObject.Find("bottom").transform.localRotation = Quaternion.Euler(GameObject.Find("bottom").transform.rotation.x, GameObject.Find("bottom").transform.rotation.y, z);
	                } else {
	                    GameObject.Find("c2").transform.parent = null;
	                    iTween.MoveTo(GameObject.Find("c2"), iTween.Hash("x", -11.09f, "y", -0.75f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", this.gameObject));
	                    stop();
	                    // Both craneCounterRight and, further down, craneCounterLeft advance here,
	                    // while only Craneleft is left interactable.
	                    craneCounterRight = craneCounterRight + 1;
	                    print("craneCounterRight" + craneCounterRight);
	                    GameObject.Find("Hit_06").GetComponent<ParticleSystem>().Play();
	                    AudioScript.instance.playMusic(10); //drop off drum sound
	                    craneDown.SetActive(true);
	                    craneLeft.SetActive(false);
	                    GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Cranedown").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneleft").GetComponent<Button>().interactable = true;
	                    stop();
	                    craneCounterLeft = craneCounterLeft + 1;
	                }
	            }
	            // Third swing, ending like stage 2: craneCounterLeft advances and only Craneleft
	            // is interactable.
	            if (craneCounterDown == 4)
	            {
	                hand2Rotationz = hand2Rotationz + 2;
	                if (hand2Rotationz <= -19.7f) {
	                    GameObject.Find("hand2").transform.localRotation = Quaternion.Euler(GameObject.Find("hand2").transform.rotation.x, GameObject.Find("hand2").transform.rotation.x, hand2Rotationz);
	                } else {
	                    bottomRotationz = bottomRotationz + 1.5f;
	                    if (bottomRotationz <= 70.61f) {
	                        GameObject.Find("bottom").transform.localRotation = Quaternion.Euler(GameObject.Find("bottom").transform.rotation.x, GameObject.Find("bottom").transform.rotation.x, bottomRotationz);
	                    } else {
	                        craneLeft.SetActive(false);
	                        craneDown.SetActive(true);
	                        GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Cranedown").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Craneleft").GetComponent<Button>().interactable = true;
	                        AudioScript.instance.playMusic(10); //drop off drum sound
	                        GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
	                        hand2Rotationz = -20.7f;
	                        bottomRotationz = -65f;
	                        craneCounterLeft = craneCounterLeft + 1;
	                        stop();
	                        // Clears the -70 that stage 3 left in z, so the final tilt in stage 5
	                        // starts from 0 and again needs 14 frames.
	                        z = 0;
	                    }
	                }
	            }
	            // Final drop: c3 goes to x -12.83, another 1.74 left of c2, then the level-end
	            // effects, the NextButton slide-in and an ad follow.
	            if (craneCounterDown == 5)
	            {
	                z = z- 5f;
	                if (z >= -65f) {
	                    GameObject.Find("bottom").transform.localRotation = Quaternion.Euler(GameObject.Find("bottom").transform.rotation.x, GameObject.Find("bottom").transform.rotation.y, z);
	                } else {
	                    GameObject.Find("c3").transform.parent = null;
	                    iTween.MoveTo(GameObject.Find("c3"), iTween.Hash("x", -12.83f, "y", -0.75f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", this.gameObject));
	                    stop();
	                    craneCounterRight = craneCounterRight + 1;
	                    print("craneCounterRight" + craneCounterRight);
	                    craneDown.SetActive(true);
	                    craneLeft.SetActive(false);
	                    GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Cranedown").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneleft").GetComponent<Button>().interactable = true;
	                    z = 0;
	                    stop();
	                    AudioScript.instance.playMusic(10); //drop off drum sound
	                    GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().Play();
	                    GameObject.Find("Hit_02 (1)").GetComponent<ParticleSystem>().Play();
	                    GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
	                    GameObject.Find("Hit_04 (1)").GetComponent<ParticleSystem>().Play();
	                    // Slides NextButton into view over one second; when it arrives, iTween
	                    // calls effect() on this object.
	                    iTween.MoveTo(GameObject.Find("NextButton"), iTween.Hash("x", 374f, "y", -224f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "effect", "oncompleteTarget", this.gameObject));
	                    TsAdsManager.ShowUnityAd();
	                    craneButtons.SetActive(false);
	                }
	            }
	            if (craneCounterDown == 1) {
	                z = z - 5f;
	                if (z >= -65f) {
	                    GameObject.Find("bottom").transform.localRotation = Quaternion.Euler(GameObject.Find("bottom").transform.rotation.x, GameObject.Find("bottom").transform.rotation.y, z);
	                } else {
	                    GameObject.Find("c1").transform.parent = null;
	                    iTween.MoveTo(GameObject.Find("c1"), iTween.Hash("x", -9.35f, "y", -0.75f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", this.gameObject));
	                    stop();
	                    craneDown.SetActive(true);
	                    craneLeft.SetActive(false);
	                    GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Cranedown").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneleft").GetComponent<Button>().interactable = true;
	                    z = 0;
	                    stop();
	                }
	            }
	        }
	
	        // Right presses drive the crane body: each frame the tyres turn 3 degrees and Crane
	        // moves 0.09 to the right until its local x reaches the stage's stop point.
	        if (rightCrane) {
	
	
	
	            // Stage 0 stops at x -5.91 and hands over to the down sequence.
	            if (craneCounterRight == 0)
	            {
	                tyreAngle = tyreAngle + 3;
	                tyreFront.transform.rotation = Quaternion.Euler(0, 0, -tyreAngle);
	                TyreBack.transform.rotation = tyreFront.transform.rotation;
	                GameObject.Find("Crane").transform.localPosition = new Vector3(GameObject.Find("Crane").transform.localPosition.x + 0.09f, GameObject.Find("Crane").transform.localPosition.y, GameObject.Find("Crane").transform.localPosition.z);
	                if (GameObject.Find("Crane").transform.localPosition.x >= -5.91f) {
	                    craneRight.SetActive(true);
	                    craneDown.SetActive(false);
	                    GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneleft").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Cranedown").GetComponent<Button>().interactable = true;
	                    stop();
	                    // Advancing craneCounterDown is what makes the next down press run the
	                    // tilt-and-drop stage rather than a swing; BottomCollision.counter
	                    // advances in step.
	                    craneCounterDown = craneCounterDown + 1;
	                    BottomCollision.counter = BottomCollision.counter + 1;
	                }
	            }
	            // tyreAngle is reduced here instead of increased, so the tyres spin the other way
	            // during this move.
	            if (craneCounterRight == 1)
	            {
	                tyreAngle = tyreAngle - 3;
	                tyreFront.transform.rotation = Quaternion.Euler(0, 0, -tyreAngle);
	                TyreBack.transform.rotation = tyreFront.transform.rotation;
	                GameObject.Find("Crane").transform.localPosition = new Vector3(GameObject.Find("Crane").transform.localPosition.x + 0.09f, GameObject.Find("Crane").transform.localPosition.y, GameObject.Find("Crane").transform.localPosition.z);
	                if (GameObject.Find("Crane").transform.localPosition.x >= -6.25f) {
	                    craneRight.SetActive(true);
	                    craneDown.SetActive(false);
	                    GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneleft").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Cranedown").GetComponent<Button>().interactable = true;
	                    stop();
	                    craneCounterDown = craneCounterDown + 1;
	                    BottomCollision.counter = BottomCollision.counter + 1;
	                }
	            }
	            // Same as the right stages above, but stopping farther along, at x -2.25.
	            if (craneCounterRight == 2)
	            {
	                tyreAngle = tyreAngle - 3;
	                tyreFront.transform.rotation = Quaternion.Euler(0, 0, -tyreAngle);
	                TyreBack.transform.rotation = tyreFront.transform.rotation;
	                GameObject.Find("Crane").transform.localPosition = new Vector3(GameObject.Find("Crane").transform.localPosition.x + 0.09f, GameObject.Find("Crane").transform.localPosition.y, GameObject.Find("Crane").transform.localPosition.z);
	                if (GameObject.Find("Crane").transform.localPosition.x >= -2.25f) {
	                    craneRight.SetActive(true);
	                    craneDown.SetActive(false);
	
	                    GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneleft").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Cranedown").GetComponent<Button>().interactable = true;
	                    stop();
	                    craneCounterDown = craneCounterDown + 1;
	                    BottomCollision.counter = BottomCollision.counter + 1;
	                }
	            }
	        }
	
	
	        // Left presses select a stage by craneCounterLeft: 0 and 2 swing the arm back, while
	        // 1, 3 and 4 drive Crane left. No left stage changes craneCounterLeft itself; each end
	        // branch advances craneCounterDown and leaves only Cranedown interactable.
	        if (leftCrane) {
	            if (craneCounterLeft == 0)
	            {
	                hand2Rotationz = hand2Rotationz - 2;
	                // Reverse swing: hand2 loses 2 per frame and, once below -62.3, bottom loses
	                // 1.5 per frame. From -20.7, hand2 shows -60.7 after 20 frames and the 21st
	                // (-62.7) hands over. Bottom, from -65, shows -71 after 4 steps, and the 5th
	                // (-72.5) passes -71.61 and ends the stage.
	                if (hand2Rotationz >= -62.3f) {
	                    GameObject.Find("hand2").transform.localRotation = Quaternion.Euler(GameObject.Find("hand2").transform.rotation.x, GameObject.Find("hand2").transform.rotation.x, hand2Rotationz);
	                } else {
	                    bottomRotationz = bottomRotationz - 1.5f;
	                    if (bottomRotationz >= -71.61f) {
	                        GameObject.Find("bottom").transform.localRotation = Quaternion.Euler(GameObject.Find("bottom").transform.rotation.x, GameObject.Find("bottom").transform.rotation.x, bottomRotationz);
	                    } else {
	                        // Snaps Crane to a set position on finishing, so the drive stage that
	                        // follows always starts from x -6.98.
	                        GameObject.Find("Crane").transform.localPosition = new Vector3(-6.98f, 0.55f, 0f);
	                        craneLeft.SetActive(true);
	                        craneDown.SetActive(false);
	                        GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Craneleft").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Cranedown").GetComponent<Button>().interactable = true;
	                        AudioScript.instance.playMusic(10); //drop off drum sound
	                        GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
	                        // Moves the down sequence on to its next swing stage.
	                        craneCounterDown++;
	                        stop();
	                    }
	                }
	            }
	            // The bound is tested before moving, so Crane steps 0.09 left per frame until one
	            // step takes x below -7.57, and the next frame ends the stage. From -6.98, that is
	            // 7 steps, ending near -7.61. Tyres turn 2 degrees per frame here.
	            if (craneCounterLeft == 1) {
	                if (GameObject.Find("Crane").transform.localPosition.x >= -7.57f) {
	                    GameObject.Find("Crane").transform.localPosition = new Vector3(GameObject.Find("Crane").transform.localPosition.x - 0.09f, GameObject.Find("Crane").transform.localPosition.y, GameObject.Find("Crane").transform.localPosition.z);
	                    tyreAngle = tyreAngle - 2;
	                    tyreFront.transform.rotation = Quaternion.Euler(0, 0, -tyreAngle);
	                    TyreBack.transform.rotation = tyreFront.transform.rotation;
	                }
	                else {
	                    stop();
	                    craneLeft.SetActive(true);
	                    craneDown.SetActive(false);
	                    GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneleft").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Cranedown").GetComponent<Button>().interactable = true;
	                    craneCounterDown++;
	
	                }
	            }
	            // Second reverse swing with the same thresholds as the first; it also advances
	            // BottomCollision.counter and snaps Crane back to -6.98 before the next drive.
	            if (craneCounterLeft == 2)
	            {
	                hand2Rotationz = hand2Rotationz - 2;
	                if (hand2Rotationz >= -62.3f) {
	                    GameObject.Find("hand2").transform.localRotation = Quaternion.Euler(GameObject.Find("hand2").transform.rotation.x, GameObject.Find("hand2").transform.rotation.x, hand2Rotationz);
	                } else {
	                    bottomRotationz = bottomRotationz - 1.5f;
	                    if (bottomRotationz >= -71.61f) {
	                        GameObject.Find("bottom").transform.localRotation = Quaternion.Euler(GameObject.Find("bottom").transform.rotation.x, GameObject.Find("bottom").transform.rotation.x, bottomRotationz);
	                    } else {
	                        GameObject.Find("Crane").transform.localPosition = new Vector3(-6.98f, 0.55f, 0f);
	                        craneLeft.SetActive(true);
	                        craneDown.SetActive(false);
	                        GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Craneleft").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                        GameObject.Find("Cranedown").GetComponent<Button>().interactable = true;
	                        AudioScript.instance.playMusic(10); //drop off drum sound
	                        GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
	                        craneCounterDown++;
	                        BottomCollision.counter = BottomCollision.counter + 1;
	                        stop();
	                    }
	                }
	            }
	            // Drives left from the snapped x -6.98 until x falls below -9.31: 26 steps, ending
	            // near -9.32. It then leaves only Cranedown interactable for the final drop stage.
	            if (craneCounterLeft == 3) {
	                if (GameObject.Find("Crane").transform.localPosition.x >= -9.31f) {
	                    GameObject.Find("Crane").transform.localPosition = new Vector3(GameObject.Find("Crane").transform.localPosition.x - 0.09f, GameObject.Find("Crane").transform.localPosition.y, GameObject.Find("Crane").transform.localPosition.z);
	                    tyreAngle = tyreAngle - 2;
	                    tyreFront.transform.rotation = Quaternion.Euler(0, 0, -tyreAngle);
	                    TyreBack.transform.rotation = tyreFront.transform.rotation;
	                }
	                else {
	                    stop();
	                    craneLeft.SetActive(true);
	                    craneDown.SetActive(false);
	                    GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneleft").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Cranedown").GetComponent<Button>().interactable = true;
	                    craneCounterDown++;
	
	                }
	            }
	            // Same drive, with a stop point of -9.87.
	            if (craneCounterLeft == 4)
	            {
	                if (GameObject.Find("Crane").transform.localPosition.x >= -9.87f) {
	                    GameObject.Find("Crane").transform.localPosition = new Vector3(GameObject.Find("Crane").transform.localPosition.x - 0.09f, GameObject.Find("Crane").transform.localPosition.y, GameObject.Find("Crane").transform.localPosition.z);
	                    tyreAngle = tyreAngle - 2;
	                    tyreFront.transform.rotation = Quaternion.Euler(0, 0, -tyreAngle);
	                    TyreBack.transform.rotation = tyreFront.transform.rotation;
	                }
	                else {
	                    stop();
	                    craneLeft.SetActive(true);
	                    craneDown.SetActive(false);
	                    GameObject.Find("Craneup").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneleft").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Craneright").GetComponent<Button>().interactable = false;
	                    GameObject.Find("Cranedown").GetComponent<Button>().interactable = true;
	                    craneCounterDown++;
	
	                }
	            }
	        }
	
	        if (upCrane) {
	        }
	
	
	        // Set again every frame, keeping the screen in left landscape.
	        Screen.orientation = ScreenOrientation.LandscapeLeft;
	
	    }
	    /// <summary>
	    /// Bottom angle for the tilt-and-drop stages only, starting at 0; the swing stages use
	    /// bottomRotationz instead, so the two values are kept apart.
	    /// </summary>
	    private float z;
	
	}
