/*
 * Drives a drag-and-drop build sequence in which each draggable piece carries this component. When
 * a piece's trigger meets the object named FoothPaath, the piece is locked, slid to its fixed
 * slot, and the next piece is slid to a pickup spot. The next piece becomes draggable only when
 * that move finishes, because its oncomplete callback (addDragN or lightDragN) runs on this piece
 * and adds Level6_Drag to the next one. The chain runs from foot path through foot path10, then
 * lights1 to lights3. The last camera move calls nextButton, which in turn calls effect.
 */
using UnityEngine;

public class foothPathCollision : MonoBehaviour
{

		// Use this for initialization
		void Start ()
		{

		
		
		
		}
		
		/// <summary>
		/// Each branch needs both this object's own name and the other collider's name to match, so
		/// at most one branch runs per event, and touching anything other than FoothPaath does
		/// nothing. Most branches follow the same order: hide the indicator, remove drag, disable
		/// the collider, then start the tweens and the feedback.
		/// </summary>
		void OnTriggerEnter (Collider other)
		{
				if ((gameObject.name.Equals ("foot path")) && (other.gameObject.name.Equals ("FoothPaath"))) {
						// Alpha 0 makes the indicator sprite invisible while leaving the object
						// active, so Find can still locate it on the next placement.
						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						// Removing Level6_Drag stops the player from dragging the piece while it
						// tweens into its slot; Destroy takes effect at the end of the frame.
						Destroy (GameObject.Find ("foot path").GetComponent<Level6_Drag> ());
						// With its box collider off, the piece raises no further trigger events,
						// so this branch cannot fire twice for the same piece.
						GameObject.Find ("foot path").GetComponent<BoxCollider> ().enabled = false;
						// Slides the placed piece to its slot in 0.5 seconds; only x and y are
						// given, so the piece keeps its current z.
						iTween.MoveTo (GameObject.Find ("foot path"), iTween.Hash ("x", -10.93f, "y", 1.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						// Brings the next piece to the pickup spot at (-9.75, -1.4) over 1 second.
						// When it arrives, iTween sends addDrag1 to this object, and only then is
						// Level6_Drag added to foot path1.
						iTween.MoveTo (GameObject.Find ("foot path1"), iTween.Hash ("x", -9.75f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "addDrag1", "oncompleteTarget", gameObject));
						// Sort order 14 draws the placed piece above sprites with lower orders on
						// the same sorting layer.
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
						// Calls playMusic with 10 and plays the Hit_01 particle system as
						// placement feedback; later branches vary only which particle object
						// plays.
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_01").GetComponent<ParticleSystem>().Play(); 
			
				}




				// Same steps for the second piece: its slot is x -13.2, and foot path2 is brought
				// in and made draggable by addDrag2.
				if ((gameObject.name.Equals ("foot path1")) && (other.gameObject.name.Equals ("FoothPaath"))) {
						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						Destroy (GameObject.Find ("foot path1").GetComponent<Level6_Drag> ());
				
			GameObject.Find ("foot path1").GetComponent<BoxCollider> ().enabled = false;
						iTween.MoveTo (GameObject.Find ("foot path1"), iTween.Hash ("x", -13.2f, "y", 1.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
				
			iTween.MoveTo (GameObject.Find ("foot path2"), iTween.Hash ("x", -9.75f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "addDrag2", "oncompleteTarget", gameObject));
				
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_01").GetComponent<ParticleSystem>().Play(); 
				}


				// foot path2 slots at x -8.71, to the right of foot path at -10.93 and foot path1
				// at -13.2, and brings in foot path3.
				if ((gameObject.name.Equals ("foot path2")) && (other.gameObject.name.Equals ("FoothPaath"))) {
						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						Destroy (GameObject.Find ("foot path2").GetComponent<Level6_Drag> ());
			GameObject.Find ("foot path2").GetComponent<BoxCollider> ().enabled = false;
						iTween.MoveTo (GameObject.Find ("foot path2"), iTween.Hash ("x", -8.71f, "y", 1.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						iTween.MoveTo (GameObject.Find ("foot path3"), iTween.Hash ("x", -9.75f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "addDrag3", "oncompleteTarget", gameObject));
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_01").GetComponent<ParticleSystem>().Play(); 
				}


				// From this step on, pickup spots shift to x -0.15, and the camera pans to follow
				// the build area.
				if ((gameObject.name.Equals ("foot path3")) && (other.gameObject.name.Equals ("FoothPaath"))) {


						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						Destroy (GameObject.Find ("foot path3").GetComponent<Level6_Drag> ());
						GameObject.Find ("foot path3").GetComponent<BoxCollider> ().enabled = false;
			
			
						iTween.MoveTo (GameObject.Find ("foot path3"), iTween.Hash ("x", -6.44f, "y", 1.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						
			
						// The camera moves to (-0.91, 0.82, -10) over 2 seconds with no delay, so
						// the pan runs alongside the 1-second arrival of foot path4.
						iTween.MoveTo (GameObject.Find ("Main Camera"), iTween.Hash ("x", -0.91f, "y", 0.82f, "z", -10f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
			iTween.MoveTo (GameObject.Find ("foot path4"), iTween.Hash ("x", -0.15f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "addDrag4", "oncompleteTarget", gameObject));
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_03").GetComponent<ParticleSystem>().Play(); 
				}
				// foot path4, foot path5 and foot path6 repeat the pattern with slots at -4.19,
				// -1.96 and 0.31, each bringing the next piece to (-0.15, -1.4).
				if ((gameObject.name.Equals ("foot path4")) && (other.gameObject.name.Equals ("FoothPaath"))) {


						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						Destroy (GameObject.Find ("foot path4").GetComponent<Level6_Drag> ());
						GameObject.Find ("foot path4").GetComponent<BoxCollider> ().enabled = false;
			
			
						iTween.MoveTo (GameObject.Find ("foot path4"), iTween.Hash ("x", -4.19f, "y", 1.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						
			
						iTween.MoveTo (GameObject.Find ("foot path5"), iTween.Hash ("x", -0.15f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "addDrag5", "oncompleteTarget", gameObject));
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_03").GetComponent<ParticleSystem>().Play(); 
				}


				if ((gameObject.name.Equals ("foot path5")) && (other.gameObject.name.Equals ("FoothPaath"))) {


						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						Destroy (GameObject.Find ("foot path5").GetComponent<Level6_Drag> ());
						GameObject.Find ("foot path5").GetComponent<BoxCollider> ().enabled = false;
			
			
						iTween.MoveTo (GameObject.Find ("foot path5"), iTween.Hash ("x", -1.96f, "y", 1.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						
			
						iTween.MoveTo (GameObject.Find ("foot path6"), iTween.Hash ("x", -0.15f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "addDrag6", "oncompleteTarget", gameObject));
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_04").GetComponent<ParticleSystem>().Play(); 
				}

				if ((gameObject.name.Equals ("foot path6")) && (other.gameObject.name.Equals ("FoothPaath"))) {


						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						Destroy (GameObject.Find ("foot path6").GetComponent<Level6_Drag> ());
						GameObject.Find ("foot path6").GetComponent<BoxCollider> ().enabled = false;
			
			
						iTween.MoveTo (GameObject.Find ("foot path6"), iTween.Hash ("x", 0.31f, "y", 1.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						
			
						iTween.MoveTo (GameObject.Find ("foot path7"), iTween.Hash ("x", -0.15f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "addDrag7", "oncompleteTarget", gameObject));
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_04").GetComponent<ParticleSystem>().Play(); 
				}
				if ((gameObject.name.Equals ("foot path7")) && (other.gameObject.name.Equals ("FoothPaath"))) {


						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						Destroy (GameObject.Find ("foot path7").GetComponent<Level6_Drag> ());
						GameObject.Find ("foot path7").GetComponent<BoxCollider> ().enabled = false;
			
			
						iTween.MoveTo (GameObject.Find ("foot path7"), iTween.Hash ("x", 2.56f, "y", 1.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						
						// The second camera pan, to x 4.1, starts as foot path8 heads for the new
						// pickup spot at x 6.95.
						iTween.MoveTo (GameObject.Find ("Main Camera"), iTween.Hash ("x", 4.1f, "y", 0.82f, "z", -10f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
			
						iTween.MoveTo (GameObject.Find ("foot path8"), iTween.Hash ("x", 6.95f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "addDrag8", "oncompleteTarget", gameObject));
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_04").GetComponent<ParticleSystem>().Play(); 
				}
				// foot path8 and foot path9 slot at 4.81 and 7.06, and each brings the next piece
				// to (6.95, -1.4).
				if ((gameObject.name.Equals ("foot path8")) && (other.gameObject.name.Equals ("FoothPaath"))) {


						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						Destroy (GameObject.Find ("foot path8").GetComponent<Level6_Drag> ());
						GameObject.Find ("foot path8").GetComponent<BoxCollider> ().enabled = false;
			
			
						iTween.MoveTo (GameObject.Find ("foot path8"), iTween.Hash ("x", 4.81f, "y", 1.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						
			
						iTween.MoveTo (GameObject.Find ("foot path9"), iTween.Hash ("x", 6.95f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "addDrag9", "oncompleteTarget", gameObject));
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_05").GetComponent<ParticleSystem>().Play(); 
				}



				if ((gameObject.name.Equals ("foot path9")) && (other.gameObject.name.Equals ("FoothPaath"))) {


						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						Destroy (GameObject.Find ("foot path9").GetComponent<Level6_Drag> ());
						GameObject.Find ("foot path9").GetComponent<BoxCollider> ().enabled = false;
			
			
						iTween.MoveTo (GameObject.Find ("foot path9"), iTween.Hash ("x", 7.06f, "y", 1.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						
			
						iTween.MoveTo (GameObject.Find ("foot path10"), iTween.Hash ("x", 6.95f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "addDrag10", "oncompleteTarget", gameObject));
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_05").GetComponent<ParticleSystem>().Play(); 
				}

				// This last foot path step starts the lights chain instead of bringing in another
				// foot path piece.
				if ((gameObject.name.Equals ("foot path10")) && (other.gameObject.name.Equals ("FoothPaath"))) {


						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						Destroy (GameObject.Find ("foot path10").GetComponent<Level6_Drag> ());
						GameObject.Find ("foot path10").GetComponent<BoxCollider> ().enabled = false;
			
			
						iTween.MoveTo (GameObject.Find ("foot path10"), iTween.Hash ("x", 9.33f, "y", 1.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						
			// lights1 reaches (-9.75, -1.4) after 1 second, and lightDrag1 then makes it
			// draggable.
			iTween.MoveTo (GameObject.Find ("lights1"), iTween.Hash ("x", -9.75f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "lightDrag1", "oncompleteTarget", gameObject));
						// The 1.5-second delay holds the camera until the placed piece and lights1
						// have both finished moving. It then pans back to x -9.56 over 2 seconds,
						// ending 3.5 seconds after the trigger.
						iTween.MoveTo (GameObject.Find ("Main Camera"), iTween.Hash ("x", -9.56f, "y", 0.82f, "z", -10f, "time", 2f, "delay", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 14;
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_05").GetComponent<ParticleSystem>().Play(); 
				}


				// Handles foot path11 with a lower sort order of 8 and, like foot path10, brings
				// in lights1; the camera pans to x 4.1 after a 1.5-second delay.
				if ((gameObject.name.Equals ("foot path11")) && (other.gameObject.name.Equals ("FoothPaath"))) {
						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 8;
						Destroy (GameObject.Find ("foot path11").GetComponent<Level6_Drag> ());
						GameObject.Find ("foot path11").GetComponent<BoxCollider> ().enabled = false;
						iTween.MoveTo (GameObject.Find ("foot path11"), iTween.Hash ("x", 13.27f, "y", 1.01f, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						iTween.MoveTo (GameObject.Find ("Main Camera"), iTween.Hash ("x", 4.1f, "y", 0.82f, "z", -10f, "time", 2f, "delay", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
			iTween.MoveTo (GameObject.Find ("lights1"), iTween.Hash ("x", -9.75f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "lightDrag1", "oncompleteTarget", gameObject));
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_06").GetComponent<ParticleSystem>().Play(); 
				
				}

				// Light pieces are drawn at sort order 16, above the foot path pieces' 14.
				if ((gameObject.name.Equals ("lights1")) && (other.gameObject.name.Equals ("FoothPaath"))) {
						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 16;
						Destroy (GameObject.Find ("lights1").GetComponent<Level6_Drag> ());
						GameObject.Find ("lights1").GetComponent<BoxCollider> ().enabled = false;
						iTween.MoveTo (GameObject.Find ("lights1"), iTween.Hash ("x", 8.77f, "y", 1.1f, "time", 0.5f, "Islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						iTween.MoveTo (GameObject.Find ("Main Camera"), iTween.Hash ("x", -0.91f, "y", 0.82f, "z", -10f, "time", 2f, "delay", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						// lights2 is brought to (-0.15, -1.4) and made draggable by lightDrag2
						// when it arrives.
						iTween.MoveTo (GameObject.Find ("lights2"), iTween.Hash ("x", -0.15f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "lightDrag2", "oncompleteTarget", gameObject));
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_01").GetComponent<ParticleSystem>().Play(); 
						
				
				}
				// Here islocal is true, so the slot at x 16.78 is relative to the parent of
				// lights2 rather than in world space.
				if ((gameObject.name.Equals ("lights2")) && (other.gameObject.name.Equals ("FoothPaath"))) {
						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 16;
						Destroy (GameObject.Find ("lights2").GetComponent<Level6_Drag> ());
						GameObject.Find ("lights2").GetComponent<BoxCollider> ().enabled = false;
						iTween.MoveTo (GameObject.Find ("lights2"), iTween.Hash ("x", 16.78f, "y", 1.1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						// This pan uses a 1-second delay, shorter than the other pans, so the
						// camera starts toward x 4.1 just as lights3 reaches its spot.
						iTween.MoveTo (GameObject.Find ("Main Camera"), iTween.Hash ("x", 4.1f, "y", 0.82f, "z", -10f, "time", 2f, "delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						
						iTween.MoveTo (GameObject.Find ("lights3"), iTween.Hash ("x", 6.95f, "y", -1.4f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "lightDrag3", "oncompleteTarget", gameObject));
						AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_04").GetComponent<ParticleSystem>().Play(); 
						
				}
				// In this final placement no further piece is brought in, and the sequence ends
				// through the camera's completion callback.
				if ((gameObject.name.Equals ("lights3")) && (other.gameObject.name.Equals ("FoothPaath"))) {
						GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
						gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 16;
						Destroy (GameObject.Find ("lights3").GetComponent<Level6_Drag> ());
						GameObject.Find ("lights3").GetComponent<BoxCollider> ().enabled = false;
						iTween.MoveTo (GameObject.Find ("lights3"), iTween.Hash ("x", 26.69f, "y", 1.1f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
						// The camera moves to z -4 instead of -10, starting after 1.5 seconds and
						// taking 2 seconds. At 3.5 seconds after the trigger, its completion calls
						// nextButton on this object.
						iTween.MoveTo (GameObject.Find ("Main Camera"), iTween.Hash ("x", -9.56f, "y", 0.82f, "z", -4f, "time", 2f, "delay", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "nextButton", "oncompleteTarget", gameObject));
						
			 			AudioScript.instance.playMusic (10);
			GameObject.Find ("Hit_06").GetComponent<ParticleSystem>().Play(); 
				}
		}








		/// <summary>
		/// Runs as the completion callback of the NextButton move, so ButtonEffect is added only
		/// once the button has stopped at its target.
		/// </summary>
		private void effect ()
		{
				GameObject.Find ("NextButton").AddComponent<ButtonEffect> ();
		}

		/// <summary>
		/// Called once the final camera move completes. It plays four particle systems together and
		/// slides NextButton to local (374, -224) over 1 second, then calls effect.
		/// </summary>
		void nextButton ()
		{
		AudioScript.instance.playMusic (10);
				GameObject.Find ("Hit_01 (1)").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("Hit_02 (1)").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("Hit_03 (1)").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("Hit_04 (1)").GetComponent<ParticleSystem> ().Play ();
				iTween.MoveTo (GameObject.Find ("NextButton"), iTween.Hash ("x", 374f, "y", -224f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "effect", "oncompleteTarget", gameObject));
		}

		/// <summary>
		/// These are the completion callbacks of the pickup-spot moves: each adds Level6_Drag to
		/// the piece that just arrived, so the player can drag it. iTween calls them by name, so
		/// each method name must match its oncomplete string exactly.
		/// </summary>
		void addDrag1 ()
		{
				GameObject.Find ("foot path1").AddComponent<Level6_Drag> ();
		}

		void addDrag2 ()
		{
				GameObject.Find ("foot path2").AddComponent<Level6_Drag> ();
		}

		void addDrag3 ()
		{
				GameObject.Find ("foot path3").AddComponent<Level6_Drag> ();
		}
		void addDrag4 ()
		{
				GameObject.Find ("foot path4").AddComponent<Level6_Drag> ();
		}

		void addDrag5 ()
		{
				GameObject.Find ("foot path5").AddComponent<Level6_Drag> ();
		}
		void addDrag6 ()
		{
				GameObject.Find ("foot path6").AddComponent<Level6_Drag> ();
		}
		void addDrag7 ()
		{
				GameObject.Find ("foot path7").AddComponent<Level6_Drag> ();
		}
		void addDrag8 ()
		{
				GameObject.Find ("foot path8").AddComponent<Level6_Drag> ();
		}
		void addDrag9 ()
		{
				GameObject.Find ("foot path9").AddComponent<Level6_Drag> ();
		}
		void addDrag10 ()
		{
				GameObject.Find ("foot path10").AddComponent<Level6_Drag> ();
		}
		void addDrag11 ()
		{
				GameObject.Find ("foot path11").AddComponent<Level6_Drag> ();
		}

		/// <summary>
		/// These do the same job for the light pieces and are named by the lightDragN strings
		/// passed with their moves.
		/// </summary>
		void lightDrag1 ()
		{
				GameObject.Find ("lights1").AddComponent<Level6_Drag> ();
		}
		void lightDrag2 ()
		{
				GameObject.Find ("lights2").AddComponent<Level6_Drag> ();
		}
		void lightDrag3 ()
		{
				GameObject.Find ("lights3").AddComponent<Level6_Drag> ();
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
