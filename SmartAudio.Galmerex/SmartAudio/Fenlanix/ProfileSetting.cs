using System.Xml;
using System.Xml.Serialization;
using System.Windows;
using SmartAudio.Core;

namespace SmartAudio.Fenlanix
{
    /// <summary>
    /// This class will be serialized and store the user Profile setting
    /// </summary>
    [XmlRoot("ProfileSetting", Namespace = "", IsNullable = false)]
    public class ProfileSetting
    {
        private int _equalizerValue;
        private bool _nrFlag;
        private bool _dolbySurroungFlag;
        private int _sidetoneMode;


        // Required default contructor
        public ProfileSetting()
        {
            _equalizerValue = 0;
            _nrFlag = true;
            _dolbySurroungFlag = true;
            _sidetoneMode = 1;
        }

        /// <summary>
        /// Constructor to initialize the user profile setting
        /// </summary>
        /// <param name="eqValue"></param>
        /// <param name="nrFlag"></param>
        /// <param name="dolbyFlag"></param>
        /// <param name="sidetoneMode"></param>
        public ProfileSetting(int eqValue,bool nrFlag, bool dolbyFlag, int sidetoneMode)
        {
            _equalizerValue = eqValue;
            _nrFlag = nrFlag;
            _dolbySurroungFlag = dolbyFlag;
            _sidetoneMode = sidetoneMode;
        }

        /// <summary>
        /// Store the Equalizer value for the user
        /// </summary>
        [XmlElement(ElementName = "EqualizerValue")]
        public int EqualizerValue
        {
            get { return _equalizerValue; }
            set { _equalizerValue = value; }
        }

        /// <summary>
        /// Stores the Noise Suppression flag for the user
        /// </summary>
        [XmlElement(ElementName = "NoiseReductionFlag")]
        public bool NoiseReductionFlag
        {
            get { return _nrFlag; }
            set { _nrFlag = value; }
        }

        /// <summary>
        /// Stores the Dolby Surround flag for the user
        /// </summary>
        [XmlElement(ElementName = "DolbySurroungFlag")]
        public bool DolbySurroungFlag
        {
            get { return _dolbySurroungFlag; }
            set { _dolbySurroungFlag = value; }
        }

        /// <summary>
        /// Stores the Sidetone mode getting picked by the user
        /// </summary>
        [XmlElement(ElementName = "SidetoneMode")]
        public int SidetoneMode
        {
            get { return _sidetoneMode; }
            set { _sidetoneMode = value; }
        }
    }
}
