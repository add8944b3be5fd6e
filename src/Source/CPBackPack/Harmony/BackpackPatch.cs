/*
 * Registers a Harmony postfix on MassUtility.Capacity at startup, so a pawn's carrying capacity
 * also gains the CarryingCapacity offset of each worn apparel piece. The postfix adds these
 * offsets to the result the game already computed and, when an explanation builder is given,
 * appends a line with the pawn's label and the new total.
 */
using System;
using System.Linq;
using HarmonyLib;
using RimWorld;
using Verse;

namespace CPBackpacks
{
    [StaticConstructorOnStartup]
    internal static class HarmonyBackpacks
    {
        static HarmonyBackpacks()
        {
            Harmony harmony = new Harmony("rimworld.cpbackpacks");

            // Only a postfix is attached; the prefix and transpiler slots are null.
            harmony.Patch(AccessTools.Method(typeof(MassUtility), "Capacity"), null,
                new HarmonyMethod(typeof(HarmonyBackpacks), "Capacity_PostFix"), null);
        }

        public static void Capacity_PostFix(Pawn p, ref System.Text.StringBuilder explanation, ref float __result)
        {
            try
            {
                if (p != null && p.apparel?.WornApparel?.Count > 0)
                {
                    foreach (Apparel apparel in p.apparel.WornApparel)
                    {
                        // Only the first CarryingCapacity modifier of each piece counts; for
                        // example, a result of 35 and one piece offering 20 gives 55.
                        StatModifier statModifier = apparel?.def?.equippedStatOffsets?.FirstOrDefault(x =>
                            x?.stat == StatDefOf.CarryingCapacity);
                        if (statModifier == null)
                        {
                            continue;
                        }

                        __result += statModifier.value;
                    }

                    if (explanation != null)
                    {
                        // The line break keeps this entry from running into earlier explanation
                        // text.
                        if (explanation.Length > 0)
                        {
                            explanation.AppendLine();
                        }

                        explanation.Append(string.Concat(new[]
                        {
                            "  - ",
                            p?.LabelShortCap ?? p?.def?.defName ?? "Error",
                            ": ",
                            __result.ToStringMassOffset()
                        }));
                    }
                }
            } catch (Exception e)
            {
                // The fixed key lets ErrorOnce log only the first failure, and offsets added
                // before the throw stay in the result.
                Log.ErrorOnce(e.ToString(), 13131313, false);
            }

        }
    }
}
