namespace REPINFRA
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represent a structured field option.
    /// Includes only the visual content.
    /// </summary>
    [DataContract]
    public class StructuredFieldOption
    {
        #region Properties
        /// <summary>
        /// Gets or sets the option name.
        /// Used to indicate the selected option of it.
        /// </summary>
        [DataMember]
        public string OptionName
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the option content.
        /// Used to set the new option content.
        /// </summary>
        [DataMember]
        public string OptionContent
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the AutoText name.
        /// Used to represent the AutoText name reference for this option if exists.
        /// </summary>
        [DataMember]
        public string AutoTextName
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the option codes.
        /// Used to display in the option with the suitable format.
        /// Does not change the option content.
        /// </summary>
        [DataMember]
        public FieldCode[] OptionCodes
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the option phonetic name.
        /// Used to set the phonetic option name.
        /// </summary>
        [DataMember]
        public string OptionPhoneticName
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the option phonetic transcriptions.
        /// </summary>
        [DataMember]
        public string[] OptionPhoneticTranscriptions
        {
            get;
            set;
        }

        /// <summary>
        /// Represent whether this option is an AutoText option
        /// </summary>
        [DataMember]
        public bool IsAutotext
        {
            get;
            set;
        }
        #endregion

        #region C'tors
        public StructuredFieldOption()
        {
        }
        /// <summary>
        /// Copies the option so the new instance shares no arrays with the source. A null source
        /// throws NullReferenceException.
        /// </summary>
        public StructuredFieldOption(StructuredFieldOption other)
        {
            OptionName = other.OptionName;
            OptionContent = other.OptionContent;
            AutoTextName = other.AutoTextName;
            IsAutotext = other.IsAutotext;
            OptionPhoneticName = other.OptionPhoneticName;
            // A null OptionCodes stays null. Otherwise each code is duplicated through the
            // FieldCode copy constructor.
            if (other.OptionCodes != null)
            {
                OptionCodes = new FieldCode[other.OptionCodes.Length];
                for (int nCode = 0; nCode < other.OptionCodes.Length; nCode++)
                {
                    OptionCodes[nCode] = new FieldCode(other.OptionCodes[nCode]);
                }
            }
            // A null array stays null. A new array is made, and strings are immutable, so copying
            // the element references is enough.
            if (other.OptionPhoneticTranscriptions != null)
            {
                OptionPhoneticTranscriptions = new string[other.OptionPhoneticTranscriptions.Length];
                Array.Copy(other.OptionPhoneticTranscriptions, OptionPhoneticTranscriptions, OptionPhoneticTranscriptions.Length);
            }
        }
        #endregion
    }
}
