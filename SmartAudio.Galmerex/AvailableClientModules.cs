/*
 * String constants that name the client modules and the page handlers. AvailableHandlers values
 * are the keys AudioClientManager registers handler types under, and the module names are passed
 * to the AudioFeatureClientModule constructors.
 */
namespace SmartAudio.Galmerex
{
    public class AvailableClientModules
    {
        public const string AudioEQPageClient = "Equalizer Page Client";
        public const string AudioNRPageClient = "Noise Reduction Page Client";
        public const string AudioSidetonePageClient = "Sidetone Page Client";
        public const string AudioMixerPageClient = "Mixer Page Client";
    }

    public class AvailableHandlers
    {
        public const string MainHandler = "Main Window Handler";
        public const string EQPage = "Equalizer Page";
        public const string NRPage = "Noise Reduction Page";
        public const string SidetonePage = "Sidetone Page";
    }
}
