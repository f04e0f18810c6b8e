/*
 * Abstract base for the object that ClientManager.Start runs. Start reads its name, window style,
 * tooltip and tray option to set up the main window. It then sets ClientManager and calls
 * Initialize, and builds the pages from FeatureEnumerator.RootItems right after a true return. So
 * Initialize is where a derived controller must fill FeatureEnumerator.
 */
using System;
using CxHDAudioAPILib;
using SmartAudio.Core.Interfaces;

namespace SmartAudio.Core
{
    /// <summary>
    /// Base class of the application controllers: each one creates the clients of its pages.
    /// </summary>
    public abstract class ApplicationControllerBase
    {
        #region Declarations...
        /// <summary>
        /// Defaults to GlobalDefinitions.AppTitle until set; Start uses it as the main window
        /// title.
        /// </summary>
        private String _applicationName = GlobalDefinitions.AppTitle;
        #endregion

        #region Properties

        public abstract SmartAudioWindowStyle ApplicationWindowStyle
        {
            get;
        }

        public virtual String ApplicationName
        {
            get { return _applicationName; }
            set { _applicationName = value; }
        }

        public virtual String ApplicationTooltip
        {
            // Defaults to the application name; Start hands it to the tray icon as its hover text.
            get { return ApplicationName; }
        }

        public virtual Boolean IsSystemTrayOptionAvailable
        {
            // With false, Start creates no tray icon and no tray click handling.
            get { return false; }
        }

        public virtual Boolean EnforceDemoMode
        {
            get { return false; }
        }

        /// <summary>
        /// Holds the root clients of the pages.
        /// </summary>
        public AudioFeatureEnumerator FeatureEnumerator
        {
            get;
            set;
        }

        /// <summary>
        /// The client manager, set by the framework before <see cref="Initialize"/>.
        /// </summary>
        public IClientManager ClientManager
        {
            get;
            set;
        }
        #endregion

        #region Events
        public event DeviceCommandHandler OnDeviceChanged;

        /// <summary>
        /// Raises OnDeviceChanged with the driver's endpoint id and new state; with no subscribers
        /// it does nothing.
        /// </summary>
        public void Fire_OnDeviceChanged(string pwstrDeviceId, NewEndPointChange newState)
        {
            if (OnDeviceChanged != null)
            {
                OnDeviceChanged(pwstrDeviceId, newState);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Start sets ClientManager before calling this and passes the same manager again. A false
        /// return makes Start log an error and return without showing the window.
        /// </summary>
        public abstract bool Initialize(CxHDAudioFactory hdAudioFactory, IClientManager clientManager);

        public abstract void CreateMainPageFeatures(CxHDAudioFactory hdAudioFactory);
        #endregion
    }
}
