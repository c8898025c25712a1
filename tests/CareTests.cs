/*
 * Plays the three care scenes, bathing, washing and drying, by acting through Host and then
 * reading each scene script's fields, sprites and printed lines. The scripts count progress in a
 * public step field, and each stage advances it only after a touch, a drag or a clip event. Each
 * scene ends by showing its Next button, and clicking it must load the following scene in the
 * chain Bathing, Washing, Dryer, DressUp.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class CareTests : PlayTest
{
    [Fact]
    public void TheStoredPonyIsShownAndPonyOneWhereNoneIsStored()
    {
        // With no character stored, the bathing scene shows pony 1's body sprite.
        Host.Load("BathingScene");
        Assert.Equal("pony 1 body", Host.SpriteOf("Pony"));
        // After 2 is stored, all four body-part images in the washing scene take pony 2's sprites.
        PlayerPrefs.SetInt(Constants.PLAYER_PREF_CHARACTER, 2);
        Host.Load("WashingScene");
        Assert.Equal(new[] { "pony 2 body", "pony 2 eyes open", "pony 2 hair front", "pony 2 tail" },
            new[] { "Pony", "Eyes Open", "Hair Front", "Hair Tail" }.Select(Host.SpriteOf));
    }

    [Fact]
    public void BathingTakesStepTwoAfterTheLastLeafAndCompletesAfterTheLastNail()
    {
        Host.Load("BathingScene");
        BathingScript bathing = Object.FindObjectOfType<BathingScript>();
        // The order of these arrays comes from the tag lookup, so the test depends only on there
        // being three of each.
        GameObject[] leaves = GameObject.FindGameObjectsWithTag("Leaf");
        GameObject[] nails = GameObject.FindGameObjectsWithTag("Nail");
        // One drag frame at the first leaf moves the brush's x to the leaf's x.
        Host.Drag(leaves[0].transform.position, bathing.OnBrushDrag);
        Assert.Equal(leaves[0].transform.position.x, bathing.Brush.transform.position.x);
        // Before step two, dragging the plucker toward a nail leaves it at x 0.
        Host.Drag(nails[0].transform.position, bathing.OnPluckerDrag);
        Assert.Equal(0f, bathing.Plucker.transform.position.x);
        // Two leaves give step 1, and a touched leaf is destroyed, which makes the Unity object
        // test false. The third leaf gives step 2, shows Arrow 2 and sends the brush back to x 0.
        Host.Touch(bathing.Brush, leaves[0]);
        Host.Touch(bathing.Brush, leaves[1]);
        Assert.Equal(1, bathing.step);
        Assert.False(leaves[0]);
        Host.Touch(bathing.Brush, leaves[2]);
        Assert.Equal(2, bathing.step);
        Assert.True(Host.Find("Arrow 2").activeSelf);
        Assert.Equal(0f, bathing.Brush.transform.position.x);
        // After two nails the plucker shows its closed sprite while Next stays hidden; the third
        // nail shows Next.
        Host.Touch(bathing.Plucker, nails[0]);
        Host.Touch(bathing.Plucker, nails[1]);
        Assert.Equal("Plucker closed", Host.SpriteOf("Plucker"));
        Assert.False(bathing.NextButton.activeSelf);
        Host.Touch(bathing.Plucker, nails[2]);
        Assert.True(bathing.NextButton.activeSelf);
        // Exactly one of the two voice lines is printed.
        Assert.Equal(1, Printed("Main Camera plays voice 1") + Printed("Main Camera plays voice 2"));
        Host.Click("Next");
        Assert.Equal("WashingScene", Engine.Scene);
    }

    [Fact]
    public void WashingFoamsTheShampooShowersItAwayAndShowsNext()
    {
        Host.Load("WashingScene");
        WashingSceneScript washing = Object.FindObjectOfType<WashingSceneScript>();
        // At step 0 the shampoo icon does not bring out the shampoo; the shower's clip events have
        // to run first.
        Host.Click("Shampoo Icon");
        Assert.False(washing.Shampoo.activeSelf);
        // These events are delivered in clip order, one frame each, and finishing the first shower
        // sets step 1.
        Host.Events(washing.gameObject, "startwater", "StartShower", "CleanFoam", "StopShower", "OnShowerComplete");
        Assert.Equal(1, washing.step);
        Host.Click("Shampoo Icon");
        Host.Click("Shampoo");
        Assert.True(washing.ShampooBlob.activeSelf && washing.HandIndicator.activeSelf);
        // The drag repeats for up to 100 frames until step 2; by then the foam is nearly opaque
        // and the blob is hidden.
        Host.DragUntil(() => washing.step == 2, new Vector3(), washing.OnShampooFoamDrag);
        Assert.True(Host.Alpha(washing.ShampooFoam) > 0.9f);
        Assert.False(washing.ShampooBlob.activeSelf);
        // The shower animation has played twice, once for each shower.
        Assert.Equal(2, Printed("WashingSceneScript plays ShowShowerAnimation"));
        Assert.False(washing.NextButton.activeSelf);
        // The second shower's events reveal Next.
        Host.Events(washing.gameObject, "CleanFoam", "OnShowerComplete");
        Assert.True(washing.NextButton.activeSelf);
        // Over 40 frames the foam fades below 0.1 alpha.
        Host.Frames(40);
        Assert.True(Host.Alpha(washing.ShampooFoam) < 0.1f);
        Host.Click("Next");
        Assert.Equal("DryerScene", Engine.Scene);
    }

    [Fact]
    public void DryingWipesTheBubblesThenFillsTheBarAndShowsNext()
    {
        Host.Load("DryerScene");
        DryerScene dryer = Object.FindObjectOfType<DryerScene>();
        // Dragging the dryer before the towel stage leaves the bar's y scale at 0.
        Host.Drag(new Vector3(), dryer.OnDryerDrag);
        Assert.Equal(0f, dryer.PregressBar.transform.localScale.y);
        // Towel drags, capped at 100 frames, clear the bubbles to alpha 0 and show the progress
        // bar.
        Host.DragUntil(() => dryer.step > 1, new Vector3(), dryer.OnTowelDrag);
        Assert.Equal(0f, Host.Alpha(dryer.bubbles));
        Assert.True(dryer.Progress.activeSelf);
        // Dryer drags then fill the bar to a y scale of at least 1, hide the progress bar and show
        // Next.
        Host.DragUntil(() => dryer.step > 2, new Vector3(), dryer.OnDryerDrag);
        Assert.True(dryer.PregressBar.transform.localScale.y >= 1);
        Assert.False(dryer.Progress.activeSelf);
        Assert.True(dryer.NextButton.activeSelf);
        Host.Click("Next");
        Assert.Equal("DressUpScene", Engine.Scene);
    }
}
