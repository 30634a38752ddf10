using System;
using System.IO;

// The models and the host's state are static: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Pririnix.Tests
{
    internal static class TempSettings
    {
        /// <summary>A new settings folder for this run, which each test class points the models at before it uses them.</summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "Pririnix.Tests." + Guid.NewGuid().ToString("N"));
    }
}
