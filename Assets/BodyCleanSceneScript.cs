/*
 * Runs a cleaning scene for either the body or the face, chosen by cleanBody and cleanFace. In
 * step 1, while the spray is held, LateUpdate fades the cleaner overlay in; StartStep2 then raises
 * step to 2, and the towel icon raises it to 3 and shows the towel. Rubbing needs three things in
 * the same LateUpdate: the mouse button held, the towel dragging, and isTowelRubbing set by the
 * body collision handler while the towel overlaps the body. Each such frame fades the dirt and the
 * cleaner toward zero alpha, and the scene completes once the chosen dirt image's alpha drops
 * below 0.1.
 */
using UnityEngine;

public class BodyCleanSceneScript : MonoBehaviour
{
    public AudioSource audioSource,TowelSound,SpraySound;
    public AudioClip SparkleSound,ClickSound;
    
    public GameObject Towel,Spray,Sparkle;

    public VoiceSounds voiceSounds;
    public GameObject NextButton,BodyDirt,FaceDirt;
    public GameObject BodyDirtCleaner, FaceDirtCleaner;
    public GameObject HandIndicator;
    public GameObject[] ArrowIndicators;

    [HideInInspector]
    public int step;
    [HideInInspector]
    bool isSceneCompleted;
    /// <summary>
    /// Set and cleared from outside by the trigger callbacks on the body collider, and read only in
    /// LateUpdate.
    /// </summary>
    [HideInInspector]
    public bool isTowelRubbing;
    [HideInInspector]
    public bool isTowelDragging;
    /// <summary>
    /// Decides which dirt and cleaner images are faded and checked for completion; if both are
    /// true, both sets are handled.
    /// </summary>
    public bool cleanBody = true,cleanFace;
    bool isSpraying;

