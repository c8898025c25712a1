/*
 * Runs a two-step grooming scene: in step 1 the brush follows the pointer, in step 2 the plucker
 * does, and after that the scene is complete. The step field gates each drag handler and picks
 * which arrow indicator shows. Only StartStep2 and OnBathingComplete advance it, so they must be
 * called in that order for the plucker to become draggable.
 */
using UnityEngine;

public class BathingScript : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip SparkleSound, ClickSound;
    public GameObject Brush, Plucker, Sparkle;
    public VoiceSounds voiceSounds;
    public GameObject NextButton;

    public GameObject[] ArrowIndicators;
     
    [HideInInspector]
    public int step;
    [HideInInspector]
    bool isSceneCompleted;

    /// <summary>
    /// Captured once in Start so the tools can be snapped back to where the scene placed them.
    /// </summary>
    Vector3 BrushInitialPosition, PluckerInitialPosition;

    public Canvas myCanvas;
	// Use this for initialization
	void Start () {
        BrushInitialPosition = Brush.transform.position;
        PluckerInitialPosition = Plucker.transform.position;
        step = 1;

        ShowArrowIndicators();
    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("CharacterSelection");
        }
        // From step 2 on, the brush is pinned to its start position every frame, so any later move
        // of it is undone.
        if(step > 1)
        {
            Brush.transform.position = BrushInitialPosition;
        }
	}

    public void ShowArrowIndicators()
    {
        for (int i = 0; i < ArrowIndicators.Length; i++)
        {
            ArrowIndicators[i].SetActive(false);
        }
        Debug.Log("Step number " + step);
        // There is one indicator per step, indexed from 1 by step: step 1 shows element 0 and step
        // 2 shows element 1. The array needs at least step elements or this throws.
        ArrowIndicators[step - 1].SetActive(true);
    }
    public void HideArrowIndicators()
    {
        for (int i = 0; i < ArrowIndicators.Length; i++)
        {
            ArrowIndicators[i].SetActive(false);
        }
    }

    public void OnBrushDragBegin()
    {
        HideArrowIndicators();
    }
	public void OnBrushDrag () 
	{
        if (step == 1)
        {
            DragObj(Brush);
        }
	}

    public void StartStep2()
    {
        step = 2;
        ShowArrowIndicators();
        Brush.transform.position = BrushInitialPosition;
    }

    public void OnPluckerDragBegin()
    {
        if (step == 2)
        {
            HideArrowIndicators();
        }
    }
    public void OnPluckerDrag()
    {
        if (step == 2)
        {
            DragObj(Plucker);
        }
    }
    public void OnBathingComplete()
    {
        step++;
        Plucker.transform.position = PluckerInitialPosition;
        NextButton.SetActive(true);
        voiceSounds.PlayVoiceSound();
    }

    public void DragObj(GameObject obj)
    {
        Vector2 pivotPoint;
        // Converts the pointer's screen position into the canvas's local space through the canvas
        // camera, then back to world space, so the object tracks the pointer whatever the canvas
        // scale.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(myCanvas.transform as RectTransform, Input.mousePosition, myCanvas.worldCamera, out pivotPoint);
        obj.transform.position = myCanvas.transform.TransformPoint(pivotPoint);
    }

    public void ShowParticlesOnColloision(GameObject obj)
    {
        Sparkle.transform.position = obj.transform.position;
        audioSource.PlayOneShot(SparkleSound);
        Sparkle.animation.Play();
    }
}
