using System;
using CxHDAudioAPILib;

namespace SmartAudio.Core.Client
{
    /// <summary>
    /// The client of the main window, whose children are the pages.
    /// </summary>
    public class MainClient : AudioClient
    {
        public MainClient(CxHDAudioFactory audioFactory)
            : base(AvailableClientModules.MainClient, audioFactory)
        {
            IsRootItem = true;
        }

        public override String Handler
        {
            get { return AvailableHandlers.MainHandler; }
        }
    }
}
