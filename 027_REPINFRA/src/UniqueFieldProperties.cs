using Qualerex.Infra;
using Qualerex.Infra.Log;
using System;

namespace REPINFRA
{
    /// <summary>
    /// Unique fields list (keyword with its codes, phonetic transcriptions and flags)
    /// </summary>
    public class UniqueFieldProperties
    {
        /// <summary>
        /// Both arrays start empty rather than null so callers can enumerate them without a null
        /// check.
        /// </summary>
        public UniqueFieldProperties()
        {
            Codes = new FieldCode[0];
            PhoneticTranscriptions = new string[0];
        }

        public UniqueFieldProperties(string fieldName, FieldCode[] fieldCodes, string[] phoneticTranscriptions, bool isLivePrior, bool isLiveProcedure)
        {
            Name = fieldName;
            // Null arrays are replaced by empty ones; non-null arrays are stored as given, not
            // copied.
            if (fieldCodes != null)
                Codes = fieldCodes;
            else
                Codes = new FieldCode[0];

            if (phoneticTranscriptions != null)
                PhoneticTranscriptions = phoneticTranscriptions;
            else
                PhoneticTranscriptions = new string[0];
            
            IsLivePrior = isLivePrior;
            IsLiveProcedure = isLiveProcedure;
        }

        /// <summary>
        /// Field's name.
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// Field's coding.
        /// </summary>
        public FieldCode[] Codes { get; set; }

        /// <summary>
        /// Phonetic transcriptions list.
        /// </summary>
        public String[] PhoneticTranscriptions { get; set; }

        /// <summary>
        /// Is field from Live prior data.
        /// </summary>
        public bool IsLivePrior { get; set; }

        /// <summary>
        /// Is field from Live procedures data.
        /// </summary>
        public bool IsLiveProcedure { get; set; }
    }
}
