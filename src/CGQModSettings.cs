/*
 * Stores the day count, which defaults to 6 both on construction and when the saved value is
 * absent.
 */
using RimWorld;
using UnityEngine;
using Verse;

namespace ConfigurableGravshipQuest;

public class CGQModSettings : ModSettings
{
    public int DaysUntilStart;

    public CGQModSettings() => SetDefaults();

    public void SetDefaults() {
        DaysUntilStart = 6;
    }

    public override void ExposeData() {
        Scribe_Values.Look(ref DaysUntilStart, "DaysUntilStart", 6);
    }
}
