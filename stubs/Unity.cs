// Stand-in for Unity's Time and the game's FPSController.
using System;
using UnityEngine;

namespace UnityEngine
{
    public static class Time
    {
        public static float fixedDeltaTime = 0.02f;
    }
}

public class FPSController
{
    public float fps;

    public void Update()
    {
        Time.fixedDeltaTime = 1f / Math.Min(60f, 2f * fps);
    }
}
