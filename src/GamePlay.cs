/*
 * Runs the scene's walking and pause controls in one of two modes chosen by the saved "Mode"
 * preference: 0 shows a plain canvas, and any other value shows a VR canvas driven by gaze. In VR
 * mode the pointer handlers only set flags, and Update turns each flag into a growing fill on a
 * button Image that fires the button's action when it reaches 1. Walking is the public
 * canPlayerWalk flag, which AutoMotion reads every frame. Pausing sets Time.timeScale to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GamePlay : MonoBehaviour {

    public GameObject SimpleCanvas;
    public GameObject VrCanvas;


    public Cardboard Camera;


    /// <summary>
    /// Found by name in Start, so objects named Walk, Stop and Pause must be active then; Menu and
    /// Play are looked up only after a pause completes.
    /// </summary>
    GameObject WalkButton;
    GameObject StopButton;
    GameObject PauseButton;
    GameObject MenuButton;
    GameObject PlayButton;

    public GameObject vrButtons;
    
    public GameObject vrPausePanel;

    /// <summary>
    /// Walk, Stop and Pause clear their flag once their fill completes, so each of those actions
    /// fires once per gaze.
    /// </summary>
    bool walkPointerEntered;
    bool MenuPointerEntered;

    public GameObject PauseDialogue;

    /// <summary>
    /// Public so AutoMotion can read it; while it is false the player never moves, whatever the
    /// view ray hits.
    /// </summary>
    public bool canPlayerWalk;
    bool StopPointerEntered;

    bool PlayPointerEntered;
    bool PausePointerEntered;

    // Use this for initialization
    void Start () {
        // Time.timeScale is global and survives scene loads, so a scene left while paused would
        // otherwise start frozen.
        if (Time.timeScale == 0f)
            Time.timeScale = 1f;

        // PlayerPrefs.GetInt returns 0 for a missing key, so the simple mode is the default.
        if (PlayerPrefs.GetInt("Mode") == 0)
        {
            Camera.VRModeEnabled = false;
            // Needs an active object named CardboardReticle with a MeshRenderer.
            GameObject.Find("CardboardReticle").GetComponent<MeshRenderer>().enabled =false;
            SimpleCanvas.SetActive(true);
        }
        else
        {
            VrCanvas.SetActive(true);
        }


        WalkButton = GameObject.Find("Walk");
        StopButton = GameObject.Find("Stop");

        PauseButton = GameObject.Find("Pause");

    }
	
	// Update is called once per frame
	void Update () {

        // Returns to the scene one build index lower.
        if (Input.GetKey(KeyCode.Escape))
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);

        if (PlayerPrefs.GetInt("Mode") != 0)
        {
            if (walkPointerEntered)
            {
                // The fill grows 0.5 per second, so about two seconds of gaze are needed: at 60
                // fps each frame adds about 0.0083, reaching 1 after roughly 120 frames.
                if (WalkButton.GetComponent<UnityEngine.UI.Image>().fillAmount < 1)
                {
                    WalkButton.GetComponent<UnityEngine.UI.Image>().fillAmount = WalkButton.GetComponent<UnityEngine.UI.Image>().fillAmount + (Time.deltaTime * 0.5f);
                }
                else
                {
                    WalkButton.GetComponent<UnityEngine.UI.Image>().fillAmount = 1;
                    // Clearing the flag makes the action fire once; from the next frame the else
                    // branch drains the fill.
                    walkPointerEntered = false;

                    canPlayerWalk = true;

                    // canPlayerWalk is set first because WalkandStop decides which button to show
                    // from it.
                    WalkandStop();

                }
            }
            else
            {
                // Drains twice as fast as it fills, so a full button empties in one second.
                if ((WalkButton.GetComponent<UnityEngine.UI.Image>().fillAmount > 0))
                {
                    WalkButton.GetComponent<UnityEngine.UI.Image>().fillAmount = WalkButton.GetComponent<UnityEngine.UI.Image>().fillAmount - (Time.deltaTime);
                }
                else
                {

                    WalkButton.GetComponent<UnityEngine.UI.Image>().fillAmount = 0;
                }
            }


            if (StopPointerEntered)
            {
                if (StopButton.GetComponent<UnityEngine.UI.Image>().fillAmount < 1)
                {
                    StopButton.GetComponent<UnityEngine.UI.Image>().fillAmount = StopButton.GetComponent<UnityEngine.UI.Image>().fillAmount + (Time.deltaTime * 0.5f);
                }
                else
                {
                    StopButton.GetComponent<UnityEngine.UI.Image>().fillAmount = 1;
                    StopPointerEntered = false;

                    canPlayerWalk = false;

                    WalkandStop();
                }
            }
            else
            {
                if ((StopButton.GetComponent<UnityEngine.UI.Image>().fillAmount > 0))
                {
                    StopButton.GetComponent<UnityEngine.UI.Image>().fillAmount = StopButton.GetComponent<UnityEngine.UI.Image>().fillAmount - (Time.deltaTime);
                }

            }

            if (PausePointerEntered)
            {
                if (PauseButton.GetComponent<UnityEngine.UI.Image>().fillAmount < 1)
                {
                    PauseButton.GetComponent<UnityEngine.UI.Image>().fillAmount = PauseButton.GetComponent<UnityEngine.UI.Image>().fillAmount + (Time.deltaTime * 0.5f);
                }
                else
                {
                    PausePointerEntered = false;
                    PauseButton.GetComponent<UnityEngine.UI.Image>().fillAmount = 1;


                    vrPausePanel.SetActive(true);
                    vrButtons.SetActive(false);

                    // The pause panel is activated first because GameObject.Find only returns
                    // active objects.
                    MenuButton = GameObject.Find("Menu");
                    PlayButton = GameObject.Find("Play");


                    // With timeScale at 0, Time.deltaTime is 0, so this button's drain halts while
                    // paused and resumes afterwards.
                    Time.timeScale = 0f;



                }
            }
            else
            {
                if ((PauseButton.GetComponent<UnityEngine.UI.Image>().fillAmount > 0))
                {
                    PauseButton.GetComponent<UnityEngine.UI.Image>().fillAmount = PauseButton.GetComponent<UnityEngine.UI.Image>().fillAmount - (Time.deltaTime);
                }

            }

            if (MenuPointerEntered)
            {
                Debug.Log("asdf");
                // Menu and Play fill their first child's Image rather than their own, and use
                // unscaledDeltaTime so they still move while timeScale is 0.
                if (MenuButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount < 1)
                {
                    MenuButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount = MenuButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount + (Time.unscaledDeltaTime * 0.5f);
                }
                else
                {
                    MenuButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount = 1;


                    // Loads the previous build index while timeScale is still 0.
                    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);

                    
                }
            }
            else
            {
                // MenuButton stays null until the first pause completes, so the drain checks it
                // before use.
                if (MenuButton && (MenuButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount > 0))
                {
                    MenuButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount = MenuButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount - (Time.unscaledDeltaTime);
                }

            }

            if (PlayPointerEntered)
            {
                if (PlayButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount < 1)
                {
                    PlayButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount = PlayButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount + (Time.unscaledDeltaTime * 0.5f);
                }
                else
                {
                    PlayButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount = 1;


                    vrPausePanel.SetActive(false);
                    vrButtons.SetActive(true);

                    // Restores normal time, which also lets the Pause button's drain continue.
                    Time.timeScale = 1f;
                }
            }
            else
            {
                if (PlayButton && (PlayButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount > 0))
                {
                    PlayButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount = PlayButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount - (Time.unscaledDeltaTime);
                }

            }
        }


    }

    /// <summary>
    /// Shows Walk and hides Stop when walking is off, and the reverse when on, switching both each
    /// button's Image and its first child's Image so only one control is visible.
    /// </summary>
    public void WalkandStop()
    {
        if(canPlayerWalk == false)
        {
            WalkButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
            WalkButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;

            StopButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
            StopButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;

        }
        else
        {
            StopButton.GetComponent<UnityEngine.UI.Image>().enabled =true;
            StopButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = true;

            WalkButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
            WalkButton.transform.GetChild(0).GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
    }
    /// <summary>
    /// These handlers only set or clear gaze flags; Update does all the timing.
    /// </summary>
    public void WalkPointerEnter()
    {
        walkPointerEntered = true;
    }

    public void WalkPointerExit()
    {
        walkPointerEntered = false;
    }

    public void StopPointerEnter()
    {
        StopPointerEntered = true;
    }
    public void stopPointerExit()
    {
        StopPointerEntered = false;
    }

    public void MenuPointerExit()
    {
        MenuPointerEntered = false;
    }

    public void MenuPointerEnter()
    {
        MenuPointerEntered = true;
    }
    public void PlayPointerExit()
    {
        PlayPointerEntered = false;
    }

    public void PlayPointerEnter()
    {
        PlayPointerEntered = true;
    }

    public void PausePointerEnter()
    {
        PausePointerEntered = true;
    }

    public void PausePointerExit()
    {
        PausePointerEntered = false;
    }


    /// <summary>
    /// Flips canPlayerWalk and swaps only the buttons' own Images, leaving their children as they
    /// are.
    /// </summary>
    public void WalkandStopSimple()
    {
        if (canPlayerWalk)
        {
            canPlayerWalk = false;
            WalkButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
            StopButton.GetComponent<UnityEngine.UI.Image>().enabled = false;

           }
        else
        {
            canPlayerWalk = true;

            StopButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
            WalkButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
    }

    /// <summary>
    /// Any timeScale other than exactly 1 counts as paused, so the else branch restores 1 and hides
    /// the dialogue.
    /// </summary>
    public void Pause()
    {
        if(Time.timeScale == 1f)
        {
            Time.timeScale = 0f;


            PauseDialogue.SetActive(true);
        }
        else
        {
            Time.timeScale = 1f;

            PauseDialogue.SetActive(false);
        }
    }
    public void GoBack()
    {
        // Same back navigation as the Escape key in Update.
        SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex-1);
    }
}
