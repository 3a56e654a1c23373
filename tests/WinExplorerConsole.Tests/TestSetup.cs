using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// The tests share the trace listeners, the switches and the stored preferences.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinExplorerConsole.Tests
{
    internal static class TestSetup
    {
        /// <summary>
        /// Points the user's application-data folder, where the log and the preferences are
        /// written, at a new folder of the tests' own before anything reads it.
        /// </summary>
        [ModuleInitializer]
        internal static void UseOwnApplicationData()
        {
            string folder = Path.Combine(Path.GetTempPath(), "WinExplorerConsole.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
        }
    }
}
