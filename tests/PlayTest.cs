using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new run of the game on a new install, with what it prints kept.
public abstract class PlayTest
{
    readonly StringWriter output = new StringWriter();

    protected PlayTest()
    {
        // Console is process-wide, hence test parallelization is off.
        Console.SetOut(output);
        Scenes.Register();
        // Clear prefs and static flags so earlier tests leave no state.
        PlayerPrefs.DeleteAll();
        Constants.isBackgroundMusicSelected = false;
        Constants.backgroungMusicTime = 0;
        MoPubAdUnitIds.isBannerAdCreated = false;
        Engine.Quit = false;
        Input.mouseButton = false;
    }

    protected int Printed(string line)
    {
        // Counts exact whole lines only.
        return output.ToString().Split(Environment.NewLine).Count(l => l == line);
    }
}
