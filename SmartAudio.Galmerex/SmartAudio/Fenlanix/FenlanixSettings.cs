using System;
using System.Collections.Generic;
using SmartAudio.Core;
using SmartAudio.Core.Audio;
using System.Xml.Serialization;
using System.IO;
using DriverAPI = SmartAudio.Core.Audio.AudioDriverAPI.DriverAPI;

namespace SmartAudio.Fenlanix
{
    public class FenlanixSettings
    {
         /// <summary>
        /// Mask used to set and get Surround Sound state of the controll
        /// </summary>
        public const byte SoundSurroundMask = 0x08;

        /// <summary>
        /// Mask used to set and get Noise Reduction state of the controll
        /// </summary>
        public const byte NoiseReductionMask = 0x04;

        /// <summary>
        /// Mask used to set and Equalizer state of the controll
        /// </summary>
        public const byte EqualizerMask = 0x03;


        /// <summary>
        /// Singleton object for Settings class
        /// </summary>
        private static FenlanixSettings instance;


        /// <summary>
        /// Keeps track of Surround Sound state
        /// </summary>
        private bool _isSoundSurroundON;

        /// <summary>
        /// Keeps track of Noise Reduction state
        /// </summary>
        private bool _isNoiseReductionON;

        ///// <summary>
        ///// Keeps track of Equalizer state
        ///// </summary>
        private short _eqMode;

        ///// <summary>
        ///// Keeps track of Sidetone Mode
        ///// </summary>
        private int _sidetoneMode;

        private UInt64 _lfeChannel;


        public SettingsFile ProfileSettings 
        { get; set; }

        ///// <summary>
        ///// Constructor
        ///// </summary>
        public FenlanixSettings()
        {
            ProfileSettings = SettingsFile.Create();

            _isSoundSurroundON = ProfileSettings.Setting.DolbySurroungFlag;
            _isNoiseReductionON = ProfileSettings.Setting.NoiseReductionFlag;
            _eqMode = (short)ProfileSettings.Setting.EqualizerValue;
            _sidetoneMode = ProfileSettings.Setting.SidetoneMode;
        }

        /// <summary>
        /// Get the Settings object
        /// </summary>
        /// <returns>Returns Settings object if success</returns>
        public static FenlanixSettings GetInstance()
        {
            if (instance == null)
            {
                instance = new FenlanixSettings();
            }
            return instance;
        }

        /// <summary>
        /// Getter and Setter for Surround Sound Status
        /// </summary>
        /// <List>
        ///   <item>Sets the Value of Surround Sound</item>
        ///   <item>If True it is ON Else OFF</item>
        ///</List>
        public bool IsSoundSurroundON
        {
            get
            {
                return _isSoundSurroundON;
            }
            set
            {
                _isSoundSurroundON = value;
                try
                {
                    DriverAPI.writeSurroundSoundReport(_isSoundSurroundON);
                    ProfileSettings.Setting.DolbySurroungFlag = _isSoundSurroundON;
                    ProfileSettings.Save();
                }
                catch (Exception e)
                {
                    SmartAudioLog.Log("FenlanixSettings.IsSoundSurroundON {set} ",
                            Severity.Info, "DriverAPI.sendSoundSurroundReport() Failed with exception ", e);
                }
             }
        }

        /// <summary>
        /// Getter and Setter for Noise Reduction Status
        /// </summary>
        /// <List>
        ///   <item>Sets the Value of Noise Reduction</item>
        ///   <item>If True it is ON Else OFF</item>
        ///</List>
        public bool IsNoiseReductionON
        {
            get
            {
                try
                {
                    DriverAPI.writeNoiseReductionReport(_isNoiseReductionON);
                }
                catch (Exception e)
                {
                    SmartAudioLog.Log("FenlanixSettings.IsNoiseReductionON {get} ",
                            Severity.Info, "DriverAPI.sendNosieReductionReport() Failed with exception ", e);
                }
                return _isNoiseReductionON; 
            }

            set
            {
                _isNoiseReductionON = value;
                int result = 0;
                try
                {
                    result = DriverAPI.writeNoiseReductionReport(_isNoiseReductionON);
                    if (result == 0)
                    {
                        //Save changes in user profile file
                        ProfileSettings.Setting.NoiseReductionFlag = _isNoiseReductionON;
                    }
                    ProfileSettings.Save();
                }
                catch (Exception e)
                {
                    SmartAudioLog.Log("FenlanixSettings.IsNoiseReductionON {set} ",
                            Severity.Info, "DriverAPI.sendNosieReductionReport() Failed with exception ", e);
                }
             }
        }

