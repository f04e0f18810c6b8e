/*
 * Client module behind the sidetone page. It names its module, marks itself a root item, returns
 * the SidetonePage handler key that AudioClientManager maps to SidetonePageHandler, and exposes
 * FenlanixSettings so the handler can read and write the sidetone mode.
 */
using System;
using SmartAudio.Core;
using SmartAudio.Core.Audio;
using SmartAudio.Core.Audio.AudioDriverAPI;
using SmartAudio.Core.Client;
using SmartAudio.Galmerex;
using SmartAudio.Fenlanix;

namespace SmartAudio.Galmerex.Client.SidetonePage
{
    public class SidetonePageClient : AudioFeatureClientModule
    {
        #region Attributes...
        #endregion

        #region Constructors...
        public SidetonePageClient(CxAudioFeatureFactory audioFactory) : base(AvailableClientModules.AudioSidetonePageClient , audioFactory)
        {
            IsRootItem = true;
        }
        #endregion

        #region Handler Properties...

        public override String Handler
        {
            get
            {
                return AvailableHandlers.SidetonePage;
            }
        }

        #endregion

        #region property ...
        public FenlanixSettings FenlanixSettings
        {
            get { return FenlanixSettings.GetInstance(); }
        }
        #endregion

        #region Client Methods...

        public override Boolean Initialize()
        {
            return base.Initialize();
        }
        #endregion
    }


}
