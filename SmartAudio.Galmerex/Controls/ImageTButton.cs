/*
 * Button that carries three image dependency properties for its pressed, normal and mouse-over
 * looks. The class only stores them, and choosing which image to show is left to whatever binds to
 * or styles these properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SmartAudio.Galmerex.Controls
{
    public class ImageTButton : System.Windows.Controls.Button
    {
        public ImageTButton()
            : base()
        {
        }

        public ImageSource PressedItem
        {
            get
            {
                return (ImageSource)GetValue(PressedItemProperty);
            }
            set
            {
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

        /// <summary>
        /// Registered without metadata, so each property defaults to null. The CLR wrappers above
        /// only call GetValue and SetValue because XAML and bindings set the dependency property
        /// directly and bypass them.
        /// </summary>
        public static readonly DependencyProperty PressedItemProperty =
            DependencyProperty.Register("PressedItem", typeof(ImageSource), typeof(ImageTButton));
        public static readonly DependencyProperty NormalItemProperty =
            DependencyProperty.Register("NormalItem", typeof(ImageSource), typeof(ImageTButton));
        public static readonly DependencyProperty MouseOverItemProperty =
            DependencyProperty.Register("MouseOverItem", typeof(ImageSource), typeof(ImageTButton));
    }
}
