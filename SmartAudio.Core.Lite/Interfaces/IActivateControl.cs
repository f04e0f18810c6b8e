using System;

namespace SmartAudio.Core.Interfaces
{
    /// <summary>
    /// A control that brings one of its children to the front.
    /// </summary>
    public interface IActivateControl
    {
        void ActivateHandler(Object control);
    }
}
