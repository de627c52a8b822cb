using System.Globalization;

namespace REPINFRA
{
    /// <summary>
    /// Represents a language configuration. 
    /// </summary>
    public class LanguageConfig
    {
        /// <summary>
        /// C'tor.
        /// </summary>
        /// <param name="languageID">The unique language ID.</param>
        /// <param name="languageCulture">The culture of the language.</param>
        /// <param name="context">
        /// The context with which the language configuration works. This is generally a modality.
        /// </param>
        /// <param name="languageDisplayName">A friendly display name.</param>
        /// <param name="configRoot">The configuration root directory for this language.</param>
        /// <param name="initialTrainingPerformed">Whether initial speech engine training has been performed for this language.</param>
        public LanguageConfig(int languageID, string languageCulture, string context, string languageDisplayName, string configRoot, bool initialTrainingPerformed)
        {
            // Culture has a private setter, so it can only be set here.
            Context = context;
            DisplayName = languageDisplayName;
            ID = languageID;
            Culture = languageCulture;
            ConfigRoot = configRoot;
            InitialTrainingPerformed = initialTrainingPerformed;
        }

        /// <summary>
        /// Returns the display name, so lists bound to this object show the friendly name.
        /// </summary>
        public override string ToString()
        {
            return this.DisplayName;
        }

        public string Context { get; set; }

        public string DisplayName { get; set; }

        public int ID { get; set; }
        
        /// <summary>
        /// examples: "en-US", "he" 
        /// </summary>
        public string Culture { get; private set; }

        public string ConfigRoot { get; set; }

        public bool InitialTrainingPerformed { get; set; }

        /// <summary>
        /// Builds a new CultureInfo on every call; a null or unknown culture name throws here.
        /// </summary>
        public CultureInfo getCultureInfo()
        {
            return new CultureInfo(this.Culture);
        }
    }
}
