// A stand-in for the parts of RimWorld and Unity that the mod calls.
using System.Globalization;
using System.Xml.Linq;
using UnityEngine;

namespace UnityEngine
{
    public struct Rect { }
}

namespace Verse
{
    public class ModContentPack { }

    public class Mod
    {
        public Mod(ModContentPack content) { }

        /// <summary>
        /// A new object is built and loaded on each call; RimWorld keeps the first one and returns
        /// it again.
        /// </summary>
        public T GetSettings<T>() where T : ModSettings, new() {
            var settings = new T();
            if (File.Exists(settings.FilePath)) {
                Scribe_Values.Node = XElement.Load(settings.FilePath);
                settings.ExposeData();
            }
            return settings;
        }

        public virtual string SettingsCategory() => "";
        public virtual void DoSettingsWindowContents(Rect inRect) { }
        /// <summary>
        /// Does nothing in this stub, unlike RimWorld, whose base writes the settings object that
        /// GetSettings made.
        /// </summary>
        public virtual void WriteSettings() { }
    }

    public abstract class ModSettings
    {
        internal string FilePath => $"Config/{GetType().Name}.xml";

        public abstract void ExposeData();

        public void Write() {
            Scribe_Values.Node = new XElement("ModSettings");
            Scribe_Values.Saving = true;
            ExposeData();
            Scribe_Values.Saving = false;
            Directory.CreateDirectory("Config");
            Scribe_Values.Node.Save(FilePath);
        }
    }

    public static class Scribe_Values
    {
        internal static XElement Node;
        internal static bool Saving;

        public static void Look<T>(ref T value, string label, T defaultValue) {
            if (Saving) {
                Node.Add(new XElement(label, value));
            } else {
                value = Node.Element(label) is { } saved ? (T)Convert.ChangeType(saved.Value, typeof(T), CultureInfo.InvariantCulture) : defaultValue;
            }
        }
    }

    public class Listing_Standard
    {
        // Where the player dragged the slider; null: not moved.
        public static float? Drag;

        public void Begin(Rect rect) { }
        public void Label(string label) => Console.WriteLine(label);

        /// <summary>
        /// No widget is drawn; the player's input is faked by Drag.
        /// </summary>
        public float Slider(float value, float min, float max) => Math.Clamp(Drag ?? value, min, max);
        public void End() { }
    }

    public static class Translator
    {
        public static Dictionary<string, string> Keyed = new();

        public static string Translate(this string key) => Keyed.GetValueOrDefault(key, key);
    }

    public class StaticConstructorOnStartup : Attribute { }

    public static class LongEventHandler
    {
        public static void ExecuteWhenFinished(Action action) => action();
    }

    public static class DefDatabase<T>
    {
        public static List<T> AllDefs = new();
    }

    public static class Log
    {
        public static void Message(string text) => Console.WriteLine(text);
        public static void Warning(string text) => Console.WriteLine(text);
        public static void Error(string text) => Console.WriteLine(text);
    }
}

namespace RimWorld
{
    public class StorytellerCompProperties_ImportantQuest
    {
        public int fireAfterDaysPassed;
    }

    public class StorytellerDef
    {
        public List<object> comps = new();
    }
}
