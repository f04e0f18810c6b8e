using System;
using System.Windows;
using SmartAudio.Core;
using SmartAudio.Core.Audio.AudioDriverAPI;
using SmartAudio.Galmerex;
using SmartAudio3.Handlers;

namespace SmartAudio3
{
    /// <summary>
    /// The application: detects the headset and starts the controller that fits it.
    /// </summary>
    public class SmartAudioApp : Application
    {
        #region Constructors
        public SmartAudioApp()
        {
            ClientManager = new ClientManager();
            CmdLine = new CommandLine(ClientManager.Configuration);
        }
        #endregion

        #region Properties
        public CommandLine CmdLine
        {
            get;
            private set;
        }

        public ClientManager ClientManager
        {
            get;
            private set;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Opens the driver, detects the headset and starts the Galmerex customization when the
        /// target headset is present, else the default page.
        /// </summary>
        /// <returns><c>false</c> when the controller fails to initialize.</returns>
        public bool InitInstance()
        {
            DriverAPI.initLibrary();
            DriverAPI.Authenticate(true, DriverAPI.eDeviceStatus.Initialize);

            ClientManager.RegisterHandler(AvailableSAHandlers.DefaultHandler, typeof(DefaultHandler));

            ApplicationControllerBase controller;
            if (DriverAPI.AreTargetCallarioDevicesPresent)
            {
                controller = new AudioClientManager();
            }
            else
            {
                controller = new AudioApplicationController();
            }

            return ClientManager.Start(controller);
        }
        #endregion
    }

    /// <summary>
    /// Reads the switches the application is started with.
    /// </summary>
    public class CommandLine
    {
        public const string HideDriverNotFoundMessage = "/HideDriverNotFoundMessage";

        private readonly SmartAudioConfiguration _configuration;

        public CommandLine(SmartAudioConfiguration configuration)
        {
            _configuration = configuration;
        }

        public void Parse(string[] args)
        {
            foreach (string arg in args)
            {
                if (string.Equals(arg, HideDriverNotFoundMessage, StringComparison.OrdinalIgnoreCase))
                {
                    _configuration.HideDriverNotFoundMessage = true;
                }
            }
        }
    }
}
