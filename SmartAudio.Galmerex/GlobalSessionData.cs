using System.Linq;

namespace SmartAudio.Galmerex
{
    using System.Linq;

    /// <summary>
    /// Provides global values to Smart Audio 2.0 application.
    /// </summary>
    public class GlobalSessionData
    {
        /// <summary>
        /// Gets or sets the active from selectable sound effects in Smart Audio 2.0.
        /// </summary>
        public int ActiveItem { get; set; }
    }
}
