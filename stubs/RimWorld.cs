// Stand-in for RimWorld's own assembly: only the members the mod uses.
using System;
using System.Collections.Generic;
using System.Text;

namespace Verse
{
    public class StaticConstructorOnStartup : Attribute { }

    public class Def
    {
        public string defName;
    }

    public class ThingDef : Def
    {
        public List<RimWorld.StatModifier> equippedStatOffsets;
    }

    public class Thing
    {
        public ThingDef def;
    }

    public class Pawn : Thing
    {
        public RimWorld.Pawn_ApparelTracker apparel;
        public string LabelShortCap;
    }

    public static class GenText
    {
        public static string ToStringMassOffset(this float f)
        {
            return f.ToString("+0.##;-0.##") + " kg";
        }
    }

    public static class Log
    {
        public static void ErrorOnce(string text, int key, bool ignoreStopLoggingLimit)
        {
            Console.Error.WriteLine(text);
        }
    }
}

namespace RimWorld
{
    public class StatDef : Verse.Def { }

    public static class StatDefOf
    {
        public static StatDef CarryingCapacity = new StatDef();
    }

    public class StatModifier
    {
        public StatDef stat;
        public float value;
    }

    public class Apparel : Verse.Thing { }

    public class Pawn_ApparelTracker
    {
        public List<Apparel> WornApparel = new List<Apparel>();
    }

    public static class MassUtility
    {
        public static float Capacity(Verse.Pawn p, StringBuilder explanation = null)
        {
            // In this stub the result is a fixed 35 for any pawn and the explanation is left
            // empty, unlike RimWorld, which computes each pawn's capacity.
            return 35f;
        }
    }
}
