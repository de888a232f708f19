/*
 * Loads the English keyed strings into the translator, registers a storyteller whose important
 * quest fires after 30 days, and starts the mod. It then prints the settings category, the
 * window's labels and the quest's day count after saving.
 */
#:project ../src/ConfigurableGravshipQuest.csproj
// Plays the game's part: starts the mod, then opens and closes its settings window.
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using ConfigurableGravshipQuest;
using RimWorld;
using UnityEngine;
using Verse;

foreach (var element in Directory.GetFiles("Languages/English/Keyed", "*.xml").SelectMany(file => XElement.Load(file).Elements())) {
    Translator.Keyed[element.Name.LocalName] = element.Value;
}
var quest = new StorytellerCompProperties_ImportantQuest { fireAfterDaysPassed = 30 };
DefDatabase<StorytellerDef>.AllDefs.Add(new StorytellerDef { comps = { quest } });
var mod = new CGQMod(new ModContentPack());
RuntimeHelpers.RunClassConstructor(typeof(SettingsApplier).TypeHandle);
Console.WriteLine(mod.SettingsCategory());
if (args.Length > 0) {
    // An optional first argument plays the slider drag; float.Parse uses the current culture and
    // throws on text that is not a number.
    Listing_Standard.Drag = float.Parse(args[0]);
}
mod.DoSettingsWindowContents(new Rect());
mod.WriteSettings();
Console.WriteLine($"The important quest fires after {quest.fireAfterDaysPassed} days.");
