using System.IO;
using System.Security.Cryptography;

namespace Infra
{
    public unsafe partial class RawData
    {
        private static byte[] m_key;

        /// <summary>
        /// The 256-bit Rijndael key, derived once from a fixed pass phrase with the IV as salt.
        /// </summary>
        private static byte[] GenerateKey()
        {
            if (m_key == null)
            {
                using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes("Infra.RawData", initVector, 1000))
                    m_key = derive.GetBytes(32);
            }
            return m_key;
        }

        /// <summary>
        /// Loads raw data from a file; an encrypted file (EncryptRawData then Save) is decrypted.
        /// </summary>
        public static RawData Load(string fileName, string fileType, bool encrypted)
        {
            RawData data = new RawData(File.ReadAllBytes(fileName), fileType);
            if (encrypted)
            {
                byte[] decrypted = data.GetDecryptedData();
                data.Dispose();
                data = new RawData(decrypted, fileType);
            }
            return data;
        }

        /// <summary>
        /// Writes the bytes to fileName, replacing any file there.
        /// </summary>
        public void Save(string fileName)
        {
            File.WriteAllBytes(fileName, GetBytes());
        }
    }
}
