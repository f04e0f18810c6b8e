/*
 * Code-behind for the noise reduction tab, where two radios mirror
 * FenlanixSettings.IsNoiseReductionON. Connect calls the base, then OnInitializeHandler, which
 * sets the radios from the stored value before attaching NoiseReductionOnOff_Checked, so the
 * initial state is not written back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SmartAudio.Galmerex.Controls;
using SmartAudio.Core;
using SmartAudio.Core.Client;

namespace SmartAudio.Galmerex.Client.NRPage
{
    public partial class NRPageHandler : TabHandler
    {
        #region Declarations...
        private NRPageClient _nrPage;
        #endregion

        #region Constructors ...
        /* default constructor */
        public NRPageHandler() : base("Noise Reduction Page", "NoiseReductionTab")
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                SmartAudioLog.Log("SmartAudio.Galmerex.Client.NRPage.NRPageHandler.NRPageHandler()", Severity.Error, ex);
            }
        }
        #endregion

        #region Methods ...
        public bool OnInitializeHandler(object sender, AudioClient audioClient)
        {
            try
            {
                // Returns false only when the client is not an NRPageClient. Other failures are
                // logged, and the method still returns true.
                _nrPage = audioClient as NRPageClient;
                if (_nrPage == null)
                {
                    return false;
                }
                _onRadio.IsChecked = _nrPage.FenlanixSettings.IsNoiseReductionON;
                _offRadio.IsChecked = !(_onRadio.IsChecked);

                _onRadio.Checked += NoiseReductionOnOff_Checked;
                _offRadio.Checked += NoiseReductionOnOff_Checked;

            }
            catch (Exception ex)
            {
                SmartAudioLog.Log("SmartAudio.Galmerex.Client.NRPage.NRPageHandler.OnInitializeHandler()", Severity.Error, "Failed to initialize handler", ex);
            }
            return true;
        }

        public override bool Connect(Object objectToConnect)
        {
            base.Connect(objectToConnect);
            return OnInitializeHandler(this, AudioClient);
        }

        public override void Refresh()
        {
        }

        private void NoiseReductionOnOff_Checked(object sender, RoutedEventArgs e)
        {
            // Both radios share this handler, and it reads _onRadio rather than sender, so
            // checking _offRadio stores whatever state the on radio has at that moment.
            _nrPage.FenlanixSettings.IsNoiseReductionON = (Boolean)_onRadio.IsChecked;
        }
        #endregion
    }
}
