/*
 * Extends the check box with images for its checked and unchecked states, a disabled image for
 * each, and one mouse-over image shared by both states. The five images are dependency properties
 * with a null default, read and written through thin wrappers. Checking itself is handled entirely
 * by the base check box.
 */
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;

namespace SmartAudio.Galmerex.Controls
{
    /// <summary>
    /// Provides the UI control for a CheckBox controller with a check and uncheck image
    /// </summary>
    public class ImageCheckBox : CheckBox
    {
        /// <summary>
        /// Registered for this owner type, so the same property names on the other image controls
        /// stay separate. Registering a name twice for one owner would throw when the type loads.
        /// </summary>
        public static readonly DependencyProperty CheckedItemProperty =
          DependencyProperty.Register("CheckedItem", typeof(ImageSource), typeof(ImageCheckBox));

        public static readonly DependencyProperty UnCheckedItemProperty =
          DependencyProperty.Register("UnCheckedItem", typeof(ImageSource), typeof(ImageCheckBox));

        public static readonly DependencyProperty CheckedItemDisabledProperty =
          DependencyProperty.Register("CheckedItemDisabled", typeof(ImageSource), typeof(ImageCheckBox));

        public static readonly DependencyProperty UnCheckedItemDisabledProperty =
          DependencyProperty.Register("UnCheckedItemDisabled", typeof(ImageSource), typeof(ImageCheckBox));

        /// <summary>
        /// A single mouse-over image serves both the checked and the unchecked state.
        /// </summary>
        public static readonly DependencyProperty MouseOverItemProperty =
          DependencyProperty.Register("MouseOverItem", typeof(ImageSource), typeof(ImageCheckBox));

        public ImageSource CheckedItem
        {
            get
            {
                // The cast always succeeds because SetValue accepts only ImageSource values or
                // null for this property.
                return (ImageSource)GetValue(CheckedItemProperty);
            }
            set
            {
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
