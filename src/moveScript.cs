/*
 * Moves a bulldozer sideways, with a following camera, while a forward or backward flag is set.
 * MoveStraight, moveBack and Stop set the flags, and Update acts on them every frame. Start caches
 * the vehicle and camera positions, which then step by 0.1 per frame while the tyres turn 3
 * degrees per frame. Reaching either end stops movement, changes which of center and left is shown
 * and tweens NextButton in; nextLevel records progress and loads the Selection scene.
 */
using UnityEngine.UI;
using UnityEngine;

public class moveScript : MonoBehaviour {

	/// <summary>
	/// Cached x positions that Update advances and writes back, so the speed of 0.1 units per frame
	/// depends on frame rate.
	/// </summary>
	private float bullDozerPosition;
	private float CameraPosition;
	private bool moveForward;
	private bool MoveBackWard;
	int tyreAngle;

	public GameObject f_tyre;
	public GameObject b_tyre1;

	public GameObject center,right,left;

	void Start () 
	{
		bullDozerPosition = GameObject.Find ("BullDozer1").transform.position.x;
		CameraPosition = GameObject.Find ("Camera").transform.position.x;

	}

	public  void MoveStraight()
	{
		moveForward=true;
		AudioScript.instance.playMusic(20);

	}
	public void moveBack()
	{
		MoveBackWard = true;
		AudioScript.instance.playMusic(20);
	}
	public void Stop()
	{
		moveForward=false;
		MoveBackWard = false;
		AudioScript.instance.playMusic(-20);
	}

	/// <summary>
	/// iTween invokes this by name as the oncomplete callback once NextButton has arrived.
	/// </summary>
	void effect()
	{
		GameObject.Find ("NextButton").AddComponent<ButtonEffect> ();
	}

	public void nextLevel()
	{
		TriggerScript.tapeCounter = 1;
		// Only raises the saved progress, so replaying this level never relocks later ones.
		if(PlayerPrefs.GetInt("Levels")<1)
		{
			PlayerPrefs.SetInt("Levels", 1);
		}
		Application.LoadLevel("Selection");
	}

	void Update () 
	{


		if(moveForward)
		{
			// The angle grows 3 degrees per frame and is negated for Euler; the back tyre copies
			// the front tyre's rotation.
			tyreAngle = tyreAngle + 3;
			f_tyre.transform.rotation = Quaternion.Euler(0,0,-tyreAngle);
			b_tyre1.transform.rotation = f_tyre.transform.rotation;
			bullDozerPosition +=0.1f;
			this.gameObject.transform.localPosition= new Vector2(bullDozerPosition,0.26f);
			// The camera starts following only once the bulldozer passes x -11.12. It is written
			// before the increment, so it trails one step behind, and it is held at 4.24.
			if(GameObject.Find ("BullDozer1").transform.position.x>=-11.11998f)
			{
				GameObject.Find ("Camera").transform.localPosition = new Vector3(CameraPosition,0.82f,-10);
				CameraPosition+=0.1f;

				if(GameObject.Find ("Camera").transform.position.x>=4.25f)
				{
					GameObject.Find ("Camera").transform.localPosition = new Vector3(4.24f,0.82f,-10);
					CameraPosition = 4.24f;
				}
			}
			// At x 13.27 the forward run ends: NextButton tweens in and then calls effect, the
			// Right button is disabled, and Stop clears both flags so this block does not repeat.
			if(GameObject.Find ("BullDozer1").transform.position.x>=13.27f)
			{
				print ("condition");
				AudioScript.instance.playMusic(10);
				iTween.MoveTo(GameObject.Find("NextButton"),iTween.Hash("x",374f,"y",-224f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","effect","oncompleteTarget",gameObject));
				AudioScript.instance.playMusic(-20);
				GameObject.Find ("Right").GetComponent<Button> ().interactable = false;
				Stop ();
				center.SetActive (false);
			}

		}


		if(MoveBackWard)
		{
			// Backward movement reverses the order: the camera moves first, and the bulldozer only
			// starts moving once the camera is at or left of x 7.08.
			CameraPosition -=0.1f;
			GameObject.Find ("Camera").transform.localPosition = new Vector3(CameraPosition,0.82f,-10);
			if(GameObject.Find ("Camera").transform.position.x<=7.079995f)
			{
				GameObject.Find ("BullDozer1").transform.localPosition = new Vector3(bullDozerPosition,0.26f,0f);
				bullDozerPosition-=0.1f;
				tyreAngle = tyreAngle - 3;
				f_tyre.transform.rotation = Quaternion.Euler(0,0,-tyreAngle);
				b_tyre1.transform.rotation = f_tyre.transform.rotation;
			}

			if(GameObject.Find ("Camera").transform.position.x<=-9.56f)
			{
				GameObject.Find ("Camera").transform.localPosition = new Vector3(-9.56f,0.82f,-10);
			}

			// At x -18.52 the backward run ends: left is shown, the four hit particles play and
			// NextButton moves to a different spot.
			if(GameObject.Find ("BullDozer1").transform.position.x<=-18.52f)
			{

				left.SetActive (true);
				center.SetActive (false);
				GameObject.Find ("Hit_01 (1)").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("Hit_02 (1)").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("Hit_04 (1)").GetComponent<ParticleSystem>().Play();
				AudioScript.instance.playMusic(10);
				iTween.MoveTo(GameObject.Find("NextButton"),iTween.Hash("x",273f,"y",-171f,"time",1f,"islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","effect","oncompleteTarget",gameObject));
				AudioScript.instance.playMusic(-20);
				Stop ();
			}
		}
	}
}
