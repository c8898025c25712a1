/*
 * Tracks whether an object named exactly "Towel" overlaps this object's 2D trigger and writes the
 * result into BodyCleanSceneScript.isTowelRubbing, one of the three conditions its cleaning needs.
 */
using UnityEngine;

public class CharacterBodyColloisionHandler : MonoBehaviour
{

    private BodyCleanSceneScript bodyCleanSceneScript;

	// Use this for initialization
	void Start () {
        bodyCleanSceneScript = FindObjectOfType<BodyCleanSceneScript>();
	}

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Hello" + other.gameObject.name);
        if (other.gameObject.name == "Towel")
        {
            bodyCleanSceneScript.isTowelRubbing = true;
        } 
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "Towel")
        {
            bodyCleanSceneScript.isTowelRubbing = false;
        }  
    }
}
