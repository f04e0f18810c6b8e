/*
 * Declares a Slider subclass with no added members, plus delegates for committed values and
 * tooltip text.
 */
using System.Windows.Controls;

namespace SmartAudio.Galmerex.Controls
{
    public class FormattedSlider : Slider
    {
    }

    public delegate void CommitValueHandler(FormattedSlider slider, double value);
    public delegate string GetToolTipText();
}
