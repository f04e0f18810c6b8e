/*
 * Sets up the Galmerex audio application and keeps its main window and tray icon in step with
 * whether the driver reports target devices. Initialize stores the factories and settings,
 * registers the main window and the three page handler types, seeds OnlineStatus from the driver,
 * and builds the main client with its EQ, NR, sidetone and mixer children. An endpoint state event
 * changes OnlineStatus only after three driver checks agree with it, and the change is then posted
 * on the WPF dispatcher to _OnDeviceChanged, which passes it to Fire_OnDeviceChanged. Changes
 * arriving through OnDeviceChanged are posted again to OnDeviceStateChanged, which shows or hides
 * the window and tray icon according to DriverAPI.AreTargetCallarioDevicesPresent.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.Diagnostics;
using System.Threading;
using CxHDAudioAPILib;
using SmartAudio.Core;
using SmartAudio.Core.Audio;
using SmartAudio.Core.Client;
using SmartAudio.Core.Audio.AudioDriverAPI;
using SmartAudio.Core.Interfaces;


namespace SmartAudio.Galmerex
{
    public sealed class AudioClientManager : ApplicationControllerBase
    {
        private GlobalSessionData _globalSessionData;
        private CxHDAudioFactory _hdAudioFactory;
        private CxAudioFeatureFactory _audioFeatureFactory;
        private Client.EQPage.EQPageClient _eqPageClient;
        private Client.NRPage.NRPageClient _nrPageClient;
        private Client.SidetonePage.SidetonePageClient _sidetonePageClient;
        private Client.MixerPage.MixerPageClient _mixerPageClient;
        private IModelTrace _modelTrace;
        private SmartAudioSettings _smartAudioSettings;
        private bool PlugDeviceAction = false;
        private long _lastEvent = DateTime.Now.Ticks;
        private EventCounter<CxWindowsDeviceChange> _eventCounter = new EventCounter<CxWindowsDeviceChange>("Audio Enumerator");
        private EventCounter<NewEndPointChange> _eventCounterWin7 = new EventCounter<NewEndPointChange>("Audio Enumerator");
        /// <summary>
        /// Last presence state this class acted on. It is seeded from the driver in Initialize and
        /// flipped only after three matching driver checks, so repeated plug or unplug events while
        /// already in that state do nothing.
        /// </summary>
        private bool OnlineStatus = false;

        public AudioClientManager()
            : base()
        {
            ApplicationName = "Fenlanix";
            _globalSessionData = new GlobalSessionData();
        }


        public override SmartAudioWindowStyle ApplicationWindowStyle
        {
            get
            {
                return SmartAudioWindowStyle.UndecoratedWindow;
            }
        }

        public override String ApplicationName
        {
            get
            {
                return SmartAudio.Core.GlobalDefinitions.AppTitle;
            }
        }

        public override String ApplicationTooltip
        {
            get
            {
                return SmartAudio.Core.GlobalDefinitions.AppTooltip;
            }
        }

        public override Boolean IsSystemTrayOptionAvailable
        {
            get
            {
                return true;
            }
        }

        public override Boolean EnforceDemoMode
        {
            get
            {
                return true;
            }
        }

        #region Methods ...
        /// <summary>
        /// Order matters here: _audioFeatureFactory, MainAudioCategory and FeatureEnumerator are
        /// all read by CreateMainPageFeatures, so they must be set before it runs at the end. The
        /// method always returns true.
        /// </summary>
        public override bool Initialize(CxHDAudioFactory hdAudioFactory, IClientManager clientManager)
        {
            _hdAudioFactory = hdAudioFactory;
            _audioFeatureFactory = new CxAudioFeatureFactory(hdAudioFactory);
            _smartAudioSettings = clientManager.Settings;
            // Stores the session data in the client manager's shared object table under this key,
            // so code reading that key gets this same instance.
            clientManager.GlobalObjects["FenlanixGlobal"] = _globalSessionData;

            // These keys must match the Handler strings the page clients return; for example,
            // EQPageClient returns AvailableHandlers.EQPage, which maps to EQPageHandler here.
            clientManager.RegisterHandler(AvailableHandlers.MainHandler, typeof(MainWindow));
            clientManager.RegisterHandler(AvailableHandlers.EQPage, typeof(Client.EQPage.EQPageHandler));
            clientManager.RegisterHandler(AvailableHandlers.NRPage, typeof(Client.NRPage.NRPageHandler));
            clientManager.RegisterHandler(AvailableHandlers.SidetonePage, typeof(Client.SidetonePage.SidetonePageHandler));

            // Seeds OnlineStatus so the first endpoint event is compared against the driver's
            // current state rather than an assumed offline state.
            OnlineStatus = DriverAPI.AreTargetCallarioDevicesPresent;

            AudioFeatureCategoryEnumerator.MainAudioCategory = new MainCategory(hdAudioFactory);

            FeatureEnumerator = new GalmerexFeatureEnumerator(hdAudioFactory);

            // Endpoint events feed HDAudioEndPointEnumerator_OnEndPointStateChanged,
            // OnDeviceChanged feeds AudioClientManager_OnDeviceChanged, and application exit
            // releases the driver library.
            _hdAudioFactory.HDAudioEndPointEnumerator.OnEndPointStateChanged += HDAudioEndPointEnumerator_OnEndPointStateChanged;
            OnDeviceChanged += AudioClientManager_OnDeviceChanged;
            Application.Current.Exit += Current_Exit;

            CreateMainPageFeatures(hdAudioFactory);

            return true;
        }

        /// <summary>
        /// Builds one MainClient tagged with the main category, attaches the four feature clients
        /// in page-button order, then hands the tree to FeatureEnumerator. All four clients share
        /// _audioFeatureFactory, so Initialize must have created it first.
        /// </summary>
        public override void CreateMainPageFeatures(CxHDAudioFactory hdAudioFactory)
        {
            MainClient mainClient = new MainClient(hdAudioFactory);
            mainClient.Category = AudioFeatureCategoryEnumerator.MainAudioCategory;

            // In the order of the page buttons
            _eqPageClient = new Client.EQPage.EQPageClient(_audioFeatureFactory);
            mainClient.ChildItemObjects.Add(_eqPageClient);
            _nrPageClient = new Client.NRPage.NRPageClient(_audioFeatureFactory);
            mainClient.ChildItemObjects.Add(_nrPageClient);
            _sidetonePageClient = new Client.SidetonePage.SidetonePageClient(_audioFeatureFactory);
            mainClient.ChildItemObjects.Add(_sidetonePageClient);

            // No page: starts the endpoint notifications
            _mixerPageClient = new Client.MixerPage.MixerPageClient(_audioFeatureFactory);
            mainClient.ChildItemObjects.Add(_mixerPageClient);

            FeatureEnumerator.AddChildItem(mainClient, true, ClientManager, AudioFeatureCategoryEnumerator.MainAudioCategory, false);
        }
        #endregion

        #region Event Handlers ...
        /*Event handler for newstate of device*/
        void AudioClientManager_OnDeviceChanged(string pwstrDeviceId, NewEndPointChange newState)
        {
            // Only the five listed states are forwarded, and any other state value is dropped.
            // BeginInvoke at Send priority queues OnDeviceStateChanged on the UI dispatcher
            // without blocking the caller.
            switch (newState)
            {
                case NewEndPointChange.eDeviceRemoved:
                case NewEndPointChange.eDeviceStateChange_UnPlugged_OR_Disabled:
                case NewEndPointChange.eDeviceRemovedFromSystem:
                case NewEndPointChange.eDeviceStateChange_Plugged_OR_Enabled:
                case NewEndPointChange.eDeviceInserted:
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send, new DeviceCommandHandler(OnDeviceStateChanged), pwstrDeviceId, newState);
                    break;
            }
        }

        /// <summary>
        /// Any exception from the wait or from the release is swallowed, so application exit
        /// continues.
        /// </summary>
        private void Current_Exit(object sender, ExitEventArgs e)
        {
            try
            {
                /* To allow time to get completed before Destroying the Api Instance*/
                Thread.Sleep(500);
                DriverAPI.releaseLibrary();
            }
            catch (Exception)
            {
            }
        }

		void _hdAudioFactory_OnDeviceChanged(CxWindowsDeviceChange newChange, int line)
		{
        }

        /// <summary>
        /// Dispatcher target for confirmed state changes. The posting code supplies an empty device
        /// id, so only the state is meaningful here.
        /// </summary>
        void _OnDeviceChanged(string pwstrDeviceId, NewEndPointChange newState)
        {
            Fire_OnDeviceChanged(pwstrDeviceId, newState);
        }
        void EndPointEnumerator_OnDeviceChanged(String pwstrDeviceId, NewEndPointChange newState)
        {
        }

        /*Event handler for newstate of device*/
        private void HDAudioEndPointEnumerator_OnEndPointStateChanged(string pwstrDeviceId, NewEndPointChange newState)
        {
            // bstatus turns false as soon as one of the three driver checks disagrees with the new
            // state.
            bool bstatus = true;
            int offlineChecks = 0;
            int onlineChecks = 0;

            Trace.WriteLine("OnEndPointStateChanged: " + pwstrDeviceId + " State=" + newState.ToString() + " Out");
            switch (newState)
            {
                case NewEndPointChange.eDeviceInserted:
                case NewEndPointChange.eDeviceStateChange_Plugged_OR_Enabled:
                    if (OnlineStatus == false)
                    {
                        // Requires three consecutive true results from
                        // updateFenlanixAndrusState(false), and the first false result ends the
                        // loop. Example: results true, true, false leave onlineChecks at 2 and
                        // bstatus false, so the method returns and OnlineStatus stays false.
                        do
                        {
                            if ((DriverAPI.updateFenlanixAndrusState(false) != true))
                            {
                                bstatus = false;
                                break;
                            }

                            onlineChecks++;
                        }
                        while (onlineChecks < 3);


                        if (bstatus == false)
                        {
                            return;
                        }

                        // Sets the driver flag and the local status to online together, then posts
                        // the plug change at Send priority so the follow-up runs on the dispatcher
                        // thread.
                        DriverAPI._areTargetCallarioDevicesPresent = 1;
                        OnlineStatus = true;
                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send, new DeviceCommandHandler(_OnDeviceChanged), "", NewEndPointChange.eDeviceStateChange_Plugged_OR_Enabled);
                    }
                    break;
                case NewEndPointChange.eDeviceRemoved:
                case NewEndPointChange.eDeviceStateChange_UnPlugged_OR_Disabled:
                    if (OnlineStatus == true)
                    {
                        // Mirror of the plug case: all three checks must return false. A single
                        // true result breaks out of the loop and leaves OnlineStatus true.
                        do
                        {
                            if ((DriverAPI.updateFenlanixAndrusState(false) != false))
                            {
                                bstatus = false;
                                break;
                            }
                            offlineChecks++;
                        }
                        while (offlineChecks < 3);

                        if (bstatus == false) break;

                        OnlineStatus = false;
                        DriverAPI._areTargetCallarioDevicesPresent = -1;
                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send, new DeviceCommandHandler(_OnDeviceChanged), "", NewEndPointChange.eDeviceStateChange_UnPlugged_OR_Disabled);
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs on the UI thread. It decides from DriverAPI.AreTargetCallarioDevicesPresent rather
        /// than from newState alone, so a plug event is ignored while the driver reports no target
        /// device, and an unplug event is ignored while it still reports one.
        /// </summary>
        private void OnDeviceStateChanged(string pwstrDeviceId, NewEndPointChange newState)
        {
            switch (newState)
            {
                case NewEndPointChange.eDeviceInserted:
                case NewEndPointChange.eDeviceStateChange_Plugged_OR_Enabled:
                    if (DriverAPI.AreTargetCallarioDevicesPresent)
                    {
                        if (!Application.Current.MainWindow.IsVisible)
                        {
                            // resetSidetone runs only when the window goes from hidden to visible,
                            // not on every plug event.
                            DriverAPI.resetSidetone();
                            Application.Current.MainWindow.Visibility = Visibility.Visible;
                        }
                        if (!_smartAudioSettings.ShowSystemTrayIcon)
                        {
                            _smartAudioSettings.ShowSystemTrayIcon = true;
                        }
                    }
                    break;
                case NewEndPointChange.eDeviceRemoved:
                case NewEndPointChange.eDeviceStateChange_UnPlugged_OR_Disabled:
                    if (!DriverAPI.AreTargetCallarioDevicesPresent)
                    {
                        if (Application.Current.MainWindow.IsVisible)
                        {
                            Application.Current.MainWindow.Visibility = Visibility.Hidden;
                        }
                        if (_smartAudioSettings.ShowSystemTrayIcon)
                        {
                            _smartAudioSettings.ShowSystemTrayIcon = false;
                        }
                    }
                    break;
            }
        }

        #endregion
    }
}
