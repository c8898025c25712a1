/*
 * Runs a two-step drying scene. Dragging the towel fades the bubbles image. Dragging the dryer
 * then fills a progress bar, and when it is full the next button shows and a voice clip plays. The
 * shared step field decides which drag handler acts and which arrow indicator shows. Update holds
 * each object at its starting position once its step has passed, and Escape returns to the washing
 * scene.
 */
using UnityEngine;

public class DryerScene : MonoBehaviour
{
    public AudioSource audioSource;

    public AudioClip SparkleSound;

    public AudioClip ClickSound;

    public GameObject Towel;

    public GameObject Dryer;

    public GameObject Sparkle;

	public VoiceSounds voiceSounds;

    public GameObject NextButton;
   
    public GameObject[] ArrowIndicators;

    /// <summary>
    /// Captured in Start so that Update can snap the towel and the dryer back once their steps have
    /// passed.
    /// </summary>
    private Vector3 TowelInitialPosition;

    private Vector3 DryerInitialPosition;

    public Canvas myCanvas;

    [HideInInspector]
    public int step;

    [HideInInspector]
    private bool isSceneCompleted;

    public GameObject Progress;

    public GameObject PregressBar;

    public GameObject bubbles;

    public AudioSource TowelSound;

    public AudioSource DryerSound;

    private bool isDryerCompleted;
    
    void Start()
    {
       // Positions are read before any drag moves the objects; step starts at 1 so the towel's
       // arrow, element 0, shows first.
       TowelInitialPosition = Towel.transform.position;
       DryerInitialPosition = Dryer.transform.position;
       step = 1;
       ShowArrowIndicators();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("WashingScene");
        }

        // This runs every frame, so a towel or dryer left mid-screen when its step ends jumps back
        // to its start and stays there.
        if (step > 1)
            Towel.transform.position = TowelInitialPosition;
        if (step > 2)
            Dryer.transform.position = DryerInitialPosition;
    }

    public void ShowArrowIndicators()
    {
        for (int i = 0; i < ArrowIndicators.Length; i++)
        {
            ArrowIndicators[i].SetActive(false);
        }
        // step is 1-based, so step 1 lights element 0 and the array needs at least step entries.
        ArrowIndicators[step - 1].SetActive(true);
    }

    public void HideArrowIndicators()
    {
        for (int i = 0; i < ArrowIndicators.Length; i++)
        {
            ArrowIndicators[i].SetActive(false);
        }
    }

    public void OnTowelDragBegin()
    {
        HideArrowIndicators();
    }

    public void OnTowelDrag()
    {
        if (step == 1)
        {
            if (!TowelSound.audio.isPlaying)
                TowelSound.audio.Play();

            Towel.transform.position = Input.mousePosition;
            // Eases the bubbles' alpha toward 0 by Time.deltaTime*0.8 of what remains on each drag
            // call; at 60 fps that removes about 1.3% per call, so progress depends on how long
            // the player keeps dragging.
            bubbles.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, Mathf.Lerp(bubbles.GetComponent<UnityEngine.UI.Image>().color.a, 0f, Time.deltaTime * .8f));
            // Below 0.1 the alpha is forced to 0 and the scene moves to step 2, which makes the
            // step check above reject further towel drags.
            if (bubbles.GetComponent<UnityEngine.UI.Image>().color.a < .1f)
            {
                bubbles.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 0);
                StartStep2();
            }
        }
    }

    public void StartStep2()
    {
        TowelSound.Stop();
        step = 2;
        Progress.SetActive(true);
        ShowArrowIndicators();
    }

    public void OnDryerDragBegin()
    {
        HideArrowIndicators();
    }

    public void OnDryerDrag()
    {
        if (step == 2)
        {
            if (!DryerSound.audio.isPlaying)
                DryerSound.audio.Play();

            Dryer.transform.position = Input.mousePosition;
            // Grows the bar's y scale by Time.deltaTime*0.4 per drag call, about 0.0067 at 60 fps.
            PregressBar.transform.localScale += new Vector3(0, Time.deltaTime * .4f, 0);
            // The flag latches so that OnDryerComplete fires once.
            if (!isDryerCompleted)
            {
                if (PregressBar.transform.localScale.y >= 1)
                {
                    isDryerCompleted = true;
                    OnDryerComplete();
                }
            }
        }
    }

    public void OnDryerDragStop()
    {
        DryerSound.Stop();
    }

    public void OnDryerComplete()
    {
        DryerSound.Stop();
        // Moves step from 2 to 3, which stops dryer dragging and makes Update hold the dryer at
        // its start.
        step++;
        Progress.SetActive(false);
        NextButton.SetActive(true);
        voiceSounds.PlayVoiceSound();
    }

    public void DragObj(GameObject obj)
    {
        Vector2 localPoint;
        // Converts the pointer's screen position into the canvas's local space through its world
        // camera, then back to world space, so the object follows the pointer on that canvas.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform,
                       Input.mousePosition, myCanvas.worldCamera, out localPoint);
        obj.transform.position = myCanvas.transform.TransformPoint(localPoint);
    }
}
