using System;
using System.Collections.Generic;
using System.Windows;

namespace SmartAudio.Core.Interfaces
{
    /// <summary>
    /// What the controllers, clients and pages reach of the running application.
    /// </summary>
    public interface IClientManager
    {
        SmartAudioConfiguration Configuration { get; }

        SmartAudioSettings Settings { get; }

        ApplicationControllerBase ApplicationController { get; }

        Window MainWindow { get; }

        SmartAudioWindowState WindowState { get; }

        /// <summary>
        /// Objects shared by name between the controller and its pages.
        /// </summary>
        IDictionary<string, object> GlobalObjects { get; }

        event RestartApplicationHandler OnRestartApplication;

        /// <summary>
        /// Registers the handler type that shows the clients whose <c>Handler</c> is <paramref name="name"/>.
        /// </summary>
        void RegisterHandler(string name, Type handlerType);
    }
}
