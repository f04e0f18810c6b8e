/*
 * Keeps a fixed number of toggle items and allows at most one of them to be on at a time. The
 * constructor attaches one handler to each item's change notification. When an item turns on, the
 * handler turns every other item off and then raises OnSelectionChanged; when an item turns off,
 * the handler only raises the event. SelectedIndex reads the first item that is on, and setting it
 * routes back through the same handler.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Controls;
using SmartAudio.Core.Client;

namespace SmartAudio.Galmerex.Controls
{
    /// <summary>
    /// Provides the UI control for a check-box list controller
    /// </summary>
    public class CheckboxList
    {
        #region Public Members

        public delegate void SelectedChangedHandler(CheckboxListItem sender);

        public event SelectedChangedHandler OnSelectionChanged;

        private List<ToggleObject> _checkboxList;

        /// <summary>
        /// Create list of the toggle items
        /// </summary>
        /// <param name="numberOfItems"></param>
        public CheckboxList(int numberOfItems)
        {
            _checkboxList = new List<ToggleObject>();

            for (int i = 0; i < numberOfItems; i++)
            {
                ToggleObject item = new CheckboxListItem();

                if (item is System.ComponentModel.INotifyPropertyChanged)
                {
                    ((System.ComponentModel.INotifyPropertyChanged)item).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(propertyChanged_PropertyChanged);
                }

                _checkboxList.Add(item);
            }
        }

        /// <summary>
        /// Gets the list of the toggle items
        /// </summary>
        public List<ToggleObject> ToggleListItems
        {
            get
            {
                return _checkboxList;
            }
        }

        /// <summary>
        /// Implement the selections of the toggle items
        /// </summary>
        void propertyChanged_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Runs for any property name the item reports, because e.PropertyName is never
            // checked; the sender's current state picks the branch.
            if ((sender as ToggleObject).IsFeatureON)
            {
                foreach (ToggleObject item in _checkboxList)
                {
                    // Detaching first stops the cleared item's own notification from re-entering
                    // this handler, where it would take the else branch and raise
                    // OnSelectionChanged for an item switched off only as a side effect.
                    if (item is System.ComponentModel.INotifyPropertyChanged)
                    {
                        ((System.ComponentModel.INotifyPropertyChanged)item).PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(propertyChanged_PropertyChanged);
                    }

                    if ((sender != item) && (item.IsFeatureON))
                    {
                        item.IsFeatureON = false;
                        item.FirePropertyChanged("IsFeatureON");
                    }

                    if (item is System.ComponentModel.INotifyPropertyChanged)
                    {
                        ((System.ComponentModel.INotifyPropertyChanged)item).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(propertyChanged_PropertyChanged);
                    }
                }

                if (OnSelectionChanged != null)
                {
                    OnSelectionChanged(sender as CheckboxListItem);
                }
            }
            else
            {
                if (OnSelectionChanged != null)
                {
                    OnSelectionChanged(sender as CheckboxListItem);
                }
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected toggle item
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                // Starts at -1 so the first increment gives 0. For items off, on, on the loop
                // stops at index 1; an empty list, or one with every item off, returns -1.
                int index = -1;
                bool isActive = false;

                foreach (ToggleObject item in _checkboxList)
                {
                    index++;

                    if (item.IsFeatureON)
                    {
                        isActive = true;
                        break;
                    }
                }

                if (isActive == false)
                {
                    return -1;
                }
                else
                {
                    return index;
                }
            }

            set
            {
                // Clears every item that is on while the handler stays attached; the item's
                // setter notifies once, which takes the handler's else branch.
                if (value == -1)
                {
                    foreach (ToggleObject item in _checkboxList)
                    {
                        if (item.IsFeatureON)
                        {
                            item.IsFeatureON = false;
                        }
                    }
                }
                else
                {
                    // Only the chosen item is set; its setter's notification reaches the handler,
                    // which turns the others off. A value other than -1 outside 0 to Count - 1
                    // makes the list indexer throw.
                    _checkboxList[value].IsFeatureON = true;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Provides the properties of the CheckBox control
    /// </summary>
    public class CheckboxListItem : ToggleObject
    {
        public CheckboxListItem()
            : base("CheckboxListItem", null)
        {
        }

        public override bool IsFeatureON
        {
            get
            {
                return base.IsFeatureON;
            }
            set
            {
                // Announces IsFeatureON after every store, so each change made through this
                // property is reported to listeners.
                base.IsFeatureON = value;
                base.FirePropertyChanged("IsFeatureON");
            }
        }
    }
}
