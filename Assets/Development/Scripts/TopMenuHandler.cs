/*
 * Toggles a top menu with legacy Animation clips and tracks whether it is open in isMenu.
 */
using UnityEngine;

public class TopMenuHandler : MonoBehaviour
{
    public AnimationClip showMenu;
    public AnimationClip hideMenu;

    private bool isMenu;

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}

	public void OnMenuButtonPressed()
	{
		isMenu = !isMenu;

		if(isMenu){
			ShowMenu();
		}else{
			HideMenu();
		}
	}

	public void ShowMenu(){
		animation.Play (showMenu.name);
	}

	public void HideMenu(){
		animation.Play (hideMenu.name );
	}

	public void HideMenuDirectCall(){
		// Plays the hide clip only when the menu is open and clears isMenu, so later toggles stay
		// in sync; ShowMenu and HideMenu leave the flag unchanged.
		if(isMenu ){
			animation.Play (hideMenu.name );
			isMenu = false;
		}
	}


}
