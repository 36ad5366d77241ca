/*
 * Drives a bulldozer back and forth along x in response to UI calls: MoveStraight and moveBack
 * raise a flag, Stop clears both, and Update advances the body and spins both tyres each frame
 * while a flag is set. The camera follows inside fixed bounds once the bulldozer passes set x
 * thresholds. At the right end the drive stops, buttons swap and hole colliders are enabled. At
 * the left end it stops, and on the first return or when ParentScript.counter is 6 the mud objects
 * become interactive, with static counters gating these one-time steps.
 */
using UnityEngine;
using UnityEngine.UI;

public class BulldozerMove2 : MonoBehaviour
{
	/// <summary>
	/// Assigned only in Start, so it stays null until this component has started.
	/// </summary>
	public static BulldozerMove2 instance = null;

	public static int bulldozerCounter;

	public float bullDozerPosition;

	public float CameraPosition;

	public bool moveForward;

	public bool MoveBackWard;

	/// <summary>
	/// Degrees, 10 added per forward frame and 10 removed per backward frame, negated for Z so the
	/// two directions spin opposite ways.
	/// </summary>
	private int tyreAngle;

	public GameObject f_tyre;

	public GameObject b_tyre1;

	public GameObject tempRightBtn;

	public GameObject tempLeftButton;

	public GameObject bullDozerButtons;

	public GameObject rollerButtons;

	private void Start()
	{
		instance = this;
		this.tempRightBtn.SetActive(false);
		this.tempLeftButton.SetActive(true);
		this.bullDozerPosition = -27.73325f;
		this.CameraPosition = -9.56f;
	}

	public void MoveStraight()
	{
		AudioScript.instance.playMusic(20);
		this.moveForward = true;
	}

	public void moveBack()
	{
		AudioScript.instance.playMusic(20);
		this.MoveBackWard = true;
	}

	public void Stop()
	{
		this.moveForward = false;
		this.MoveBackWard = false;
		AudioScript.instance.playMusic(-20);
	}

	private void Update()
	{
		if (this.moveForward)
		{
			this.tyreAngle += 10;
			// The back tyre copies the front tyre's rotation, keeping both wheels in step.
			this.f_tyre.transform.rotation = Quaternion.Euler(0f, 0f, -this.tyreAngle);
			this.b_tyre1.transform.rotation = this.f_tyre.transform.rotation;
			this.bullDozerPosition += 0.1f;
			base.gameObject.transform.localPosition = new Vector2(this.bullDozerPosition, -0.5937253f);
			// Camera tracking starts once world x reaches the threshold; the camera is placed
			// before CameraPosition grows, so it trails by one 0.1 step and is clamped at 9.41.
			if (GameObject.Find("BullDozer").transform.position.x >= -9.11998f)
			{
				GameObject.Find("Camera").transform.localPosition = new Vector3(this.CameraPosition, 0.82f, -10f);
				this.CameraPosition += 0.1f;
				if (GameObject.Find("Camera").transform.position.x >= 9.42f)
				{
					GameObject.Find("Camera").transform.localPosition = new Vector3(9.41f, 0.82f, -10f);
				}
			}
			// This end test reads localPosition, while the tracking test above reads world
			// position.
			if (GameObject.Find("BullDozer").transform.localPosition.x >= 6.97f)
			{
				print("6.97f");
				this.moveForward = false;
				GameObject.Find("Right").GetComponent<Button>().interactable = false;
				GameObject.Find("Left").GetComponent<Button>().interactable = true;
				GameObject.Find("BullDozer").transform.localScale = new Vector3(1f, 1f, 1f);
				// Reset so the first backward frame puts the bulldozer at 9.41, then 9.31 and so
				// on.
				this.CameraPosition = 9.58f;
				this.bullDozerPosition = 9.41f;
				this.tempRightBtn.SetActive(true);
				this.tempLeftButton.SetActive(false);
				AudioScript.instance.playMusic(-20);
				// Enables hole1 to hole3; GameObject.Find returns null for a missing name, which
				// would throw here.
				for (int i = 1; i <= 3; i++)
				{
					GameObject.Find("hole" + i).GetComponent<BoxCollider2D>().enabled = true;
				}
			}
		}
		if (this.MoveBackWard)
		{
			this.tyreAngle -= 10;
			this.f_tyre.transform.rotation = Quaternion.Euler(0f, 0f, -this.tyreAngle);
			this.b_tyre1.transform.rotation = this.f_tyre.transform.rotation;
			// Unlike the forward branch, position is applied before the 0.1 decrement.
			GameObject.Find("BullDozer").transform.localPosition = new Vector3(this.bullDozerPosition, -0.5937253f, 0f);
			this.bullDozerPosition -= 0.1f;
			print("cameraBack");
			// The camera moves back only left of local x -0.61 and is held at -9.56 below.
			if (GameObject.Find("BullDozer").transform.localPosition.x <= -0.61f)
			{
				this.CameraPosition -= 0.1f;
				GameObject.Find("Camera").transform.localPosition = new Vector3(this.CameraPosition, 0.82f, -10f);
			}
			if (GameObject.Find("Camera").transform.position.x <= -9.56f)
			{
				GameObject.Find("Camera").transform.localPosition = new Vector3(-9.56f, 0.82f, -10f);
			}
			if (GameObject.Find("BullDozer").transform.position.x <= -18.52f)
			{
				this.MoveBackWard = false;
				GameObject.Find("Left").GetComponent<Button>().interactable = false;
				this.tempLeftButton.SetActive(true);
				this.CameraPosition = -9.56f;
				AudioScript.instance.playMusic(-20);
				// Runs on the first return only, since the counter is raised inside.
				if (BulldozerMove2.bulldozerCounter == 0)
				{
					AudioScript.instance.playMusic(-20);
					this.rollerButtons.SetActive(true);
					this.bullDozerButtons.SetActive(false);
					BulldozerMove2.bulldozerCounter++;
					print("bulldozerCounter " + BulldozerMove2.bulldozerCounter);
					for (int j = 1; j <= 3; j++)
					{
						GameObject.Find("mud" + j).GetComponent<BoxCollider2D>().enabled = true;
						GameObject.Find("mud" + j).GetComponent<MudScript>().enabled = true;
						GameObject.Find("mud" + j).AddComponent<Rigidbody2D>();
						GameObject.Find("mud" + j).GetComponent<Rigidbody2D>().gravityScale = 0f;
					}
				}
				// Moving the counter from 6 to 7 lets the block below switch to roller buttons in
				// the same frame.
				if (ParentScript.counter == 6)
				{
					AudioScript.instance.playMusic(-20);
					ParentScript.counter++;
					print("buttons");
					for (int k = 1; k <= 3; k++)
					{
						GameObject.Find("mud" + k).GetComponent<BoxCollider2D>().enabled = true;
						GameObject.Find("mud" + k).GetComponent<MudScript>().enabled = true;
						GameObject.Find("mud" + k).AddComponent<Rigidbody2D>();
						GameObject.Find("mud" + k).GetComponent<Rigidbody2D>().gravityScale = 0f;
					}
				}
			}
		}
		// Checked every frame whether or not the bulldozer moves; raising the counter to 8 makes
		// the swap happen once.
		if (ParentScript.counter == 7)
		{
			this.rollerButtons.SetActive(true);
			this.bullDozerButtons.SetActive(false);
			ParentScript.counter++;
		}
	}
}
