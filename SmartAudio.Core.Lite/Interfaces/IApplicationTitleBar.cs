namespace SmartAudio.Core.Interfaces
{
    public delegate void TitleBarDragHandler(object sender);

    public delegate void MinimizeHandler(object sender);

    public delegate void CloseHandler(object sender);

    /// <summary>
    /// A handler that draws the window's title bar and asks the window to move, minimize or close.
    /// </summary>
    public interface IApplicationTitleBar
    {
        event TitleBarDragHandler OnDragWindow;

        event MinimizeHandler OnMinimizeWindow;

        event CloseHandler OnCloseWindow;
    }
}
