/*
 * Shows a DefaultClient's message in a text block. Connect accepts only a DefaultClient and
 * returns false for any other object.
 */
using SmartAudio.Core;
using SmartAudio.Core.Client;

namespace SmartAudio3.Handlers
{

    /// <summary>
    /// Interaction logic for DefaultHandler.lite.xaml
    /// </summary>
    public partial class DefaultHandler : Handler
    {
        DefaultClient _defaultClient;

        public DefaultHandler()
            : base()
        {
            InitializeComponent();
        }

        public override bool Connect(object objectToConnect)
        {
            // Runs before the type check, so the base class still sees an object that is then
            // rejected.
            base.Connect(objectToConnect);

            _defaultClient = objectToConnect as DefaultClient;
            if (null == _defaultClient)
            {
                return false;
            }

            FontSize = 24;
            _textBlock.Text = _defaultClient.Message;
            return true;
        }


    }
}
