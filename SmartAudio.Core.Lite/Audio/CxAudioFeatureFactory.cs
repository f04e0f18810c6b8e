using CxHDAudioAPILib;
using SmartAudio.Core.Audio.Endpoints;

namespace SmartAudio.Core.Audio
{
    /// <summary>
    /// Creates the audio feature settings from the driver's factory.
    /// </summary>
    public class CxAudioFeatureFactory
    {
        public CxAudioFeatureFactory(CxHDAudioFactory hdAudioFactory)
        {
            MixerSettings = new MixerSettings(hdAudioFactory);
        }

        public MixerSettings MixerSettings
        {
            get;
            private set;
        }
    }
}
