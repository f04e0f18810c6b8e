/*
 * Extends a list box item with three images, for its selected, unselected and mouse-over looks.
 * Each image is held in a dependency property that only forwards to GetValue and SetValue. Unset
 * images read back as null, and choosing one by state is left to whatever binds to these
 * properties.
 */
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;

namespace SmartAudio.Galmerex.Controls
{
    /// <summary>
    /// Provides the list of the image
    /// </summary>
    public class ImageListItem : ListBoxItem
    {
        public static readonly DependencyProperty SelectedItemProperty =
          DependencyProperty.Register("SelectedItem", typeof(ImageSource), typeof(ImageListItem));

        public static readonly DependencyProperty UnSelectedItemProperty =
          DependencyProperty.Register("UnSelectedItem", typeof(ImageSource), typeof(ImageListItem));

        public static readonly DependencyProperty MouseOverItemProperty =
          DependencyProperty.Register("MouseOverItem", typeof(ImageSource), typeof(ImageListItem));

        public ImageSource SelectedItem
        {
            get
            {
                // The cast holds because the property is registered as ImageSource, so SetValue
                // rejects any other type.
                return (ImageSource)GetValue(SelectedItemProperty);
            }
            set
            {
                SetValue(SelectedItemProperty, value);
            }
        }

        public ImageSource UnSelectedItem
        {
            get
            {
                return (ImageSource)GetValue(UnSelectedItemProperty);
            }
            set
            {
                SetValue(UnSelectedItemProperty, value);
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
