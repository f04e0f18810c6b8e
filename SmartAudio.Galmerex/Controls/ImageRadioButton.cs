/*
 * Extends the radio button with images for its checked and unchecked states, a disabled version of
 * each, and a mouse-over image. All five are dependency properties registered without metadata, so
 * they default to null, and the wrappers only forward to GetValue and SetValue. Grouping and
 * checking stay with the base radio button; this class adds no behaviour of its own.
 */
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;

namespace SmartAudio.Galmerex.Controls
{
    /// <summary>
    /// Provides the UI control for a RadioButton controller with a checked, unchecked and disabled image.
    /// </summary>
    public class ImageRadioButton : RadioButton
    {
        /// <summary>
        /// Each name is registered for this owner type, so the same names used on the other image
        /// controls do not clash. The string must match the property name for XAML to find it.
        /// </summary>
        public static readonly DependencyProperty CheckedItemProperty =
          DependencyProperty.Register("CheckedItem", typeof(ImageSource), typeof(ImageRadioButton));

        public static readonly DependencyProperty UnCheckedItemProperty =
          DependencyProperty.Register("UnCheckedItem", typeof(ImageSource), typeof(ImageRadioButton));

        public static readonly DependencyProperty CheckedItemDisabledProperty =
          DependencyProperty.Register("CheckedItemDisabled", typeof(ImageSource), typeof(ImageRadioButton));

        public static readonly DependencyProperty UnCheckedItemDisabledProperty =
          DependencyProperty.Register("UnCheckedItemDisabled", typeof(ImageSource), typeof(ImageRadioButton));

        public static readonly DependencyProperty MouseOverItemProperty =
          DependencyProperty.Register("MouseOverItem", typeof(ImageSource), typeof(ImageRadioButton));

        public ImageSource CheckedItem
        {
            get
            {
                return (ImageSource)GetValue(CheckedItemProperty);
            }
            set
            {
                // Bindings and styles call SetValue directly and never run this setter.
                SetValue(CheckedItemProperty, value);
            }
        }

        public ImageSource UnCheckedItem
        {
            get
            {
                return (ImageSource)GetValue(UnCheckedItemProperty);
            }
            set
            {
                SetValue(UnCheckedItemProperty, value);
            }
        }

        public ImageSource CheckedItemDisabled
        {
            get
            {
                return (ImageSource)GetValue(CheckedItemDisabledProperty);
            }
            set
            {
                SetValue(CheckedItemDisabledProperty, value);
            }
        }

        public ImageSource UnCheckedItemDisabled
        {
            get
            {
                return (ImageSource)GetValue(UnCheckedItemDisabledProperty);
            }
            set
            {
                SetValue(UnCheckedItemDisabledProperty, value);
            }
        }

        public ImageSource MouseOverItem
        {
            get
            {
                return (ImageSource)GetValue(MouseOverItemProperty);
            }
            set
            {
                SetValue(MouseOverItemProperty, value);
            }
        }
    }
}
