/*
 * Mimics the card-signer transaction calls with fixed results: begin stores the callback and
 * succeeds, sign asks that callback for a PIN and maps a "DOCX" input to a "p7m" output, and end
 * succeeds.
 */
using System.Collections.Generic;
using System.IO;
using CardSignerIntermediateDll;

namespace REPEDIT
{
    internal class DigitalSignatureTester
    {
        private IManagedCardSignerCallback m_callBack;

        internal bool CardSignerBeginTransaction(IManagedCardSignerCallback cb)
        {
            m_callBack = cb;
            return true;
        }

        internal bool CardSignerSign(Dictionary<string, MemoryStream> managedItems, ref Dictionary<string, MemoryStream> returnManagedItems)
        {
            string pinCode = string.Empty;

            if (m_callBack != null)
            {
                m_callBack.GetPINCode(ref pinCode, 0);
            }

            MemoryStream value;
            if (managedItems.TryGetValue("DOCX", out value))
            {
                // The same stream object is placed in the output, not a copy.
                returnManagedItems.Add("p7m", value);
            }
            
            return true;
        }

        internal bool CardSignerEndTransaction()
        {
            return true;
        }
    }
}
