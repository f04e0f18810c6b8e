namespace SmartAudio3
{
    /// <summary>
    /// Locale Data class with respect to a particular locale
    /// </summary>
    public class LocaleInfo
    {
	    private string _localeName;
        private string _mappedLocaleName;
        private string _description;
        private string _translation;
        private string _helpFileName;

        /// <summary>
        /// Constructor with the following parameters
        /// </summary>
        /// <param name="localeName"></param>
        /// <param name="description"></param>
        /// <param name="translation"></param>
        /// <param name="helpFileName"></param>
        public LocaleInfo(string localeName, string mappedLocaleName, string description, string translation, string helpFileName)
        {
            _localeName = localeName;
            _description = description;
            _mappedLocaleName = mappedLocaleName;
            _translation = translation;
            _helpFileName = helpFileName;
        }

        /// <summary>
        /// Property for Locale Name
        /// </summary>
        public string LocaleName
        {
            get { return _localeName; }
            set { _localeName = value; }
        }

        /// <summary>
        /// Mapped locale property 
        /// </summary>
        public string MappedLocaleName
        {
            get { return _mappedLocaleName; }
            set { _mappedLocaleName = value; }
        }

        /// <summary>
        /// Description Property
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Translation Property
        /// </summary>
        public string Translation
        {
            get { return _translation; }
            set { _translation = value; }
        }

        /// <summary>
        /// HelpFileName property 
        /// </summary>
        public string HelpFileName
        {
            get { return _helpFileName; }
            set { _helpFileName = value; }
        }
    }
}
