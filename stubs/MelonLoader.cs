/* Stand-in for MelonLoader, which can't be had here. */
using System;
using HarmonyLib;

namespace MelonLoader
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class MelonInfoAttribute : Attribute
    {
        public readonly Type SystemType;
        public readonly string Name;

        /// <summary>
        /// This stub drops the version and author; MelonLoader's attribute keeps them.
        /// </summary>
        public MelonInfoAttribute(Type type, string name, string version, string author) => (SystemType, Name) = (type, name);
    }

    public abstract class MelonMod
    {
        public MelonLogger.Instance LoggerInstance;
        public Harmony HarmonyInstance;

        public abstract void OnInitializeMelon();
    }

    public static class MelonLogger
    {
        public class Instance
        {
            private readonly string _name;

            public Instance(string name) => _name = name;

            public void Msg(string text) => Console.WriteLine($"[{_name}] {text}");

            public void Error(string text) => Msg($"ERROR {text}");
        }
    }
}
