/*
 * Checks the mod against the stubs. Each test starts with no Config folder, so settings load with
 * defaults, with no slider drag, and with one storyteller holding two important quests. Only the
 * first quest should take the configured days, and a slider drag or a saved file should change
 * them.
 */
using System.Runtime.CompilerServices;
using ConfigurableGravshipQuest;
using RimWorld;
using UnityEngine;
using Verse;
using Xunit;

namespace Tests;

public class CGQModTests
{
    readonly StorytellerCompProperties_ImportantQuest first = new() { fireAfterDaysPassed = 30 }, second = new();

    public CGQModTests() {
        if (Directory.Exists("Config")) {
            Directory.Delete("Config", true);
        }
        Listing_Standard.Drag = null;
        DefDatabase<StorytellerDef>.AllDefs = new() { new StorytellerDef { comps = { first, second } } };
    }

    [Fact]
    public void StartAppliesDefaultToFirstImportantQuestOnly() {
        new CGQMod(new ModContentPack());
        RuntimeHelpers.RunClassConstructor(typeof(SettingsApplier).TypeHandle);
        Assert.Equal(6, first.fireAfterDaysPassed);
        Assert.Equal(0, second.fireAfterDaysPassed);
    }

    [Fact]
    public void SliderIsCastDownToWholeDays() {
        var mod = new CGQMod(new ModContentPack());
        CGQMod.Settings.DaysUntilStart = 30;
        // The stub slider returns 6.7 clamped to its range, and the assertion expects the mod to
        // truncate it to 6 whole days.
        Listing_Standard.Drag = 6.7f;
        mod.DoSettingsWindowContents(new Rect());
        Assert.Equal(6, CGQMod.Settings.DaysUntilStart);
    }

    [Fact]
    public void WriteSettingsSavesAndReappliesAtOnce() {
        var mod = new CGQMod(new ModContentPack());
        CGQMod.Settings.DaysUntilStart = 12;
        mod.WriteSettings();
        Assert.Equal(12, first.fireAfterDaysPassed);
        new CGQMod(new ModContentPack());
        Assert.Equal(12, CGQMod.Settings.DaysUntilStart);
    }
}
