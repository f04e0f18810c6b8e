/*
 * Shows an image in the combo box's selection area, chosen by the selected index from a list
 * filled through AddImage. The template part named ContentSite is looked up when the template is
 * applied. Both that step and every selection change place the image whose position matches
 * SelectedIndex, so images must be added in the same order as the items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace SmartAudio.Galmerex.Controls
{
    /// <summary>
    /// Provides the UI control for a combo-box controller with images.
    /// </summary>
    public class ImageCombobox : ComboBox
    {
        private ContentPresenter _contentPresenter = null;
        private List<Image> _images = null;

        /// <summary>
        /// Initializes a new instance of the ImageCombobox class.
        /// </summary>
        public ImageCombobox()
        {    
            _images = new List<Image>();
        }

        /// <summary>
        /// Provides communication with the combobox style control template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _contentPresenter = this.Template.FindName("ContentSite",
                this) as ContentPresenter;

            // The selection may have been set before the template existed, when no presenter was
            // known, so the current image is placed here as well.
            if (this.SelectedIndex != -1)
            {
                if (this.SelectedIndex < _images.Count)
                {
                    if (_contentPresenter != null)
                    {
                        _contentPresenter.Content = _images[this.SelectedIndex];
                    }
                }
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            // No selection, an index past the last image, or no presenter leaves the shown content
            // unchanged. With three images, index 2 shows the third image and index 3 changes
            // nothing.
            if (this.SelectedIndex != -1)
            
                if (this.SelectedIndex < _images.Count)
                {
                    if (_contentPresenter != null)
                    {
                        _contentPresenter.Content = _images[this.SelectedIndex];
                    }
                }
        }

        /// <summary>
        /// Adds image for each item.
        /// </summary>
        /// <param name="Image">The Image type.</param>
        public void AddImage(Image Image)
        {
            _images.Add(Image);
        }
    }
}
