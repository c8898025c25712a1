/*
 * Runs a checkup scene in which the thermometer icon and then the stethoscope icon must be clicked
 * before the stethoscope can be held on the pony. step begins at its default of 0, because Start
 * does not set it, and each icon click acts only at its expected value. Holding the stethoscope
 * plays or resumes CheckupAnimation with a heartbeat, and releasing it pauses both. SceneCompleted
 * hides the tool and restores normal volume.
 */
using UnityEngine;

public class BodyCheckupSceneScript : MonoBehaviour
{

    public AudioSource audioSource,HeatBeatSound;
    public AudioClip ClickSound,SparkleSound;
    public GameObject HeartMeter,HeartMeterDefault,Thermometer,Sthetoscope ,Sparkle;
    public VoiceSounds voiceSounds;
    public GameObject NextButton;
    public GameObject[] ArrowIndicators;

    [HideInInspector]
    public int step;
    [HideInInspector]
    bool isSceneCompleted;
    private CharacterSettings characterSettings;
    bool isChecking;
    public GameObject thermometerIcon, SthetoscopeIcon;
    // Use this for initialization
    void Start()
    {
        characterSettings = FindObjectOfType<CharacterSettings>();
        ArrowIndicators[0].SetActive(true);
        Debug.Log("start " + step);
        Debug.Log("Width " + (Sthetoscope.GetComponent<RectTransform>().rect.width / 4f));
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
			Application.LoadLevel("Scene3");
        }
    }

    void LateUpdate()
    {
        
    }

    public void SceneCompleted()
    {
        isSceneCompleted = true;
        NextButton.SetActive(true);
        voiceSounds.PlayVoiceSound();
        Sthetoscope.SetActive(false);
        HeatBeatSound.audio.Stop();
        audioSource.volume = 1f;
        PlaySparkle();
    }
    public void PlaySparkle()
    {
        Sparkle.GetComponent<Animation>().Play();
        audioSource.PlayOneShot(SparkleSound);
    }
    public void OnThermometerIconClick()
    {
        // The increment comes before the check: from 0, the first click reaches 1, runs the branch
        // and leaves step at 2, the value OnSthetoscopeIconClick waits for. The icon is hidden on
        // any click.
        step++;
        thermometerIcon.SetActive(false);
        if (step == 1)
        {
            audioSource.PlayOneShot(ClickSound);
            ArrowIndicators[0].SetActive(false);
            Thermometer.SetActive(true);
            ArrowIndicators[1].SetActive(true);
            step++;
            PlaySparkle();
        }
    }
    public void OnSthetoscopeIconClick()
    {
        if (step == 2)
        {
            SthetoscopeIcon.SetActive(false);
            audioSource.PlayOneShot(ClickSound);
            step++;
            ArrowIndicators[1].SetActive(false);
            Sthetoscope.SetActive(true);
            HeartMeter.SetActive(true);
            PlaySparkle();
        }
    }

    public void OnSthetoscope_TouchDown()
    {
        if (!animation.isPlaying)
            animation.Play("CheckupAnimation");
        Sthetoscope.animation.Stop();
        isChecking = true;
        // Play only starts the clip when nothing is playing. Setting speed to 1 resumes a clip
        // that touch-up froze at speed 0, so the checkup continues from where it stopped rather
        // than restarting.
        animation["CheckupAnimation"].speed = 1f;
        HeartMeterDefault.SetActive(false);
        if (!HeatBeatSound.audio.isPlaying)
        {
            HeatBeatSound.audio.Play();
            // Other scene audio is silenced while the heartbeat plays; touch-up and SceneCompleted
            // set the volume back to 1.
            audioSource.volume = 0f;
        }


    }
    public void OnSthetoscope_TouchUp()
    {
        Sthetoscope.animation.Play();
        // Speed 0 freezes the clip in place instead of stopping it, which keeps its progress for
        // the next touch-down.
        animation["CheckupAnimation"].speed = 0f;
        HeatBeatSound.audio.Stop();
        isChecking = false;
        HeartMeterDefault.SetActive(true);
        audioSource.volume = 1f;
    }
    public void OnSthetoscope_Drag()
    {
        if (Input.GetMouseButton(0))
        {
            Vector3 sthetoscopePosition = Input.mousePosition;
            // Places the stethoscope half its rect width to the right of the pointer and 150
            // pixels below it. With a 200-wide rect and the pointer at (400, 600), it lands at
            // (500, 450).
            sthetoscopePosition = new Vector3(sthetoscopePosition.x + Sthetoscope.GetComponent<RectTransform>().rect.width/2f, sthetoscopePosition.y - 150f,
                sthetoscopePosition.z);
            Sthetoscope.transform.position = sthetoscopePosition;
        }
    }
}
