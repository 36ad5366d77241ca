/*
 * Runs a level scene frame by frame. When StoneCollision's counter reaches 2, the cutters animate
 * and the stone sprites shrink until they are gone. The crushing truck then backs off to the left,
 * and the stone truck's buttons appear. Button handlers only raise or clear direction flags;
 * Update reads those flags to move the stone truck or roller 0.09 units per frame, spin its tyres
 * and let the main camera follow within clamped limits. Reaching either end snaps the vehicle into
 * place, swaps which buttons work, reparents or parks the depth-mask objects, and plays hit
 * particles; the roller's left-end arrival slides the Next button to a new position. Static
 * counters keep progress across frames and scene loads, which is why nextLevel resets them before
 * loading the selection scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class Level4 : MonoBehaviour {

	/// <summary>
	/// Set when crushing finishes. While it is true and truckMoveBackCounter is 0, Update backs the
	/// crushing truck left. It is cleared on arrival and in nextLevel.
	/// </summary>
	public bool moveBackTrucks;

	/// <summary>
	/// Static, so it outlives the scene. Zero means the crushing truck has not backed off yet.
	/// Incrementing it on arrival makes the reversal block run only once. Start and nextLevel reset
	/// it.
	/// </summary>
	public static int truckMoveBackCounter;
	public GameObject stoneTruckButtons;
	public GameObject rightButton;
	public GameObject leftButton;
	public GameObject stoneFontTyre;
	public GameObject stoneBackTyre1;
	public GameObject stoneBackTyre2;

	public GameObject crushFrontTyre;
	public GameObject crushBackTyre1;
	public GameObject crushBackTyre2;

	float depthMaskX = 23.1f;
	private bool right;
	private bool left;

	private bool rollerLeft;
	private bool rollerRight;
	public GameObject RollerButtons;
	public GameObject rollerButtonLeft;
	public GameObject rollerButtonRight;
	public GameObject rollerFrontTyre;
	public GameObject rollerBackTyre;

	private float Y;

	private bool isParticle;

	public bool crushing ;
	/// <summary>
	/// Starts at 1 and rises by one on each left-end arrival of the stone truck or the roller. The
	/// end-of-track branches compare it with 2, 3, 4 and 5. Example: after one stone-truck return
	/// and one roller return it reads 3. Start does not reset it, so only nextLevel does.
	/// </summary>
	static int depthMaskCounter=1;

	/// <summary>
	/// Shared by the stone truck and the roller. It goes +5 per frame moving right and -5 moving
	/// left. The rotation uses the negated angle, so rightward travel turns the tyres clockwise.
	/// </summary>
	private float tyreAngle;
	/// <summary>
	/// Lowered by 2 per frame while the crushing truck reverses, which turns its tyres the opposite
	/// way to rightward travel.
	/// </summary>
	private float crushTyreAngle;
	private float zeroValue;

	/// <summary>
	/// Fixes the camera aspect at 1.5 whatever the screen shape. Only truckMoveBackCounter is reset
	/// here, not depthMaskCounter.
	/// </summary>
	void Start () {
		Camera.main.aspect = 1.5f;
		Y=-0.1f;
		zeroValue=0;
		truckMoveBackCounter=0;
		print ("truckMoveBackCounter"+truckMoveBackCounter);
	
		print(moveBackTrucks);
		
		

	}
	IEnumerator stoneParticle(){
	
		yield return new WaitForSeconds(0.5f);
	}
	/// <summary>
	/// Only raises a flag. Update moves the stone truck right each frame until stop() clears the
	/// flag, which also happens automatically at the right end.
	/// </summary>
	public void moveRight(){
		AudioScript.instance.playMusic(20);
		right =true;
	}
	public void moveLeft(){
		AudioScript.instance.playMusic(20);
		left =true;
	}
	/// <summary>
	/// Clears both stone-truck flags and halts the Stones12 dust. Update calls it on arrival at
	/// either end as well as from the UI.
	/// </summary>
	public void stop(){
		AudioScript.instance.playMusic(-20);
		right =false;
		left = false;
		GameObject.Find ("Stones12").GetComponent<ParticleSystem> ().Stop ();
	}
	/// <summary>
	/// The roller counterparts mirror the stone-truck handlers; rollerStop clears both roller
	/// flags.
	/// </summary>
	public void rollerMoveRight(){
		rollerRight=true;
		AudioScript.instance.playMusic(20);
	}
	public void rollerMoveLeft(){
		rollerLeft=true;
		AudioScript.instance.playMusic(20);
	}
	public void rollerStop(){
		rollerLeft=false;
		rollerRight=false;
		AudioScript.instance.playMusic(-20);
	}
	/// <summary>
	/// Raises the saved "Levels" value only when it is below 4, so progress never drops. A stored 2
	/// becomes 4; a stored 6 stays 6. The static counters are zeroed here because they keep their
	/// values across LoadLevel.
	/// </summary>
	public void nextLevel(){
		if (PlayerPrefs.GetInt ("Levels") < 4) {
			PlayerPrefs.SetInt ("Levels", 4);
		}
		truckMoveBackCounter=0;
		StoneCollision.stoneCounter=0;
		print ("truckMoveBackCounter"+truckMoveBackCounter);	
		depthMaskCounter = 1;
		moveBackTrucks=false;
		Application.LoadLevel ("Selection");
	}
	/// <summary>
	/// Named as the oncomplete callback of the NextButton tweens. Each completed tween adds another
	/// ButtonEffect component.
	/// </summary>
	void effect(){
		GameObject.Find ("NextButton").AddComponent<ButtonEffect>();
	}
	/// <summary>
	/// Moves "indicator" to local (pX, pY) and restarts its animation. Stopping its tweens and
	/// destroying any existing DownArrowEffect or LeftArrowEffect first leaves a single fresh
	/// DownArrowEffect. The colour is reset to opaque white in case an effect left it faded.
	/// </summary>
	public void downArrow1(float pX, float pY){
		Debug.Log ("in down arrow");
		GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		iTween.Stop (GameObject.Find ("indicator"));
		if (GameObject.Find ("indicator").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("indicator").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("indicator").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("indicator").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("indicator").transform.localPosition = new Vector2 (pX, pY);
		GameObject.Find ("indicator").AddComponent<DownArrowEffect> ();
	}
	/// <summary>
	/// Stops the crushing dust (stones123), which is separate from the truck dust Stones12 that
	/// stop() handles.
	/// </summary>
	void stopParticle(){
		
		GameObject.Find ("stones123").GetComponent<ParticleSystem> ().Stop ();
		
	}

	// Update is called once per frame
	void Update () {

		// Landscape is forced again on every frame, not just once.
		Screen.orientation = ScreenOrientation.LandscapeLeft;

			// One-shot trigger: bumping the counter from 2 to 3 keeps this from firing again on
			// the next frame.
			if (StoneCollision.stoneCounter == 2) {
			crushing = true;
			StoneCollision.stoneCounter++;

		}




		// All objects here are looked up by name every frame. A renamed or missing object makes
		// GameObject.Find return null and the GetComponent call throw.
		if (crushing) {

			GameObject.Find ("cutter").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("cutter1").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("cutter2").GetComponent<Animator> ().enabled = true;
			
			
			GameObject.Find ("stones123").GetComponent<ParticleSystem> ().Play ();
			
			// Only "stone" is tested; "stone1" shrinks in step. Each frame takes 0.005 off y and
			// 0.0001 off x. A y of 1.0 reaches zero after 200 frames.
			if (GameObject.Find ("stone").transform.localScale.y>0) {
				
				StartCoroutine(stoneParticle());	
				
				
				
				GameObject.Find ("stone").transform.localScale = new Vector2 (GameObject.Find ("stone").transform.localScale.x - 0.0001f,GameObject.Find ("stone").transform.localScale.y - 0.005f) ;
				GameObject.Find ("stone1").transform.localScale = new Vector2 (GameObject.Find ("stone1").transform.localScale.x - 0.0001f,GameObject.Find ("stone1").transform.localScale.y - 0.005f) ;
				
				AudioScript.instance.playMusic(60);

			} else {
				// The stone is gone, so the cutters, dust and sound stop, a hit burst plays, and
				// control passes to the truck-reversal block.
				stopParticle ();


				GameObject.Find ("cutter").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("cutter1").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("cutter2").GetComponent<Animator> ().enabled = false;
				AudioScript.instance.playMusic(10);

				GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play();


				// The negative y keeps the shrink test false should crushing be raised again.
				GameObject.Find ("stone").transform.localScale = new Vector2 (-0.1f, -0.1f) ;
				GameObject.Find ("cutter").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("cutter1").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("cutter2").GetComponent<Animator> ().enabled = false;
				AudioScript.instance.playMusic(-60);
				stopParticle ();
				moveBackTrucks=true;
				crushing = false;

				print("111"+moveBackTrucks);
				print("moveBackTrucks"+moveBackTrucks);
				print ("truckMoveBackCounter"+truckMoveBackCounter);
			}




		}
		// The counter gate means the reversal happens once per level load, even if moveBackTrucks
		// is set again later.
		if (moveBackTrucks) {
			if (truckMoveBackCounter == 0) {
			
				AudioScript.instance.playMusic(20);
				crushTyreAngle=crushTyreAngle-2f;
				crushFrontTyre.transform.rotation =  Quaternion.Euler (0f, 0f, -crushTyreAngle);
				crushBackTyre1.transform.rotation =  crushFrontTyre.transform.rotation;
				crushBackTyre2.transform.rotation = crushFrontTyre.transform.rotation;
				
	
				// Moves 0.08 units left per frame, so each unit of distance takes 12.5 frames,
				// until x reaches -17.5.
				GameObject.Find ("crushingTruck").transform.localPosition = new Vector2 (GameObject.Find ("crushingTruck").transform.localPosition.x - 0.08f, GameObject.Find ("crushingTruck").transform.localPosition.y);
				
				// On arrival the counter is incremented so this block never re-runs. The
				// stone-truck buttons appear with Left disabled, because that truck starts at the
				// left, and StoneTruck's scale is reset to unflipped.
				if (GameObject.Find ("crushingTruck").transform.localPosition.x <=-17.5f) {
					print("222"+moveBackTrucks);
					AudioScript.instance.playMusic(-20);
					GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play();
					AudioScript.instance.playMusic(10);
					
					moveBackTrucks=false;
					print("333"+moveBackTrucks);
					
					
					truckMoveBackCounter++;
					stoneTruckButtons.SetActive(true);
					GameObject.Find ("StoneLeft").GetComponent<Button> ().interactable=(false);
					GameObject.Find ("StoneTruck").transform.localScale = new Vector3 (1f, 1f, 1f);
					
					
					
				} 
			} 



		} 
		

			// Rightward stone-truck travel: it turns on the rocking animation and dust, spins the
			// tyres +5 degrees and moves 0.09 per frame.
			if (right) {
				
				GameObject.Find ("back").GetComponent<Animator> ().enabled = true;
				
				
				GameObject.Find ("Stones12").GetComponent<ParticleSystem> ().Play ();
				tyreAngle=tyreAngle+5f;
				stoneFontTyre.transform.rotation =  Quaternion.Euler (0f, 0f, -tyreAngle);
				stoneBackTyre1.transform.rotation =  stoneFontTyre.transform.rotation;
				stoneBackTyre2.transform.rotation =  stoneFontTyre.transform.rotation;
				
				GameObject.Find ("StoneTruck").transform.localPosition = new Vector2 (GameObject.Find ("StoneTruck").transform.localPosition.x + 0.09f, GameObject.Find ("StoneTruck").transform.localPosition.y);
				// The camera moves only after the truck passes x = -10, by the same 0.09 so the
				// two stay in step. It is clamped at x = 4.22.
				if (GameObject.Find ("StoneTruck").transform.localPosition.x >= -10) {
					
					
					GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (GameObject.Find ("Main Camera").transform.localPosition.x + 0.09f, 0.84f, -10f);
					if (GameObject.Find ("Main Camera").transform.localPosition.x >= 4.22f) {
						GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (4.22f, 0.82f, -10f);
					}
					
				}
				// Right-end arrival. The truck is flipped to face left and snapped to (13, 0.46),
				// and DepthMask2 is attached so it moves with the truck.
				if (GameObject.Find ("StoneTruck").transform.localPosition.x >= 12.96f) {
					GameObject.Find ("Stones12").transform.localScale = new Vector3 (1f, 1f, 1f);
					GameObject.Find ("StoneTruck").transform.localScale = new Vector3 (-1f, 1f, 1f);
					GameObject.Find ("StoneTruck").transform.localPosition = new Vector3 (13f, 0.46f, 0f);
					GameObject.Find ("DepthMask2").transform.parent = GameObject.Find ("StoneTruck").transform;
					
					
					// x was just set to 13, so this always holds. It steps the truck back to 12.91
					// and undoes one tyre step.
					if (GameObject.Find ("StoneTruck").transform.localPosition.x >= 7.65f) {
						print ("7.65");
						tyreAngle=tyreAngle-5f;
						stoneFontTyre.transform.rotation =  Quaternion.Euler (0f, 0f, -tyreAngle);
						stoneBackTyre1.transform.rotation =  stoneFontTyre.transform.rotation;
						stoneBackTyre2.transform.rotation =  stoneFontTyre.transform.rotation;
						GameObject.Find ("StoneTruck").transform.localPosition = new Vector2 (GameObject.Find ("StoneTruck").transform.localPosition.x - 0.09f, GameObject.Find ("StoneTruck").transform.localPosition.y);
					}
					
					
					
					// Only the leftward control stays usable at this end: Right is disabled, Left
					// is enabled.
					rightButton.SetActive (true);
					GameObject.Find ("StoneRight").GetComponent<Button> ().interactable = (false);
					GameObject.Find ("StoneLeft").GetComponent<Button> ().interactable = (true);
					
					AudioScript.instance.playMusic(-20);
					leftButton.SetActive (false);
					GameObject.Find ("Hit_06").GetComponent<ParticleSystem> ().Play();
					AudioScript.instance.playMusic(10);
					
					// stop() clears right, so this block ends. The rocking animation is then
					// disabled and the "back" rotation reset to level.
					stop ();
					GameObject.Find ("back").GetComponent<Animator> ().enabled = false;
					GameObject.Find ("Stones12").GetComponent<ParticleSystem> ().Stop();
					// DepthMask1 is unparented and parked far off at x = -50.
					GameObject.Find ("DepthMask1").transform.parent = null;
					GameObject.Find ("DepthMask1").transform.localPosition = new Vector3 (-50f, -1.24f, 0f);
					GameObject.Find ("back").transform.localRotation = Quaternion.Euler (0f, 0f, 0f);
					// True only on a rightward stone-truck trip made after one left-end arrival.
					if (depthMaskCounter == 2) {
						
						GameObject.Find ("DepthMask2").transform.parent = null;
						GameObject.Find ("DepthMask2").transform.localPosition = new Vector3 (-50f, -1.24f, 0f);
						AudioScript.instance.playMusic(-20);
					}
					
				}
				
				
			}
			// Mirror of the rightward branch, with the tyres turning -5 and the truck moving -0.09
			// per frame.
			if (left) {
				GameObject.Find ("back").GetComponent<Animator> ().enabled = true;
				
				
				GameObject.Find ("Stones12").GetComponent<ParticleSystem> ().Play ();
				tyreAngle=tyreAngle-5f;
				stoneFontTyre.transform.rotation =  Quaternion.Euler (0f, 0f, -tyreAngle);
				stoneBackTyre1.transform.rotation =  stoneFontTyre.transform.rotation;
				stoneBackTyre2.transform.rotation =  stoneFontTyre.transform.rotation;
				
				GameObject.Find ("StoneTruck").transform.localPosition = new Vector2 (GameObject.Find ("StoneTruck").transform.localPosition.x - 0.09f, GameObject.Find ("StoneTruck").transform.localPosition.y);
				
				// The camera follows once the truck is left of x = 5.799988. When it passes -9.57
				// it is snapped to -9.56.
				if (GameObject.Find ("StoneTruck").transform.localPosition.x <= 5.799988f) {
					GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (GameObject.Find ("Main Camera").transform.localPosition.x - 0.09f, 0.84f, -10f);
					if (GameObject.Find ("Main Camera").transform.localPosition.x <= -9.57f) {
						GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (-9.56f, 0.82f, -10f);
					}
				}
				
				
				// Left-end arrival. It bumps depthMaskCounter, snaps the truck to (-17.5, 0.22),
				// sets Right usable and Left not, then hides the stone controls and shows the
				// roller's.
				if (GameObject.Find ("StoneTruck").transform.localPosition.x <= -17.21f) {
					
					AudioScript.instance.playMusic(-20);
					GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play ();
					AudioScript.instance.playMusic(10);
					
					stop ();
					depthMaskCounter++;
					print ("depthMaskCounter = " + depthMaskCounter);
					GameObject.Find ("StoneTruck").transform.localPosition = new Vector2 (-17.5f, 0.22f);
					GameObject.Find ("DepthMask2").transform.parent = GameObject.Find ("StoneTruck").transform;
					GameObject.Find ("StoneRight").GetComponent<Button> ().interactable=(true);
					GameObject.Find ("StoneLeft").GetComponent<Button> ().interactable=(false);
					
					stoneTruckButtons.SetActive(false);
					RollerButtons.SetActive (true);
					
					// DepthMask11 is attached so it travels with the roller.
					GameObject.Find ("DepthMask11").transform.parent = GameObject.Find ("Roller").transform;
					
					// Reached only if an earlier left-end arrival already lifted the counter to 2.
					// It disables RollerLeft for the roller's first trip.
					if (depthMaskCounter == 3) {
					
						
						
						RollerButtons.SetActive (true);
						
						stoneTruckButtons.SetActive(false);
						GameObject.Find ("DepthMask11").transform.parent = GameObject.Find ("Roller").transform;
						GameObject.Find ("RollerLeft").GetComponent<Button> ().interactable=(false);
					}
					
				}
				
			}
			
			
			// Roller travel uses the same 0.09 step and the shared tyreAngle.
			if (rollerRight) {
				
				tyreAngle=tyreAngle+5f;
				rollerFrontTyre.transform.rotation =  Quaternion.Euler (0f, 0f, -tyreAngle);
				rollerBackTyre.transform.rotation =  rollerFrontTyre.transform.rotation;

				
				GameObject.Find ("Roller").transform.localPosition = new Vector2 (GameObject.Find ("Roller").transform.localPosition.x + 0.09f, GameObject.Find ("Roller").transform.localPosition.y);
				
				
				// The roller's camera-follow threshold is -10.5 rather than the stone truck's -10.
				// The same 4.22 clamp applies.
				if (GameObject.Find ("Roller").transform.localPosition.x >= -10.5f) {
					GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (GameObject.Find ("Main Camera").transform.localPosition.x + 0.09f, 0.84f, -10f);
					if (GameObject.Find ("Main Camera").transform.localPosition.x >= 4.22f) {
						GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (4.22f, 0.82f, -10f);
					}
					
				}
				
				
				// Right-end arrival. The roller is flipped and snapped to (13, 0.46), with no step
				// back as the stone truck has. The roller buttons swap to Left-only.
				if (GameObject.Find ("Roller").transform.localPosition.x >= 12.96f) {
					GameObject.Find ("Roller").transform.localScale = new Vector3 (-1f, 1f, 1f);
					GameObject.Find ("Roller").transform.localPosition = new Vector3 (13f, 0.46f, 0f);
					rollerButtonRight.SetActive (true);
					rollerButtonLeft.SetActive (false);
					GameObject.Find ("RollerLeft").GetComponent<Button> ().interactable=(true);
					GameObject.Find ("RollerRight").GetComponent<Button> ().interactable=(false);
					GameObject.Find ("Hit_06").GetComponent<ParticleSystem> ().Play();
					AudioScript.instance.playMusic(10);
					rollerStop ();
					// DepthMask11 is parked off at x = -50 and DepthMask22 is attached to the
					// roller in its place.
					GameObject.Find ("DepthMask11").transform.parent = null;
					GameObject.Find ("DepthMask11").transform.localPosition = new Vector3 (-50f, -1.24f, 0f);
					GameObject.Find ("DepthMask22").transform.parent = GameObject.Find ("Roller").transform;
					
					
					// Parks DepthMask22 as well when the counter has already reached 4.
					if (depthMaskCounter == 4) {
						GameObject.Find ("DepthMask22").transform.parent = null;
						GameObject.Find ("DepthMask22").transform.localPosition = new Vector3 (-50f, -1.24f, 0f);
					}
					
					
					
				}
				
				
			}
			// Mirror of rollerRight, using the same left camera limits as the stone truck.
			if (rollerLeft) {
				tyreAngle=tyreAngle-5f;
				rollerFrontTyre.transform.rotation =  Quaternion.Euler (0f, 0f, -tyreAngle);
				rollerBackTyre.transform.rotation =  rollerFrontTyre.transform.rotation;

				GameObject.Find ("Roller").transform.localPosition = new Vector2 (GameObject.Find ("Roller").transform.localPosition.x - 0.09f, GameObject.Find ("Roller").transform.localPosition.y);
				
				
				if (GameObject.Find ("Roller").transform.localPosition.x <= 5.799988f) {
					GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (GameObject.Find ("Main Camera").transform.localPosition.x - 0.09f, 0.84f, -10f);
					if (GameObject.Find ("Main Camera").transform.localPosition.x <= -9.57f) {
						GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (-9.56f, 0.82f, -10f);
					}
				}
				
				// Left-end arrival. It sets RollerRight usable and RollerLeft not, plays a hit and
				// bumps depthMaskCounter.
				if (GameObject.Find ("Roller").transform.localPosition.x <= -17.21f) {
					rollerButtonLeft.SetActive (true);
					rollerButtonRight.SetActive (false);
					GameObject.Find ("RollerLeft").GetComponent<Button> ().interactable=(false);
					GameObject.Find ("RollerRight").GetComponent<Button> ().interactable=(true);
					GameObject.Find ("Hit_01").GetComponent<ParticleSystem> ().Play();
					AudioScript.instance.playMusic(10);
					
					
					
					
					depthMaskCounter++;
					print ("depthMaskCounter = " + depthMaskCounter);
					// The roller snaps to x = -16.89, not the stone truck's -17.5.
					GameObject.Find ("Roller").transform.localPosition = new Vector2 (-16.89f, 0.22f);
				
					GameObject.Find ("DepthMask22").transform.parent = GameObject.Find ("Roller").transform;
					
					RollerButtons.SetActive(false);
					// Slides NextButton to local (374, -224) over one second. effect() is then
					// called on this object through oncompleteTarget.
					iTween.MoveTo (GameObject.Find ("NextButton"), iTween.Hash (
					"x", (374f),
					"y", (-224f),
					"time", 1f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "effect",
					"oncompleteTarget", gameObject));
					
					
					GameObject.Find ("Hit_01 (1)").GetComponent<ParticleSystem> ().Play();
					GameObject.Find ("Hit_02 (1)").GetComponent<ParticleSystem> ().Play();
					GameObject.Find ("Hit_03 (1)").GetComponent<ParticleSystem> ().Play();
					GameObject.Find ("Hit_04 (1)").GetComponent<ParticleSystem> ().Play();
					rollerStop ();
					
					
					// When this arrival lifts the counter to 5, both control groups are hidden,
					// the bursts replay, and a second tween, delayed one second, moves NextButton
					// to (224, -199).
					if (depthMaskCounter == 5) {
						RollerButtons.SetActive(false);
						stoneTruckButtons.SetActive(false);
						GameObject.Find ("Hit_01 (1)").GetComponent<ParticleSystem> ().Play();
						GameObject.Find ("Hit_02 (1)").GetComponent<ParticleSystem> ().Play();
						GameObject.Find ("Hit_03 (1)").GetComponent<ParticleSystem> ().Play();
						GameObject.Find ("Hit_04 (1)").GetComponent<ParticleSystem> ().Play();
						iTween.MoveTo (GameObject.Find ("NextButton"), iTween.Hash (
						"x", (224f),
						"y", (-199f),
						"time", 1f,
						"islocal", true,
						"delay", 1f,
						"easetype", iTween.EaseType.linear,
						"oncomplete", "effect",
						"oncompleteTarget", gameObject));	
					}
					
				}
				

		
		
	}
}
}
