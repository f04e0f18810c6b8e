/*
 * Adds the handler name that DefaultClient returns from Handler.
 */
using SmartAudio.Core;

namespace SmartAudio3
{
    public class AvailableSAHandlers : AvailableHandlers
    {
        public const string DefaultHandler = "Default Handler";
    }
}
