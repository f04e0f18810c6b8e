namespace SmartAudio.Core.Audio.Karaoke
{
    /// <summary>
    /// The karaoke settings of the mixer.
    /// </summary>
    public class KaraokeSettings
    {
        public KaraokeSettings(CxAudioFeatureFactory audioFeatureFactory)
        {
        }
    }
}
