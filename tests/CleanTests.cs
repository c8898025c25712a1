/*
 * Tests the cleaning scenes. Scene1 and FaceCleanScene both run BodyCleanSceneScript, and
 * BodyCheckupScene runs its own script. In every scene the tool icons only work in their set
 * order, and the other icon does nothing until the step before it is done. Progress comes from
 * spray presses, clip events, towel touches and drags, or stethoscope presses, and each scene ends
 * by showing Next.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class CleanTests : PlayTest
{
    [Fact]
    public void BodyCleanSpraysAtStepOneThenTheTowelRubsTheDirtAway()
    {
        Host.Load("Scene1");
        BodyCleanSceneScript clean = Object.FindObjectOfType<BodyCleanSceneScript>();
        GameObject body = Host.Find("Body");
        // Clicking the towel icon before spraying leaves the towel hidden.
        Host.Click("Towel Icon");
        Assert.False(clean.Towel.activeSelf);
        Host.Click("Spray Icon");
        Assert.True(clean.Spray.activeSelf);
        // Holding the spray for five frames raises the body cleaner's alpha above 0.2, while the
        // face cleaner stays at 0 in this scene.
        clean.OnSpray_TouchDown();
        Host.Frames(5);
        Assert.True(Host.Alpha(clean.BodyDirtCleaner) > 0.2f);
        Assert.Equal(0f, Host.Alpha(clean.FaceDirtCleaner));
        clean.OnSpray_TouchUp();
        // A second press continues from the alpha the first press left, so it ends higher instead
        // of starting again.
        float sprayed = Host.Alpha(clean.BodyDirtCleaner);
        clean.OnSpray_TouchDown();
        Host.Frames(5);
        Assert.True(Host.Alpha(clean.BodyDirtCleaner) > sprayed);
        clean.OnSpray_TouchUp();
        // The animation-complete event moves the scene to step 2 and hides the spray, and after
        // that the spray icon does nothing.
        Host.Events(clean.gameObject, "OnAnimationComplete");
        Assert.Equal(2, clean.step);
        Assert.False(clean.Spray.activeSelf);
        Host.Click("Spray Icon");
        Assert.False(clean.Spray.activeSelf);
        Host.Click("Towel Icon");
        Assert.True(clean.Towel.activeSelf);
        // A drag without a prior touch leaves the body dirt at full alpha, so rubbing needs the
        // towel touching the body.
        Host.Drag(body.transform.position, clean.OnTowel_Drag);
        Assert.Equal(1f, Host.Alpha(clean.BodyDirt));
        // Once they touch, repeated drags, capped at 100 frames, clear the body dirt to 0 and
        // leave the face dirt at 1.
        Host.Touch(clean.Towel, body);
        Host.DragUntil(() => clean.NextButton.activeSelf, body.transform.position, clean.OnTowel_Drag);
        Assert.True(clean.NextButton.activeSelf);
        Assert.Equal(0f, Host.Alpha(clean.BodyDirt));
        Assert.Equal(1f, Host.Alpha(clean.FaceDirt));
    }

    [Fact]
    public void FaceCleanCleansTheFace()
    {
        // In the face scene the same script clears the face dirt below 0.1 alpha. Dragging at the
        // origin is enough here once the towel has touched the body.
        Host.Load("FaceCleanScene");
        BodyCleanSceneScript clean = Object.FindObjectOfType<BodyCleanSceneScript>();
        Host.Click("Spray Icon");
        Host.Events(clean.gameObject, "OnAnimationComplete");
        Host.Click("Towel Icon");
        Host.Touch(clean.Towel, Host.Find("Body"));
        Host.DragUntil(() => clean.NextButton.activeSelf, new Vector3(), clean.OnTowel_Drag);
        Assert.True(clean.NextButton.activeSelf);
        Assert.True(Host.Alpha(clean.FaceDirt) < 0.1f);
    }

    [Fact]
    public void CheckupTakesItsIconsInOrderAndHearsTheHeartWhileTouching()
    {
        Host.Load("BodyCheckupScene");
        BodyCheckupSceneScript checkup = Object.FindObjectOfType<BodyCheckupSceneScript>();
        // The stethoscope icon does nothing until the thermometer icon has been clicked; that
        // click also shows Arrow 2.
        Host.Click("Stethoscope Icon");
        Assert.False(checkup.Sthetoscope.activeSelf);
        Host.Click("Thermometer Icon");
        Assert.True(checkup.Thermometer.activeSelf && Host.Find("Arrow 2").activeSelf);
        // Once unlocked, the stethoscope appears together with the heart meter.
        Host.Click("Stethoscope Icon");
        Assert.True(checkup.Sthetoscope.activeSelf && checkup.HeartMeter.activeSelf);
        // Pressing starts the heartbeat, mutes this audio source to 0 and hides the default meter.
        checkup.OnSthetoscope_TouchDown();
        Assert.True(checkup.HeatBeatSound.isPlaying);
        Assert.Equal(0f, checkup.audioSource.volume);
        Assert.False(checkup.HeartMeterDefault.activeSelf);
        // Releasing stops the heartbeat, restores the volume to 1 and pauses the checkup animation
        // at speed 0.
        checkup.OnSthetoscope_TouchUp();
        Assert.False(checkup.HeatBeatSound.isPlaying);
        Assert.Equal(1f, checkup.audioSource.volume);
        Assert.Equal(0f, checkup.animation["CheckupAnimation"].speed);
        Assert.False(checkup.NextButton.activeSelf);
        // Only the SceneCompleted clip event shows Next, and it also hides the stethoscope.
        Host.Events(checkup.gameObject, "SceneCompleted");
        Assert.True(checkup.NextButton.activeSelf);
        Assert.False(checkup.Sthetoscope.activeSelf);
    }
}
