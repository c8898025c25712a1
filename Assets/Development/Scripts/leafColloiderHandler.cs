/*
 * Counts the Leaf-tagged objects at start. Each leaf entering this trigger is destroyed and shown
 * with particles through BathingScript, and removing the last one starts BathingScript's step 2.
 */
using UnityEngine;

public class leafColloiderHandler : MonoBehaviour
{
   	     
	private int count;
	
    private BathingScript bathScript;
	
	void Start ()
	{
		bathScript = FindObjectOfType<BathingScript>();
	    count = GameObject.FindGameObjectsWithTag("Leaf").Length;
		Debug.Log (count);
	}
	
	void Update ()
	{
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log ("Hello" + other.gameObject.name);
	    if (other.gameObject.transform.tag == "Leaf")
	    {
	        Destroy(other.gameObject);
			count -- ;

            bathScript.ShowParticlesOnColloision(other.gameObject);
			
			if(count <= 0)
			{
				bathScript.StartStep2();
			}
	    }
	}
}
