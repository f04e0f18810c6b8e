using System;
using System.Windows.Controls;
using SmartAudio.Core.Client;
using SmartAudio.Core.Interfaces;

namespace SmartAudio.Core
{
    /// <summary>
    /// Base class of the pages: a user control connected to the audio client that it shows.
    /// </summary>
    public class Handler : UserControl
    {
        #region Declarations...
        private readonly string _uniqueID;
        #endregion

        #region Constructors
        public Handler()
            : this(string.Empty)
        {
        }

        public Handler(string uniqueID)
        {
            _uniqueID = uniqueID;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The client that <see cref="Connect"/> connected this handler to.
        /// </summary>
        public AudioClient AudioClient
        {
            get;
            private set;
        }

        public virtual string DisplayName
        {
            get { return _uniqueID; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Connects the handler to its client.
        /// </summary>
        /// <returns><c>true</c> when given an <see cref="AudioClient"/>.</returns>
        public virtual bool Connect(Object objectToConnect)
        {
            AudioClient = objectToConnect as AudioClient;
            return AudioClient != null;
        }

        /// <summary>
        /// Shows the client's current values again; the base handler shows none.
        /// </summary>
        public virtual void Refresh()
        {
        }

        /// <summary>
        /// Passes the activation of the control up to a parent that is an <see cref="IActivateControl"/>.
        /// </summary>
        public virtual void ActivateHandler(Object control)
        {
            IActivateControl parentControl = Parent as IActivateControl;
            if (parentControl != null)
            {
                parentControl.ActivateHandler(this);
            }
        }

        public virtual void ActivateHandler()
        {
            ActivateHandler(this);
        }
        #endregion
    }
}
