/*
 * Harmony transpilers rewrite integer constants in EntityZombie's IL. In Awake, every short-form
 * constant load becomes 100. In DamageEntity, each constant 1 becomes 10, and each 2 or 3 becomes
 * 1. Both copy the instructions into a list, edit them in place and return that list. Progress
 * messages go through a logger that is off by default.
 */
using HarmonyLib;
using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using UnityEngine;

internal class Solnorio_EntityZombie_Patch
{
    public class Solnorio_EntityZombie_Logger
    {
        /// <summary>
        /// Log writes nothing unless this is set true, and nothing here sets it.
        /// </summary>
        public static bool blDisplayLog = false;

        public static void Log(string strMessage)
        {
            if (blDisplayLog == true) Debug.Log(strMessage);
        }
    }

    [HarmonyPatch(typeof(EntityZombie))]
    [HarmonyPatch("Awake")]
    public class Solnorio_EntityZombieAwake
    {
        private static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> instructions)
        {
            List<CodeInstruction> code = new List<CodeInstruction>(instructions);

            for (int n = 0; n < code.Count; n++)
            {
                // Matches every ldc.i4.s whatever value it loads, so every short-form constant in
                // Awake becomes 100, not only 20.
                if (code[n].opcode == OpCodes.Ldc_I4_S)
                {
                    Solnorio_EntityZombie_Logger.Log("Adjusting 20 to 100");

                    code[n].operand = 100;

                    Solnorio_EntityZombie_Logger.Log("Done with 20 to 100");
                }
            }

            return code.AsEnumerable<CodeInstruction>();
        }
    }

    [HarmonyPatch(typeof(EntityZombie))]
    [HarmonyPatch("DamageEntity")]
    public class Solnorio_EntityZombieDamageEntity
    {
        private static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> instructions)
        {
            List<CodeInstruction> code = new List<CodeInstruction>(instructions);

            for (int n = 0; n < code.Count; n++)
            {
                if (code[n].opcode == OpCodes.Ldc_I4_1)
                {
                    Solnorio_EntityZombie_Logger.Log("Adjusting 1 to 10");

                    // Ldc_I4_1 carries no operand, so the opcode must switch to the long form
                    // ldc.i4 for the operand 10 to be loaded.
                    code[n].opcode = OpCodes.Ldc_I4;
                    code[n].operand = 10;

                    Solnorio_EntityZombie_Logger.Log("Done with 1 to 10");
                }

                // The first check has already run and any rewrite left Ldc_I4, so nothing is
                // rewritten twice: a 2 ends as 1, never 10.
                if (code[n].opcode == OpCodes.Ldc_I4_2)
                {
                    Solnorio_EntityZombie_Logger.Log("Adjusting 2 to 1");

                    code[n].opcode = OpCodes.Ldc_I4;
                    code[n].operand = 1;

                    Solnorio_EntityZombie_Logger.Log("Done with 2 to 1");
                }

                if (code[n].opcode == OpCodes.Ldc_I4_3)
                {
                    Solnorio_EntityZombie_Logger.Log("Adjusting 3 to 1");

                    code[n].opcode = OpCodes.Ldc_I4;
                    code[n].operand = 1;

                    Solnorio_EntityZombie_Logger.Log("Done with 3 to 1");
                }
            }

            return code.AsEnumerable<CodeInstruction>();
        }
    }
}
