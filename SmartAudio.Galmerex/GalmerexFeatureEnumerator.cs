/*
 * Passes the audio factory to AudioFeatureEnumerator without adding behaviour;
 * AudioClientManager.Initialize assigns it as FeatureEnumerator.
 */
using CxHDAudioAPILib;
using SmartAudio.Core;
using SmartAudio.Core.Audio;
using SmartAudio.Core.Client;

namespace SmartAudio.Galmerex
{
    public sealed class GalmerexFeatureEnumerator : AudioFeatureEnumerator
    {
        public GalmerexFeatureEnumerator(CxHDAudioFactory audioFactory)
            : base(audioFactory)
        {
        }
    }
}
