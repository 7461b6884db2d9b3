/*
 * Mod entry point: on load it drops stack traces from ordinary log and warning output.
 */
using System.Reflection;
using HarmonyLib;
using UnityEngine;

public class EntityZombieDamage_Patch : IModApi
{
    public void InitMod(Mod _modInstance)
    {
        Debug.Log(" Loading Patch: " + GetType().ToString());
        Application.SetStackTraceLogType(LogType.Log, StackTraceLogType.None);
        Application.SetStackTraceLogType(LogType.Warning, StackTraceLogType.None);

        var harmony = new Harmony(GetType().ToString());
        // Applies every [HarmonyPatch] class in this assembly.
        harmony.PatchAll(Assembly.GetExecutingAssembly());
    }
}
