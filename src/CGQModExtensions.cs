/*
 * Copies the configured day count into fireAfterDaysPassed of the first ImportantQuest comp on
 * each loaded storyteller def, then logs how many storytellers were changed.
 */
using RimWorld;
using System.Linq;
using Verse;

namespace ConfigurableGravshipQuest;

public static class CGQModExtensions
{
    public static void Apply() {
        // If the static settings field is still unset, this returns early and leaves the defs
        // unchanged.
        if (CGQMod.Settings == null) {
            Log.Warning("[CGQ] Settings not ready, skipping SettingsApplier.Apply()");
            return;
        }

        var list = DefDatabase<StorytellerDef>.AllDefs.ToList();
        int affectedStorytellers = 0;
        for (int i = 0; i < list.Count; i++) {
            StorytellerDef storytellerDef = list[i];
            if (storytellerDef is null) {
                continue;
            }
            var component = storytellerDef.comps.OfType<StorytellerCompProperties_ImportantQuest>().FirstOrDefault();
            if (component is not null) {
                component.fireAfterDaysPassed = CGQMod.Settings.DaysUntilStart;
                affectedStorytellers++;
            }
        }

        // Zero matches is logged as an error, because the setting then has no effect on any
        // storyteller.
        if (affectedStorytellers > 0) {
            Log.Message($"[CGQ] Applied CGQ settings to {affectedStorytellers} storytellers.");
        } else {
            Log.Error("[CGQ] No storytellers found with ImportantQuest component, no settings applied.");
        }
    }
}
