/*
 * At game end, activates every panel in the show list, then deactivates every panel in the close
 * list; a null list is skipped.
 */
using UnityEngine;

public class GameEndScript : MonoBehaviour
{
    public GameObject[] panelsToShowOnGameEnd;

    public GameObject[] PanelsToCloseOnGameEnd;
	void Start ()
    {
	    
	}
	
	void Update ()
    {
	    
	}

    public void OnGameEnd()
    {
        if (panelsToShowOnGameEnd != null)
        {
            for (int i = 0; i < panelsToShowOnGameEnd.Length; i++)
            {
                panelsToShowOnGameEnd[i].SetActive(true);
            }
        }

        // Closing runs second, so a panel listed in both arrays ends up inactive.
        if (PanelsToCloseOnGameEnd != null)
        {
            for (int i = 0; i < PanelsToCloseOnGameEnd.Length; i++)
            {
                PanelsToCloseOnGameEnd[i].SetActive(false);
            }
        }
    }
}
