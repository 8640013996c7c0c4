/*
 * Switches between main menu, credits, gameplay, pause and end screens by activating one set of
 * GameObjects and deactivating the rest, pairing each switch with cursor lock and time scale. A
 * static instance set in Awake lets other scripts such as Ending reach it. Start shows the menu
 * with time frozen, OnStartGame runs time at 1 and locks the cursor, and Escape toggles pause
 * whenever the menu screen is inactive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GuiManager : MonoBehaviour
{

    /// <summary>
    /// Overwritten by each Awake, so with more than one GuiManager the last to wake is the one
    /// returned.
    /// </summary>
    static GuiManager instance = null;

    public static GuiManager Instance
    {
        get { return instance; }
    }

    public GameObject ScrGameplay;
    public GameObject ScrPause;
    public GameObject ScrEnd;
    
    public GameObject ScrMainMenu;
    public GameObject ScrCredits;

    public GameObject GameEnd;

    public AudioClip Click;
    public AudioSource BtnStart;
    public AudioSource BtnCredits;

    void Awake()
    {
        instance = this;
        // Replaces whatever was assigned in the inspector with this object's own AudioSource.
        BtnStart = GetComponent<AudioSource>();
    }
 
    public void UnlockCursor()
    {
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }

    public void LockCursor()
    {
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }

    // Use this for initialization
    void Start ()
    {
        // A time scale of 0 stops physics and scaled-time motion while the menu is up.
        Time.timeScale = 0;
        ScrMainMenu.SetActive(true);

        ScrCredits.SetActive(false);
        ScrGameplay.SetActive(false);
        ScrEnd.SetActive(false);

        ScrPause.SetActive(false);
    }

    public void OnStartGame()
    {
        LockCursor();
        Time.timeScale = 1;
        ScrGameplay.SetActive(true);
        ScrMainMenu.SetActive(false);

        ScrCredits.SetActive(false);
        ScrEnd.SetActive(false);

        ScrPause.SetActive(false);

        // Plays the click only if the mouse button went down this frame, so a start triggered from
        // the keyboard stays silent.
        if (Input.GetMouseButtonDown(0))
        {
            BtnStart.PlayOneShot(Click);
        }
    }

    public void ReturnToMainMenu()
    {
        UnlockCursor();
        // The load completes in a later frame, so the screen changes below act on the current
        // scene's objects; the reloaded scene's Start sets up the menu again.
        SceneManager.LoadScene(0);
        Time.timeScale = 0;
        ScrMainMenu.SetActive(true);

        ScrGameplay.SetActive(false);
        ScrCredits.SetActive(false);
        ScrEnd.SetActive(false);
        ScrPause.SetActive(false);
    }

    public void Credits()
    {
        if (Input.GetMouseButtonDown(0))
        {
            BtnCredits.PlayOneShot(Click);
        }

        UnlockCursor();
        ScrCredits.SetActive(true);
        ScrMainMenu.SetActive(false);

        ScrGameplay.SetActive(false);
        ScrEnd.SetActive(false);

        ScrPause.SetActive(false);
    }
    public void ReturnToGameplay()
    {
        LockCursor();
        ScrGameplay.SetActive(true);
        ScrCredits.SetActive(false);
        ScrMainMenu.SetActive(false);

        ScrEnd.SetActive(false);

        ScrPause.SetActive(false);
    }


    public void BtnOnPausePress()
    {
        // Any time scale below 1 counts as paused.
        if (Time.timeScale < 1f)
        {
            // Resuming leaves the cursor as it is; ReturnToGameplay is the method that locks it
            // again.
            Time.timeScale = 1.0f;
            ScrPause.SetActive(false);
            ScrGameplay.SetActive(true);
        }
        else
        {
            Time.timeScale = 0f;
            ScrPause.SetActive(true);
            ScrGameplay.SetActive(false);
            UnlockCursor();
        }
    }

    // Update is called once per frame
    void Update () 
	{
        // Ignored while the main menu is active, so Escape cannot start time there; from credits
        // it still toggles pause.
        if (Input.GetKeyDown(KeyCode.Escape) && !ScrMainMenu.activeSelf)
        {
            BtnOnPausePress();
        }        
    }
	
    public void OnVellanoBtn()
    {
        Debug.Log("Unity Editor");
        Application.OpenURL("http://school.example");
    }
    public void OnTBOMLink()
    {
        Debug.Log("Unity Editor");
        Application.OpenURL("http://portfolio.example/game-design--3d.html");
    }
}
