using CxHDAudioAPILib;

namespace SmartAudio.Core
{
    public enum SmartAudioWindowStyle
    {
        Quiet,
        UndecoratedWindow
    }

    public enum SmartAudioWindowState
    {
        Normal,
        Selected,
        Hidden
    }

    public delegate void DeviceCommandHandler(string pwstrDeviceId, NewEndPointChange newState);

    public delegate void RestartApplicationHandler();

    /// <summary>
    /// Holds the state shared by the pages while the application runs.
    /// </summary>
    public static class TempGlobals
    {
        /// <summary>
        /// Whether the last user command came from the keyboard.
        /// </summary>
        public static bool g_IsKeyboardCommand;
    }

    /// <summary>
    /// Names a counter of the events of type <typeparamref name="T"/>.
    /// </summary>
    public class EventCounter<T>
    {
        public EventCounter(string name)
        {
        }
    }
}
