/*
 * Extends the standard check box with six image slots, one for each pairing of the checked or
 * unchecked state with the normal, mouse-over and pressed look. Each slot is a dependency property
 * registered without metadata, so an unset slot reads back as null, and each CLR property only
 * forwards to GetValue or SetValue. The class never picks an image itself; choosing one by state
 * is left to whatever binds to these properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SmartAudio.Galmerex.Controls
{
    /// <summary>
    /// Provides the UI control for a CheckBox controller with a check and uncheck image
    /// </summary>
    public class ImageTCheckBox : CheckBox
    {
        /// <summary>
        /// The registered name must match the CLR property name so XAML and bindings can resolve
        /// it. The same name may be registered again on another owner type, but registering it
        /// twice for this owner throws when the type loads.
        /// </summary>
        public static readonly DependencyProperty CheckedItemProperty =
          DependencyProperty.Register("CheckedItem", typeof(ImageSource), typeof(ImageTCheckBox));

        public static readonly DependencyProperty UnCheckedItemProperty =
          DependencyProperty.Register("UnCheckedItem", typeof(ImageSource), typeof(ImageTCheckBox));

        public static readonly DependencyProperty CheckedItemMouseOverProperty =
          DependencyProperty.Register("CheckedItemMouseOver", typeof(ImageSource), typeof(ImageTCheckBox));

        public static readonly DependencyProperty UnCheckedItemMouseOverProperty =
          DependencyProperty.Register("UnCheckedItemMouseOver", typeof(ImageSource), typeof(ImageTCheckBox));

        public static readonly DependencyProperty CheckedItemPressedProperty =
          DependencyProperty.Register("CheckedItemPressed", typeof(ImageSource), typeof(ImageTCheckBox));

        public static readonly DependencyProperty UnCheckedItemPressedProperty =
          DependencyProperty.Register("UnCheckedItemPressed", typeof(ImageSource), typeof(ImageTCheckBox));

        public ImageSource CheckedItem
        {
            get
            {
                return (ImageSource)GetValue(CheckedItemProperty);
            }
            set
            {
                // XAML, styles and bindings write the value through SetValue directly and skip
                // this setter, so logic added here would not run for them.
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

        public ImageSource CheckedItemMouseOver
        {
            get
            {
                return (ImageSource)GetValue(CheckedItemMouseOverProperty);
            }
            set
            {
                SetValue(CheckedItemMouseOverProperty, value);
            }
        }

        public ImageSource UnCheckedItemMouseOver
        {
            get
            {
                return (ImageSource)GetValue(UnCheckedItemMouseOverProperty);
            }
            set
            {
                SetValue(UnCheckedItemMouseOverProperty, value);
            }
        }

        public ImageSource CheckedItemPressed
        {
            get
            {
                return (ImageSource)GetValue(CheckedItemPressedProperty);
            }
            set
            {
                SetValue(CheckedItemPressedProperty, value);
            }
        }

        public ImageSource UnCheckedItemPressed
        {
            get
            {
                return (ImageSource)GetValue(UnCheckedItemPressedProperty);
            }
            set
            {
                SetValue(UnCheckedItemPressedProperty, value);
            }
        }
    }
}
