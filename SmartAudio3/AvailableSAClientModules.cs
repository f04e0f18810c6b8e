/*
 * Adds the module name that DefaultClient passes to its base constructor.
 */
using SmartAudio.Core;

namespace SmartAudio3
{
    public class AvailableSAClientModules : AvailableClientModules
    {
        public const string DefaultClient = "Default Client";
    }
}
