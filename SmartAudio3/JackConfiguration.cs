/*
 * Declares delegate signatures for shutdown, showing the next jack, and jack-type updates.
 */
using SmartAudio.Core;
using CxHDAudioAPILib;

namespace SmartAudio3
{
    public delegate void ShutdownApplication();
    public delegate void ShowNextJack();
    public delegate void UpdateJackTypeHandler(CxIOJackType jackType);
}
