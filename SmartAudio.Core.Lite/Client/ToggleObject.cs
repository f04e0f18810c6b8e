using System.ComponentModel;
using CxHDAudioAPILib;

namespace SmartAudio.Core.Client
{
    /// <summary>
    /// A client for a feature that is on or off.
    /// </summary>
    public class ToggleObject : AudioClient, INotifyPropertyChanged
    {
        #region Declarations...
        private bool _isFeatureON;
        #endregion

        public ToggleObject(string name, CxHDAudioFactory audioFactory)
            : base(name, audioFactory)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets whether the feature is on; stores the value only.
        /// </summary>
        public virtual bool IsFeatureON
        {
            get { return _isFeatureON; }
            set { _isFeatureON = value; }
        }

        public void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
