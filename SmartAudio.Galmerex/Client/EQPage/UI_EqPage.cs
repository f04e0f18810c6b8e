using System.Windows.Controls;
using SmartAudio.Core;
using System.Windows;
using SmartAudio.Galmerex.Controls;
using SmartAudio.Galmerex.Shared;

namespace SmartAudio.Galmerex.Client.EQPage
{
    /// <summary>
    /// The eqaulizer analog mode modes.
    /// </summary>
    enum EQMode
    {
        EQ_FLAT = 0,
        EQ_GAME = 1,
        EQ_MUSIC = 2,
        EQ_MOVIE = 3
    }

    /// <summary>
    /// State of 5.1 channel reproduction on/off.
    /// </summary>
    enum LFEChannelState
    {
        GAIN_LFE_CHANNEL_OFF = 0,
        GAIN_LFE_CHANNEL_ON = 1
    }
}
