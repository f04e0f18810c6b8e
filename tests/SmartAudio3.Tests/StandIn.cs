using System;
using System.IO;
using System.Runtime.InteropServices;
using SmartAudio.Fenlanix;

namespace SmartAudio3.Tests
{
    /// <summary>
    /// Controls of the headset stand-in, and a clean application data folder for each test.
    /// </summary>
    internal static class StandIn
    {
        private const string Library = "GalmerexAudioEffectsSDK.dll";

        [DllImport(Library)] public static extern void StandIn_SetConnected(int on);
        [DllImport(Library)] public static extern int StandIn_GetSurroundReport();
        [DllImport(Library)] public static extern int StandIn_GetNoiseReduction();
        [DllImport(Library)] public static extern int StandIn_GetEqualizerMode();
        [DllImport(Library)] public static extern ulong StandIn_GetLFEChannelGain();

        static StandIn()
        {
            // On Mono the application data folder follows XDG_CONFIG_HOME.
            string folder = Path.Combine(Path.GetTempPath(), "SmartAudio3.Tests." + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
        }

        /// <summary>
        /// Connects the headset and removes the profile file.
        /// </summary>
        public static void Reset()
        {
            StandIn_SetConnected(1);
            File.Delete(ProfileFile.Path);
        }
    }

    /// <summary>
    /// Reaches the path of the profile file, which <see cref="SettingsFile"/> keeps protected.
    /// </summary>
    internal class ProfileFile : SettingsFile
    {
        public static string Path
        {
            get { return SaveSettingsPath; }
        }
    }
}
