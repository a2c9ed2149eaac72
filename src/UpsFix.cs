/*
 * Runs as a BepInEx plugin that binds three config entries in two sections on Awake and then
 * applies the Harmony patch declared in this class. After each FPSController.Update, the postfix
 * sets Unity's fixed timestep to 1/60 s when the fix is enabled, or to 1/targetUPS when the
 * speedhack is also on. Values are read every frame, so a changed entry applies on the next
 * Update.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace BririNia
{
    [BepInPlugin("calsavo.plugin.Dyson.UpsFix", "Ups Fix", "0.0.1")]
    public class UpsFix : BaseUnityPlugin
    {
        private static ManualLogSource logger;
        private static HarmonyLib.Harmony harmony;

        public string configSection = "";
        public static ConfigEntry<bool> enableFix;
        public static ConfigEntry<bool> enableSpeedhack;
        public static ConfigEntry<float> targetUPS;


        public void Awake()
        {
            // SetConfig binds under whatever configSection holds at call time, so each section
            // name must be set before its group of binds.
            configSection = "1. UPS Fix";
            SetConfig(ref enableFix, "Enable UPS fix", true, "Fixes low UPS when your FPS is low. Long 'lags' still may happen. Works by setting UPS cap from 2x FPS to 60 as it should be.");
            configSection = "2. Speedhack";
            SetConfig(ref enableSpeedhack, "Enable Speedhack", false, "By setting target UPS above default 60, you may accelerate the game speed. Does not improves game performance.");
            SetConfig(ref targetUPS, "Target UPS", 60f, "Target UPS to set. Changes game speed, for example 120 will be double speed. Ingame time counter will also tick twice as fast.");
            logger = Logger;
            harmony = HarmonyLib.Harmony.CreateAndPatchAll(typeof(UpsFix));
        }

        public void SetConfig<T>(ref ConfigEntry<T> entry, string name, T defaultValue, string description = "")
        {
            entry = Config.Bind(configSection, name, defaultValue, description);
        }

        [HarmonyPostfix, HarmonyPatch(typeof(FPSController), "Update")]
        public static void Speedhack(FPSController __instance)
        {
            // With the fix off, fixedDeltaTime is left untouched, so the speedhack setting has no
            // effect either.
            if (enableFix.Value)
            {
                Time.fixedDeltaTime = 1f / 60f;
                if (enableSpeedhack.Value)
                {
                    // For example, a targetUPS of 120 gives 1/120 ≈ 0.0083 s, overriding the 1/60
                    // set just above.
                    Time.fixedDeltaTime = 1f / targetUPS.Value;
                }
            }
        }

    }
}
