/*
 * Moves one animal piece of the matching puzzle with FingerGestures drag events and checks its fit
 * with Unity collision events. Collisions with the frame of the same number set the shared static
 * flags UklapaSe and Reseno1 to Reseno5. OnDrag reads those flags when the finger lifts: it either
 * snaps the piece into its frame or sends it back to the spot recorded in Awake. Pickup sounds and
 * spoken names pass through PositionAndObjects.NizBrojevaZivotinje and GeneralManager, keyed by
 * Theme. Each snap runs ProveraDaLiJeKraj, which compares solved pieces against GameType and
 * schedules KrajNivoa; KrajNivoa plays the celebration and resets every static flag.
 */
using UnityEngine;
using System;

/// <summary>
/// Each piece has its own instance with its own DragObject, but the static fields are shared by
/// every instance and keep their values across scene loads. KrajNivoa therefore has to reset them,
/// or the next round would start with stale flags.
/// </summary>
public class PuzzleGame : MonoBehaviour 
{
    /// <summary>
    /// The piece this instance moves. Its name, ObjekatZaPrevlacenje1 to ObjekatZaPrevlacenje5,
    /// selects which numbered flags, frame and sound slot apply below, so renaming the object in
    /// the scene silently breaks every match.
    /// </summary>
    public GameObject DragObject;
	/// <summary>
	/// One flag for all pieces. OnCollisionEnter sets it when a piece touches its own frame, and it
	/// is cleared on exit and after a successful drop. The drop branch of OnDrag chooses between
	/// snapping and returning the piece on this value alone.
	/// </summary>
	public static bool UklapaSe = false;
	private Vector3 StartPositionOfObject;
	/// <summary>
	/// Reseno N is true while piece N touches, or sits placed in, frame N. It turns true on
	/// contact, not on release, so it is already true while the piece hovers over its frame;
	/// ProveraDaLiJeKraj counts these flags.
	/// </summary>
	public static bool Reseno1 = false;
    public static bool Reseno2 = false;
    public static bool Reseno3 = false;
    public static bool Reseno4 = false;
    public static bool Reseno5 = false;
    /// <summary>
    /// Prva to Peta stay true while pieces 1 to 5 are still free. Once a piece snaps into place its
    /// flag is cleared, so later drags neither move it nor snap it a second time.
    /// </summary>
    public static bool Prva = true;
    public static bool Druga = true;
    public static bool Treca = true;
    public static bool Cetvrta = true;
    public static bool Peta = true;
    /// <summary>
    /// These limit the pickup sound to once per drag rather than once per drag event. All five are
    /// cleared when any drag ends.
    /// </summary>
    public static bool Zvuk1 = false;
    public static bool Zvuk2 = false;
    public static bool Zvuk3 = false;
    public static bool Zvuk4 = false;
    public static bool Zvuk5 = false;

	/// <summary>
	/// GameType and Theme are copied in Awake. GameType sets how many pieces must be solved (1
	/// needs three, 2 needs four, 3 needs five). Theme, from 1 to 4, picks the sound set and the
	/// celebration animation.
	/// </summary>
	private int GameType;
	private int Theme;
	private GameObject WellDone;

	private string clickedOn = string.Empty;

    private Material save;
    private Vector3 scaleSave;

	/// <summary>
	/// A value of -1 means no drag is in progress; it is restored when a drag ends.
	/// </summary>
	private int dragFingerIndex = -1; // current finger index used for dragging
    private int Sound;
    private int Music;
    /// <summary>
    /// These are cached in Start so KrajNivoa can hide all five pieces at the end.
    /// </summary>
    private GameObject ObjekatZaPrevlacenje1;
    private GameObject ObjekatZaPrevlacenje2;
    private GameObject ObjekatZaPrevlacenje3;
    private GameObject ObjekatZaPrevlacenje4;
    private GameObject ObjekatZaPrevlacenje5;

	#region Mono

