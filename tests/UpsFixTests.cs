/*
 * Each test writes the plugin's GUID-named config before constructing UpsFix, whose base class
 * reads it then, runs Awake and one 20 FPS frame, and returns the UPS as the rounded inverse of
 * the fixed time step.
 */
using System;
using System.IO;
using System.Reflection;
using BepInEx;
using BririNia;
using UnityEngine;
using Xunit;

public class UpsFixTests
{
    private static float UpsAt20Fps(string settings)
    {
        Directory.CreateDirectory("BepInEx/config");
        File.WriteAllText("BepInEx/config/" + typeof(UpsFix).GetCustomAttribute<BepInPlugin>().GUID + ".cfg", settings);
        new UpsFix().Awake();
        new FPSController { fps = 20 }.Update();
        return MathF.Round(1f / Time.fixedDeltaTime);
    }

    [Fact]
    public void FixSetsSixtyUpsByDefault()
    {
        Assert.Equal(60, UpsAt20Fps(""));
    }

    [Fact]
    public void SpeedhackSetsTargetUps()
    {
        Assert.Equal(120, UpsAt20Fps("[2. Speedhack]\nEnable Speedhack = true\nTarget UPS = 120"));
    }

    [Fact]
    public void FixOffKeepsGameUpsAndIgnoresSpeedhack()
    {
        // With the fix off, the game's own step of 1/min(60, 2×20) gives 40 UPS.
        Assert.Equal(40, UpsAt20Fps("[1. UPS Fix]\nEnable UPS fix = false\n[2. Speedhack]\nEnable Speedhack = true"));
    }
}
