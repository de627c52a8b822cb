/*
 * Holds the special-words checking settings: a word container, an enable flag, the
 * check-as-you-type mode and flag, checking before signing, colour-coding removal and sign-button
 * hovering. The effective as-you-type value is derived from the mode and a stored flag, so reading
 * CheckAsYouType can differ from what was written. The abstract subclass copies a base instance
 * and declares Write methods that concrete implementations must supply.
 */
namespace REPINFRA
{
    using CFGLib.CFGTags;
    using System.Drawing;

    public class SpecialWordsConfigurationBase : ConfigurationBase
    {

        #region Public Enums
        /// <summary>
        /// ON and AD_HOC override the stored check-as-you-type flag, while TOGGLE and ALL_WORDS
        /// leave it in effect.
        /// </summary>
        public enum AsYouTypeMode { ON, TOGGLE, AD_HOC, ALL_WORDS };
        #endregion Public Enums
        #region Public Properties


        public SpecialWordContainer SpecialWordContainer { get; protected set; }
        public bool Enabled { get; protected set; }
        public AsYouTypeMode CheckAsYouTypeMode { get; protected set; }
        /// <summary>
        /// Returns true under ON and false under AD_HOC, whatever was set; under TOGGLE or
        /// ALL_WORDS it returns m_bCheckAsYouType. For example, with mode AD_HOC, setting true and
        /// reading back gives false. The setter is public and only stores the flag.
        /// </summary>
        public bool CheckAsYouType
        {
            get
            {
                bool isCheckAsYouTypeOn = m_bCheckAsYouType;

                if (CheckAsYouTypeMode == AsYouTypeMode.ON)
                {
                    isCheckAsYouTypeOn = true;
                }
                else if (CheckAsYouTypeMode == AsYouTypeMode.AD_HOC)
                {
                    isCheckAsYouTypeOn = false;
                }
                return isCheckAsYouTypeOn;
            }
            set
            {
                m_bCheckAsYouType = value;
            }
        }
        public bool CheckBeforeSigning { get; protected set; }
        public bool RemoveDocumentColorCoding { get; protected set; }
        public bool SignButtonHoveringEnabled { get; protected set; }

        #endregion Public Properties
        #region Private Members
        /// <summary>
        /// This is the raw flag behind CheckAsYouType, and it is reported only when the mode is
        /// TOGGLE or ALL_WORDS.
        /// </summary>
        private bool m_bCheckAsYouType;
        #endregion Private Members

        public SpecialWordsConfigurationBase(SpecialWordContainer oSpecialWordContainer, bool bEnabled, AsYouTypeMode eCheckAsYouTypeMode, bool bCheckAsYouType, bool bCheckBeforeSigning, bool bRemoveDocumentColorCoding, bool bSignButtonHoveringEnabled)
        {
            SpecialWordContainer = oSpecialWordContainer;
            Enabled = bEnabled;
            CheckAsYouTypeMode = eCheckAsYouTypeMode;
            CheckAsYouType = bCheckAsYouType;
            CheckBeforeSigning = bCheckBeforeSigning;
            RemoveDocumentColorCoding = bRemoveDocumentColorCoding;
            SignButtonHoveringEnabled = bSignButtonHoveringEnabled;
        }
    }

    public abstract class SpecialWordsConfiguration : SpecialWordsConfigurationBase
    {
        #region Abstract Write Methods
        public abstract void WriteEnable(bool bEnable);

        public abstract void WriteSpecialWordsContainer(SpecialWordContainer specialWordContainer);

        public abstract void WriteCheckAsYouTypeMode(AsYouTypeMode CheckAsYouType);

        public abstract void WriteCheckAsYouType(bool CheckAsYouType);

        public abstract void WriteCheckBeforeSigning(bool bCheckBeforeSigning);

        public abstract void WriteSignButtonHoveringEnabled(bool bSignButtonHoveringEnabled);

        public abstract void WriteRemoveDocumentColorCoding(bool bRemoveDocumentColorCoding);

        public abstract void WriteDefaultColor(Color color);
        #endregion Abstract Write Methods

        /// <summary>
        /// CheckAsYouType is read through its getter, so the copy stores the effective value. A
        /// source with mode ON and a stored flag of false gives a copy whose stored flag is true.
        /// The value read back is the same, because the mode is copied too.
        /// </summary>
        public SpecialWordsConfiguration(SpecialWordsConfigurationBase specialWordsConfigurationBase) : base(specialWordsConfigurationBase.SpecialWordContainer,
                                                                                                            specialWordsConfigurationBase.Enabled,
                                                                                                            specialWordsConfigurationBase.CheckAsYouTypeMode,
                                                                                                            specialWordsConfigurationBase.CheckAsYouType,
                                                                                                            specialWordsConfigurationBase.CheckBeforeSigning,
                                                                                                            specialWordsConfigurationBase.RemoveDocumentColorCoding,
                                                                                                            specialWordsConfigurationBase.SignButtonHoveringEnabled)
        { }
    }
}
