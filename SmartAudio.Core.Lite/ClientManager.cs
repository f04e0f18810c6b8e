/*
 * Builds and runs the main window for an application controller. Start creates a WPF window and
 * gives the controller this manager and a new CxHDAudioFactory. It then walks the controller's
 * root clients depth-first, creating a handler control for each client whose Handler name was
 * registered and nesting the children's pages inside it. Handlers that draw the title bar get
 * their drag, minimize and close requests wired to the window. The IMainWindow handler is kept so
 * a tray icon click can reopen its default page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Markup;
using CxHDAudioAPILib;
using SmartAudio.Core.Client;
using SmartAudio.Core.Interfaces;
using Application = System.Windows.Application;

namespace SmartAudio.Core
{
    /// <summary>
    /// Starts the application controller and builds the main window from its clients.
    /// </summary>
    public class ClientManager : IClientManager
    {
        #region Declarations...
        /// <summary>
        /// Maps a client's Handler name to the control type that shows it; AddClient looks names up
        /// here.
        /// </summary>
        private readonly Dictionary<string, Type> _handlers = new Dictionary<string, Type>();
        private readonly Dictionary<string, object> _globalObjects = new Dictionary<string, object>();
        /// <summary>
        /// Null until Start runs, so MainWindow and WindowState need Start to have been called
        /// first.
        /// </summary>
        private Window _mainWindow;
        /// <summary>
        /// Holds the most recently added handler that implements IMainWindow; a later one replaces
        /// an earlier one.
        /// </summary>
        private IMainWindow _mainWindowHandler;
        /// <summary>
        /// Created only when the controller offers the tray option.
        /// </summary>
        private NotifyIcon _trayIcon;
        #endregion

        #region Constructors
        public ClientManager()
        {
            Configuration = new SmartAudioConfiguration();
            Settings = new SmartAudioSettings();
        }
        #endregion

        #region IClientManager Members
        public SmartAudioConfiguration Configuration
        {
            get;
            private set;
        }

        public SmartAudioSettings Settings
        {
            get;
            private set;
        }

        public ApplicationControllerBase ApplicationController
        {
            get;
            private set;
        }

        public Window MainWindow
        {
            get { return _mainWindow; }
        }

        /// <summary>
        /// Reads the main window: hidden, the active window, or else normal.
        /// </summary>
        public SmartAudioWindowState WindowState
        {
            get
            {
                // An invisible window reports Hidden whether or not it is active.
                if (!_mainWindow.IsVisible)
                {
                    return SmartAudioWindowState.Hidden;
                }
                // Visible and active gives Selected; visible but inactive gives Normal.
                return _mainWindow.IsActive ? SmartAudioWindowState.Selected : SmartAudioWindowState.Normal;
            }
        }

        public IDictionary<string, object> GlobalObjects
        {
            get { return _globalObjects; }
        }

        public event RestartApplicationHandler OnRestartApplication;

        public void RegisterHandler(string name, Type handlerType)
        {
            // The indexer replaces an earlier type registered under the same name instead of
            // throwing as Add would.
            _handlers[name] = handlerType;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the main window, initializes the controller, builds the pages of its clients
        /// and shows the window.
        /// </summary>
        /// <returns><c>false</c> when the controller fails to initialize.</returns>
        public bool Start(ApplicationControllerBase controller)
        {
            ApplicationController = controller;

            // The window exists before Initialize runs, so the controller can already reach
            // MainWindow there.
            _mainWindow = new Window();
            _mainWindow.Title = controller.ApplicationName;
            // An undecorated window has no frame to move or close it, so a title bar handler takes
            // over through ConnectWindow.
            if (controller.ApplicationWindowStyle == SmartAudioWindowStyle.UndecoratedWindow)
            {
                _mainWindow.WindowStyle = WindowStyle.None;
                _mainWindow.ResizeMode = ResizeMode.NoResize;
            }
            _mainWindow.SizeToContent = SizeToContent.WidthAndHeight;
            // Application.Current must already exist, so Start needs a running WPF Application.
            Application.Current.MainWindow = _mainWindow;

            controller.ClientManager = this;
            // Initialize runs before any page is built, so handler types it registers are found by
            // AddClient.
            if (!controller.Initialize(new CxHDAudioFactory(), this))
            {
                SmartAudioLog.Log("ClientManager::Start()", Severity.Error, "The application controller failed to initialize");
                // The window is created but never shown.
                return false;
            }

            // Root clients are placed directly in the window, in the order they were added to the
            // enumerator.
            foreach (AudioClient client in controller.FeatureEnumerator.RootItems)
            {
                AddClient(client, _mainWindow);
            }

            if (controller.IsSystemTrayOptionAvailable)
            {
                CreateTrayIcon(controller.ApplicationTooltip);
            }

            // Shown only after every page is built.
            _mainWindow.Show();
            return true;
        }

        /// <summary>
        /// Adds the page of the client to the container, then the pages of its children to the
        /// client's page; a client without a registered handler adds its children to the container.
        /// </summary>
        private void AddClient(AudioClient client, IAddChild container)
        {
            // By default a client's children go into the same container as the client itself.
            IAddChild childContainer = container;
            Type handlerType;

            // A page is built only when the client names a handler and that name was registered;
            // otherwise the client is logged and skipped.
            if (client.Handler != null && _handlers.TryGetValue(client.Handler, out handlerType))
            {
                // The registered type needs a public parameterless constructor and must derive
                // from Handler, or this line throws.
                Handler handler = (Handler)Activator.CreateInstance(handlerType);
                // The handler is connected to its client before it joins the visual tree.
                handler.Connect(client);
                container.AddChild(handler);
                ConnectWindow(handler);
                // For example, if MainClient's handler is registered, it goes into the window and
                // each child page goes into it. A child with no page passes its own children on to
                // that same main handler.
                childContainer = handler;
            }
            else
            {
                SmartAudioLog.Log("ClientManager::AddClient()", Severity.Info, client.Name + " has no page");
            }

            foreach (AudioClient child in client.ChildItemObjects)
            {
                AddClient(child, childContainer);
            }
        }

        /// <summary>
        /// Lets a title bar handler move, minimize and close the window, and keeps the main window handler.
        /// </summary>
        private void ConnectWindow(Handler handler)
        {
            // One handler can be both a title bar and the main window, so both checks run.
            IApplicationTitleBar titleBar = handler as IApplicationTitleBar;
            if (titleBar != null)
            {
                titleBar.OnDragWindow += new TitleBarDragHandler(TitleBar_OnDragWindow);
                titleBar.OnMinimizeWindow += new MinimizeHandler(TitleBar_OnMinimizeWindow);
                titleBar.OnCloseWindow += new CloseHandler(TitleBar_OnCloseWindow);
            }

            IMainWindow mainWindowHandler = handler as IMainWindow;
            if (mainWindowHandler != null)
            {
                _mainWindowHandler = mainWindowHandler;
            }
        }

        private void CreateTrayIcon(string tooltip)
        {
            _trayIcon = new NotifyIcon();
            _trayIcon.Text = tooltip;
            _trayIcon.Icon = SystemIcons.Application;
            _trayIcon.Click += new EventHandler(TrayIcon_Click);
            // The settings apply ShowSystemTrayIcon to the icon as soon as it is handed over.
            Settings.TrayIcon = _trayIcon;
            // Disposing the icon on exit removes it from the tray.
            Application.Current.Exit += new ExitEventHandler(Current_Exit);
        }
        #endregion

        #region Event Handlers
        private void TitleBar_OnDragWindow(object sender)
        {
            // DragMove only works while the left mouse button is down, so the title bar should
            // raise this from a mouse-down.
            _mainWindow.DragMove();
        }

        private void TitleBar_OnMinimizeWindow(object sender)
        {
            _mainWindow.WindowState = System.Windows.WindowState.Minimized;
        }

        private void TitleBar_OnCloseWindow(object sender)
        {
            _mainWindow.Close();
        }

        private void TrayIcon_Click(object sender, EventArgs e)
        {
            _mainWindow.Show();
            _mainWindow.Activate();
            // Only done when some added handler implemented IMainWindow.
            if (_mainWindowHandler != null)
            {
                _mainWindowHandler.ReactivateDefaultPage();
            }
        }

        private void Current_Exit(object sender, ExitEventArgs e)
        {
            // This handler is subscribed only in CreateTrayIcon, right after the icon is created,
            // so the icon is set here.
            _trayIcon.Dispose();
        }
        #endregion
    }
}
