/*
 * Client module for the mixer feature, which does not override Handler. It exposes the factory's
 * MixerSettings and a KaraokeSettings object built from the same factory. Initialize starts the
 * mixer endpoint enumerator before running the base initialization.
 */
using System;
using SmartAudio.Core;
using SmartAudio.Core.Audio;
using SmartAudio.Core.Audio.AudioDriverAPI;
using SmartAudio.Core.Audio.Endpoints;
using SmartAudio.Core.Audio.Karaoke;
using SmartAudio.Core.Client;
using SmartAudio.Galmerex;

namespace SmartAudio.Galmerex.Client.MixerPage
{
    public class MixerPageClient : AudioFeatureClientModule
    {
        #region Attributes...
        #endregion

        #region Constructors...
        public MixerPageClient(CxAudioFeatureFactory audioFactory)
            : base(AvailableClientModules.AudioMixerPageClient, audioFactory)
        {
            IsRootItem = true;

            KaraokeSettings = new KaraokeSettings(audioFactory);
        }
        #endregion

        #region properties ...
        public MixerSettings MixerSettings
        {
            get
            {
                // Reads through the factory on each access, so it returns whatever MixerSettings
                // the factory currently holds.
                return AudioFeatureFactory.MixerSettings;
            }
        }
        public KaraokeSettings KaraokeSettings
        {
            get;
            set;
        }
        #endregion

        #region Methods ...
        public override Boolean Initialize()
        {
            AudioFeatureFactory.MixerSettings.EndPointEnumerator.Initialize();
            return base.Initialize();
        }
        #endregion
    }

}
