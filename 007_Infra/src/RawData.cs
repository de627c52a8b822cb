using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Infra
{
    public unsafe partial class RawData : ICloneable, IDisposable
    {
        private static byte[] initVector;
        private IntPtr m_data;
        private GCHandle m_owner;
        private int m_length;
        private string m_fileType;
        private bool m_isManagedType;
        private bool m_ownsCopy;

        public static readonly RawData Empty;


        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(string str, Encoding encoding, string file_type_extension, object owner)
        {
            init(str, encoding, file_type_extension, owner);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(string str, Encoding encoding, string file_type_extension)
        {
            init(str, encoding, file_type_extension, null);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(string str, Encoding encoding)
        {
            init(str, encoding, null, null);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(string str, string file_type_extension, object owner)
        {
            init(str, DefaultStringEncoding, file_type_extension, owner);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(string str, string file_type_extension)
        {
            init(str, DefaultStringEncoding, file_type_extension, null);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(string str)
        {
            init(str, DefaultStringEncoding, null, null);
        }


        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(byte[] byteArray, int length, string file_type_extension, object owner)
        {
            init(byteArray, length, file_type_extension, owner);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(byte[] byteArray, int length, string file_type_extension)
        {
            init(byteArray, length, file_type_extension, null);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(byte[] byteArray, int length)
        {
            init(byteArray, length, null, null);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(byte[] byteArray, string file_type_extension, object owner)
        {
            int array_length;
            if (null != byteArray)
                array_length = byteArray.Length;
            else
                array_length = 0;
            init(byteArray, array_length, file_type_extension, owner);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(byte[] byteArray, string file_type_extension)
        {
            int array_length;
            if (null != byteArray)
                array_length = byteArray.Length;
            else
                array_length = 0;
            init(byteArray, array_length, file_type_extension, null);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(byte[] byteArray)
        {
            int array_length;
            if (null != byteArray)
                array_length = byteArray.Length;
            else
                array_length = 0;
            init(byteArray, array_length, null, null);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(IntPtr data, int length, string file_type_extension, object owner)
        {
            init(data.ToPointer(), length, file_type_extension, true, owner);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(void* data, int length, string file_type_extension, object owner)
        {
            init(data, length, file_type_extension, false, owner);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(void* data, int length, object owner)
        {
            init(data, length, null, false, owner);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(IntPtr data, int length, string file_type_extension)
        {
            init(data.ToPointer(), length, file_type_extension, true, null);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(void* data, int length, string file_type_extension)
        {
            init(data, length, file_type_extension, false, null);
        }

        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData(void* data, int length)
        {
            init(data, length, null, false, null);
        }
        
        /// <summary>
        /// Initializes a new instance of the RawData class.
        /// </summary>
        public RawData()
        {
            init(null, 0, null, false, null);
        }

        // This code added to correctly implement the disposable pattern.
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Dispose0();
            }
            else
            {
                // clean up the unmanaged resources. 
                Dispose1();
            }
        }

        /// <summary>
        /// Releases resources when the RawData is disposed.
        /// </summary>
        private void Dispose0()
        {
            Dispose1();
        }


        /// <summary>
        /// Releases resources before the RawData is reclaimed by garbage collection.
        /// </summary>
        private void Dispose1()
        {
            release();
        }


        /// <summary>Gets the Data field value.</summary>
        public IntPtr data
        {
            get
            {
                return m_data;
            }
        }

        /// <summary>Gets the Length field value.</summary>
        public int length
        {
            get
            {
                return m_length;
            }
        }

        /// <summary>Gets the raw data type.</summary>
        public string FileType
        {
            get
            {
                return m_fileType;
            }
        }

        /// <summary>
        /// Encrypt raw data using RijndaelManaged encryption algorithem
        /// </summary>
        /// <param name="data">Raw data</param>
        /// <returns>Encrypted raw data</returns>
        public static RawData EncryptRawData(RawData data)
        {
            byte[] encrypted_data = null;
            encrypted_data = data.GetEncryptedData();
            RawData rd = new RawData(encrypted_data);
            return rd;
        }

        /// <summary>
        /// Static load function to load raw data from a file
        /// </summary>
        /// <param name="fileName">Filename to be read</param>
        /// <param name="fileType">FileType of raw data</param>
        /// <returns>Raw data image</returns>
        public static RawData Load(string fileName, string fileType)
        {
            return Load(fileName, fileType, false);
        }

        /// <summary>
        /// Call Save function with default RawData FileType
        /// </summary>
        /// <param name="fileName">File name without extension</param>
        public void SaveWithDefaultExtension(string fileName)
        {
            if (m_fileType != null && m_fileType != "")
            {
                this.Save(fileName + "." + m_fileType);
            }
        }

        public override string ToString()
        {
            return UTF8Helper.GetString(m_data, m_length);
        }

        public StreamReader GetStream()
        {
            if (0 >= m_length)
                return null;
            else
            {
                UnmanagedMemoryStream ms = null;
                Encoding encoding = null;
                StreamReader sw = null;

                ms = new UnmanagedMemoryStream((byte*)m_data.ToPointer(), m_length, m_length, FileAccess.Read);
                encoding = new UTF8Encoding(false, false);
                sw = new StreamReader(ms, encoding, false, m_length);
                return sw;
            }
        }
        public byte[] GetBytes()
        {
            byte[] byteArray = null;
            byteArray = new byte[m_length];

            if (m_data != IntPtr.Zero && null != m_data.ToPointer() && 0 < m_length)
                Marshal.Copy(m_data, byteArray, 0, m_length);

            return byteArray;

        }
        /// <summary>
        /// Makes a copy of RawData.
        /// </summary>
        /// <returns>A copy of RawData.</returns>
        public virtual object Clone()
        {
            RawData new_raw_data = null;

            // Allocates resources for new raw data
            new_raw_data = new RawData();

            // initialize underlying raw data
            new_raw_data.init(this.GetBytes(), m_length, this.FileType, null);

            return new_raw_data;
        }



        private void init(string str, Encoding encoding, string file_type_extension, object owner)
        {
            byte[] byteArray = null;

            if (null != str && null != encoding)
                byteArray = encoding.GetBytes(str);
            else
                byteArray = new byte[0];
            init(byteArray, byteArray.Length, file_type_extension, owner);
        }

        private void init(byte[] byteArray, int length, string file_type_extension, object owner)
        {
            IntPtr data = Marshal.AllocHGlobal(length);
            if (null != byteArray && 0 < length)
                Marshal.Copy(byteArray, 0, data, length);

            init(data.ToPointer(), length, file_type_extension, true, owner);
            m_ownsCopy = true;
        }

        private void init(void* data, int length, string file_type_extension, [MarshalAs(UnmanagedType.U1)] bool is_managed_type, object owner)
        {
            Exception exception = null;

            m_length = length;
            m_fileType = file_type_extension;
            m_data = new IntPtr(data);
            m_isManagedType = is_managed_type;

            if (null != owner)
            {
                GCHandle owner_gch = GCHandle.Alloc(owner);
                m_owner = owner_gch;
            }

            if (0 < m_length)
            {
                try
                {
                    System.GC.AddMemoryPressure(m_length);
                }
                catch (Exception e)
                {
                    exception = e;
                    Log.Error(PackageID.MINFRA, "Error in RawData::init while calling GC::AddMemoryPressure", exception);
                }
            }
        }


        private void release()
        {
            Exception exception = null;

            if (0 < m_length)
            {
                try
                {
                    System.GC.RemoveMemoryPressure(m_length);
                }
                catch (Exception e)
                {
                    exception = e;
                    Log.Error(PackageID.MINFRA, "Error in RawData::release while calling GC::RemoveMemoryPressure", exception);
                }
            }

            // Only free or unlock an owner
            if (m_owner.IsAllocated == true)
            {
                m_owner.Free();
                if (m_ownsCopy && System.IntPtr.Zero != m_data)
                    Marshal.FreeHGlobal(m_data);
            }
            // Free managed data or unmanaged data
            else if (System.IntPtr.Zero != m_data)
            {
                if (true == m_isManagedType)
                    Marshal.FreeHGlobal(m_data);
                else
                    Module1.DisposeRaw(m_data.ToPointer());
            }


            // reset data
            m_data = System.IntPtr.Zero;
            m_fileType = "";
            m_length = 0;
            m_ownsCopy = false;
        }

        private byte[] GetEncryptedData()
        {
            byte[] encrypted_data = null;
            MemoryStream memorystream = null;
            try
            {
                memorystream = new MemoryStream();
            }
            catch (Exception e1)
            {
                Log.Error(PackageID.MINFRA, "GetEncryptedData failed creating memory stream", e1);
                return null;
            }

            byte[] key = GenerateKey();
            RijndaelManaged managed = new RijndaelManaged();
            managed.Mode = CipherMode.CBC;
            ICryptoTransform transform = managed.CreateEncryptor(key, initVector);
            CryptoStream cryptostream = new CryptoStream(memorystream, transform, CryptoStreamMode.Write);
            cryptostream.Write(this.GetBytes(), 0, m_length);
            cryptostream.FlushFinalBlock();
            encrypted_data = memorystream.ToArray();

            memorystream.Close();
            cryptostream.Close();
            return encrypted_data;
        }
        private byte[] GetDecryptedData()
        {
            byte[] bytes = this.GetBytes();

            MemoryStream memorystream = null;
            try
            {
                memorystream = new MemoryStream(bytes);
            }
            catch (Exception e1)
            {
                Log.Error(PackageID.MINFRA, "GetDecryptedData failed creating memory stream", e1);
                return null;
            }

            byte[] key = GenerateKey();
            RijndaelManaged managed = new RijndaelManaged();
            managed.Mode = CipherMode.CBC;
            ICryptoTransform transform = managed.CreateDecryptor(key, initVector);
            CryptoStream cryptostream = new CryptoStream(memorystream, transform, CryptoStreamMode.Read);
            byte[] decrypted_data = new byte[bytes.Length];
            int number_of_decrypted_data = cryptostream.Read(decrypted_data, 0, decrypted_data.Length);

            memorystream.Close();
            cryptostream.Close();
            System.Array.Resize(ref decrypted_data, number_of_decrypted_data);
            return decrypted_data;
        }

        /// <summary>
        /// Gets the default string encoding.
        /// </summary>
        private static Encoding DefaultStringEncoding
        {
            get
            {
                Encoding encoding = System.Text.Encoding.UTF8;
                return encoding;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);

        }

        static RawData()
        {
            initVector = new byte[]
        {
            0x1b, 0x7b, 0xce, 20, 0x71, 0x16, 0x4e, 0x94, 0x9d, 0, 160, 0xbc, 0xdd, 0x15, 0x4d, 0x69
        };
            Empty = new RawData();
        }
    }
}