    public GameObject sprayIcon, TowelIcon;
	// Use this for initialization
	void Start () {
        step = 1;
        ArrowIndicators[0].SetActive(true);
        Debug.Log("start " + step);
    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (cleanBody)
            {
                Application.LoadLevel("CharacterSelection");
            }
            if (cleanFace)
            {
                Application.LoadLevel("Scene1");
            }
        }
    }

    void LateUpdate()
    {
        if(isSpraying)
        {
            ShowCleaner();
        }
        if (Input.GetMouseButton(0) && isTowelRubbing && isTowelDragging)
        {
            HandIndicator.SetActive(false);
            CleanDirt();
        } 
        
        // isSceneCompleted keeps SceneCompleted from running more than once.
        if (cleanBody && !isSceneCompleted)
        {
            if (BodyDirt.GetComponent<UnityEngine.UI.Image>().color.a < 0.1f)
            {

                SceneCompleted();

            }
        }
        if (cleanFace && !isSceneCompleted)
        {
            if (FaceDirt.GetComponent<UnityEngine.UI.Image>().color.a < 0.1f)
            {

                SceneCompleted();

            }
        }
    }

    public void CleanDirt()
    {
        if (cleanBody)
        {
            // Lerp with t = deltaTime * 0.6 removes that fraction of the current alpha each frame,
            // so the fade slows as it nears zero. At 60 fps t is about 0.01, so alpha starting at
            // 1 needs about 230 rubbing frames, roughly 3.8 seconds, to fall below the 0.1
            // completion threshold.
            BodyDirtCleaner.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, Mathf.Lerp(BodyDirtCleaner.GetComponent<UnityEngine.UI.Image>().color.a, 0f, Time.deltaTime * 0.6f));
            BodyDirt.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, Mathf.Lerp(BodyDirt.GetComponent<UnityEngine.UI.Image>().color.a, 0f, Time.deltaTime * 0.6f));

        }
        if (cleanFace)
        {
            FaceDirtCleaner.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, Mathf.Lerp(FaceDirtCleaner.GetComponent<UnityEngine.UI.Image>().color.a, 0f, Time.deltaTime * 0.6f));
            FaceDirt.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, Mathf.Lerp(FaceDirt.GetComponent<UnityEngine.UI.Image>().color.a, 0f, Time.deltaTime * 0.6f));

        }
    }
    public void ShowCleaner()
    {
        if (cleanBody)
        {
            // The same proportional Lerp, aimed at 1, builds the cleaner overlay up while the
            // spray is held.
            BodyDirtCleaner.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, Mathf.Lerp(BodyDirtCleaner.GetComponent<UnityEngine.UI.Image>().color.a, 1f, Time.deltaTime * 0.6f));

        }

        if (cleanFace)
        {
            FaceDirtCleaner.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, Mathf.Lerp(FaceDirtCleaner.GetComponent<UnityEngine.UI.Image>().color.a, 1f, Time.deltaTime * 0.6f));

        }
    }
    public void SceneCompleted()
    {
        PlaySparkle();
        // Only the body dirt is forced fully clear here, whichever mode is active.
        BodyDirt.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f,0);
        isSceneCompleted = true;
        NextButton.SetActive(true);
        voiceSounds.PlayVoiceSound();
        Towel.SetActive(false);
        TowelIcon.SetActive(true);
        sprayIcon.SetActive(true);
    }
	
	public void OnSprayIconClick () 
	{
        // Shows the spray tool but leaves step at 1; the step advances only when StartStep2 is
        // called.
        if (step == 1)
        {
            sprayIcon.SetActive(false);
            ArrowIndicators[0].SetActive(false);
            Spray.SetActive(true);
            audioSource.PlayOneShot(ClickSound);
        }
	}
    public void OnTowelIconClick()
    {
        if (step == 2)
        {
            step++;
            TowelIcon.SetActive(false);
            ArrowIndicators[1].SetActive(false);
            HandIndicator.SetActive(true);
            Towel.SetActive(true);
            audioSource.PlayOneShot(ClickSound);
        }
    }
    public void OnSpray_TouchDown()
    {
        isSpraying = true;
        if (!animation.isPlaying)
        {
            animation.Play("SprayAnimation");
        }
        // Speed 1 resumes a clip frozen at speed 0 by OnSpray_TouchUp, so the spray animation
        // continues rather than restarting.
        animation["SprayAnimation"].speed = 1f;
        if (!SpraySound.audio.isPlaying)
        {
            SpraySound.audio.Play();
            Spray.animation.Stop();
        }
        
        
    }

    public void OnSpray_TouchUp()
    {
        animation["SprayAnimation"].speed = 0f;
        SpraySound.audio.Stop();
        isSpraying = false;
        Spray.animation.Play();
    }

    public void OnSpray_Drag()
    {
        if (Input.GetMouseButton(0))
        {
            Vector3 sprayPosition = Input.mousePosition;
            // Places the spray 20 pixels above the pointer in screen coordinates.
            sprayPosition = new Vector3(sprayPosition.x, sprayPosition.y + 20, sprayPosition.z);
            Spray.transform.position = sprayPosition;
        }
    }
    public void OnTowel_Drag()
    {
        
        Towel.animation.Stop();
        if (!TowelSound.audio.isPlaying)
        {
            TowelSound.audio.Play();
        }
        isTowelDragging = true;
        if (Input.GetMouseButton(0))
        {
            Towel.transform.position = Input.mousePosition;
        }
    }
    public void OnTowel_EndDrag()
    {
        Towel.animation.Play();
        isTowelDragging = false;
    }
    public void StartStep2()
    {
        PlaySparkle();
        sprayIcon.SetActive(true);
        // Clearing isSpraying here stops LateUpdate from fading the cleaner in any further after
        // step 1.
        isSpraying = false;
        if (SpraySound.audio.isPlaying)
        {
            SpraySound.audio.Stop();
        }
        step++;
        ArrowIndicators[1].SetActive(true);
        Spray.SetActive(false);
    }
    public void PlaySparkle()
    {
        Sparkle.GetComponent<Animation>().Play();
        audioSource.PlayOneShot(SparkleSound);
    }
}
