/*
 * Code-behind for the equalizer tab that ties four radio buttons to the EqMode and LfeChannel
 * values in FenlanixSettings. Connect calls the base, then OnInitializeHandler, which casts the
 * client, checks the radio that matches the stored mode, and only then attaches
 * EqualizerMode_Checked, so the initial selection is not written back. After that, each radio
 * check stores a mode and an LFE state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SmartAudio.Galmerex.Controls;
using SmartAudio.Core;
using SmartAudio.Core.Client;
using SmartAudio.Galmerex.Client.EQPage;
using SmartAudio.Fenlanix;

namespace SmartAudio.Galmerex.Client.EQPage
{
    public partial class EQPageHandler : TabHandler
    {
        #region Declarations...
        /// <summary>
        /// Set by OnInitializeHandler and read by EqualizerMode_Checked; the Checked handlers are
        /// attached only after the cast succeeds.
        /// </summary>
        private EQPageClient _eqPage;
        #endregion

        #region Constructors ...
        /* default constructor */
        public EQPageHandler() : base("Equalizer Page", "EqualizerTab")
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                SmartAudioLog.Log("SmartAudio.Galmerex.Client.EQPage.EQPageHandler.EQPageHandler()", Severity.Error, ex);
            }
        }
        #endregion

        #region Methods ...
        /// <summary>
        /// Returns false only when the client is not an EQPageClient. Errors after the cast are
        /// logged, and the method still returns true.
        /// </summary>
        public bool OnInitializeHandler(object sender, AudioClient audioClient)
        {
            try
            {
                _eqPage = audioClient as EQPageClient;
                if (_eqPage == null)
                {
                    return false;
                }

                RefreshEqualizerMode(_eqPage.FenlanixSettings.EqMode);

                _gameRadio.Checked += EqualizerMode_Checked;
                _esportRadio.Checked += EqualizerMode_Checked;
                _musicRadio.Checked += EqualizerMode_Checked;
                _flatRadio.Checked += EqualizerMode_Checked;
            }
            catch (Exception ex)
            {
                SmartAudioLog.Log("SmartAudio.Galmerex.Client.EQPage.EQPageHandler.OnInitializeHandler()", Severity.Error, "Failed to initialize handler", ex);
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

        /// <summary>
        /// A mode that matches none of the four values leaves every radio unchanged. EQ_MOVIE is
        /// shown on _esportRadio.
        /// </summary>
        private void RefreshEqualizerMode(Int16 mode)
        {
            if (mode == (short)EQMode.EQ_GAME)
                _gameRadio.IsChecked = true;
            else if (mode == (short)EQMode.EQ_MOVIE)
                _esportRadio.IsChecked = true;
            else if (mode == (short)EQMode.EQ_MUSIC)
                _musicRadio.IsChecked = true;
            else if (mode == (short)EQMode.EQ_FLAT)
                _flatRadio.IsChecked = true;
        }

        /// <summary>
        /// Only the game radio turns the LFE channel on, and the other three turn it off. Each
        /// check writes both values through the settings instance.
        /// </summary>
        private void EqualizerMode_Checked(object sender, RoutedEventArgs e)
        {
            if (sender == _gameRadio)
            {
                _eqPage.FenlanixSettings.EqMode = (short)EQMode.EQ_GAME;
                _eqPage.FenlanixSettings.LfeChannel = (UInt64)LFEChannelState.GAIN_LFE_CHANNEL_ON;
            }
            else if (sender == _esportRadio)
            {
                _eqPage.FenlanixSettings.EqMode = (short)EQMode.EQ_MOVIE;
                _eqPage.FenlanixSettings.LfeChannel = (UInt64)LFEChannelState.GAIN_LFE_CHANNEL_OFF;
            }
            else if (sender == _musicRadio)
            {
                _eqPage.FenlanixSettings.EqMode = (short)EQMode.EQ_MUSIC;
                _eqPage.FenlanixSettings.LfeChannel = (UInt64)LFEChannelState.GAIN_LFE_CHANNEL_OFF;
            }
            else if (sender == _flatRadio)
            {
                _eqPage.FenlanixSettings.EqMode = (short)EQMode.EQ_FLAT;
                _eqPage.FenlanixSettings.LfeChannel = (UInt64)LFEChannelState.GAIN_LFE_CHANNEL_OFF;
            }
        }
        #endregion
    }
}