	/// <summary>
	/// Viewport point (1,1) maps to the top-right corner of the camera view and (0,0) to the
	/// bottom-left. Settings is placed one unit in from the top-right corner and Back one unit in
	/// from the top-left, both at z -0.2. Example: if the top-right corner is at world (8.9, 5),
	/// Settings lands at (7.9, 4, -0.2).
	/// </summary>
	void Awake()
	{
		GameObject.Find("Settings").GetComponent<Transform>().position = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.one).x - 1.0f, Camera.main.ViewportToWorldPoint(Vector3.one).y - 1.0f, -0.2f);
		GameObject.Find ("Back").GetComponent<Transform>().position = new Vector3 (Camera.main.ViewportToWorldPoint (Vector3.zero).x + 1.0f, Camera.main.ViewportToWorldPoint(Vector3.one).y - 1.0f, -0.2f);
        // This is recorded before any drag happens, so a wrong drop always returns the piece to
        // its position at scene start, not to wherever the previous drag began.
        StartPositionOfObject = DragObject.transform.position;

        // Copied once only; later changes to the ButtonsScript values do not reach this instance.
        GameType = ButtonsScript.GameType;
		Theme = ButtonsScript.Theme;

		// GameObject.Find returns only active objects, so WellDoneShowFolder must be active when
		// the scene starts; KrajNivoa later plays its Animation.
		WellDone = GameObject.Find ("WellDoneShowFolder");
	}

    void Start()
    {
        // The icon takes its sprite from one of two reference objects, matching the
        // GeneralManager.Sound state at scene start. Both reference objects must be active for
        // Find to locate them.
        if (GeneralManager.Sound)
        {
            GameObject.Find("Sound").GetComponent<SpriteRenderer>().sprite = GameObject.Find("SoundReferenca").GetComponent<SpriteRenderer>().sprite;
            Sound = 1;
        }
        else
        {
            GameObject.Find("Sound").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Sound_OffReferenca").GetComponent<SpriteRenderer>().sprite;
            Sound = 0;
        }
        // The same scheme as the sound icon, driven by GeneralManager.Music.
        if (GeneralManager.Music)
        {
            GameObject.Find("Music").GetComponent<SpriteRenderer>().sprite = GameObject.Find("MusicReferenca").GetComponent<SpriteRenderer>().sprite;
            Music = 1;
        }
        else
        {
            GameObject.Find("Music").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Music_OffReferenca").GetComponent<SpriteRenderer>().sprite;
            Music = 0;
        }

        // Find skips inactive objects, so all five pieces must be active at Start for KrajNivoa to
        // hide them later.
        ObjekatZaPrevlacenje1 = GameObject.Find("ObjekatZaPrevlacenje1");
        ObjekatZaPrevlacenje2 = GameObject.Find("ObjekatZaPrevlacenje2");
        ObjekatZaPrevlacenje3 = GameObject.Find("ObjekatZaPrevlacenje3");
        ObjekatZaPrevlacenje4 = GameObject.Find("ObjekatZaPrevlacenje4");
        ObjekatZaPrevlacenje5 = GameObject.Find("ObjekatZaPrevlacenje5");
    }

    /// <summary>
    /// Handles the scene's buttons as ButtonsScript does: a tap acts when it is released on the
    /// object it was pressed on. Every piece runs this, so a switch is set from the instance's own
    /// Sound and Music fields, which all pieces share, and one tap switches once.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            clickedOn = RaycastFunct(Input.mousePosition);
        }

        if (Input.GetMouseButtonUp(0))
        {
            string clickedOn2 = RaycastFunct(Input.mousePosition);
            if (clickedOn2 == clickedOn)
            {
                if (clickedOn2 == "Back")
                {
                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    PrelazakNaMain();
                }

                if (clickedOn2 == "Settings")
                {
                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    GameObject.Find("SettingsBox").GetComponent<Animation>().Play("SettingsBoxShow");
                    GameObject.Find("SettingsDark").GetComponent<Animation>().Play("SettingsDarkShow");

                    Invoke("PustiJasara", 0.5f);
                }

                if (clickedOn2 == "SettingsExit" || clickedOn2 == "SettingsDark")
                {
                    if (GeneralManager.Sound)
                        GeneralManager.Play_Klik();

                    GameObject.Find("SettingsBox").GetComponent<Animation>().Play("SettingsBoxHide");
                    GameObject.Find("SettingsDark").GetComponent<Animation>().Play("SettingsDarkHide");
                    GameObject.Find("JasarAppHolder").GetComponent<Animation>().Play("JasarAppHide");
                }

                if (clickedOn2 == "Sound")
                {
                    GeneralManager.Sound = Sound == 0;
                    if (GeneralManager.Sound)
                    {
                        GameObject.Find("Sound").GetComponent<SpriteRenderer>().sprite = GameObject.Find("SoundReferenca").GetComponent<SpriteRenderer>().sprite;
                        Sound = 1;
                    }
                    else
                    {
                        GameObject.Find("Sound").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Sound_OffReferenca").GetComponent<SpriteRenderer>().sprite;
                        Sound = 0;
                    }
                    PlayerPrefs.SetInt("Sound", Sound);
                    PlayerPrefs.Save();
                }

                if (clickedOn2 == "Music")
                {
                    GeneralManager.Music = Music == 0;
                    if (GeneralManager.Music)
                    {
                        GameObject.Find("Music").GetComponent<SpriteRenderer>().sprite = GameObject.Find("MusicReferenca").GetComponent<SpriteRenderer>().sprite;
                        Music = 1;
                        GeneralManager.BackgroundMusicPlay(Theme);
                    }
                    else
                    {
                        GameObject.Find("Music").GetComponent<SpriteRenderer>().sprite = GameObject.Find("Music_OffReferenca").GetComponent<SpriteRenderer>().sprite;
                        Music = 0;
                        GeneralManager.BackgroundMusicStop(Theme);
                    }
                    PlayerPrefs.SetInt("Music", Music);
                    PlayerPrefs.Save();
                }
            }
        }
    }

    string RaycastFunct(Vector3 v)
    {
        Ray ray = Camera.main.ScreenPointToRay(v);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit, 500.0f))
        {
            return hit.transform.name;
        }
        return string.Empty;
    }

	#endregion

	#region Metode
	/// <summary>
	/// FingerGestures sends this for each drag event. The Started phase records the finger, but
	/// only if the drag began on DragObject. Later events from that same finger play the pickup
	/// sound once, move the piece on Updated, and treat any other phase as the release. Events from
	/// any other finger are ignored.
	/// </summary>
	void OnDrag(DragGesture gesture)
	{
		// get the finger data
		FingerGestures.Finger finger = gesture.Fingers[0];

			// Start Dragging?
			if( gesture.Phase == ContinuousGesturePhase.Started )
			{
				// Make sure the drag started on the dragged object
				if(gesture.Selection != DragObject ) return;

					// From here on only this finger's events pass the index check below, so a
					// second finger cannot take over the drag.
					Debug.Log("Poceo Drag");
				// start dragging the object
				dragFingerIndex = finger.Index;
			}
			else if (finger.Index == dragFingerIndex)
			{
			    // This runs for every phase after Started, including the release, and before any
			    // movement. The Zvuk flag keeps it to once per drag, and the Reseno check skips
			    // the sound while the piece already touches its own frame. Note that the scale is
			    // applied to the object carrying this script, gameObject, not to DragObject.
			    if (DragObject.gameObject.name == "ObjekatZaPrevlacenje1" && Zvuk1 == false && Reseno1 == false)
			    {
			        // A scale of 2.8 marks the held state; the drop branches set it back to 2.2.
			        gameObject.transform.localScale = Vector3.one*2.8f;
                    // The argument is the slot index into NizBrojevaZivotinje: piece N always uses
                    // N-1.
                    PustanjeImitacijeZivotinja(0);
			        Zvuk1 = true;
                }
			    else if (DragObject.gameObject.name == "ObjekatZaPrevlacenje2" && Zvuk2 == false && Reseno2 == false)
			    {
			        gameObject.transform.localScale = Vector3.one*2.8f;
                    PustanjeImitacijeZivotinja(1);
			        Zvuk2 = true;
			    }
			    else if (DragObject.gameObject.name == "ObjekatZaPrevlacenje3" && Zvuk3 == false && Reseno3 == false)
			    {
			        gameObject.transform.localScale = Vector3.one*2.8f;
                    PustanjeImitacijeZivotinja(2);
			        Zvuk3 = true;
			    }
			    else if (DragObject.gameObject.name == "ObjekatZaPrevlacenje4" && Zvuk4 == false && Reseno4 == false)
			    {
			        gameObject.transform.localScale = Vector3.one*2.8f;
                    PustanjeImitacijeZivotinja(3);
			        Zvuk4 = true;
			    }
			    else if (DragObject.gameObject.name == "ObjekatZaPrevlacenje5" && Zvuk5 == false && Reseno5 == false)
			    {
			        gameObject.transform.localScale = Vector3.one*2.8f;
                    PustanjeImitacijeZivotinja(4);
			        Zvuk5 = true;
			    }

			    // Updated moves the piece. Any phase that is neither Started nor Updated is
			    // handled as the finger lifting.
			    if(gesture.Phase == ContinuousGesturePhase.Updated)
				{
					// finger is still dragging, move the object with it
                    if (DragObject.gameObject.name == "ObjekatZaPrevlacenje1" && Prva == true)
                    {
						// Only a piece that is still free follows the finger; once snapped, it
						// stays put even if it is dragged again.
						DragObject.transform.position = GetWorldPos(gesture.Position);
                    }
                    else if (DragObject.gameObject.name == "ObjekatZaPrevlacenje2" && Druga == true)
                    {
						DragObject.transform.position = GetWorldPos(gesture.Position);
                    }
                    else if (DragObject.gameObject.name == "ObjekatZaPrevlacenje3" && Treca == true)
                    {
						DragObject.transform.position = GetWorldPos(gesture.Position);
                    }
                    else if (DragObject.gameObject.name == "ObjekatZaPrevlacenje4" && Cetvrta == true)
                    {
						DragObject.transform.position = GetWorldPos(gesture.Position);
                    }
                    else if (DragObject.gameObject.name == "ObjekatZaPrevlacenje5" && Peta == true)
                    {
						DragObject.transform.position = GetWorldPos(gesture.Position);
                    }
                }
				else
				{
					// just stopped dragging
					Debug.Log("Kraj Drag");

					// The outcome depends solely on the collision state at the moment of release,
					// not on where the finger lifted.
					if(UklapaSe == true)
					{
                        // Each of the five blocks checks its own pair of flags. The Prva to Peta
                        // guard limits handling to a piece that is newly solved, which matters
                        // because the block deactivates its frame, and GameObject.Find would no
                        // longer find that frame a second time.
                        if (Reseno1 == true && Prva == true)
					    {
                            Debug.Log("Prva " + Prva + " i Reseno1 " + Reseno1);
					        // DragObject is placed exactly at the frame's position, whatever spot
					        // inside the frame the player released it.
					        DragObject.transform.position = GameObject.Find("Ram1").transform.position;
					        GameObject.Find("ObjekatZaPrevlacenje1").GetComponent<Animation>().Play("SkaliranjeObjekataZaPrevlacenje");
					        // With the frame deactivated, later drops cannot collide with it
					        // again.
					        GameObject.Find("Ram1").SetActive(false);
					        gameObject.transform.localScale = Vector3.one * 2.2f;
					        // The spoken name uses the same slot index as the pickup sound, so the
					        // lookup in NizBrojevaZivotinje gives the same animal for both.
					        PustanjeNazivaZivotinja(0);
					        Prva = false;
					    }

                        if (Reseno2 == true && Druga == true)
                        {
                            Debug.Log("Druga " + Druga + " i Reseno2 " + Reseno2);
                            DragObject.transform.position = GameObject.Find("Ram2").transform.position;
                            GameObject.Find("ObjekatZaPrevlacenje2").GetComponent<Animation>().Play("SkaliranjeObjekataZaPrevlacenje");
                            GameObject.Find("Ram2").SetActive(false);
                            gameObject.transform.localScale = Vector3.one * 2.2f;
                            PustanjeNazivaZivotinja(1);
                            Druga = false;
                        }

                        if (Reseno3 == true && Treca == true)
                        {
                            Debug.Log("Treca " + Treca + " i Reseno3 " + Reseno3);
                            DragObject.transform.position = GameObject.Find("Ram3").transform.position;
                            GameObject.Find("ObjekatZaPrevlacenje3").GetComponent<Animation>().Play("SkaliranjeObjekataZaPrevlacenje");
                            GameObject.Find("Ram3").SetActive(false);
                            gameObject.transform.localScale = Vector3.one * 2.2f;
                            PustanjeNazivaZivotinja(2);
                            Treca = false;
                        }

                        if (Reseno4 == true && Cetvrta == true)
                        {
                            Debug.Log("Cetvrta " + Cetvrta + " i Reseno4 " + Reseno4);
                            DragObject.transform.position = GameObject.Find("Ram4").transform.position;
                            GameObject.Find("ObjekatZaPrevlacenje4").GetComponent<Animation>().Play("SkaliranjeObjekataZaPrevlacenje");
                            GameObject.Find("Ram4").SetActive(false);
                            gameObject.transform.localScale = Vector3.one * 2.2f;
                            PustanjeNazivaZivotinja(3);
                            Cetvrta = false;
                        }

                        if (Reseno5 == true && Peta == true)
                        {
                            Debug.Log("Peta " + Peta + " i Reseno5 " + Reseno5);
                            DragObject.transform.position = GameObject.Find("Ram5").transform.position;
                            GameObject.Find("ObjekatZaPrevlacenje5").GetComponent<Animation>().Play("SkaliranjeObjekataZaPrevlacenje");
                            GameObject.Find("Ram5").SetActive(false);
                            gameObject.transform.localScale = Vector3.one * 2.2f;
                            PustanjeNazivaZivotinja(4);
                            Peta = false;
                        }
					    // Cleared after snapping, so the next drop is treated as fitting only if
					    // its own collision sets the flag again.
					    UklapaSe = false;

                        // Checked after every successful snap, so the last piece placed triggers
                        // the end of the level.
                        ProveraDaLiJeKraj();
					}
					else if (UklapaSe == false)
					{
                        // A wrong drop sends the piece back to StartPositionOfObject and restores
                        // its scale. The wrong-answer sound plays only when GeneralManager.Sound
                        // is on. The Reseno check keeps a piece already marked as solved from
                        // being sent back.
                        if (DragObject.gameObject.name == "ObjekatZaPrevlacenje1" && Reseno1 == false)
					    {
					        DragObject.transform.position = StartPositionOfObject;
					        gameObject.transform.localScale = Vector3.one * 2.2f;
					        if (GeneralManager.Sound == true)
					        {
					            GeneralManager.NetacanOdgovorPlay();
					        }
					    }
                        else if (DragObject.gameObject.name == "ObjekatZaPrevlacenje2" && Reseno2 == false)
                        {
                            DragObject.transform.position = StartPositionOfObject;
                            gameObject.transform.localScale = Vector3.one * 2.2f;
                            if (GeneralManager.Sound == true)
                            {
                                GeneralManager.NetacanOdgovorPlay();
                            }
                        }
                        else if (DragObject.gameObject.name == "ObjekatZaPrevlacenje3" && Reseno3 == false)
                        {
                            DragObject.transform.position = StartPositionOfObject;
                            gameObject.transform.localScale = Vector3.one * 2.2f;
                            if (GeneralManager.Sound == true)
                            {
                                GeneralManager.NetacanOdgovorPlay();
                            }
                        }
                        else if (DragObject.gameObject.name == "ObjekatZaPrevlacenje4" && Reseno4 == false)
                        {
                            DragObject.transform.position = StartPositionOfObject;
                            gameObject.transform.localScale = Vector3.one * 2.2f;
                            if (GeneralManager.Sound == true)
                            {
                                GeneralManager.NetacanOdgovorPlay();
                            }
                        }
                        else if (DragObject.gameObject.name == "ObjekatZaPrevlacenje5" && Reseno5 == false)
                        {
                            DragObject.transform.position = StartPositionOfObject;
                            gameObject.transform.localScale = Vector3.one * 2.2f;
                            if (GeneralManager.Sound == true)
                            {
                                GeneralManager.NetacanOdgovorPlay();
                            }
                        }
                        // This logs on every release without a fit, including releases of pieces
                        // already solved.
                        Debug.Log("Ne uklapa se");
					}

			        // Clearing all five lets the next drag of any piece play its pickup sound
			        // again.
			        Zvuk1 = false;
			        Zvuk2 = false;
			        Zvuk3 = false;
			        Zvuk4 = false;
			        Zvuk5 = false;
			    dragFingerIndex = -1; // finger has stopped dragging, reset
				}
			}
	}

    /// <summary>
    /// Unity calls this only when the colliders involved meet its physics rules, with a Rigidbody
    /// on at least one side. Only a piece touching the frame with its own number counts. Example:
    /// ObjekatZaPrevlacenje2 touching Ram3 sets nothing, so its release takes the return branch.
    /// </summary>
    void OnCollisionEnter(Collision otherObject)
    {
        if (otherObject.gameObject.name == "Ram1")
        {
            Debug.Log("Uklapa se kraj");
            if (DragObject.gameObject.name == "ObjekatZaPrevlacenje1")
            {
                UklapaSe = true;
                Reseno1 = true;
            }
        }

        if (otherObject.gameObject.name == "Ram2")
        {
            if (DragObject.gameObject.name == "ObjekatZaPrevlacenje2")
            {
                UklapaSe = true;
                Reseno2 = true;
            }
        }

        if (otherObject.gameObject.name == "Ram3")
        {
            if (DragObject.gameObject.name == "ObjekatZaPrevlacenje3")
            {
                UklapaSe = true;
                Reseno3 = true;
            }
        }

        if (otherObject.gameObject.name == "Ram4")
        {
            if (DragObject.gameObject.name == "ObjekatZaPrevlacenje4")
            {
                UklapaSe = true;
                Reseno4 = true;
            }
        }

        if (otherObject.gameObject.name == "Ram5")
        {
            if (DragObject.gameObject.name == "ObjekatZaPrevlacenje5")
            {
                UklapaSe = true;
                Reseno5 = true;
            }
        }
    }

    /// <summary>
    /// This mirrors OnCollisionEnter. Leaving the frame clears both flags, so dragging a piece
    /// across its frame and releasing it elsewhere counts as a wrong drop.
    /// </summary>
    void OnCollisionExit(Collision otherObject)
    {
        if (otherObject.gameObject.name == "Ram1")
        {
            Debug.Log("Uklapa se kraj");
            if (DragObject.gameObject.name == "ObjekatZaPrevlacenje1")
            {
                UklapaSe = false;
                Reseno1 = false;
            }
        }

        if (otherObject.gameObject.name == "Ram2")
        {
            if (DragObject.gameObject.name == "ObjekatZaPrevlacenje2")
            {
                UklapaSe = false;
                Reseno2 = false;
            }
        }

        if (otherObject.gameObject.name == "Ram3")
        {
            if (DragObject.gameObject.name == "ObjekatZaPrevlacenje3")
            {
                UklapaSe = false;
                Reseno3 = false;
            }
        }

        if (otherObject.gameObject.name == "Ram4")
        {
            if (DragObject.gameObject.name == "ObjekatZaPrevlacenje4")
            {
                UklapaSe = false;
                Reseno4 = false;
            }
        }

        if (otherObject.gameObject.name == "Ram5")
        {
            if (DragObject.gameObject.name == "ObjekatZaPrevlacenje5")
            {
                UklapaSe = false;
                Reseno5 = false;
            }
        }
    }

    /// <summary>
    /// t = -origin.z / direction.z is the distance along the ray at which z reaches 0. Example:
    /// origin (0, 0, -10) and direction (0.1, 0, 0.995) give t of about 10.05, so the returned
    /// point is about (1.005, 0, 0). Pieces therefore always move within the z = 0 plane.
    /// </summary>
    public static Vector3 GetWorldPos( Vector2 screenPos )
    {
        // create a ray from the camera and go through the screen position
        Ray ray = Camera.main.ScreenPointToRay( screenPos );
        
        // calculate the ray's intersection with the z = 0 plane, and put the object at the intersection point
        float normalizedDistance = - ray.origin.z / ray.direction.z;
        return ray.GetPoint( normalizedDistance );
    }

    /// <summary>
    /// Example: with GameType 2, the fourth snap finds Reseno1 to Reseno4 all true and schedules
    /// KrajNivoa. Any GameType outside 1 to 3 never ends the level.
    /// </summary>
    void ProveraDaLiJeKraj()
    {
        if (GameType == 1)
        {
            if (Reseno1 == true && Reseno2 == true && Reseno3 == true)
            {
                Debug.Log("Kraj");
                // Invoke looks the method up by its name as a string, so renaming KrajNivoa
                // silently stops the level ending. The 1.5 s delay gives the snap animation and
                // the spoken name time to play before the celebration starts.
                Invoke("KrajNivoa", 1.5f);
            }
        }
        else if (GameType == 2)
        {
            if (Reseno1 == true && Reseno2 == true && Reseno3 == true && Reseno4 == true)
            {
                Debug.Log("Kraj");
                Invoke("KrajNivoa", 1.5f);
            }
        }
        else if (GameType == 3)
        {
            if (Reseno1 == true && Reseno2 == true && Reseno3 == true && Reseno4 == true && Reseno5 == true)
            {
                Debug.Log("Kraj");
                Invoke("KrajNivoa", 1.5f);
            }
        }
    }

    /// <summary>
    /// Plays the end sequence: it shows Back, plays the WellDone animation and the particles, and,
    /// only when GeneralManager.Sound is on, the well-done and firework sounds. It then plays the
    /// clapping animation for the current Theme, shows the game-over board, hides all five pieces
    /// and resets the static state.
    /// </summary>
    private void KrajNivoa()
    {
        GeneralManager.ShowAction("Back");
        WellDone.GetComponent<Animation>().Play("WellDone");
        GameObject.Find("PartikliPrskalica").GetComponent<ParticleSystem>().Play();
        if (GeneralManager.Sound)
        {
            GeneralManager.WellDonePlay();
        }
        if (GeneralManager.Sound)
        {
            GeneralManager.FireworksPlay();
        }
        // Themes 1 to 4 each have their own holder object and animation; any other value skips
        // this step.
        if (Theme == 1)
        {
            GameObject.Find("HolderKokoskaTapseAnimacija").GetComponent<Animation>().Play("KokoskaTapseShow");
        }
        else if (Theme == 2)
        {
            GameObject.Find("HolderVevericaTapseAnimacija").GetComponent<Animation>().Play("VevericaTapseShow");
        }
        else if (Theme == 3)
        {
            GameObject.Find("HolderMajmunTapseAnimacija").GetComponent<Animation>().Play("MonkeyTapseShow");
        }
        else if (Theme == 4)
        {
            GameObject.Find("HolderFokaTapseAnimacija").GetComponent<Animation>().Play("FokaTapseShow");
        }
        GameObject.Find("GameOverBackground").GetComponent<Animation>().Play("GameOverTablaShow");
        // All five pieces are hidden whatever the GameType, since each was cached in Start.
        ObjekatZaPrevlacenje1.SetActive(false);
        ObjekatZaPrevlacenje2.SetActive(false);
        ObjekatZaPrevlacenje3.SetActive(false);
        ObjekatZaPrevlacenje4.SetActive(false);
        ObjekatZaPrevlacenje5.SetActive(false);



        // The statics outlive this scene and this instance. Without this reset, the next round
        // would start with pieces marked as solved or frozen and with pickup sounds blocked.
        Reseno1 = false;
        Reseno2 = false;
        Reseno3 = false;
        Reseno4 = false;
        Reseno5 = false;
        UklapaSe = false;
        Prva = true;
        Druga = true;
        Treca = true;
        Cetvrta = true;
        Peta = true;
        Zvuk1 = false;
        Zvuk2 = false;
        Zvuk3 = false;
        Zvuk4 = false;
        Zvuk5 = false;
    }

    /// <summary>
    /// Plays the animal's name in two steps. First the slot index goes through NizBrojevaZivotinje
    /// to get an animal number from 0 to 9; then Theme picks the set of voice methods. Example: if
    /// NizBrojevaZivotinje[2] is 7 and Theme is 3, ZebraVoicePlay runs. A number outside 0 to 9 or
    /// a Theme outside 1 to 4 plays nothing, and the slot index must lie inside the array.
    /// </summary>
    void PustanjeNazivaZivotinja(int OdabranaZivotinja)
    {
        int Zivotinja = PositionAndObjects.NizBrojevaZivotinje[OdabranaZivotinja];
        Debug.Log("Zivotinja: " + Zivotinja);

        if (Theme == 1)
        {
            // Each theme maps the numbers 0 to 9 to its own fixed order of animals;
            // PustanjeImitacijeZivotinja must keep the same order so the sound and the name agree.
            switch (Zivotinja)
            {
                case 0:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.CurkaVoicePlay();
                    }
                    break;
                case 1:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.JaracVoicePlay();
                    }
                    break;
                case 2:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.KokoskaVoicePlay();
                    }
                    break;
                case 3:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.KonjVoicePlay();
                    }
                    break;
                case 4:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.KravaVoicePlay();
                    }
                    break;
                case 5:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MackaVoicePlay();
                    }
                    break;
                case 6:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.OvcaVoicePlay();
                    }
                    break;
                case 7:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.PasVoicePlay();
                    }
                    break;
                case 8:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.PatkaVoicePlay();
                    }
                    break;
                case 9:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.PraseVoicePlay();
                    }
                    break;
            }
        }
        else if (Theme == 2)
        {
            // Same lookup as theme 1, using this theme's set of ten voice methods.
            switch (Zivotinja)
            {
                case 0:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.JelenVoicePlay();
                    }
                    break;
                case 1:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.JezVoicePlay();
                    }
                    break;
                case 2:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.LosVoicePlay();
                    }
                    break;
                case 3:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MedvedVoicePlay();
                    }
                    break;
                case 4:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.OraoVoicePlay();
                    }
                    break;
                case 5:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.SlepiMisVoicePlay();
                    }
                    break;
                case 6:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.SovaVoicePlay();
                    }
                    break;
                case 7:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.VevericaVoicePlay();
                    }
                    break;
                case 8:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.VukVoicePlay();
                    }
                    break;
                case 9:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.ZecVoicePlay();
                    }
                    break;
            }
        }
        else if (Theme == 3)
        {
            // Same lookup, using this theme's set of ten voice methods.
            switch (Zivotinja)
            {
                case 0:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.KoalaVoicePlay();
                    }
                    break;
                case 1:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.LavVoicePlay();
                    }
                    break;
                case 2:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MajmunVoicePlay();
                    }
                    break;
                case 3:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.NojVoicePlay();
                    }
                    break;
                case 4:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.PapagajVoicePlay();
                    }
                    break;
                case 5:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.SlonVoicePlay();
                    }
                    break;
                case 6:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.TigarVoicePlay();
                    }
                    break;
                case 7:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.ZebraVoicePlay();
                    }
                    break;
                case 8:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.ZirafaVoicePlay();
                    }
                    break;
                case 9:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.ZmijaVoicePlay();
                    }
                    break;
            }
        }
        else if (Theme == 4)
        {
            // Same lookup, using this theme's set of ten voice methods.
            switch (Zivotinja)
            {
                case 0:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.AjkulaVoicePlay();
                    }
                    break;
                case 1:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.DelfinVoicePlay();
                    }
                    break;
                case 2:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.FokaVoicePlay();
                    }
                    break;
                case 3:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MorskaKornjacaVoicePlay();
                    }
                    break;
                case 4:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.KitVoicePlay();
                    }
                    break;
                case 5:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.KrabaVoicePlay();
                    }
                    break;
                case 6:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MeduzaVoicePlay();
                    }
                    break;
                case 7:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MorskiKonjicVoicePlay();
                    }
                    break;
                case 8:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.OktopodVoicePlay();
                    }
                    break;
                case 9:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MorskaZvezdaVoicePlay();
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Plays the animal's sound when it is picked up, using the same lookup as
    /// PustanjeNazivaZivotinja but calling the sound methods without the Voice suffix. Example:
    /// NizBrojevaZivotinje[0] equal to 4 with Theme 1 plays KravaPlay. Every call is gated on
    /// GeneralManager.Sound.
    /// </summary>
    void PustanjeImitacijeZivotinja(int OdabranaZivotinja)
    {
        int Zivotinja = PositionAndObjects.NizBrojevaZivotinje[OdabranaZivotinja];
        Debug.Log("Zivotinja: " + Zivotinja);

        if (Theme == 1)
        {
            // The case order must match the one in PustanjeNazivaZivotinja for this theme.
            switch (Zivotinja)
            {
                case 0:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.CurkaPlay();
                    }
                    break;
                case 1:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.JaracPlay();
                    }
                    break;
                case 2:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.KokoskaPlay();
                    }
                    break;
                case 3:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.KonjPlay();
                    }
                    break;
                case 4:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.KravaPlay();
                    }
                    break;
                case 5:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MackaPlay();
                    }
                    break;
                case 6:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.OvcaPlay();
                    }
                    break;
                case 7:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.PasPlay();
                    }
                    break;
                case 8:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.PatkaPlay();
                    }
                    break;
                case 9:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.PrasePlay();
                    }
                    break;
            }
        }
        else if (Theme == 2)
        {
            // Same order as the theme 2 voice switch.
            switch (Zivotinja)
            {
                case 0:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.JelenPlay();
                    }
                    break;
                case 1:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.JezPlay();
                    }
                    break;
                case 2:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.LosPlay();
                    }
                    break;
                case 3:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MedvedPlay();
                    }
                    break;
                case 4:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.OraoPlay();
                    }
                    break;
                case 5:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.SlepiMisPlay();
                    }
                    break;
                case 6:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.SovaPlay();
                    }
                    break;
                case 7:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.VevericaPlay();
                    }
                    break;
                case 8:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.VukPlay();
                    }
                    break;
                case 9:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.ZecPlay();
                    }
                    break;
            }
        }
        else if (Theme == 3)
        {
            // Same order as the theme 3 voice switch.
            switch (Zivotinja)
            {
                case 0:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.KoalaPlay();
                    }
                    break;
                case 1:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.LavPlay();
                    }
                    break;
                case 2:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MajmunPlay();
                    }
                    break;
                case 3:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.NojPlay();
                    }
                    break;
                case 4:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.PapagajPlay();
                    }
                    break;
                case 5:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.SlonPlay();
                    }
                    break;
                case 6:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.TigarPlay();
                    }
                    break;
                case 7:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.ZebraPlay();
                    }
                    break;
                case 8:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.ZirafaPlay();
                    }
                    break;
                case 9:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.ZmijaPlay();
                    }
                    break;
            }
        }
        else if (Theme == 4)
        {
            // Same order as the theme 4 voice switch.
            switch (Zivotinja)
            {
                case 0:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.AjkulaPlay();
                    }
                    break;
                case 1:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.DelfinPlay();
                    }
                    break;
                case 2:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.FokaPlay();
                    }
                    break;
                case 3:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MorskaKornjacaPlay();
                    }
                    break;
                case 4:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.KitPlay();
                    }
                    break;
                case 5:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.KrabaPlay();
                    }
                    break;
                case 6:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MeduzaPlay();
                    }
                    break;
                case 7:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MorskiKonjicPlay();
                    }
                    break;
                case 8:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.OktopodPlay();
                    }
                    break;
                case 9:
                    if (GeneralManager.Sound)
                    {
                        GeneralManager.MorskaZvezdaPlay();
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Puts the holder back at its local origin. It then sets the inner object's local x to the
    /// world x of the view's right edge minus 8.75, and plays the show animation. Example: a right
    /// edge at world x 8.9 gives a local x of 0.15.
    /// </summary>
    void PustiJasara()
    {
        GameObject.Find("JasarAppHolder").GetComponent<Transform>().localPosition = Vector3.zero;
        GameObject.Find("JasarApp").GetComponent<Transform>().localPosition = new Vector3(Camera.main.ViewportToWorldPoint(Vector3.one).x - 8.75f, 0.0f, 0.0f);
        GameObject.Find("JasarAppHolder").GetComponent<Animation>().Play("JasarAppShow");
    }

    /// <summary>
    /// The target scene name is stored in GeneralManager.ScenaZaPozivanje before the Loading scene
    /// is loaded, so the value is already set when that scene starts.
    /// </summary>
    void PrelazakNaMain()
    {
        GeneralManager.ScenaZaPozivanje = "MainScene";
        Application.LoadLevel("Loading");
    }

    #endregion
}
