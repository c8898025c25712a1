/*
 * Logs a message when a left mouse press happens over UI while the EventSystem's selected object
 * carries a Button; it changes nothing else.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GraphicIgnoreRaycast : MonoBehaviour {

	void Start () {
	
	}

	void Update ()
	{
	
		if( Input.GetMouseButtonDown(0) && WasJustADamnedButton() )
		{
			Debug.Log("Was just a damned button.");
			return;
		}
	}
	
	private bool WasJustADamnedButton()
	{
		EventSystem eventSystem = EventSystem.current;
		// Each check returns false early, so the result is true only when all three hold.
		if( !eventSystem.IsPointerOverGameObject() ) return false;
		if( !eventSystem.currentSelectedGameObject ) return false;
		if( eventSystem.currentSelectedGameObject.GetComponent<Button>() == null ) return false;
		return true;
	}
}
