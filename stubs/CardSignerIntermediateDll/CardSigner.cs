// Stand-in for the smart-card signer's intermediate library (CardSignerIntermediateDll): a signing
// device. No card reader is attached unless a test attaches one (CardSigner.Attach); with a reader
// attached, signing asks the PIN through the callback and answers each item with its SHA-256 digest.
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace CardSignerIntermediateDll
{
    /// <summary>Asked by the signer for the card's PIN; returns 0 when a PIN was entered.</summary>
    public abstract class IManagedCardSignerCallback
    {
        public abstract int GetPINCode(ref string pinCode, int errorCode);
    }

    /// <summary>The card reader and its card.</summary>
    public static class CardSigner
    {
        private static string s_cardId;
        private static string s_pin;
        private static IManagedCardSignerCallback s_callback;

        /// <summary>For tests: attaches a reader holding a card (null card id: detaches it).</summary>
        public static void Attach(string cardId, string pin)
        {
            s_cardId = cardId;
            s_pin = pin;
        }

        public static bool IsEnabled()
        {
            return s_cardId != null;
        }

        public static bool Init()
        {
            return s_cardId != null;
        }

        public static bool GetCardId(ref string cardId)
        {
            if (s_cardId == null)
                return false;
            cardId = s_cardId;
            return true;
        }

        public static bool BeginTransaction(IManagedCardSignerCallback callback)
        {
            if (s_cardId == null || callback == null)
                return false;
            s_callback = callback;
            return true;
        }

        /// <summary>Asks the PIN (errorCode 0 first, 1 after a wrong PIN, three tries), then signs every item.</summary>
        public static bool Sign(Dictionary<string, MemoryStream> items, ref Dictionary<string, MemoryStream> signedItems)
        {
            if (s_callback == null)
                return false;
            bool pinOk = false;
            for (int i = 0; i < 3 && !pinOk; i++)
            {
                string pin = string.Empty;
                if (s_callback.GetPINCode(ref pin, i == 0 ? 0 : 1) != 0)
                    return false;
                pinOk = pin == s_pin;
            }
            if (!pinOk)
                return false;
            if (signedItems == null)
                signedItems = new Dictionary<string, MemoryStream>();
            using (SHA256 sha = SHA256.Create())
            {
                foreach (KeyValuePair<string, MemoryStream> item in items)
                    signedItems[item.Key] = new MemoryStream(sha.ComputeHash(item.Value.ToArray()));
            }
            return true;
        }

        public static bool EndTransaction()
        {
            bool had = s_callback != null;
            s_callback = null;
            return had;
        }
    }
}
