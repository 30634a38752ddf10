using System;
using System.IO;
using ff14bot.Helpers;
using Pririnix.Models;
using Pririnix.Models.Hotkeys;
using Pririnix.Models.Jobs;

// The models and the host's state are static: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Pririnix.Tests
{
    internal static class TempSettings
    {
        /// <summary>A new settings folder for this run, which each test class points the models at before it uses them.</summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "Pririnix.Tests." + Guid.NewGuid().ToString("N"));

        /// <summary>A new object of a model, as the host would build it: it reads the model's file.</summary>
        public static T New<T>() => (T)Activator.CreateInstance(typeof(T), true);

        /// <summary>Empties the folder and gives the routine's models their defaults.</summary>
        public static void ResetRoutineModels()
        {
            JsonSettings.CharacterSettingsDirectory = Folder;
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            ZeroModel.Instance = New<ZeroModel>();
            MachinistModel.Instance = New<MachinistModel>();
            GlobalHotkeyModel.Instance = New<GlobalHotkeyModel>();
        }
    }
}
