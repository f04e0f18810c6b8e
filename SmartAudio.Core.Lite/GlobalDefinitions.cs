using System;
using System.IO;

namespace SmartAudio.Core
{
    /// <summary>
    /// Provides the values shared by the whole application.
    /// </summary>
    public static class GlobalDefinitions
    {
        /// <summary>
        /// Name of the event through which a starting instance waits for the running one.
        /// </summary>
        public const string AppEventName = "SmartAudioAppEvent";

        /// <summary>
        /// How long, in milliseconds, the start waits for the audio device to arrive.
        /// </summary>
        public const int WaitTimeoutForDeviceArrival = 3000;

        public const string AppTitle = "SmartAudio";

        public const string AppTooltip = "SmartAudio";

        /// <summary>
        /// Gets the SmartAudio folder under the user's application data, created when missing.
        /// </summary>
        public static string AppDataFolderPath
        {
            get
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SmartAudio");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
