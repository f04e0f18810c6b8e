using System.Windows.Controls;
using SmartAudio.Core.Client;

namespace SmartAudio.Core.Handlers.Containers
{
    /// <summary>
    /// A tab item that holds the page of an audio client.
    /// </summary>
    public class SmartAudioTabItem : TabItem
    {
        public AudioClient AudioClient
        {
            get;
            set;
        }
    }
}
