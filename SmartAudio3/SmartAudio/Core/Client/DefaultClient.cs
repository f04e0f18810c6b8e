/*
 * Placeholder client that marks itself as a root item with an empty header, exposes a message
 * taken from a resource string, and names DefaultHandler as its handler so that handler can show
 * that message.
 */
using CxHDAudioAPILib;

namespace SmartAudio.Core.Client
{
    /// <summary>
    /// A basic derived client object for debugging/testing purposes 
    /// </summary>
    public class DefaultClient : AudioClient
    {
        public DefaultClient(CxHDAudioFactory audioFactory)
            : base(SmartAudio3.AvailableSAClientModules.DefaultClient, audioFactory)
        {
            IsRootItem = true;
            HeaderText = "";
        }

        public string Message { get { return SmartAudio3.Properties.Resources.SA_NO_CustomizationsFound; } }

        public override string Handler { get { return SmartAudio3.AvailableSAHandlers.DefaultHandler; } }

    }
}
