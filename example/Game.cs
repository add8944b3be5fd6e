// Plays the game's part: starts the mod, asks the capacity of pawn NAME wearing one apparel per OFFSET.
#:project ../src/Source/CPBackPack
#:property PublishAot=false
#:property NoWarn=NU1702
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using RimWorld;
using Verse;

// Loads the mod and runs the static constructor of each of its types marked
// StaticConstructorOnStartup. Only then does it build the pawn, with one apparel carrying each
// offset argument, and print what MassUtility.Capacity returns and the explanation it collects.
foreach (Type type in Assembly.Load("CPBackPack").GetTypes())
{
    if (type.IsDefined(typeof(StaticConstructorOnStartup), false))
    {
        RuntimeHelpers.RunClassConstructor(type.TypeHandle);
    }
}

// args[0] becomes the label, so running with no arguments throws here.
Pawn pawn = new Pawn { LabelShortCap = args[0], apparel = new Pawn_ApparelTracker() };
foreach (string offset in args.Skip(1))
{
    StatModifier modifier = new StatModifier { stat = StatDefOf.CarryingCapacity, value = float.Parse(offset) };
    pawn.apparel.WornApparel.Add(new Apparel { def = new ThingDef { equippedStatOffsets = new List<StatModifier> { modifier } } });
}

StringBuilder explanation = new StringBuilder();
Console.WriteLine(MassUtility.Capacity(pawn, explanation));
Console.WriteLine(explanation);
