using System.Threading;

namespace SmartAudio.Core.WinSDKHelpers
{
    /// <summary>
    /// A system-wide named event.
    /// </summary>
    public class NamedEvent
    {
        #region Declarations...
        private readonly string _name;
        private EventWaitHandle _event;
        #endregion

        public NamedEvent(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Opens the named event if one exists.
        /// </summary>
        /// <returns><c>true</c> when the event was opened.</returns>
        public bool Connect()
        {
            return EventWaitHandle.TryOpenExisting(_name, out _event);
        }

        /// <summary>
        /// Waits until the event is signalled or the time runs out.
        /// </summary>
        /// <returns><c>true</c> when the event was signalled.</returns>
        public bool Wait(int seconds)
        {
            return _event.WaitOne(seconds * 1000);
        }

        public void Close()
        {
            _event.Close();
        }
    }
}
