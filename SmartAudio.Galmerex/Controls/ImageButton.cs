/*
 * Extends the button with a pressed image, a normal image, and two disabled images. Each image is
 * a dependency property with a null default, exposed through wrappers that only call GetValue and
 * SetValue. Clicks and commands work exactly as they do on the base button.
 */
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;

namespace SmartAudio.Galmerex.Controls
{
    /// <summary>
    /// Provides the UI control for a Button controller with a pressed and normal image
    /// </summary>
    public class ImageButton : Button
    {
        public static readonly DependencyProperty PressedItemProperty =
          DependencyProperty.Register("PressedItem", typeof(ImageSource), typeof(ImageButton));

        public static readonly DependencyProperty NormalItemProperty =
          DependencyProperty.Register("NormalItem", typeof(ImageSource), typeof(ImageButton));

        /// <summary>
        /// Nothing in this class decides between the two disabled images; that choice is left to
        /// whatever reads these properties.
        /// </summary>
        public static readonly DependencyProperty SelectedItemDisabledProperty =
          DependencyProperty.Register("SelectedItemDisabled", typeof(ImageSource), typeof(ImageButton));

        public static readonly DependencyProperty UnselectedItemDisabledProperty =
          DependencyProperty.Register("UnselectedItemDisabled", typeof(ImageSource), typeof(ImageButton));

        public ImageSource PressedItem
        {
            get
            {
                return (ImageSource)GetValue(PressedItemProperty);
            }
            set
            {
                // Values set from XAML or a binding go straight to SetValue and bypass this
                // setter.
                SetValue(PressedItemProperty, value);
            }
        }

        public ImageSource NormalItem
        {
            get
            {
                return (ImageSource)GetValue(NormalItemProperty);
            }
            set
            {
                SetValue(NormalItemProperty, value);
            }
        }

        public ImageSource SelectedItemDisabled
        {
            get
            {
                return (ImageSource)GetValue(SelectedItemDisabledProperty);
            }
            set
            {
                SetValue(SelectedItemDisabledProperty, value);
            }
        }

        public ImageSource UnselectedItemDisabled
        {
            get
            {
                return (ImageSource)GetValue(UnselectedItemDisabledProperty);
            }
            set
            {
                SetValue(UnselectedItemDisabledProperty, value);
            }
        }
    }
}
