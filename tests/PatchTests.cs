/*
 * Runs the mod's load step with console output captured, then checks the logged text, the
 * stack-trace settings and the zombie's rewritten health and damage. Each test calls InitMod
 * itself, so the tests pass in any order.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Solnorio_EntityZombie_Patch;

// Harmony patches are process-wide, so every test stays in this one class.
public class PatchTests
{
    /// <summary>
    /// Swaps Console.Out for a StringWriter so the mod's log lines can be asserted, then restores
    /// the real console before returning the captured text.
    /// </summary>
    private static string InitMod()
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        new EntityZombieDamage_Patch().InitMod(new Mod());
        Console.SetOut(console);
        return output.ToString();
    }

    [Fact]
    public void LoadingLogsAndTurnsStackTracesOff()
    {
        Assert.StartsWith(" Loading Patch: EntityZombieDamage_Patch", InitMod());
        Assert.Equal(StackTraceLogType.None, Application.GetStackTraceLogType(LogType.Log));
        Assert.Equal(StackTraceLogType.None, Application.GetStackTraceLogType(LogType.Warning));
    }

    [Fact]
    public void AwakeStartsAZombieWith100()
    {
        InitMod();
        EntityZombie zombie = new EntityZombie();
        zombie.Awake();
        Assert.Equal(100, zombie.health);
    }

    [Fact]
    public void DamageEntityDealsStrengthPlus10()
    {
        InitMod();
        EntityZombie zombie = new EntityZombie();
        // Strength 5 must give 15, where the unrewritten 5 * 2 / 3 + 1 gives 4.
        Assert.Equal(15, zombie.DamageEntity(5));
    }

    [Fact]
    public void LogSwitchGatesEachRewriteMessage()
    {
        Solnorio_EntityZombie_Logger.blDisplayLog = false;
        Assert.DoesNotContain("Adjusting", InitMod());

        Solnorio_EntityZombie_Logger.blDisplayLog = true;
        string output = InitMod();
        // Reset right after capture so later tests run with the switch off.
        Solnorio_EntityZombie_Logger.blDisplayLog = false;
        foreach (string rewrite in new string[] { "20 to 100", "1 to 10", "2 to 1", "3 to 1" })
        {
            // Each rewrite must log its start and finish on consecutive lines.
            Assert.Contains("Adjusting " + rewrite + Environment.NewLine + "Done with " + rewrite, output);
        }
    }
}
