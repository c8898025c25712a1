/*
 * Finds the scene's BodyCleanSceneScript at start and forwards OnAnimationComplete to its
 * StartStep2.
 */
using UnityEngine;

public class SprayAnimationHandler : MonoBehaviour
{
    private BodyCleanSceneScript bodyCleanSceneScript;
    void Start()
    {
        bodyCleanSceneScript = FindObjectOfType<BodyCleanSceneScript>(); 
    }

    void Update()
    {

    }

    public void OnAnimationComplete()
    {
        bodyCleanSceneScript.StartStep2();
    }
}
