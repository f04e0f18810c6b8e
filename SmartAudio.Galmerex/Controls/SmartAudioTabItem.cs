/*
 * Extends the application's base tab item with a selected image, an unselected image, and a header
 * width and height. All four are dependency properties registered without metadata, so the images
 * default to null and the sizes default to 0, and the wrappers only forward to GetValue and
 * SetValue. The base class is named with its namespace because this class reuses the same simple
 * name.
 */
using System.Windows;
using System.Windows.Media;

namespace SmartAudio.Galmerex.Controls
{
    /// <summary>
    /// Provides the UI control for a tab item with a selected, unselected and header image.
    /// </summary>
    public class SmartAudioTabItem : Core.Handlers.Containers.SmartAudioTabItem
    {
        /// <summary>
        /// Provides the properties to show the selected image.
        /// </summary>
        public static readonly DependencyProperty SelectedTabItemProperty =
          DependencyProperty.Register("SelectedTabItem", typeof(ImageSource), typeof(SmartAudioTabItem));

        /// <summary>
        /// Provides the properties to show the unselected image.
        /// </summary>
        public static readonly DependencyProperty UnselectedTabItemProperty =
          DependencyProperty.Register("UnselectedTabItem", typeof(ImageSource), typeof(SmartAudioTabItem));

        /// <summary>
        /// Provides the properties to show the header image.
        /// </summary>
        public static readonly DependencyProperty HeaderHeightProperty =
          DependencyProperty.Register("HeaderHeight", typeof(double), typeof(SmartAudioTabItem));

        /// <summary>
        /// Provides the properties to show the header image.
        /// </summary>
        public static readonly DependencyProperty HeaderWidthProperty =
          DependencyProperty.Register("HeaderWidth", typeof(double), typeof(SmartAudioTabItem));

        /// <summary>
        /// Initializes a new instance of the SmartAudioTabItem class.
        /// </summary>
        public SmartAudioTabItem()
        {
        }

        /// <summary>
        /// Gets or sets the selected image.
        /// </summary>
        public ImageSource SelectedTabItem
        {
            get
            {
                return (ImageSource)GetValue(SelectedTabItemProperty);
            }
            set
            {
                SetValue(SelectedTabItemProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the unselected image.
        /// </summary>
        public ImageSource UnselectedTabItem
        {
            get
            {
                return (ImageSource)GetValue(UnselectedTabItemProperty);
            }
            set
            {
                // When the value is set from XAML or a binding, it bypasses this setter and goes
                // straight to SetValue.
                SetValue(UnselectedTabItemProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the header ImageSource height.
        /// </summary>
        public double HeaderHeight
        {
            get
            {
                // The unboxing cast always works: the property is registered as double, so
                // SetValue refuses other types, and the unset default is 0.0.
                return (double)GetValue(HeaderHeightProperty);
            }
            set
            {
                // A header size that is never set stays 0, not NaN, so anything sized from it gets
                // zero width or height unless a value is given.
                SetValue(HeaderHeightProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the header ImageSource width.
        /// </summary>
        public double HeaderWidth
        {
            get
            {
                return (double)GetValue(HeaderWidthProperty);
            }
            set
            {
                SetValue(HeaderWidthProperty, value);
            }
        }
    }
}
