/*
 * Client module behind the equalizer page. It names its module, marks itself a root item, returns
 * the EQPage handler key that AudioClientManager maps to EQPageHandler, and exposes
 * FenlanixSettings so the handler can read and write equalizer values; Initialize only defers to
 * the base.
 */
using System;
using SmartAudio.Core;
using SmartAudio.Core.Audio;
using SmartAudio.Core.Audio.AudioDriverAPI;
using SmartAudio.Core.Client;
using SmartAudio.Galmerex;
using SmartAudio.Fenlanix;

namespace SmartAudio.Galmerex.Client.EQPage
{
    public class EQPageClient : AudioFeatureClientModule
    {
        #region Attributes...
        #endregion

        #region Constructors...
        public EQPageClient(CxAudioFeatureFactory audioFactory) : base(AvailableClientModules.AudioEQPageClient, audioFactory)
        {
            IsRootItem = true;
        }
        #endregion

        #region Properties ...
        public override String Handler
        {
            get
            {
                return AvailableHandlers.EQPage;
            }
        }
        #endregion

        #region property ...
        public FenlanixSettings FenlanixSettings
        {
            // Calls GetInstance on every access instead of caching the result in a field.
            get { return FenlanixSettings.GetInstance(); }
        }
        #endregion

        #region Methods ...
        public override Boolean Initialize()
        {
            return base.Initialize();
        }
        #endregion
    }

}
