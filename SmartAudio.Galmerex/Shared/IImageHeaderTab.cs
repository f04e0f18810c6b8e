using System.Windows;

namespace SmartAudio.Galmerex.Shared
{
    #region Interfaces 

    #region IImageHeaderTab
    /// <summary>
    /// Interface for dynamically creating background header for tab contol
    /// </summary>    
    public interface IImageHeaderTab
    {
        Style TabStyle { get; }       
    }
    #endregion

    #endregion
}
