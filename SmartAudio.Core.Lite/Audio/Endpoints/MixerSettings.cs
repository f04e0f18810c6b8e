using CxHDAudioAPILib;

namespace SmartAudio.Core.Audio.Endpoints
{
    /// <summary>
    /// The mixer's view of the audio endpoints.
    /// </summary>
    public class MixerSettings
    {
        public MixerSettings(CxHDAudioFactory hdAudioFactory)
        {
            EndPointEnumerator = hdAudioFactory.HDAudioEndPointEnumerator;
        }

        /// <summary>
        /// The driver's endpoint enumerator, which reports endpoint state changes.
        /// </summary>
        public CxHDAudioEndPointEnumerator EndPointEnumerator
        {
            get;
            private set;
        }
    }
}
