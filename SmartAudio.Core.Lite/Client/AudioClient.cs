using System;
using System.Collections.Generic;
using CxHDAudioAPILib;
using SmartAudio.Core.Interfaces;

namespace SmartAudio.Core.Client
{
    /// <summary>
    /// Base class of the clients: the model behind a page, named after the handler that shows it.
    /// </summary>
    public class AudioClient
    {
        #region Constructors
        public AudioClient(string name, CxHDAudioFactory audioFactory)
        {
            Name = name;
            ChildItemObjects = new List<AudioClient>();
        }
        #endregion

        #region Properties
        public string Name
        {
            get;
            private set;
        }

        public Boolean IsRootItem
        {
            get;
            set;
        }

        public string HeaderText
        {
            get;
            set;
        }

        public MainCategory Category
        {
            get;
            set;
        }

        public IClientManager ClientManager
        {
            get;
            set;
        }

        /// <summary>
        /// The clients whose pages this client's page holds.
        /// </summary>
        public List<AudioClient> ChildItemObjects
        {
            get;
            private set;
        }

        /// <summary>
        /// Name of the handler registered for this client's page; <c>null</c> for no page.
        /// </summary>
        public virtual String Handler
        {
            get { return null; }
        }
        #endregion

        #region Methods
        public virtual Boolean Initialize()
        {
            return true;
        }
        #endregion
    }
}
