/*
 * Declares the callback type that receives a CheckboxListItem on selection change.
 */
using System.Collections.Generic;


namespace SmartAudio.Galmerex.Controls
{
    #region Checkbox List

    public delegate void SelectedChangedHandler(CheckboxListItem item);

    #endregion
}
