/*
 * Stand-in for the audio driver's COM API (CxHDAudioAPILib). It holds only what the program names:
 * the factory, its endpoint enumerator with the endpoint state notification, and the enums. There
 * is no driver behind it: SimulateEndPointStateChange is the stand-in's way to plug or unplug an
 * endpoint, and it raises nothing before Initialize() has started the notifications.
 */
namespace CxHDAudioAPILib
{
    /// <summary>
    /// The kinds of endpoint state change the driver reports.
    /// </summary>
    public enum NewEndPointChange
    {
        eDeviceInserted,
        eDeviceRemoved,
        eDeviceRemovedFromSystem,
        eDeviceStateChange_Plugged_OR_Enabled,
        eDeviceStateChange_UnPlugged_OR_Disabled,
        HDAC_EVENT_NEW_DEVICE = eDeviceStateChange_Plugged_OR_Enabled,
        HDAC_EVENT_REMOVE_DEVICE = eDeviceStateChange_UnPlugged_OR_Disabled
    }

    /// <summary>
    /// Windows device change kinds, used by the program only as a type.
    /// </summary>
    public enum CxWindowsDeviceChange
    {
    }

    /// <summary>
    /// Jack types, used by the program only as a type.
    /// </summary>
    public enum CxIOJackType
    {
    }

    public delegate void OnEndPointStateChangedEventHandler(string pwstrDeviceId, NewEndPointChange newState);

    /// <summary>
    /// Reports the state changes of the audio endpoints.
    /// </summary>
    public class CxHDAudioEndPointEnumerator
    {
        private bool _initialized;

        public event OnEndPointStateChangedEventHandler OnEndPointStateChanged;

        /// <summary>
        /// Starts the endpoint state notifications.
        /// </summary>
        public void Initialize()
        {
            _initialized = true;
        }

        /// <summary>
        /// Simulates a plug or unplug of an endpoint; raises nothing before <see cref="Initialize"/>.
        /// </summary>
        public void SimulateEndPointStateChange(string pwstrDeviceId, NewEndPointChange newState)
        {
            if (_initialized && OnEndPointStateChanged != null)
            {
                OnEndPointStateChanged(pwstrDeviceId, newState);
            }
        }
    }

    /// <summary>
    /// Entry object of the driver API.
    /// </summary>
    public class CxHDAudioFactory
    {
        private readonly CxHDAudioEndPointEnumerator _endPointEnumerator = new CxHDAudioEndPointEnumerator();

        public CxHDAudioEndPointEnumerator HDAudioEndPointEnumerator
        {
            get { return _endPointEnumerator; }
        }
    }
}
