using System;

namespace REPINFRA
{
    /// <summary>
    /// This class holds the valid perfixes for the main field types.
    /// These strings need to stay synchronized with the valid field types in the native code.
    /// </summary>
    public class SchemaFieldTypes
    {
        /// <summary>
        /// These values are compared as exact strings, so a change here must be matched where the
        /// field types are parsed.
        /// </summary>
        public static readonly String DATE = "Date";
        public static readonly String DATETIME = "DateTime";
        public static readonly String MAP = "Map";
        public static readonly String VECTOR = "Vector";
        public static readonly String STRING = "String";
        public static readonly String BASE64RTF = "base64/rtf";
    }
}
