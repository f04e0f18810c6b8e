using System;
using System.Windows.Forms;

namespace SmartAudio.Core
{
    /// <summary>
    /// The user's settings of the application window.
    /// </summary>
    public class SmartAudioSettings
    {
        #region Declarations...
        private Boolean _showSystemTrayIcon = true;
        private NotifyIcon _trayIcon;
        #endregion

        /// <summary>
        /// Shows or hides the tray icon.
        /// </summary>
        public Boolean ShowSystemTrayIcon
        {
            get
            {
                return _showSystemTrayIcon;
            }
            set
            {
                _showSystemTrayIcon = value;
                if (_trayIcon != null)
                {
                    _trayIcon.Visible = value;
                }
            }
        }

        /// <summary>
        /// The tray icon that <see cref="ShowSystemTrayIcon"/> shows or hides.
        /// </summary>
        internal NotifyIcon TrayIcon
        {
            set
            {
                _trayIcon = value;
                _trayIcon.Visible = _showSystemTrayIcon;
            }
        }
    }

    /// <summary>
    /// The options given to the application at its start.
    /// </summary>
    public class SmartAudioConfiguration
    {
        /// <summary>
        /// Whether the message that the audio driver was not found stays hidden.
        /// </summary>
        public Boolean HideDriverNotFoundMessage
        {
            get;
            set;
        }
    }
}
