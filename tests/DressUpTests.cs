/*
 * Tests the dress-up scene's panels and item choices, the add-on scene's top menu, camera, sound
 * and dragging, and the Home and Replay exits. A last test checks when the gameplay input handler
 * logs a press on a selected UI button.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using Object = UnityEngine.Object;

public class DressUpTests : PlayTest
{
    /// <summary>
    /// This checks the object's own active flag, so an object under a hidden parent still counts as
    /// shown.
    /// </summary>
    static bool Shown(string name)
    {
        return Host.Find(name).activeSelf;
    }

    [Fact]
    public void ChoosingItemsDressesThePonyAndNextShowsTheEndPanels()
    {
        Host.Load("DressUpScene");
        // Opening a second option panel hides the first, and Next stays hidden until an item is
        // chosen.
        Host.Click("Option 3");
        Assert.True(Shown("Items Panel 3"));
        Host.Click("Option 4");
        Assert.False(Shown("Items Panel 3"));
        Assert.False(Shown("Next"));
        // Choosing item 2 of option 3 sets that slot's sprite and shows Hairs, Tail and Next.
        Host.Click("Option 3 Choice 2");
        Assert.Equal("option 3 item 2", Host.SpriteOf("Option 3 Item"));
        Assert.True(Shown("Hairs") && Shown("Tail") && Shown("Next"));
        // These two further choices leave Hairs and Tail hidden.
        Host.Click("Option 1 Choice 1");
        Host.Click("Option 2 Choice 3");
        Assert.False(Shown("Hairs") || Shown("Tail"));
        Host.Click("Back");
        Assert.True(Shown("Options Panel"));
        // Next swaps the options panel and Next for the end panel with Home, Replay and Flash; the
        // flash is gone ten frames later.
        Host.Click("Next");
        Assert.True(Shown("End Panel") && Shown("Home") && Shown("Replay") && Shown("Flash"));
        Assert.False(Shown("Options Panel") || Shown("Next"));
        Host.Frames(10);
        Assert.False(Shown("Flash"));
        Host.Click("Replay");
        Assert.Equal("CharacterSelection", Engine.Scene);
    }

    [Fact]
    public void TopMenuCameraSoundAddOnsAndHome()
    {
        Host.Load("AdonScene");
        // The Menu button toggles: the first click plays ShowMenu and the second plays HideMenu.
        Host.Click("Menu");
        Host.Click("Menu");
        Assert.Equal(1, Printed("Top Menu plays ShowMenu"));
        Assert.Equal(1, Printed("Top Menu plays HideMenu"));
        Host.Click("Menu");
        // The camera button hides the open menu, giving a second HideMenu, and shows the flash.
        Host.Click("Camera");
        Assert.Equal(2, Printed("Top Menu plays HideMenu"));
        Assert.True(Shown("Flash"));
        // The sound button toggles the main camera's music off and then back on.
        Host.Click("Sound");
        Assert.False(Camera.main.audio.isPlaying);
        Host.Click("Sound");
        Assert.True(Camera.main.audio.isPlaying);
        GameObject addOn = Host.Find("Add-on 2");
        // One drag frame with the pointer at (40, 70) moves the add-on's y to 70.
        Host.Drag(new Vector3(40, 70, 0), () => Object.FindObjectOfType<CanvasInputHandler_GamePlay>().OnAdonDrag(addOn));
        Assert.Equal(70f, addOn.transform.position.y);
        Host.Load("DressUpScene");
        Host.Click("Option 9 Choice 1");
        Host.Click("Next");
        Host.Click("Home");
        Assert.Equal("MainMenu", Engine.Scene);
    }

    [Fact]
    public void APressOnASelectedButtonIsLogged()
    {
        Host.Load("DressUpScene");
        // Neither the press with Hairs selected nor the held second frame with Menu selected
        // prints the line.
        EventSystem.current.pointerOverGameObject = true;
        EventSystem.current.currentSelectedGameObject = Host.Find("Hairs");
        Host.Drag(new Vector3(), () => { });
        EventSystem.current.currentSelectedGameObject = Host.Find("Menu");
        Host.Drag(new Vector3(), () => { });
        Assert.Equal(0, Printed("Was just a damned button."));
        // Only a new press after a release, with Menu still selected, logs the line, once.
        Host.Release();
        Host.Drag(new Vector3(), () => { });
        Assert.Equal(1, Printed("Was just a damned button."));
    }
}
