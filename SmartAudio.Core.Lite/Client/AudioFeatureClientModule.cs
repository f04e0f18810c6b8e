using SmartAudio.Core.Audio;

namespace SmartAudio.Core.Client
{
    /// <summary>
    /// A client that works through the audio feature factory.
    /// </summary>
    public class AudioFeatureClientModule : AudioClient
    {
        public AudioFeatureClientModule(string name, CxAudioFeatureFactory audioFeatureFactory)
            : base(name, null)
        {
            AudioFeatureFactory = audioFeatureFactory;
        }

        public CxAudioFeatureFactory AudioFeatureFactory
        {
            get;
            private set;
        }
    }
}
