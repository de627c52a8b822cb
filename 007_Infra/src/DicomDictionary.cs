using System;

namespace Infra
{
    // a static collection of common Dicom tags.
    public class DicomDictionary
    {
        private DicomDictionary()
        { 
            // no instance may be created
        }
        
        //english to hex value.
        static public string GetHexValue(DicomTagName tagName)
        {
            string hexName = null;
            string hexValue = null;
            hexName = Enum.Format(typeof(DicomTagName), tagName, "x");
            hexValue = String.Format( "0x{0}", hexName);
            return hexValue;
        }
    }
}
