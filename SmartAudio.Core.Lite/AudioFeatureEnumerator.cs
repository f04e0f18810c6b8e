using System;
using System.Collections.Generic;
using CxHDAudioAPILib;
using SmartAudio.Core.Client;
using SmartAudio.Core.Interfaces;

namespace SmartAudio.Core
{
    /// <summary>
    /// Keeps the root clients from which the pages are built.
    /// </summary>
    public class AudioFeatureEnumerator
    {
        #region Declarations...
        private readonly List<AudioClient> _rootItems;
        #endregion

        public AudioFeatureEnumerator(CxHDAudioFactory audioFactory)
        {
            _rootItems = new List<AudioClient>();
        }

        /// <summary>
        /// The root clients, in the order they were added.
        /// </summary>
        public IEnumerable<AudioClient> RootItems
        {
            get { return _rootItems; }
        }

        /// <summary>
        /// Hands the client and its children the client manager and category, initializes them when
        /// asked, and keeps the client as a root item.
        /// </summary>
        /// <param name="reserved">Not used.</param>
        public void AddChildItem(AudioClient client, Boolean initialize, IClientManager clientManager, MainCategory category, Boolean reserved)
        {
            Prepare(client, initialize, clientManager, category);
            _rootItems.Add(client);
        }

        private static void Prepare(AudioClient client, Boolean initialize, IClientManager clientManager, MainCategory category)
        {
            client.ClientManager = clientManager;
            client.Category = category;
            if (initialize)
            {
                client.Initialize();
            }
            foreach (AudioClient child in client.ChildItemObjects)
            {
                Prepare(child, initialize, clientManager, category);
            }
        }
    }

    /// <summary>
    /// The feature category of the main page.
    /// </summary>
    public class MainCategory
    {
        public MainCategory(CxHDAudioFactory audioFactory)
        {
        }
    }

    public static class AudioFeatureCategoryEnumerator
    {
        public static MainCategory MainAudioCategory
        {
            get;
            set;
        }
    }
}
