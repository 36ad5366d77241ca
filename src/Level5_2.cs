/*
 * Runs a two-vehicle sequence in which a mixer truck, then a roller, each drive right to a far
 * point and back while a direction button is held. The button handlers only set the right, left,
 * rightRoller and leftRoller flags. Update does all of the moving, wheel turning, camera panning
 * and clamping, and the handling at each end. The static truckCounter and RollerCounter tell a
 * first pass from a later one. After the truck's first return, its buttons give way to the
 * roller's, and each roller return slides NextButton in.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level5_2 : MonoBehaviour {
	/// <summary>
	/// Wheel angle in degrees, shared by both vehicles. Each moving frame adds or subtracts 5, so a
	/// full turn takes 72 frames. The value is never wrapped.
	/// </summary>
	float tyreAngle=0;
	public GameObject mixerFront1;
	public GameObject mixerFront2;
	public GameObject mixerBack1;
	public GameObject mixerBack2;
	public GameObject rollerFront;
	public GameObject rollerback;

	public GameObject rightButton;
	public GameObject leftButton;
	public GameObject TruckButtons;
	public GameObject rightButtonRoller;
	public GameObject leftButtonRoller;
	public GameObject RollerButtons;
	private bool right=false,left=false,rightRoller=false,leftRoller=false;
	/// <summary>
	/// Static, so both keep their value across scene loads until nextLevel zeroes them. A value of
	/// 0 marks the first pass, which decides which DepthMask travels with the vehicle and what
	/// happens at the left end.
	/// </summary>
	private static int truckCounter=0,RollerCounter=0;
	// Use this for initialization
	void Start () {
		Camera.main.aspect=1.5f;
		leftButton.SetActive(true);
		print ("Error !!! Due to change in game play there is a code which is no more in use so when updating game understand tha whole code and delete the irrelevent code ( Developer) ");
	}

	/// <summary>
	/// The flag keeps Update moving the truck right until stop clears it, either from a button or
	/// when the truck reaches the right end.
	/// </summary>
	public void rightMove(){
		GameObject.Find("Stones123").GetComponent<ParticleSystem>().Play();

		AudioScript.instance.playMusic(20);
		right=true;
	}
	public void leftMove(){
		AudioScript.instance.playMusic(20);
		GameObject.Find("Stones123").GetComponent<ParticleSystem>().Play();

		left=true;
	}
	/// <summary>
	/// Clears both truck flags together. Update also calls it when the truck arrives at either end.
	/// </summary>
	public void stop(){

		GameObject.Find("Stones123").GetComponent<ParticleSystem>().Stop();

		right=left=false;
		AudioScript.instance.playMusic(-20);
	}

	public void rightMoveRoller(){
		
		rightRoller=true;
		AudioScript.instance.playMusic(20);
	}
	public void leftMoveRoller(){
		AudioScript.instance.playMusic(20);
		leftRoller=true;
	}
	/// <summary>
	/// Roller counterpart of stop. It leaves the truck flags as they are.
	/// </summary>
	public void stopRoller(){
		
		rightRoller=leftRoller=false;
		AudioScript.instance.playMusic(-20);
	}
	public void nextLevel(){
		// Raises the saved Levels progress to 5 but never lowers a higher value.
		if(PlayerPrefs.GetInt("Levels")<5){
			PlayerPrefs.SetInt("Levels",5);
		}
		truckCounter=0;
		RollerCounter=0;
		Application.LoadLevel("Selection");
	}
	/// <summary>
	/// Runs as the oncomplete callback of the NextButton slide, so ButtonEffect starts only after
	/// the move ends.
	/// </summary>
	void effect(){

		GameObject.Find("NextButton").AddComponent<ButtonEffect> ();
	}

	void Update () {
		// Each frame the truck moves 0.1 units right and turns its wheels 5 degrees. The other
		// three mixer wheels copy the first wheel's rotation.
		if (right) {
			GameObject.Find("Stones123").GetComponent<ParticleSystem>().Play();

			tyreAngle=tyreAngle+5f;
			mixerFront1.transform.rotation=Quaternion.Euler(0f,0f,-tyreAngle);
			mixerFront2.transform.rotation=mixerFront1.transform.rotation;
			mixerBack1.transform.rotation=mixerFront1.transform.rotation;
			mixerBack2.transform.rotation=mixerFront1.transform.rotation;
			print ("right");
			// DepthMask3 rides with the truck on the first pass and DepthMask4 on later passes,
			// because it is parented to mixerTruck.
			if(truckCounter==0){
				GameObject.Find("DepthMask3").transform.parent=GameObject.Find("mixerTruck").transform;
			}else{
				GameObject.Find("DepthMask4").transform.parent=GameObject.Find("mixerTruck").transform;
			}
			GameObject.Find("mixerTruck").transform.localPosition = new Vector3(GameObject.Find("mixerTruck").transform.localPosition.x+0.1f,GameObject.Find("mixerTruck").transform.localPosition.y,-3);
			// The camera starts to follow only once the truck passes x -1.35, which takes 79
			// frames from the start at -9.25. It then moves the same 0.1 per frame and stops at
			// 4.22.
			if(GameObject.Find("mixerTruck").transform.localPosition.x>=-1.35f){
				GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (GameObject.Find ("Main Camera").transform.localPosition.x+ 0.1f,0.82f , -10);

				if (GameObject.Find ("Main Camera").transform.localPosition.x >= 4.22f) {
					GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (4.22f, 0.82f, -10);
				}
			
				// The truck reaches the right end after about 352 frames from -9.25. It is snapped
				// to 25.73, the stones emitter is flipped by a negative x scale, the truck stops,
				// and only the left button stays usable.
				if(GameObject.Find ("mixerTruck").transform.localPosition.x>=25.96f){
					GameObject.Find("Stones123").transform.localScale=new Vector3(-1f,1,1);

					GameObject.Find ("mixerTruck").transform.localScale = new Vector3 (1, 1, 1);
					GameObject.Find ("mixerTruck").transform.localScale = new Vector3 (1, 1, 1);

					GameObject.Find ("mixerTruck").transform.localPosition = new Vector3 (25.73f, 0.99f, -3);
					AudioScript.instance.playMusic(-20);
					GameObject.Find("Hit_06").GetComponent<ParticleSystem>().Play();
					AudioScript.instance.playMusic(10);
					stop ();
				
				rightButton.SetActive(true);
				leftButton.SetActive(false);
				GameObject.Find("right").GetComponent<Button> ().interactable = false;
				GameObject.Find("left").GetComponent<Button> ().interactable = true;
				// On the first pass, DepthMask3 is dropped at a fixed point and DepthMask4 is
				// attached for the next run; on later passes, DepthMask4 is dropped there instead.
				// With no parent, localPosition is the world position.
				if(truckCounter==0){
				GameObject.Find("DepthMask3").transform.parent=null;
				GameObject.Find("DepthMask4").transform.parent=GameObject.Find("mixerTruck").transform;
					GameObject.Find("DepthMask3").transform.localPosition=new Vector3(28.41287f,-0.5470307f,0f);
				}else{
				GameObject.Find("DepthMask4").transform.parent=null;
					GameObject.Find("DepthMask4").transform.localPosition=new Vector3(28.41287f,-0.5470307f,0f);
				}


				}
			}
		}
		// Mirrors the right branch, except that the camera steps 0.09 per frame. It starts once
		// the truck is left of 13.45 and is clamped at -9.56.
		if(left){
			tyreAngle=tyreAngle-5f;
			mixerFront1.transform.rotation=Quaternion.Euler(0f,0f,-tyreAngle);
			mixerFront2.transform.rotation=mixerFront1.transform.rotation;
			mixerBack1.transform.rotation=mixerFront1.transform.rotation;
			mixerBack2.transform.rotation=mixerFront1.transform.rotation;
			GameObject.Find("mixerTruck").transform.localPosition = new Vector3(GameObject.Find("mixerTruck").transform.localPosition.x-0.1f,GameObject.Find("mixerTruck").transform.localPosition.y,-3);
			if(GameObject.Find("mixerTruck").transform.localPosition.x<=13.45f){
				GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (GameObject.Find ("Main Camera").transform.localPosition.x- 0.09f,0.84f , -10);
				if (GameObject.Find ("Main Camera").transform.localPosition.x <= -9.57f) {
					GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (-9.56f, 0.82f, -10);
				}
			}
			// At the left end on the first pass, the truck is set to -9.25, just right of the -9.3
			// trigger, truckCounter becomes 1, and the truck buttons give way to the roller
			// buttons. On later passes it only plays Hit_01 and stops.
			if(GameObject.Find("mixerTruck").transform.localPosition.x<=-9.3f){
				if(truckCounter==0){
					AudioScript.instance.playMusic(-20);
					GameObject.Find("Stones123").GetComponent<ParticleSystem>().Stop();
					stop();
				rightButton.SetActive(false);
				leftButton.SetActive(true);
					leftButtonRoller.SetActive(true);
				GameObject.Find ("right").GetComponent<Button> ().interactable = true;
					GameObject.Find ("left").GetComponent<Button> ().interactable = false;
				GameObject.Find ("mixerTruck").transform.localPosition = new Vector3 (-9.25f, 0.82f, -3);
				truckCounter++;
				
				TruckButtons.SetActive(false);
				RollerButtons.SetActive(true);
				}else{
					GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
					AudioScript.instance.playMusic(10);
					stop();
				}
			}
		}
		// Follows the truck pattern, with DepthMask1 on the first pass and DepthMask2 after it,
		// but the camera starts to follow at x -2.29.
		if (rightRoller) {
			tyreAngle=tyreAngle+5f;
			rollerFront.transform.rotation=Quaternion.Euler(0f,0f,-tyreAngle);
			rollerback.transform.rotation=rollerFront.transform.rotation;
			
			print ("right");
			if(RollerCounter==0){
				GameObject.Find("DepthMask1").transform.parent=GameObject.Find("Roller").transform;
			}else{
				GameObject.Find("DepthMask2").transform.parent=GameObject.Find("Roller").transform;
			}
			GameObject.Find("Roller").transform.localPosition = new Vector3(GameObject.Find("Roller").transform.localPosition.x+0.1f,GameObject.Find("Roller").transform.localPosition.y,-3);
			if(GameObject.Find("Roller").transform.localPosition.x>=-2.289996f){
				GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (GameObject.Find ("Main Camera").transform.localPosition.x+ 0.1f,0.82f , -10);
				if (GameObject.Find ("Main Camera").transform.localPosition.x >= 4.22f) {
					GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (4.22f, 0.82f, -10);
				}
				// At the right end the roller is mirrored, snapped to 25.73 and stopped. On a
				// later pass, bridge layer2 is also made fully opaque once DepthMask2 is dropped.
				if(GameObject.Find ("Roller").transform.localPosition.x>=25.96f){
					GameObject.Find("Roller").transform.localScale=new Vector3(-1f,1,1);
					GameObject.Find ("Roller").transform.localPosition = new Vector3 (25.73f, 0.99f, -3);
					AudioScript.instance.playMusic(-20);
					GameObject.Find("Hit_06").GetComponent<ParticleSystem>().Play();
					AudioScript.instance.playMusic(10);
					stopRoller ();

					rightButtonRoller.SetActive(true);
					leftButtonRoller.SetActive(false);
					GameObject.Find("rightRoller").GetComponent<Button> ().interactable = false;
					GameObject.Find("leftRoller").GetComponent<Button> ().interactable = true;
					if(RollerCounter==0){
						GameObject.Find("DepthMask1").transform.parent=null;
						GameObject.Find("DepthMask2").transform.parent=GameObject.Find("Roller").transform;
						GameObject.Find("DepthMask1").transform.localPosition=new Vector3(28.41287f,-0.5470307f,0f);
					}else{
						GameObject.Find("DepthMask2").transform.parent=null;
						GameObject.Find("DepthMask2").transform.localPosition=new Vector3(28.41287f,-0.5470307f,0f);
						GameObject.Find("bridge layer2").GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f, 1f);

					}
						
					
				}
			}
		}
		// Roller and camera both step 0.1 per frame. The camera is held at height 0.76 and reset
		// to -9.56 once it passes -9.54.
		if(leftRoller){
			tyreAngle=tyreAngle-5f;
			rollerFront.transform.rotation=Quaternion.Euler(0f,0f,-tyreAngle);
			rollerback.transform.rotation=rollerFront.transform.rotation;

			GameObject.Find("Roller").transform.localPosition = new Vector3(GameObject.Find("Roller").transform.localPosition.x-0.1f,GameObject.Find("Roller").transform.localPosition.y,-3);
			if(GameObject.Find("Roller").transform.localPosition.x<=13.45f){
				GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (GameObject.Find ("Main Camera").transform.localPosition.x- 0.1f,0.76f , -10);
				if (GameObject.Find ("Main Camera").transform.localPosition.x <= -9.54f) {
					GameObject.Find ("Main Camera").transform.localPosition = new Vector3 (-9.56f, 0.76f, -10);
				}
			}
			// Start reached. Both branches stop the roller and slide NextButton in. The first also
			// resets the position, re-arms the buttons for the second run and increments
			// RollerCounter; the second hides the roller's buttons.
			if(GameObject.Find("Roller").transform.localPosition.x<=-9.3f){
				if(RollerCounter==0){
					AudioScript.instance.playMusic(-20);
					AudioScript.instance.playMusic(10);
					GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Hit_02 (1)").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Hit_04 (1)").GetComponent<ParticleSystem>().Play();
					stopRoller();
					rightButtonRoller.SetActive(false);
					leftButtonRoller.SetActive(true);
					GameObject.Find ("rightRoller").GetComponent<Button> ().interactable = true;
					GameObject.Find ("leftRoller").GetComponent<Button> ().interactable = false;
					GameObject.Find ("Roller").transform.localPosition = new Vector3 (-9.25f, 0.82f, -3);
					RollerCounter++;
					// NextButton moves to local (374, -224) over one second, and effect runs when
					// it arrives.
					iTween.MoveTo(GameObject.Find("NextButton"),iTween.Hash("x",374f,"y",-224f,"time",1f,"islocal", true,"easetype",iTween.EaseType.linear,"oncomplete","effect","oncompleteTarget",this.gameObject));
				}else{
					stopRoller();
					RollerButtons.SetActive(false);
					AudioScript.instance.playMusic(10);
					GameObject.Find("Hit_01 (1)").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Hit_02 (1)").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Hit_04 (1)").GetComponent<ParticleSystem>().Play();
					iTween.MoveTo(GameObject.Find("NextButton"),iTween.Hash("x",374f,"y",-224f,"time",1f,"islocal", true,"easetype",iTween.EaseType.linear,"oncomplete","effect","oncompleteTarget",this.gameObject));
					
				}
			}
		}

		// Set again every frame, so any orientation change is overridden on the next frame.
		Screen.orientation=ScreenOrientation.LandscapeLeft;
	}
}
