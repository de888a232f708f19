/*
 * Holds the mod's single settings instance, draws a slider for it, and pushes its value into
 * storyteller defs, both once when startup loading finishes and again on every settings save.
 */
using UnityEngine;
using Verse;

namespace ConfigurableGravshipQuest;

public class CGQMod : Mod
{
    public static CGQModSettings Settings;

    public CGQMod(ModContentPack content) : base(content) {
        Settings = GetSettings<CGQModSettings>();
    }

    public override string SettingsCategory() => "CGQModName".Translate();

    public override void DoSettingsWindowContents(Rect inRect) {
        var listingStandard = new Listing_Standard();
        listingStandard.Begin(inRect);

        listingStandard.Label("CGQDaysUntilStart".Translate() + ": " + Settings.DaysUntilStart.ToString());
        // Slider returns a float in 1..999, and the cast truncates, so 6.9 becomes 6.
        Settings.DaysUntilStart = (int)listingStandard.Slider(Settings.DaysUntilStart, 1, 999);

        listingStandard.End();
        base.DoSettingsWindowContents(inRect);
    }

    public override void WriteSettings() {
        base.WriteSettings();
        Settings.Write();
        // Reapplying after the save lets a changed day count reach the defs without a restart.
        CGQModExtensions.Apply();
    }
}

[StaticConstructorOnStartup]
public static class SettingsApplier
{
    static SettingsApplier() {
        LongEventHandler.ExecuteWhenFinished(Apply);
    }

    public static void Apply() {
        CGQModExtensions.Apply();
    }
}
