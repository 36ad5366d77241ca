/*
 * Runs a crane-and-truck building level as a sequence of phases driven from Update. First a mixer
 * truck drives right while the camera follows it. Once mixtureBackBool is set, the truck reverses
 * and a crane drives in. The player then moves the crane right, lowers the hook to pick up the
 * frame, raises it, and moves right again, which drops the frame and plays the bridge reveal.
 * Button handlers only set the direction flags, and stop clears them. Update does the actual
 * movement and enables exactly one next button at each step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Level3 : MonoBehaviour
{
		/// <summary>
		/// Stored X/Y values that Update advances and writes into the transforms. Positions are
		/// never read back into them, so overwriting one of these changes where the next step
		/// starts from.
		/// </summary>
		float mixerPositionX;
		float cameraPositionX;
		float cranePositionX;
		float hockPositionY;
		float truckTyreAngle;
		float craneTyreAngle;
		/// <summary>
		/// Public static, so any script can start the reverse phase by setting it true. Update
		/// clears it when the crane arrives, and nextLevel clears it too.
		/// </summary>
		public static bool mixtureBackBool = false;
		bool rightMove;
		bool leftMove;
		bool upMove;
		bool downMove;

		public GameObject f_tyre1;
		public GameObject f_tyre2;
		public GameObject b_tyre1;
		public GameObject b_tyre2;
		public GameObject f_tyre11;
		public GameObject b_tyre22;
		public GameObject craneButtons;
		public GameObject right1;

		public GameObject left1;
		public GameObject up1;
		public GameObject down1;
		public float xValue = 9.467f;
		public float yValue = 0.46f;
		/// <summary>
		/// Gates the opening drive-in. It is cleared once the truck passes its stop point, so that
		/// phase never runs again.
		/// </summary>
		public bool CamerForwardMove = true;
		/// <summary>
		/// Latches the crane's stop at local x 12 so it fires only once. Without it, every later
		/// right press past 12 would stop the crane again at once.
		/// </summary>
		bool craneBool;

		void Awake ()
		{
		}
		// Use this for initialization

		void Start ()
		{
				Camera.main.aspect = 1.5f;
				print ("Start");
				mixerPositionX = -17.25f;
				print ("mixerPositionX start" + mixerPositionX);
				cameraPositionX = -9.56f;
				cranePositionX = -9.51f;
				hockPositionY = -0.42f;
				
				Camera.main.transform.position = new Vector3 (-9.56f, 0.82f, -10);
				
				GameObject.Find ("spade").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("Basket").GetComponent<Animator> ().enabled = false;
				AudioScript.instance.playMusic (20);
	
		}

		/// <summary>
		/// Places the indicator at a world position with a fresh DownArrowEffect. It stops running
		/// tweens and removes any existing Down or Left arrow effect first, so only one effect ever
		/// drives the indicator. It also resets the colour to opaque, undoing any fade that was cut
		/// off.
		/// </summary>
		public  void downArrow (float pX, float pY)
		{
				Debug.Log ("in down arrow");
				GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1f);
				iTween.Stop (GameObject.Find ("indicator"));
		
				if (GameObject.Find ("indicator").GetComponent<DownArrowEffect> () != null) {
						Destroy (GameObject.Find ("indicator").GetComponent<DownArrowEffect> ());
				} 
				if (GameObject.Find ("indicator").GetComponent<LeftArrowEffect> () != null) {
						Destroy (GameObject.Find ("indicator").GetComponent<LeftArrowEffect> ());
				} 
				GameObject.Find ("indicator").transform.position = new Vector2 (pX, pY);
				GameObject.Find ("indicator").AddComponent<DownArrowEffect> ();
		
		}

		/// <summary>
		/// Same as downArrow, except the point is set as localPosition, so it is relative to the
		/// indicator's parent.
		/// </summary>
		public  void downArrow1 (float pX, float pY)
		{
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

		public void arrowForSpade ()
		{
				downArrow1 (18.86f, -0.84f);
		}
		//function for color
		public void sandColor ()
		{
				GameObject.Find ("sandChild").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		}
		// function define for when right movement started
  public void right ()
		{
				rightMove = true;
				AudioScript.instance.playMusic (20);
				print ("right");
		}
		public void left ()
		{
				leftMove = true;
				AudioScript.instance.playMusic (20);

		}
		public void up ()
		{
				upMove = true;
				AudioScript.instance.playMusic (20);

		}
		public void down ()
		{
				downMove = true;
				AudioScript.instance.playMusic (20);
		
		}
		/// <summary>
		/// Clears every direction flag. Update calls this whenever a target is reached, so the held
		/// button stops having an effect.
		/// </summary>
		public void stop ()
		{
				rightMove = false;
				leftMove = false;
				upMove = false;
				downMove = false;
				AudioScript.instance.playMusic (-20);
		}

		public void showBridge ()
		{
				GameObject.Find ("bridgeLayer").GetComponent<Button> ().enabled = false;
				GameObject.Find ("bridgeLayer").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("layerOnFrame").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0f);

		}

		/// <summary>
		/// After a one-second wait, hides the frame pieces and shows the finished bridge layer. It
		/// then tweens the bridge into place over one second. The Next button slides in, and when
		/// that tween completes it calls effect.
		/// </summary>
		IEnumerator bridge ()
		{
				yield return new WaitForSeconds (1);
				GameObject.Find ("layerOnFrame").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0f);
				GameObject.Find ("Rods").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0f);
				GameObject.Find ("frame").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0f);
		
				GameObject.Find ("bridgelayer").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1f);

				iTween.MoveTo (GameObject.Find ("bridgelayer"), iTween.Hash ("x", 21.52f, "y", -1.14f, "time", 1f, "Islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
				GameObject.Find ("Hit_05").GetComponent<ParticleSystem> ().Play ();
				AudioScript.instance.playMusic (10);
				iTween.MoveTo (GameObject.Find ("NextButton"), iTween.Hash ("x", 374f, "y", -224f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "effect", "oncompleteTarget", gameObject));

		}

		/// <summary>
		/// Called by name through the iTween oncomplete hash in bridge, so renaming it breaks that
		/// callback.
		/// </summary>
		void  effect ()
		{
				GameObject.Find ("NextButton").AddComponent<ButtonEffect> ();
		}

		/// <summary>
		/// Resets static counters so a replay of the level starts clean. The stored level count
		/// only grows: a saved 2 becomes 3, while a saved 5 stays 5.
		/// </summary>
		public void nextLevel ()
		{
				mixtureBackBool = false;
				Level3_Drag.spadeCounter = 0;
				TriggerScript.tapeCounter = 1;
				if (PlayerPrefs.GetInt ("Levels") < 3) {
						PlayerPrefs.SetInt ("Levels", 3);
				}
				Application.LoadLevel ("Selection");
		}

		void Update ()
		{
	  
				// Drive-in phase: each frame moves the truck 0.1 and spins all four tyres another
				// 3 degrees. Starting from -17.25, reaching local x 0.81 takes about 180 frames.
				if (GameObject.Find ("mixerTruck1").transform.localPosition.x <= 0.81f && CamerForwardMove) {
						mixerPositionX = mixerPositionX + 0.1f;
						print ("mixerPositionX " + mixerPositionX);
						GameObject.Find ("mixerTruck1").transform.localPosition = new Vector3 (mixerPositionX, -1.02f, 0);
						truckTyreAngle = truckTyreAngle + 3f;
						f_tyre1.transform.rotation = Quaternion.Euler (0, 0, -truckTyreAngle);
						f_tyre2.transform.rotation = f_tyre1.transform.rotation;
						b_tyre1.transform.rotation = f_tyre1.transform.rotation;
						b_tyre2.transform.rotation = f_tyre1.transform.rotation;

						// The camera waits until the truck's world x reaches -11.15, then follows
						// at 0.13 per frame. It is placed before the stored value is advanced, so
						// it trails by one step.
						if (GameObject.Find ("mixerTruck1").transform.position.x >= -11.14998f) {
								GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (cameraPositionX, 0.85f, -10);
								cameraPositionX = cameraPositionX + 0.13f;
								print ("cameraPositionX" + cameraPositionX);
						}
						// Arrival: the Rods become draggable, the indicator points at them, and
						// the drive-in flag is cleared.
						if (GameObject.Find ("mixerTruck1").transform.position.x > 0.84f) {
								GameObject.Find ("Rods").AddComponent<Level3_Drag> ();
								downArrow (4.17f, 1.21f);
								CamerForwardMove = false;
								// Only the stored value changes here, not the camera itself. The
								// reverse phase subtracts from 6.04 rather than from wherever the
								// camera actually stands.
								cameraPositionX = 6.040009f;
								AudioScript.instance.playMusic (-20);
						}
				}

				// Reverse phase: the truck backs out at 0.1 per frame with the tyres turning the
				// other way. The camera follows only while the truck's world x is at or above
				// -14.67.
				if (mixtureBackBool) {
						mixerPositionX = mixerPositionX - 0.1f;
						GameObject.Find ("mixerTruck1").transform.localPosition = new Vector3 (mixerPositionX, -1.02f, 0);
						if (GameObject.Find ("mixerTruck1").transform.position.x >= -14.67f) {
								cameraPositionX = cameraPositionX - 0.1f;
								GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (cameraPositionX, 0.85f, -10);
						}
						truckTyreAngle = truckTyreAngle - 3f;
						f_tyre1.transform.rotation = Quaternion.Euler (0, 0, -truckTyreAngle);
						f_tyre2.transform.rotation = f_tyre1.transform.rotation;
						b_tyre1.transform.rotation = f_tyre1.transform.rotation;
						b_tyre2.transform.rotation = f_tyre1.transform.rotation;

						// Once the truck is past -17.27 it is pinned at -18. The crane then rolls
						// in at 0.1 per frame, its tyres turning 5 degrees per frame, with the
						// camera creeping at 0.06.
						if (GameObject.Find ("mixerTruck1").transform.position.x <= -17.27f) {
								if (GameObject.Find ("Crane").transform.position.x <= 0.61f) {
										cranePositionX = cranePositionX + 0.1f;
										GameObject.Find ("Crane").transform.localPosition = new Vector3 (cranePositionX, -0.52f, 0);

										cameraPositionX = cameraPositionX + 0.06f;
										GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (cameraPositionX, 0.85f, -10);

										GameObject.Find ("mixerTruck1").transform.localPosition = new Vector3 (-18f, -1.02f, 0);
										craneTyreAngle = craneTyreAngle + 5f;
										f_tyre11.transform.rotation = Quaternion.Euler (0, 0, -craneTyreAngle);
										b_tyre22.transform.rotation = f_tyre11.transform.rotation;
							
										// Crane in place: the reverse phase ends and the crane
										// buttons appear with up, left and down disabled, leaving
										// right as the only move.
										if (GameObject.Find ("Crane").transform.localPosition.x >= 10f) {
												AudioScript.instance.playMusic (-20);
												mixtureBackBool = false;
												craneButtons.SetActive (true);
												left1.SetActive (true);
												up1.SetActive (true);
												down1.SetActive (true);
												GameObject.Find ("up").GetComponent<Button> ().interactable = false;
												GameObject.Find ("left").GetComponent<Button> ().interactable = false;
												GameObject.Find ("down").GetComponent<Button> ().interactable = false;
												print ("craneButtons");
												// Reseeds the stored camera and crane positions, so
												// right moves continue from these values.
												cameraPositionX = 2.300015f;
												cranePositionX = 10.08999f;
										}
								}
						}
				}

				// Moving right pans the camera 0.09 per frame. The crane itself moves 0.05 per
				// frame only after the camera's world x reaches 2.68. The camera is clamped at
				// 9.51.
				if (rightMove) {
						cameraPositionX = cameraPositionX + 0.09f;
						GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (cameraPositionX, 0.85f, -10);
						if (GameObject.Find ("Main Camera").transform.position.x >= 2.68f) {
								craneTyreAngle = craneTyreAngle + 2f;
								f_tyre11.transform.rotation = Quaternion.Euler (0, 0, -craneTyreAngle);
								b_tyre22.transform.rotation = f_tyre11.transform.rotation;
								cranePositionX = cranePositionX + 0.05f;
								GameObject.Find ("Crane").transform.localPosition = new Vector3 (cranePositionX, -0.52f, 0);
						}
						if (GameObject.Find ("Main Camera").transform.position.x >= 9.51f) {
								GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (9.51f, 0.85f, -10);
						}

						// Final stop at 17.91. layerOnFrame is detached from the hook, and the
						// frame and Rods are parented under it so they are released together. Then
						// the bridge sequence starts and every button is disabled.
						if (GameObject.Find ("Crane").transform.localPosition.x >= 17.91f) {
								GameObject.Find ("Crane").transform.localPosition = new Vector2 (17.91f, -0.52f);
								GameObject.Find ("layerOnFrame").transform.parent = null;
								GameObject.Find ("frame").transform.parent = GameObject.Find ("layerOnFrame").transform;
								GameObject.Find ("Rods").transform.parent = GameObject.Find ("layerOnFrame").transform;
								StartCoroutine (bridge ());
								GameObject.Find ("crane rope").transform.localPosition = new Vector2 (1.97f, -0.131f);

								stop ();

								right1.SetActive (true);
								left1.SetActive (false);
								GameObject.Find ("up").GetComponent<Button> ().interactable = false;
								GameObject.Find ("left").GetComponent<Button> ().interactable = false;
								GameObject.Find ("right").GetComponent<Button> ().interactable = false;
								GameObject.Find ("down").GetComponent<Button> ().interactable = false;
						}
						// First stop at 12: halts the crane and leaves only the down button
						// usable. This check comes after the 17.91 one, but craneBool is already
						// true by then, so it is skipped on the final stop.
						if (GameObject.Find ("Crane").transform.localPosition.x >= 12 && !craneBool) {
								right1.SetActive (true);
								down1.SetActive (false);
								stop ();
								craneBool = true;
								AudioScript.instance.playMusic (-20);
								AudioScript.instance.playMusic (10);
								GameObject.Find ("Hit_06").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("up").GetComponent<Button> ().interactable = false;		
								GameObject.Find ("left").GetComponent<Button> ().interactable = false;
								GameObject.Find ("right").GetComponent<Button> ().interactable = false;
								AudioScript.instance.playMusic (10);
								GameObject.Find ("Hit_06").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("down").GetComponent<Button> ().interactable = true;
						}
				}

				// Left movement has no effect here.
				if (leftMove) {

				}

				// Raising: the basket, spade and cart sorting orders are set first so the load
				// draws in front while it rises. The rope then climbs 0.01 per frame until y
				// reaches -0.44, after which only right is enabled for the final move.
				if (upMove) {
		
						GameObject.Find ("Basket").GetComponent<SpriteRenderer> ().sortingOrder = 8;
						GameObject.Find ("spade").GetComponent<SpriteRenderer> ().sortingOrder = 8;
						GameObject.Find ("cart back").GetComponent<SpriteRenderer> ().sortingOrder = 7;
						GameObject.Find ("front22").GetComponent<SpriteRenderer> ().sortingOrder = 8;
						GameObject.Find ("crane rope").transform.localPosition = new Vector2 (GameObject.Find ("crane rope").transform.localPosition.x, (GameObject.Find ("crane rope").transform.localPosition.y + 0.01f));
						if (GameObject.Find ("crane rope").transform.localPosition.y >= -0.44f) {
								up1.SetActive (true);
								right1.SetActive (false);
								stop ();
								GameObject.Find ("up").GetComponent<Button> ().interactable = false;
								GameObject.Find ("left").GetComponent<Button> ().interactable = false;
								GameObject.Find ("right").GetComponent<Button> ().interactable = true;
								GameObject.Find ("down").GetComponent<Button> ().interactable = false;
						}
		
				}
				// Lowering: the rope drops 0.01 per frame. At y -0.96 the frame pieces are
				// parented to the hook so they ride with it, and only up is enabled.
				if (downMove) {
						GameObject.Find ("crane rope").transform.localPosition = new Vector2 (GameObject.Find ("crane rope").transform.localPosition.x, (GameObject.Find ("crane rope").transform.localPosition.y - 0.01f));
			
						if (GameObject.Find ("crane rope").transform.localPosition.y <= -0.96f) {
								GameObject.Find ("layerOnFrame").transform.parent = GameObject.Find ("hock").transform;
								GameObject.Find ("frame").transform.parent = GameObject.Find ("hock").transform;
								GameObject.Find ("Rods").transform.parent = GameObject.Find ("hock").transform;
								GameObject.Find ("up").GetComponent<Button> ().interactable = true;
								GameObject.Find ("left").GetComponent<Button> ().interactable = false;
								GameObject.Find ("right").GetComponent<Button> ().interactable = false;
								GameObject.Find ("down").GetComponent<Button> ().interactable = false;
								stop ();
								down1.SetActive (true);
								up1.SetActive (false);
				
						}
				}
				
		
				// Landscape orientation is reapplied every frame.
				Screen.orientation = ScreenOrientation.Landscape;
	
	
		}
	
		
}
