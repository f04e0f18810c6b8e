/*
 * Binds a native effects library through P/Invoke and keeps two device checks in static tri-state
 * caches, where -1 means not yet asked, 1 present and 0 absent. AreCallarioDevicesPresent asks the
 * library for a supported device. AreTargetCallarioDevicesPresent builds on that check and, after
 * a two-second pause, asks whether the target device is there. Authenticate handles device status
 * changes: when the status differs from the last one handled, it can poll until a device appears
 * or a timeout passes, then clears both caches and reruns the target check.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using SmartAudio.Core;

namespace SmartAudio.Core.Audio.AudioDriverAPI
{
    public class DriverAPI
    {
        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int initLibrary();

        /// <summary>
        /// AreCallarioDevicesPresent counts only a return of 1 as present.
        /// </summary>
        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int IsCallarioCX2076xAudio();

        /// <summary>
        /// AreTargetCallarioDevicesPresent also counts only 1 as present.
        /// </summary>
        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int IsTargetCallarioDevice();
        
        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int releaseLibrary();

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int writeSurroundSoundReport(bool on);

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getDolbyHPSurround();

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setDolbyHPSurround(UInt64 value);

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int startReport();

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int stopReport();

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int readSurroundSoundReport();

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool updateFenlanixAndrusState(bool state);

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int resetSidetone();

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int writeNoiseReductionReport(bool on);

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int writeEqualizerReport(short mode);

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getSidetoneMode();

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setSidetoneMode(int mode);

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setLFEChannelGain(UInt64 gain);

        [DllImport("GalmerexAudioEffectsSDK.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int setSidetoneHandle(IntPtr hwnd);
        
        /// <summary>
        /// Matches the literal in every DllImport above; the attributes do not read this constant,
        /// so changing it does not redirect them.
        /// </summary>
        public const string AudioAPIDLLName = "GalmerexAudioEffectsSDK.dll";

        /// <summary>               
        /// Checks if Callario supported audio device is present in the target platform
        /// </summary>   
        /// <param name="useCachedValues">Determines whether to use cahed value or not</param>
        /// <returns>Boolean status</returns>  
        public static bool AreCallarioDevicesPresent(bool useCachedValues)
        {
            // If the native call throws, the result stays false and the cache keeps its earlier
            // value, so an unset cache is queried again next time.
            bool areDevicesPresent = false;

            // Passing false forces a fresh native query even when a value is cached, and the new
            // result overwrites the cache.
            if (-1 == _areCallarioDevicesPresent || !useCachedValues)
            {
                try
                {
                    int presense = IsCallarioCX2076xAudio();
                    // Any other value, such as 0 or -1, is cached as absent (0).
                    if (1 == presense)
                    {
                        areDevicesPresent = true;
                        _areCallarioDevicesPresent = 1;
                    }
                    else
                    {
                        _areCallarioDevicesPresent = 0;
                    }
                    SmartAudioLog.Log("AudioDriverAPI::AreCallarioDevicesPresent{get}", Severity.Info, areDevicesPresent ? "Yes" : "No");
                    Trace.WriteLine("DriverAPI.AreCallarioDevicesPresent() returned " + presense + (areDevicesPresent ? " Yes" : " No"));
                }
                catch (Exception ex)
                {
                    SmartAudioLog.Log("AudioDriverAPI::AreCallarioDevicesPresent{get}", Severity.Error, ex);
                }
            }
            else
            {
                // Cached path: 1 gives true and 0 gives false.
                areDevicesPresent = (1 == _areCallarioDevicesPresent);
            }

            return areDevicesPresent;
        }


        /// <summary>               
        /// Checks if Callario SmartAudio supported target audio device is present in the target platform
        /// </summary>       
        /// <returns>Boolean status</returns>  
        public static bool AreTargetCallarioDevicesPresent
        {
            get
            {
                bool areTargetDevicesPresent = false;

                // This cache can't be bypassed by a flag; only Authenticate, or code writing the
                // public field, sets it back to -1.
                if (-1 == _areTargetCallarioDevicesPresent)
                {
                    // Uses the cached general check, so a stale present result there leads
                    // straight to the target query.
                    if (AreCallarioDevicesPresent(true))
                    {
                        try
                        {
                            // Blocks the calling thread for two seconds on each uncached read
                            // where a supported device is found, including the redetect step in
                            // Authenticate.
                            Thread.Sleep(2000);                 // To let the driver reports that the target device present.

                            int presense = IsTargetCallarioDevice();
                            if (1 == presense)
                            {
                                areTargetDevicesPresent = true;
                                _areTargetCallarioDevicesPresent = 1;
                                SmartAudioLog.Log("AudioDriverAPI::AreTargetCallarioDevicesPresent{get}", Severity.Info, "Target Callario device is found (CX20763)");
                            }
                            else
                            {
                                areTargetDevicesPresent = false;
                                _areTargetCallarioDevicesPresent = 0;
                                SmartAudioLog.Log("AudioDriverAPI::AreTargetCallarioDevicesPresent{get}", Severity.Error, "No target Callario devices found");
                            }
                            Trace.WriteLine("Device changed DriverAPI.AreTargetCallarioDevicesPresent() returned " + presense + (areTargetDevicesPresent ? "  Yes" : " No"));
                        }
                        catch (Exception ex)
                        {
                            // The cache stays at -1, so the next read retries.
                            SmartAudioLog.Log("AudioDriverAPI::AreTargetCallarioDevicesPresent{get}", Severity.Error, ex);
                        }
                    }
                    else
                    {
                        // No supported device: the target is cached as absent without the pause or
                        // the native call.
                        _areTargetCallarioDevicesPresent = 0;
                    }
                }
                else
                {
                    areTargetDevicesPresent = (1 == _areTargetCallarioDevicesPresent);
                }

                return areTargetDevicesPresent;
            }
        }

        /// <summary>
        /// Tri-state cache for AreCallarioDevicesPresent; -1 means query on the next read.
        /// </summary>
        private static int _areCallarioDevicesPresent = -1;
        public static int _areTargetCallarioDevicesPresent = -1;
        /// <summary>
        /// Starts as Unknown, so a first Authenticate call passing Unknown does nothing.
        /// </summary>
        static eDeviceStatus lastStatus = eDeviceStatus.Unknown;
        /// <summary>
        /// Authenticate only compares these values with the last one handled.
        /// </summary>
        public enum eDeviceStatus
        {
            Unknown = -1,
            Initialize = 0,
            Arrival = 1,
            Removal = 2
        }

        /// <summary>               
        /// Checks the hardware if Target CX Audio device is connected. Forces it mark it puposefully.
        /// </summary>   
        /// <param name="wait">Boolean to wait till device notifies its presense</param>
        /// <param name="status"> device insertion status present</param>
        /// <returns>Boolean status</returns>  
        public static bool Authenticate(bool wait, eDeviceStatus status)
        {
            // A repeated status does nothing and still returns true.
            if (status != lastStatus)
            {
                if (wait)
                {
                    DateTime startTime = DateTime.Now;
                    TimeSpan diff = DateTime.Now - startTime;
                    // Polls with no sleep between tries, and each try is a fresh native query. If
                    // the timeout were 5000 ms and a device appeared after 1200 ms, the loop would
                    // break with diff near 1200.
                    while (diff.TotalMilliseconds < GlobalDefinitions.WaitTimeoutForDeviceArrival)
                    {
                        if (AreCallarioDevicesPresent(false))
                        {
                            break;
                        }
                        else
                        {
                            // A miss has already stored 0; setting -1 leaves the cache unset while
                            // polling goes on.
                            _areCallarioDevicesPresent = -1;
                        }
                        diff = DateTime.Now - startTime;
                    }

                    // diff is updated before each query, so the logged time leaves out the final
                    // successful query and is near 0 when the first try succeeds. A break happens
                    // only while diff is under the timeout, so reaching this branch means the wait
                    // timed out.
                    if (diff.TotalMilliseconds >= GlobalDefinitions.WaitTimeoutForDeviceArrival)
                    {
                        Trace.WriteLine(" timed out to detect Callario device");
                        SmartAudioLog.Log("AudioDriverAPI::Authenticate()", Severity.Info, "Timed out to detect Callario device");
                    }
                    else
                    {
                        Trace.WriteLine(" Took " + diff.TotalMilliseconds + " msec  to detect callario device");
                        SmartAudioLog.Log("AudioDriverAPI::Authenticate()", Severity.Info, " Took " + diff.TotalMilliseconds + " msec  to detect Callario device");
                    }
                }

                // Clear cached state and redetect.
                _areCallarioDevicesPresent = -1;
                // Both caches are cleared even when wait is false, so the next line makes a fresh
                // general query and, if that succeeds, the two-second target query.
                _areTargetCallarioDevicesPresent = -1;
                // Read only so that it refills both caches.
                bool dummy = AreTargetCallarioDevicesPresent;

                // Recorded after the redetect, so this status counts as handled even when no
                // device was found.
                lastStatus = status;

            }
            // Callers learn whether a device is present from the properties or the cached fields,
            // not from this value.
            return true;
        }
    }
}
