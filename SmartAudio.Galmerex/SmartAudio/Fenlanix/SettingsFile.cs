using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Windows;
using SmartAudio.Core;

namespace SmartAudio.Fenlanix
{
    /// <summary>
    /// Base class for containing Fenlanix profile settings 
    /// </summary>
    [XmlRoot("UserProfileSettings", Namespace = "", IsNullable = false)]
    public class SettingsFile
    {

        #region Constructors

        /// <summary>
        /// Public constructor used by <see cref="Create"/> and the XML serializer.
        /// </summary>
        public SettingsFile()
            : base()
        {
            Setting = new ProfileSetting();
        }

        #endregion

        /// <summary>
        /// The profile setting values stored in the file
        /// </summary>
        public ProfileSetting Setting
        { get; set; }

        #region Methods

        /// <summary>
        /// Save the profile of the user/users in the file
        /// </summary>
        /// <returns><c>true</c> when the profile was saved, <c>false</c> if it fails.</returns>
        public bool Save()
        {
            return Save(SaveSettingsPath);
        }

        /// <summary>
        /// Writes the content of the Sennhiser profile settings  to the
        /// specified file system path.
        /// </summary>
        /// <param name="strFilePath">The path of the file to write to</param>
        /// <returns><c>true</c> when the Sennhiser profile settings were save, <c>false</c> if it fails.</returns>
        private bool Save(string strFilePath)
        {
            // Create an XML stream to write to.
            try
            {
                MemoryStream memStream = new MemoryStream();

                XmlSerializer serializer = new XmlSerializer(typeof(SettingsFile));
  
                XmlTextWriter writer = new XmlTextWriter(memStream, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                serializer.Serialize(writer, this);
 
                string output = UTF8ByteArrayToString(memStream.ToArray());

                // Open the file stream to write
                using (TextWriter tw = new StreamWriter(strFilePath))
                {
                    // writes the string to the file
                    tw.Write(output);

                    // closes the file stream
                    tw.Close();
                }
 
                return true;
            }
            catch (Exception e)
            {
                SmartAudioLog.Log("SettingsFile.Save()", Severity.Error, e);
                return false;
            }
        }

        /// <summary>
        /// Creates the Fenlanix profile settings by reading a existing profile settings file. 
        /// In case no profile settings is found a new one is created.
        /// </summary>
        /// <returns>Returns a new instance of Fenlanix profile setting;</returns>
        public static SettingsFile Create()
        {
           
            SettingsFile sennhsrSettings = null;
            // Try to load header from file if it exists,
            if (File.Exists(SaveSettingsPath) == true)
            {
                try
                {
                   sennhsrSettings = Load(SaveSettingsPath); 
                }
                catch (Exception)
                {
                    // Catch various exceptions starting with IOException and all kinds
                    // of XML parser exceptions, anything can happen here...
                    // We are aware that editors or external applications might write
                    // to the file at time of writing or an update might result in an old file version.
                }
                sennhsrSettings = Load(SaveSettingsPath); 
            }

            if (sennhsrSettings == null)
            {
                // create a new instance;
                sennhsrSettings = new SettingsFile();
            }                     

            return sennhsrSettings;
        }

        /// <summary>
        /// Loads the Fenlanix profile settings from the specified file. </summary>
        public static SettingsFile Load(string path)
        {
            try
            {
                TextReader tr = new StreamReader(path);
                string xmlData = tr.ReadToEnd();
                tr.Close();
    
                XmlSerializer serializer = new XmlSerializer(typeof(SettingsFile));

                MemoryStream memStream = new MemoryStream(StringToUTF8ByteArray(xmlData));

                SettingsFile settingFile = (SettingsFile)serializer.Deserialize(memStream);
                return settingFile;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            return null;
        }

        /// <summary>
        /// This function creates a string from array of UTF8 characters,
        /// </summary>
        /// <param name="characters">Represent an array of characters in UTF8 format</param>
        /// <returns>Return string after converting from byte array </returns>
        private string UTF8ByteArrayToString(Byte[] characters)
        {

            UTF8Encoding encoding = new UTF8Encoding();
            String constructedString = encoding.GetString(characters);
            return (constructedString);
        }

        /// <summary>
        /// This function will get the array of UTF8 byte from the string passed
        /// </summary>
        /// <param name="pXmlString">The string to convert</param>
        /// <returns>Returns an array of byte from string</returns>
        private static Byte[] StringToUTF8ByteArray(String pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }

        #endregion


        #region Properties to access Application/User and Profile settings XML file names

        /// <summary>
        /// Gets the path for Sennhiser profile data.
        /// </summary>
        [XmlIgnore]
        public static string ApplicationFolder
        {
            get
            {
                return GlobalDefinitions.AppDataFolderPath;
            }
        }

  
        /// <summary>
        /// Gets the path for the profile settings, that is <see cref="ApplicationFolder"/> plus
        /// the file name <c>ProfileFile.xml</c>.
        /// </summary>
        [XmlIgnore]
        protected static string SaveSettingsPath
        {
            get
            {
                if (ApplicationFolder != null)
                    return string.Concat(ApplicationFolder, "\\ProfileFile.xml");
                return null;
            }
        }

 
        #endregion

    }
}
