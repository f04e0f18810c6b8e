/*
 * Base for the page handlers that gives each tab a style found by the resource key passed to the
 * constructor, such as EqualizerTab.
 */
using System.Windows;
using System.Windows.Controls;
using SmartAudio.Galmerex.Shared;

namespace SmartAudio.Galmerex.Controls
{
    public class TabHandler : SmartAudio.Core.Handler, IImageHeaderTab
    {
		string _style = string.Empty;
        public TabHandler()
        {
        }
        public TabHandler(string UniqueID, string style)
            : base(UniqueID)
        {
			_style = style;
        }

        #region IImageHeaderTab Members

        public virtual Style TabStyle
        {
            // FindResource throws when the key is not found, and a resource that is not a Style
            // yields null.
            get { return base.FindResource(_style) as Style; }
        }
        #endregion
    }

}
