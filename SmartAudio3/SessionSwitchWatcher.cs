/*
 * Declares the internal callback signature that receives session switch event arguments.
 */
using System.Windows.Threading;
using SmartAudio.Core.WinSDKHelpers;

namespace SmartAudio3
{
    internal delegate void SessionEventHandler(SessionSwitchEventArgs args);
}
