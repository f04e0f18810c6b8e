/*
 * Runs the main window: a tab container for handler pages plus a headphone surround checkbox that
 * is kept in step with the audio driver and the device's report. The constructor starts a
 * background thread. That thread polls for the target device, starts the driver report once the
 * device is present, and on each incoming report runs OnChangeDolbyHP on the UI thread through the
 * Dispatcher. Connect must run before clicks, page selection or reinitialisation, because those
 * use the AudioClient it stores. The report thread and the device-removal handler share
 * m_DevicePlugin under m_DevicePluginLock, and application exit stops the thread.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Threading;

using SmartAudio.Core;
using SmartAudio.Core.Interfaces;
using SmartAudio.Core.Client;
using SmartAudio.Core.Handlers.Containers;
using SmartAudio.Core.Audio.AudioDriverAPI;
using SmartAudio.Fenlanix;
using SmartAudio.Galmerex.Shared;
using SmartAudio.Galmerex.Controls;
using SmartAudioTabItem = SmartAudio.Galmerex.Controls.SmartAudioTabItem;
using System.ComponentModel;

using System.Windows.Media.Animation;

namespace SmartAudio.Galmerex
{
    /// <summary>
    /// Main Page Window of the application
    /// </summary>
    public partial class MainWindow : Handler, System.Windows.Markup.IAddChild, IHandlerContainer<SmartAudioTabItem>, IApplicationTitleBar, IMainWindow, IActivateControl
    {
        

        /// <summary>
        /// Driver surround values. A checked box is written as 2 and only a read of 2 counts as
        /// checked; an unchecked box is written as 0.
        /// </summary>
        private const UInt64 SOUNDSOURCE_DOLBY_DISABLE = 0;
        private const UInt64 SOUNDSOURCE_VHP_ENABLE = 2;
        /// <summary>
        /// Measured once on Loaded. Clicks are treated as drags only when they fall inside this
        /// rectangle.
        /// </summary>
        private Rect _titleRect;
        private ContainmentController<SmartAudioTabItem> _containerController;
        /// <summary>
        /// Looked up lazily by ActivePage from the client manager's global objects, then reused.
        /// </summary>
        private GlobalSessionData _globalSessionData;
        /// <summary>
        /// Holds only tab contents that are TabHandler, so that ClientManager_OnRestartApplication
        /// can refresh them.
        /// </summary>
        private List<TabHandler> _tabItems;

        private Thread m_receiveReportThread;
        /// <summary>
        /// Set by StopThread. The report loop checks it once per pass.
        /// </summary>
        private bool m_ThreadStop;
        /// <summary>
        /// True once startReport has succeeded for a present device. The report thread sets it and
        /// device removal clears it, both under m_DevicePluginLock.
        /// </summary>
        private bool m_DevicePlugin;
        private readonly object m_DevicePluginLock = new object();

        private SmartAudioSettings _settings;
        /// <summary>
        /// Null until Connect runs. Mouse clicks, ReInitiailize and ActivePage all dereference it.
        /// </summary>
        private AudioClient _audioClient;

        #region Constructors
        public MainWindow() : base("Main Window Handler")
        {
            InitializeComponent();
            MouseLeftButtonDown += new MouseButtonEventHandler(MainWindow_MouseLeftButtonDown);
            Loaded += new RoutedEventHandler(MainWindow_Loaded);
            _containerController = new ContainmentController<SmartAudioTabItem>(this);
            // OnPreviewKeyDown sets this flag and OnPreviewMouseDown clears it, so it records
            // whether the last input came from the keyboard.
            TempGlobals.g_IsKeyboardCommand = false;
            EnableDragging = true;
            _tabItems = new List<TabHandler>();

            // The close button only hides the application's main window; it does not close it.
            _closeButton.Click += new RoutedEventHandler(_okButton_Click);
      
            m_DevicePlugin = false;

            // The report thread starts here, before Connect. Until a report arrives it uses only
            // DriverAPI and the lock, so it does not depend on _audioClient.
            m_receiveReportThread = new Thread(new ThreadStart(receiveHIDReport));
            m_receiveReportThread.Start();

            Application.Current.Exit += StopThread;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Enables/Disables dragging of the Window using the TitleBar
        /// </summary>
        public bool EnableDragging
        {
            get;
            set;
        }
        #endregion

        #region Event Handling
        private void _minimize_Click(Object sender, RoutedEventArgs e)
        {
            // The window never minimises itself; it leaves that to whatever handles
            // OnMinimizeWindow, and does nothing when no handler is attached.
            if (OnMinimizeWindow != null)
            {
                OnMinimizeWindow(this);
            }
        }

        private void _okButton_Click(Object sender, RoutedEventArgs e)
        {
            Application.Current.MainWindow.Visibility = Visibility.Hidden;
        }

        private void MainWindow_Loaded(Object sender, RoutedEventArgs e)
        {
            // ActualWidth and ActualHeight are only meaningful after layout, which is why the drag
            // area is taken on Loaded and covers the whole window at that size.
            _titleRect = new Rect(0, 0, ActualWidth, ActualHeight);
            HideBindingBox(this);
        }

        /// <summary>
        /// Walks the logical tree depth-first from root and clears FocusVisualStyle on every
        /// Control, so no keyboard focus rectangle is drawn. Children that are not
        /// DependencyObjects, such as strings, end the recursion. A failure while enumerating one
        /// node's children is logged and stops only that branch.
        /// </summary>
        private void HideBindingBox(Object root)
        {
            try
            {
                Control uiElement = root as Control;
                if (uiElement != null)
                {
                    uiElement.FocusVisualStyle = null;
                }
                if (root is DependencyObject)
                {
                    try
                    {
                        foreach (Object obj in LogicalTreeHelper.GetChildren((DependencyObject)root))
                        {
                            HideBindingBox(obj);
                        }
                    }
                    catch (Exception exc)
                    {
                        SmartAudioLog.Log("MainWindow::HideBindingBox()", Severity.Error, exc);
                    }
                }
            }
            catch (Exception exc)
            {
                SmartAudioLog.Log("MainWindow::HideBindingBox()", Severity.Error, exc);
            }
        }

        private void MainWindow_MouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
            // Brings the client manager's main window to the front on every left click, whether or
            // not the click starts a drag.
            _audioClient.ClientManager.MainWindow.Topmost = true;
            Point clickPoint = e.GetPosition((IInputElement)sender);
            // The point is in the sender's coordinates. It must lie within _titleRect, edges
            // included, and dragging must be enabled.
            if (EnableDragging && clickPoint.X >= _titleRect.X && clickPoint.X <= _titleRect.Right &&
                clickPoint.Y >= _titleRect.Y && clickPoint.Y <= _titleRect.Bottom)
            {
                if (OnDragWindow != null)
                {
                    OnDragWindow(this);
                }
            }
        }

        /// <summary>
        /// Stores the client and its settings, subscribes to restart and device-change events, and
        /// checks the first menu button. It then reads the driver into the checkbox, and only after
        /// that attaches the checkbox click handler before passing the object on to the base class.
        /// </summary>
        public override Boolean Connect(Object objectToConnect)
        {
            _audioClient = objectToConnect as AudioClient;
            if (_audioClient != null && _audioClient.ClientManager != null)
            {
                _settings = _audioClient.ClientManager.Settings;
            }
            _audioClient.ClientManager.OnRestartApplication += new RestartApplicationHandler(ClientManager_OnRestartApplication);
            _audioClient.ClientManager.ApplicationController.OnDeviceChanged += MainPageDolby_OnDeviceChanged;

            _eqPage.IsChecked = true;

            InitialDolbyStatus();
            _surroundCheck.Click += new RoutedEventHandler(_soundButton_Click);
            return base.Connect(objectToConnect);
        }

        /// <summary>
        /// For a new endpoint, re-sends the checkbox state to the device report. For a removal,
        /// stops the driver report if one was started and clears m_DevicePlugin, so the report
        /// thread calls startReport again once the device is back. Other states are ignored.
        /// </summary>
        private void MainPageDolby_OnDeviceChanged(string pwstrDeviceId, CxHDAudioAPILib.NewEndPointChange newState)
        {
            bool boxChecked = false;
            FenlanixSettings settings;
            switch (newState)
            {
                case CxHDAudioAPILib.NewEndPointChange.HDAC_EVENT_NEW_DEVICE:
                    boxChecked = (bool)_surroundCheck.IsChecked;
                    DriverAPI.writeSurroundSoundReport(boxChecked);
                    settings = FenlanixSettings.GetInstance();
                    var mode = settings.EqMode;
                    bool nrOn = settings.IsNoiseReductionON;
                    break;
                case CxHDAudioAPILib.NewEndPointChange.HDAC_EVENT_REMOVE_DEVICE:
                    // Taken so that a removal cannot clear the flag between the report thread's
                    // check of m_DevicePlugin and its startReport call.
                    lock (m_DevicePluginLock)
                    {
                        if (m_DevicePlugin)
                        {
                            DriverAPI.stopReport();
                            m_DevicePlugin = false;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// A return of -1 means the driver read failed, and the checkbox is left as it was.
        /// Otherwise 2 checks the box and any other value unchecks it (2 → checked, 0 → unchecked),
        /// and the resulting state is written to the device report.
        /// </summary>
        public void InitialDolbyStatus()
        {
            int ret = DriverAPI.getDolbyHPSurround();

            if (ret != -1)
            {
                _surroundCheck.IsChecked = ret == (long)SOUNDSOURCE_VHP_ENABLE;
                bool boxChecked = (bool)_surroundCheck.IsChecked;
                ret = DriverAPI.writeSurroundSoundReport(boxChecked);
            }
        }

        private void _soundButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int ret;
                // Click fires after the toggle, so boxChecked is the state the user just chose.
                bool boxChecked = (bool)_surroundCheck.IsChecked;
                //When setting box is not checked. we still need enable HID++ Report
                ret = DriverAPI.writeSurroundSoundReport(boxChecked);

                // A report write returning 0 counts as failure. The box is put back and the driver
                // is left unchanged.
                if (ret == 0)
                {
                    _surroundCheck.IsChecked = !boxChecked;
                    return;
                }

                // A checked box maps to 2 and an unchecked box to 0.
                ret = DriverAPI.setDolbyHPSurround((boxChecked) ? SOUNDSOURCE_VHP_ENABLE : SOUNDSOURCE_DOLBY_DISABLE);

                if (ret == -1)
                {
                    _surroundCheck.IsChecked = !boxChecked;
                    // The box has already been reverted. The throw exists only to reach the catch
                    // below, so failures are logged and never leave this handler.
                    throw new Exception("DriverAPI.setDolbyHPSurround failed.");
                }
            }
            catch (Exception exc)
            {
                SmartAudioLog.Log("MainWindow::_soundButton_Click()", Severity.Error, "Set Dolby Headphone Sound Surround failed." + exc.ToString());
            }
        }

        private void ClientManager_OnRestartApplication()
        {
            try
            {
                // Each tracked page is refreshed on restart. An exception from one page is
                // swallowed, so the remaining pages are still refreshed.
                foreach (TabHandler handler in _tabItems)
                {
                    try
                    {
                        handler.Refresh();
                    }
                    catch (Exception)
                    { 
                        // this is for uninitialized page
                    }
                }
            }
            catch (Exception)
            { 
            }
        }

        void System.Windows.Markup.IAddChild.AddChild(Object value)
        {
            // Children declared in markup are handed to the containment controller instead of
            // being added to the tab directly.
            _containerController.AddChild(value);
        }

        public Boolean AddChildItem(SmartAudioTabItem handler)
        {
            // A tab whose content implements IImageHeaderTab has its Style cleared. Every item is
            // added to _mainTab, only TabHandler contents are also recorded for restart refreshes,
            // and the method always returns true.
            IImageHeaderTab imageTab = handler.Content as IImageHeaderTab;
            if (imageTab != null)
            {
                handler.Style = null;
            }
            this._mainTab.Items.Add(handler);

            // Track all tab items globally
            if (imageTab is TabHandler)
            {
                this._tabItems.Add(imageTab as TabHandler);
            }

            return true;
        }

        void System.Windows.Markup.IAddChild.AddText(String text)
        {
            // Plain text in markup becomes a tab using the "TabItem" resource template with a
            // TextBlock as its content. FindResource throws if no resource has that key.
            SmartAudioTabItem imageHeaderTabItem = new SmartAudioTabItem();
            imageHeaderTabItem.Template = this.FindResource("TabItem") as ControlTemplate;
            TextBlock content = new TextBlock();
            content.Text = text;
            imageHeaderTabItem.Content = content;
            _mainTab.Items.Add(imageHeaderTabItem);
        }

        #endregion

        #region IHandler Properties
        public override string DisplayName
        {
            get
            {
                // A fixed name that does not depend on the connected client.
                return "Torritix Audio";
            }
        }
        #endregion

        #region IApplicationMainWindow

        public event TitleBarDragHandler OnDragWindow;
        public event MinimizeHandler OnMinimizeWindow;
        public event CloseHandler OnCloseWindow;
        #endregion

        #region IHandlerContainer Items
        /// <inheritdoc/>
        public Boolean RemoveChild(Handler handler)
        {
            // Removal compares against the items themselves, so this only matches a handler that
            // was added directly as an item. An absent item is ignored and true is still returned.
            _mainTab.Items.Remove(handler);
            return true;
        }

        /// <inheritdoc/>
        public Boolean RemoveAt(int index)
        {
            // ItemCollection.RemoveAt throws for an index outside 0..Count-1, and the exception is
            // not caught here.
            _mainTab.Items.RemoveAt(index);
            return true;
        }

        /// <inheritdoc/>
        public SmartAudioTabItem CreateChildItem(Handler handler)
        {
            // Builds the wrapper tab but does not add it to _mainTab. The caller adds it, for
            // example through AddChildItem or InserChildItem.
            SmartAudioTabItem headerTab = new SmartAudioTabItem();
            headerTab.Template = new ControlTemplate();
            headerTab.BorderThickness = new Thickness(0);
            headerTab.FocusVisualStyle = null;
            headerTab.AudioClient = handler.AudioClient;
            headerTab.Header = handler.DisplayName;
            headerTab.Content = handler;
            return headerTab;
        }

        /// <inheritdoc/>
        public void Clear()
        {
            // Only the visible tabs are cleared. _tabItems keeps its entries, so they are still
            // refreshed on restart.
            _mainTab.Items.Clear();
        }

        /// <inheritdoc/>
        public int InserChildItem(SmartAudioTabItem handler, int index)
        {
            // Returns the new item count, not the position of the inserted item. index may range
            // from 0 to Count.
            _mainTab.Items.Insert(index, handler);
            return _mainTab.Items.Count;
        }

        /// <inheritdoc/>
        public Boolean RemoveChild(SmartAudioTabItem handler)
        {
            _mainTab.Items.Remove(handler);
            return true;
        }
        #endregion

        #region IHandlerContainer Activation methods

        public void ReInitiailize()
        {
            try
            {
                // Example of the reselect: with 3 tabs and stored page 0, index 2 is selected
                // briefly and then 0; with stored page 1, index 0 and then 1. A stored page at or
                // beyond the tab count skips the reselect.
                int currentActivePage = this.ActivePage;
                if (currentActivePage < _mainTab.Items.Count && _mainTab.Items.Count > 0)
                {
                    // The following logic is sneaky
                    // If we select the index that is current, the system will not invoke the IsSelected propery to be invoked again
                    // To work around the problem I select the other item and then reselect the original item which will invoke the IsSelected property of
                    // the item we want to actually receive
                    _mainTab.SelectedIndex = (currentActivePage == 0 ? Math.Max((_mainTab.Items.Count - 1), 0) : 0);
                    SmartAudioLog.Log("MainWindow::ReInitialize()", Severity.Information, "Temporarily switched to page " + _mainTab.SelectedIndex.ToString());
                    _mainTab.SelectedIndex = currentActivePage;
                    SmartAudioLog.Log("MainWindow::ReInitialize()", Severity.Information, "Switched Back to active page " + _mainTab.SelectedIndex.ToString());
                }
                // The device report is resynced only while the client window is Normal or
                // Selected.
                if (_audioClient.ClientManager.WindowState == SmartAudioWindowState.Normal || _audioClient.ClientManager.WindowState == SmartAudioWindowState.Selected)
                {
                    ResetFWValue();
                }
            }
            catch (Exception e)
            {
                SmartAudioLog.Log("MainWindow::ReInitiailize()", Severity.Error, "Error in ReInitialize()", e);
            }
        }

        /// <summary>
        /// Re-sends the driver's current surround state to the device report without touching the
        /// checkbox. Nothing is sent when the read returns -1.
        /// </summary>
        public void ResetFWValue()
        {
            // Set Dolby Surround Value
            int ret = DriverAPI.getDolbyHPSurround();
            if (ret != -1)
            {
                DriverAPI.writeSurroundSoundReport(ret == (long)SOUNDSOURCE_VHP_ENABLE);
            }

            FenlanixSettings settings = FenlanixSettings.GetInstance();
            var eqmode = settings.EqMode;
            bool noiseReductionOn = settings.IsNoiseReductionON;
        }

        /// <inheritdoc/>
        public Int32 ActivePage
        {
            get
            {
                int activeItem = 0;
                try
                {
                    // The session object is fetched under the "FenlanixGlobal" key on first use.
                    // Any exception while fetching or reading it, including one thrown before
                    // Connect, is logged and 0 is returned, so page 0 is the fallback.
                    if (_globalSessionData == null)
                    {
                        _globalSessionData = (GlobalSessionData)_audioClient.ClientManager.GlobalObjects["FenlanixGlobal"];
                    }
                    activeItem = _globalSessionData.ActiveItem;

                }
                catch (Exception exc)
                {
                    SmartAudioLog.Log("MainWindow::ActivePage() {get}", Severity.Error, exc);
                }

                return activeItem;
            }
            set
            {
                try
                {
                    // Uses the same lazy lookup as the getter. On failure the value is logged and
                    // dropped.
                    if (_globalSessionData == null)
                    {
                        _globalSessionData = (GlobalSessionData)_audioClient.ClientManager.GlobalObjects["FenlanixGlobal"];
                    }
                    _globalSessionData.ActiveItem = value;
                }
                catch (Exception exc)
                {
                    SmartAudioLog.Log("MainWindow::ActivePage() {set}", Severity.Error, exc);
                }
            }
        }
        #endregion

        #region IContainer Activate methods

        public void SelectPage(Int32 page)
        {
            try
            {
                // Pages at or beyond the tab count are ignored. The stored ActivePage is copied
                // from SelectedIndex after the assignment, so it records what the TabControl
                // actually accepted.
                if (page < _mainTab.Items.Count && _mainTab.Items.Count > 0)
                {
                    _mainTab.SelectedIndex = page;
                    this.ActivePage = _mainTab.SelectedIndex;
                }
            }
            catch (Exception e)
            {
                SmartAudioLog.Log("MainWindow::SelectPage()", Severity.Error, "Failed to select page", e);
            }
        }
        public void ReactivateDefaultPage()
        {
            try
            {
                // Calls ReInitiailize, which restores the stored active page rather than forcing
                // page 0.
                ReInitiailize();
            }
            catch (Exception e)
            {
                SmartAudioLog.Log("MainWindow::ReactivateDefaultPage()", Severity.Error, "Failed to select page 0", e);
            }
        }
        #endregion

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Preview events tunnel from the window down, so the flag is set before any child sees
            // the key.
            TempGlobals.g_IsKeyboardCommand = true;
            base.OnPreviewKeyDown(e);            
        }

        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            TempGlobals.g_IsKeyboardCommand = false;
            base.OnPreviewMouseDown(e);
        }

        #region Implementation of IActivateControl

        /// <inheritdoc/>
        public override void ActivateHandler(Object control)
        {
             // Selects the tab holding control if it is one of the items, then asks a parent that
             // implements IActivateControl to activate this window, so activation climbs the tree.
             int index = _mainTab.Items.IndexOf(control);
             if (index != -1)
             {
                 _mainTab.SelectedIndex = index;
             }
             IActivateControl parentControl = this.Parent as IActivateControl;
             if (parentControl != null)
             {
                 parentControl.ActivateHandler(this);
             }
        }

        /// <inheritdoc/>
        public override void ActivateHandler()
        {
            // Unless the window is itself one of its tab items, the selection stays unchanged and
            // only the parent is notified.
            ActivateHandler(this);
        }

        #endregion

        private void SettingMenu_Click(object sender, RoutedEventArgs e)
        {
            // The cast assumes the click came from an ImageRadioButton; any other source type
            // throws. _eqPage maps to page 0, _nrPage to page 1, and any other button to page 2.
            ImageRadioButton target = (ImageRadioButton)e.OriginalSource;

            // The second element should contain the pages.
            if (target == _eqPage)
            {
                this.SelectPage(0);
            }
            else if (target == _nrPage)
            {
                this.SelectPage(1);
            }
            else
            {
                this.SelectPage(2);
            }
        }

        #region Some function for dolby HID++ ,diasble dolby will be in measure tab
        // receive feature report thread
        // receive dolby report will be in main window.

        public delegate void ChangeDolbyFlag(); // UI Change Function
        /// <summary>
        /// Body of the report thread. While the device is absent it polls every 200 ms. When the
        /// device appears after being absent, it waits 3 s once, then retries startReport every 25
        /// ms until it returns non-zero. After that it reads a report on each pass. Any exception
        /// is logged and ends the thread.
        /// </summary>
        public void receiveHIDReport()
        {
            int readNum = 0;
            try
            {
                int prevConnectStatus = 0;

                while (!m_ThreadStop)
                {
                    // check device connect status
                    if (DriverAPI._areTargetCallarioDevicesPresent == 1)
                    {
                        // True only on the change from absent to present. prevConnectStatus goes
                        // back to 0 whenever the device is found missing.
                        if (prevConnectStatus == 0)
                        {
                            Thread.Sleep(3000);
                        }

                        prevConnectStatus = 1;
                        lock (m_DevicePluginLock)
                        {
                            if (!m_DevicePlugin)
                            {
                                readNum = DriverAPI.startReport();
                                if (readNum == 0)
                                {
                                    Thread.Sleep(25);
                                    // continue skips the read and goes back to re-check the stop
                                    // flag and device presence before the next attempt.
                                    continue;
                                }
                                else
                                {
                                    m_DevicePlugin = true;
                                }
                            }
                        }

                        readNum = DriverAPI.readSurroundSoundReport();
                        if (readNum == 1)
                        {
                            // Invoke blocks this thread until OnChangeDolbyHP has finished on the
                            // UI thread, so reports are handled one at a time.
                            Dispatcher.Invoke(new ChangeDolbyFlag(OnChangeDolbyHP), System.Windows.Threading.DispatcherPriority.Normal);
                        }
                    }
                    else
                    {
                        prevConnectStatus = 0;
                        Thread.Sleep(200);
                        continue;
                    }
                }
            }
            catch (Exception exc)
            {
                SmartAudioLog.Log("SmartAudio.Talledex.Client.MainPage.MainPageHandler.receiveHIDReport()", Severity.Error, exc);
            }
        }

        public void OnChangeDolbyHP()
        {
            // Toggles in response to a device report. For example, with the box checked, false is
            // written; a return of 1 unchecks the box and sets the driver to 0. Any other return
            // leaves the box as it was.
            bool boxChecked = (bool)_surroundCheck.IsChecked;
            int ret = DriverAPI.writeSurroundSoundReport(!boxChecked);

            if (ret == 1)
            {
                _surroundCheck.IsChecked = !boxChecked;
                DriverAPI.setDolbyHPSurround(boxChecked ? SOUNDSOURCE_DOLBY_DISABLE : SOUNDSOURCE_VHP_ENABLE);
            }
            //Enable HID++ Report fail.
            else
            {
                _surroundCheck.IsChecked = boxChecked;
            }
        }

        //when device connect, set Dolby HP to Enable.
        public void OnEnableDolbyHP()
        {
            // Sets the driver first. The checkbox and device report are changed only if the driver
            // call did not return -1.
            int ret = DriverAPI.setDolbyHPSurround(SOUNDSOURCE_VHP_ENABLE);
            if (ret != -1)
            {
                _surroundCheck.IsChecked = true;
                DriverAPI.writeSurroundSoundReport(true);
            }

        }

        //when device connect,set Dolby HP to Disable
        public void OnDisableDolbyHP()
        {
            // Does the same as OnEnableDolbyHP, using 0 and an unchecked box.
            int ret = DriverAPI.setDolbyHPSurround(SOUNDSOURCE_DOLBY_DISABLE);
            if (ret != -1)
            {
                _surroundCheck.IsChecked = false;
                DriverAPI.writeSurroundSoundReport(false);
            }
        }
        private void StopThread(Object sender, ExitEventArgs e)
        {
            // The flag is set first, and the thread gets 500 ms to leave its loop on its own
            // before Abort ends it if it has not returned yet.
            m_ThreadStop = true;
            Thread.Sleep(500);
            m_receiveReportThread.Abort();

            m_receiveReportThread = null;
        }
        #endregion
    }
}
