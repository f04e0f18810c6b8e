/*
 * Code-behind for the sidetone tab, where four radios select FenlanixSettings.SidetoneMode and a
 * window-message hook refreshes them when the main window receives WM_SIDETONECHANGE.
 * OnInitializeHandler copies InitSidetoneMode into SidetoneMode and attaches the Loaded handler.
 * On load, the radios are refreshed with their Checked handlers detached and the handlers are then
 * reattached. The main window handle is then passed to DriverAPI.setSidetoneHandle, and WndProc is
 * hooked into that window's HwndSource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using SmartAudio.Galmerex.Controls;
using SmartAudio.Core;
using SmartAudio.Core.Audio.AudioDriverAPI;
using SmartAudio.Core.Client;

namespace SmartAudio.Galmerex.Client.SidetonePage
{
    public partial class SidetonePageHandler : TabHandler
    {
        #region Constants ...
        //Windows Messages
        const int WM_SIDETONECHANGE = 0x0420;
        #endregion

        #region Declarations...
        private SidetonePageClient _sidetonePage;
        #endregion

        #region Constructors ...
        /* default constructor */
        public SidetonePageHandler() : base("Sidetone Page", "SidetoneTab")
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                SmartAudioLog.Log("SmartAudio.Galmerex.Client.SidetonePage.SidetonePageHandler.SidetonePageHandler()", Severity.Error, ex);
            }
        }
        #endregion

        #region Methods ...
        /// <summary>
        /// Hook for the main window's messages. Only WM_SIDETONECHANGE is marked handled, and every
        /// other message passes through with handled untouched. The Checked handlers stay attached
        /// here, so a radio that becomes checked also writes its mode back to SidetoneMode.
        /// </summary>
        protected virtual IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SIDETONECHANGE)
            {
                RefreshSidetoneMode(_sidetonePage.FenlanixSettings.SidetoneMode);
                handled = true;
            }
            return IntPtr.Zero;
        }

        public bool OnInitializeHandler(object sender, AudioClient audioClient)
        {
            try
            {
                _sidetonePage = audioClient as SidetonePageClient;
                if (_sidetonePage == null)
                {
                    return false;
                }

                // Each connection starts from InitSidetoneMode, so the stored SidetoneMode is
                // overwritten before the page loads.
                int mode = _sidetonePage.FenlanixSettings.InitSidetoneMode;
                _sidetonePage.FenlanixSettings.SidetoneMode = mode;
                // Removing before adding keeps a single Loaded subscription if Connect runs more
                // than once.
                this.Loaded -= new RoutedEventHandler(SidetonePageHandler_Loaded);
                this.Loaded += new RoutedEventHandler(SidetonePageHandler_Loaded);
            }
            catch (Exception ex)
            {
                SmartAudioLog.Log("SmartAudio.Galmerex.Client.SidetonePage.SidetonePageHandler.OnInitializeHandler()", Severity.Error, "Failed to initialize handler", ex);
            }
            return true;
        }

        public void SidetonePageHandler_Loaded(object sender, RoutedEventArgs e)
        {
            // Detaching first stops RefreshSidetoneMode from firing SidetoneMode_Checked and
            // writing the same mode back. The removals also prevent duplicate subscriptions when
            // Loaded fires again.
            _muteRadio.Checked -= SidetoneMode_Checked;
            _lowRadio.Checked -= SidetoneMode_Checked;
            _midRadio.Checked -= SidetoneMode_Checked;
            _highRadio.Checked -= SidetoneMode_Checked;
            RefreshSidetoneMode(_sidetonePage.FenlanixSettings.SidetoneMode);
            _muteRadio.Checked += SidetoneMode_Checked;
            _lowRadio.Checked += SidetoneMode_Checked;
            _midRadio.Checked += SidetoneMode_Checked;
            _highRadio.Checked += SidetoneMode_Checked;
            // The driver gets the same window handle whose messages WndProc watches.
            IntPtr mainWindowHandle = new WindowInteropHelper(_sidetonePage.ClientManager.MainWindow).Handle;
            DriverAPI.setSidetoneHandle(mainWindowHandle);
            HwndSource source = HwndSource.FromHwnd(mainWindowHandle);
            // RemoveHook with a new delegate for the same method and instance matches the existing
            // hook, so repeated loads leave only one hook.
            source.RemoveHook(new HwndSourceHook(WndProc));
            source.AddHook(new HwndSourceHook(WndProc));
        }

        public override bool Connect(Object objectToConnect)
        {
            base.Connect(objectToConnect);
            return OnInitializeHandler(this, AudioClient);
        }

        public override void Refresh()
        {
        }

        /// <summary>
        /// An unknown mode value leaves all radios as they are.
        /// </summary>
        private void RefreshSidetoneMode(int mode)
        {
            if (mode == (int)SidetoneMode.ST_MUTE)
                _muteRadio.IsChecked = true;
            else if (mode == (int)SidetoneMode.ST_LOW)
                _lowRadio.IsChecked = true;
            else if (mode == (int)SidetoneMode.ST_MID)
                _midRadio.IsChecked = true;
            else if (mode == (int)SidetoneMode.ST_HIGH)
                _highRadio.IsChecked = true;
        }

        private void SidetoneMode_Checked(object sender, RoutedEventArgs e)
        {
            if (sender == _muteRadio)
            {
                _sidetonePage.FenlanixSettings.SidetoneMode = (int)SidetoneMode.ST_MUTE;
            }
            else if (sender == _lowRadio)
            {
                _sidetonePage.FenlanixSettings.SidetoneMode = (int)SidetoneMode.ST_LOW;
            }
            else if (sender == _midRadio)
            {
                _sidetonePage.FenlanixSettings.SidetoneMode = (int)SidetoneMode.ST_MID;
            }
            else if (sender == _highRadio)
            {
                _sidetonePage.FenlanixSettings.SidetoneMode = (int)SidetoneMode.ST_HIGH;
            }
        }
        #endregion
    }
}
