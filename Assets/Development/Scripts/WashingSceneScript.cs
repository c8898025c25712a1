/*
 * Runs the washing scene as a sequence of steps. The shower animation plays first, and
 * OnShowerComplete then starts the shampoo step. The player taps the shampoo icon and then the
 * bottle, and drags to build foam, after which the shower plays again and its completion shows the
 * next button. step starts at its default of 0, becomes 1 for shampooing and 2 once the foam is
 * full. Update fades the foam after CleanFoam has been called, and Escape goes back to the bathing
 * scene.
 */
using UnityEngine;

public class WashingSceneScript : MonoBehaviour
{
    public AudioSource audioSource;

    public AudioClip SparkleSound;

    public AudioClip ClickSound;

    public GameObject Shampoo;

    public GameObject ShampooIcon;

    public GameObject ShampooBlob;

    public GameObject ShampooFoam;

    public GameObject Sparkle;

	public VoiceSounds voiceSounds;

    public GameObject NextButton;
   
    public GameObject[] ArrowIndicators;

    public Canvas myCanvas;

    public GameObject HandIndicator;

    [HideInInspector]
    public int step;

    [HideInInspector]
    private bool isSceneCompleted;

	public GameObject Progress;

	public GameObject PregressBar;

    public ParticleSystem waterparticles;

    public AudioSource waterSound;

    /// <summary>
    /// CleanFoam sets this during step 2; once it is true, Update fades the foam out every frame.
    /// </summary>
    private bool isDoCleanFoam;
    void Start()
    {
        animation.Play("ShowShowerAnimation");
    }

    public void ShowArrowIndicators()
    {
        for (int i = 0; i < ArrowIndicators.Length; i++)
        {
            ArrowIndicators[i].SetActive(false);
        }
        // step is 1-based here; it is called with step 1, so element 0 lights.
        ArrowIndicators[step - 1].SetActive(true);
    }

    public void HideArrowIndicators()
    {
        for (int i = 0; i < ArrowIndicators.Length; i++)
        {
            ArrowIndicators[i].SetActive(false);
        }
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("BathingScene");
        }

        if (isDoCleanFoam)
        {
            ShampooFoam.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, Mathf.Lerp(ShampooFoam.GetComponent<UnityEngine.UI.Image>().color.a, 0f, Time.deltaTime * .6f));
        }
    }

    public void OnShowerComplete()
    {
        // The same completion handler serves both shower runs. Step 2 means the foam was built and
        // the scene ends; any other step, including the initial 0, starts shampooing.
        if (step == 2)
        {
            SceneCompleted();
        }
        else
        {
            StartShampooStep();
        }
    }

    public void StartShampooStep()
    {
        step = 1;
        ShowArrowIndicators();
    }

    public void OnShampooIconClick()
    {
        if (step == 1)
        {
            HideArrowIndicators();
            ShampooIcon.SetActive(false);
            Shampoo.SetActive(true);
        }
    }

    public void OnShampooClick()
    {
        if (step == 1)
        {
            Shampoo.SetActive(false);
            ShampooIcon.SetActive(true);
            ShampooBlob.SetActive(true);
            HandIndicator.SetActive(true);
        }
    }

    public void OnShampooFoamDrag()
    {
        if (step == 1)
        {
            HandIndicator.SetActive(false);
            // Each drag call moves the foam alpha toward 1 and the blob alpha toward 0 by
            // Time.deltaTime*0.6 of the gap, about 1% per call at 60 fps.
            ShampooFoam.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, Mathf.Lerp(ShampooFoam.GetComponent<UnityEngine.UI.Image>().color.a, 1f, Time.deltaTime * .6f));
            ShampooBlob.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, Mathf.Lerp(ShampooBlob.GetComponent<UnityEngine.UI.Image>().color.a, 0f, Time.deltaTime * .6f));
            // When the foam alpha passes 0.9, the blob hides, the shower replays and step becomes
            // 2, which stops this handler and lets OnShowerComplete finish the scene.
            if (ShampooFoam.GetComponent<UnityEngine.UI.Image>().color.a > .9f)
            {
                ShampooBlob.SetActive(false);
                animation.Play("ShowShowerAnimation");
                step = 2;
            }
        }
    }

    public void CleanFoam()
    {
        if (step == 2)
        {
            isDoCleanFoam = true;
        }
    }

    public void SceneCompleted()
    {
        NextButton.SetActive(true);
    }

    public void HideHandIndicator()
    {
        HandIndicator.SetActive(false);
    }

    public void StartShower()
    {
        Debug.Log("start");
        waterSound.Play();
    }

    public void StopShower()
    {
        Debug.Log("stop");
        waterSound.Stop();
    }
    public void startwater()
    {
        waterparticles.Play();
    }
}
