using System;

namespace SmartAudio.Core.WinSDKHelpers
{
    /// <summary>
    /// Describes a switch of the user's session.
    /// </summary>
    public class SessionSwitchEventArgs : EventArgs
    {
    }
}
