using Qualerex.Infra;
using System;
using System.Runtime.Serialization;

namespace REPINFRA
{
    /// <summary>
    /// Field Code.
    /// </summary>
    [DataContract]
    public class FieldCode
    {
        /// <summary>
        /// Code.
        /// </summary>
        [DataMember]
        public String Code { get; set; }

        /// <summary>
        /// Schema.
        /// </summary>
        [DataMember]
        public String Schema { get; set; }

        /// <summary>
        /// FieldCode constructor.
        /// </summary>
        /// <param name="sCode">Field code.</param>
        /// <param name="sSchema">Field schema.</param>
        public FieldCode(String sCode, String sSchema)
        {
            Code = sCode;
            Schema = sSchema;
        }

        /// <summary>
        /// FieldCode copy constructor.
        /// </summary>
        /// <param name="other">Other FieldCode to be copied.</param>
        public FieldCode(FieldCode other)
        {
            Code = other.Code;
            Schema = other.Schema;
        }

        /// <summary>
        /// Compares this field code with another one.
        /// </summary>
        /// <param name="other">Other field code to compare with.</param>
        /// <returns></returns>
        public bool Equals(FieldCode other)
        {
            // A null argument is never equal; both parts must match with ordinal string equality,
            // so case differs means unequal.
            if (other == null)
                return false;

            return (Schema == other.Schema && Code == other.Code);
        }

        /// <summary>
        /// Counts as empty when either part is null, empty or whitespace only, so a code without a
        /// schema is still empty.
        /// </summary>
        public bool IsEmpty()
        {
            return ((String.IsNullOrWhiteSpace(Schema)) || (String.IsNullOrWhiteSpace(Code)));
        }
    }
}
