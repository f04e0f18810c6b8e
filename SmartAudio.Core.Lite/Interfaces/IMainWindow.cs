namespace SmartAudio.Core.Interfaces
{
    /// <summary>
    /// The handler of the main window.
    /// </summary>
    public interface IMainWindow
    {
        /// <summary>
        /// Shows the active page again when the window is reopened.
        /// </summary>
        void ReactivateDefaultPage();
    }
}
