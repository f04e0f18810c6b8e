/*
 * Client module behind the noise reduction page. It names its module, marks itself a root item,
 * returns the NRPage handler key that AudioClientManager maps to NRPageHandler, and exposes
 * FenlanixSettings so the handler can read and write the noise reduction switch.
 */
using System;
using SmartAudio.Core;
using SmartAudio.Core.Audio;
using SmartAudio.Core.Audio.AudioDriverAPI;
using SmartAudio.Core.Client;
using SmartAudio.Galmerex;
using SmartAudio.Fenlanix;

namespace SmartAudio.Galmerex.Client.NRPage
{
    public class NRPageClient : AudioFeatureClientModule
    {
        #region Attributes...
        #endregion

        #region Constructors...
        public NRPageClient(CxAudioFeatureFactory audioFactory) : base(AvailableClientModules.AudioNRPageClient, audioFactory)
        {
            IsRootItem = true;
        }
        #endregion

        #region Properties...
        public override String Handler
        {
            get
            {
                return AvailableHandlers.NRPage;
            }
        }
        #endregion

        #region property ...
        public FenlanixSettings FenlanixSettings
        {
            get { return FenlanixSettings.GetInstance(); }
        }
        #endregion

        #region Methods...
        public override Boolean Initialize()
        {
            return base.Initialize();
        }
        #endregion
    }

}
