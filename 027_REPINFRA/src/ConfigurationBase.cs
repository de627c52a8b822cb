namespace REPINFRA
{
    /// <summary>
    /// Common base for all the settings holders. It holds only the restart flag.
    /// </summary>
    public class ConfigurationBase
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets whether application restart is required following to this configuration
        /// </summary>
        public bool NeedApplicationRestart { get; set; }


        #endregion Public Properties

        /// <summary>
        /// C'tor
        /// </summary>
        public ConfigurationBase()
        {
            // Every settings holder starts with no restart required. The copy constructors in the
            // derived classes do not carry this flag over from their source.
            NeedApplicationRestart = false;
        }
    }
}
