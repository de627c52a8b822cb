// Stand-in for the smart-card signer's intermediate library (CardSignerIntermediateDll): a signing
// device. No card reader is attached unless a test attaches one (CardSigner.Attach); the attached card
// holds an RSA key pair. Signing asks the PIN through the callback and answers each item "K" with
// "K_SignedData" (its RSA/SHA-256 signature by the card's key), "K_SignedDataType", "K_SignedContainer"
// (the signed content), "K_SignedContainerType", plus the card's "CardID".
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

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
        private static RSACryptoServiceProvider s_key;

        /// <summary>The public key of the attached card (its certificate's key), as XML; null with no card.</summary>
        public static string PublicKeyXml { get { return s_key == null ? null : s_key.ToXmlString(false); } }

        /// <summary>For tests: attaches a reader holding a card (null card id: detaches it).</summary>
        public static void Attach(string cardId, string pin)
        {
            s_cardId = cardId;
            s_pin = pin;
            s_key = cardId == null ? null : new RSACryptoServiceProvider(2048);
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
            foreach (KeyValuePair<string, MemoryStream> item in items)
            {
                byte[] content = item.Value.ToArray();
                signedItems[item.Key + "_SignedData"] = new MemoryStream(s_key.SignData(content, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
                signedItems[item.Key + "_SignedDataType"] = new MemoryStream(Encoding.UTF8.GetBytes("RSA-SHA256"));
                signedItems[item.Key + "_SignedContainer"] = new MemoryStream(content);
                signedItems[item.Key + "_SignedContainerType"] = new MemoryStream(Encoding.UTF8.GetBytes("content"));
            }
            signedItems["CardID"] = new MemoryStream(Encoding.UTF8.GetBytes(s_cardId));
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
