using System.Windows.Controls;

namespace SmartAudio.Galmerex.Client.SidetonePage
{
    /// <summary>
    /// GALMEREX Sidetone Modes
    /// </summary>
    enum SidetoneMode
    {
        ST_MUTE = 0,
        ST_LOW = 1,
        ST_MID = 2,
        ST_HIGH = 3   
    }
}
