/*
 * Counts the Nail-tagged objects at start. Each nail this object's trigger touches is destroyed,
 * swaps in the second sprite and shows particles, and the last nail completes bathing through
 * BathingScript. Leaving a nail restores the default sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class NailColloiderHandler : MonoBehaviour
{
    public Sprite PluckerDefaultSprite;
    public Sprite Plucker2Sprite;
	
	private int count;

    private BathingScript bathScript;
	
	void Start ()
	{
		bathScript = FindObjectOfType<BathingScript>();
		count = GameObject.FindGameObjectsWithTag("Nail").Length;
	}
	
	void Update ()
	{
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
	    if (other.gameObject.transform.tag == "Nail")
	    {
	        // Destroy takes effect at the end of the frame, so the object is still valid for the
	        // particle call below.
	        Destroy(other.gameObject);
	        gameObject.GetComponent<Image>().sprite = Plucker2Sprite;
			count -- ;

            bathScript.ShowParticlesOnColloision(other.gameObject);
			
			if(count <= 0)
			{
                bathScript.OnBathingComplete();
			}
	    }
	}

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.transform.tag == "Nail")
        {
            gameObject.GetComponent<Image>().sprite = PluckerDefaultSprite;
			Debug.Log ("abc");
        }
    }
}