        /// <summary>
        /// Getter and Setter for Equalizer Mode
        /// </summary>
        public short EqMode
        {
            get
            {
                try
                {
                    DriverAPI.writeEqualizerReport(_eqMode);
                }
                catch (Exception e)
                {
                    SmartAudioLog.Log("FenlanixSettings.EqMode {get} ",
                            Severity.Info, "DriverAPI.sendEqualizerReport() Failed with exception ", e);
                }
                return _eqMode;
            }
            set
            {
                _eqMode = value;
                try
                {
                    DriverAPI.writeEqualizerReport(_eqMode);
                    //Save changes in user profile file
                    ProfileSettings.Setting.EqualizerValue = _eqMode;
                    ProfileSettings.Save();
                }
                catch (Exception e)
                {
                    SmartAudioLog.Log("FenlanixSettings.EqMode {set} ",
                            Severity.Info, "DriverAPI.sendEqualizerReport() Failed with exception ", e);
                }
             }
        }

        /// <summary>
        /// Getter for Initial Sidetone Mode
        /// </summary>
        public int InitSidetoneMode
        {
            get
            {
                return _sidetoneMode; 
            }
        }

        /// <summary>
        /// Getter and Setter for Current Sidetone Mode
        /// </summary>
         public int SidetoneMode
         {
             get
             {
                 Int32 ret = -1;
                 try
                 {
                     ret = DriverAPI.getSidetoneMode();

                     if (ret == -1) //check for failure
                     {
                         //Log Error Message
                         SmartAudioLog.Log("FenlanixSettings.SidetoneMode {get} ",
                            Severity.Info, "DriverAPI.getSidetoneMode() Failed with error " + ret.ToString());
                     }
                 }
                 catch (Exception e)
                 {
                     SmartAudioLog.Log("FenlanixSettings.SidetoneMode {get} ",
                             Severity.Info, "DriverAPI.getSidetoneMode() Failed with exception ", e);
                 }

                 if (ret != -1)
                 {
                     _sidetoneMode = ret;
                 }
                 return ret;
             }             

             set
             {
                 _sidetoneMode = value;
                 int result = 0;

                 try
                 {
                     result = DriverAPI.setSidetoneMode(_sidetoneMode);
                     
                     if (result == -1) //check for failure
                     {
                         //Log Error Message
                         SmartAudioLog.Log("FenlanixSettings.SidetoneMode  {set} ",
                            Severity.Info, "DriverAPI.setSidetoneMode() with " + result.ToString() + " failed with " + _sidetoneMode.ToString());
                     }
                     
                     ProfileSettings.Setting.SidetoneMode = _sidetoneMode;
                     ProfileSettings.Save();
                 }
                 catch (Exception e)
                 {
                     SmartAudioLog.Log("FenlanixSettings.SidetoneMode {set} ",
                             Severity.Info, "DriverAPI.setSidetoneMode() Failed with exception ", e);
                 }
             }
        }

         public UInt64 LfeChannel
         {
             set
             {
                 _lfeChannel = value;
                 int result = 0;

                 try
                 {
                     result = DriverAPI.setLFEChannelGain(_lfeChannel);

                     if (result == -1) //check for failure
                     {
                         //Log Error Message
                         SmartAudioLog.Log("FenlanixSettings.LfeChannel  {get} ",
                             Severity.Info, "DriverAPI.setLFEChannelGain() with " + result.ToString() + " failed with " + _lfeChannel.ToString());
                     }
                 }
                 catch (Exception e)
                 {
                     SmartAudioLog.Log("FenlanixSettings.LfeChannel {set} ",
                             Severity.Info, "DriverAPI.setLFEChannelGain() Failed with exception ", e);
                 }
             }
         }

       
    }
}
