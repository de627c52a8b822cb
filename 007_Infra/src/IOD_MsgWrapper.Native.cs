using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace Infra
{
    /// <summary>A DICOM or private tag as IOD_MsgWrapper.GetTag/SetTag name it.</summary>
    public class IOD_Tag
    {
        private readonly string m_name;
        private readonly string m_value;

        public IOD_Tag(string name)
        {
            m_name = name;
        }

        public IOD_Tag(string name, string value)
        {
            m_name = name;
            m_value = value;
        }

        public string Name { get { return m_name; } }

        /// <summary>The value the tag held when GetTagPtr took it; null for a bare tag name.</summary>
        public string Value { get { return m_value; } }
    }

    public unsafe partial class IOD_MsgWrapper
    {
        /// <summary>
        /// The message content (tag name to value) of each IOD_Msg by its address; the native
        /// message is absent, so an IOD_Msg here is a small native block that names its content.
        /// </summary>
        private static readonly Dictionary<IntPtr, Dictionary<string, string>> m_messages = new Dictionary<IntPtr, Dictionary<string, string>>();

        /// <summary>Initializes IOD_MsgWrapper with a new, empty IOD_Msg that it owns.</summary>
        public IOD_MsgWrapper()
        {
            init(NewMsg(null), CopyFlag.DONT_COPY, OwnerFlag.OWNER);
        }

        private static IOD_Msg* NewMsg(Dictionary<string, string> tags)
        {
            IntPtr msg = Marshal.AllocHGlobal(IntPtr.Size);
            lock (m_messages)
                m_messages[msg] = tags == null ? new Dictionary<string, string>() : new Dictionary<string, string>(tags);
            return (IOD_Msg*)msg;
        }

        private static Dictionary<string, string> Tags(IOD_Msg* msg)
        {
            Dictionary<string, string> tags;
            lock (m_messages)
            {
                if (!m_messages.TryGetValue(new IntPtr(msg), out tags))
                    m_messages[new IntPtr(msg)] = tags = new Dictionary<string, string>();
            }
            return tags;
        }

        /// <summary>
        /// Wraps pMsg, or with COPY a new copy of it; owner says whether this wrapper releases the message.
        /// </summary>
        private void init(IOD_Msg* pMsg, CopyFlag copy, OwnerFlag owner)
        {
            if (CopyFlag.COPY == copy && pMsg != null)
            {
                lock (m_messages)
                    pMsg = NewMsg(Tags(pMsg));
            }
            m_ptrMsg = pMsg;
            m_bInitialized = owner;
        }

        private void release()
        {
            if (OwnerFlag.OWNER == m_bInitialized && m_ptrMsg != null)
            {
                lock (m_messages)
                    m_messages.Remove(new IntPtr(m_ptrMsg));
                Marshal.FreeHGlobal(new IntPtr(m_ptrMsg));
            }
            reset();
        }

        /// <summary>
        /// The IMS local token belongs to the image management server, which this build does not have.
        /// </summary>
        private static void get_local_token(Dicom_Msg* msg, TmrOperations operation)
        {
        }

        /// <summary>Gets data of OB type DICOM tag; the message holds no OB data here.</summary>
        public RawData GetDicomOBTagData(Dicom_Tag* tag, object owner)
        {
            return new RawData(new byte[0], null, owner);
        }

        /// <summary>The value of the named tag; empty when the message does not hold it.</summary>
        public string GetTag(string tagName)
        {
            string value;
            Dictionary<string, string> tags = Tags(m_ptrMsg);
            lock (m_messages)
                return tags.TryGetValue(tagName, out value) ? value : string.Empty;
        }

        public void SetTag(string tagName, string value)
        {
            Dictionary<string, string> tags = Tags(m_ptrMsg);
            lock (m_messages)
                tags[tagName] = value;
        }

        public void RemoveTag(string tagName)
        {
            Dictionary<string, string> tags = Tags(m_ptrMsg);
            lock (m_messages)
                tags.Remove(tagName);
        }

        /// <summary>The names of the tags the message holds.</summary>
        public List<string> TagNames
        {
            get
            {
                Dictionary<string, string> tags = Tags(m_ptrMsg);
                lock (m_messages)
                    return new List<string>(tags.Keys);
            }
        }

        /// <summary>The values of a multi-valued tag (value multiplicity), split at '\\'.</summary>
        public List<string> GetTagWithVM(string tagName)
        {
            string value = GetTag(tagName);
            return value.Length == 0 ? new List<string>() : new List<string>(value.Split('\\'));
        }

        /// <summary>The person name the tag holds; null when it holds none.</summary>
        public Dicom_PNWrapper GetTagWithPN(string tagName)
        {
            string value = GetTag(tagName);
            return value.Length == 0 ? null : new Dicom_PNWrapper(value);
        }

        /// <summary>The tag with its value, to copy into another message with SetTagPtr.</summary>
        public IOD_Tag GetTagPtr(string tagName)
        {
            return new IOD_Tag(tagName, GetTag(tagName));
        }

        public void SetTagPtr(string tagName, IOD_Tag tag)
        {
            SetTag(tagName, tag == null || tag.Value == null ? string.Empty : tag.Value);
        }

        // Value representations, read from the tag names of DicomTagName: DA dates, TM times, DT
        // date-times and PN person names.
        public bool IsDateTag(string tagName)
        {
            return tagName.EndsWith("_DATE") || tagName == "DATE";
        }

        public bool IsTimeTag(string tagName)
        {
            return tagName.EndsWith("_TIME") && !IsDateTimeTag(tagName) || tagName == "TIME";
        }

        public bool IsDateTimeTag(string tagName)
        {
            return tagName.EndsWith("_DATETIME") || tagName.EndsWith("_DATE_TIME") || tagName == "DATETIME";
        }

        public bool IsPNTag(string tagName)
        {
            return tagName.EndsWith("PATIENTS_NAME") || tagName.EndsWith("BIRTH_NAME") || tagName == "OTHER_PATIENT_NAMES"
                || tagName.Contains("PHYSICIAN") || tagName.EndsWith("OPERATORS_NAME") || tagName == "RESPONSIBLE_PERSON";
        }

        public static IOD_Tag GetStudyInstanceUIDTag()
        {
            return new IOD_Tag(DicomTagName.STUDY_INSTANCE_UID.ToString());
        }

        public static IOD_Tag GetAccessionNumberTag()
        {
            return new IOD_Tag(DicomTagName.ACCESSION_NUMBER.ToString());
        }

        public static IOD_Tag GetReferringPhysiciansName()
        {
            return new IOD_Tag(DicomTagName.REFERRING_PHYSICIANS_NAME.ToString());
        }

        /// <summary>The private tag naming the imaging study a report refers to.</summary>
        public static IOD_Tag GetTamarReferencedImagingStudy()
        {
            return new IOD_Tag("TAMAR_REFERENCED_IMAGING_STUDY");
        }

        /// <summary>Saves the message's tags to path, encrypted when bEncrypt.</summary>
        public static bool Serialize(IOD_MsgWrapper msg, string path, bool bEncrypt)
        {
            Dictionary<string, string> tags;
            lock (m_messages)
                tags = new Dictionary<string, string>(Tags(msg.GetMsg()));
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, tags);
            try
            {
                using (RawData data = new RawData(stream.ToArray()))
                {
                    if (bEncrypt)
                    {
                        using (RawData encrypted = RawData.EncryptRawData(data))
                            encrypted.Save(path);
                    }
                    else
                        data.Save(path);
                }
            }
            catch (IOException e)
            {
                Log.Error(PackageID.MINFRA, string.Format("Serialize failed path({0})", path), e);
                return false;
            }
            return true;
        }

        /// <summary>Loads a message that Serialize saved; null when there is none.</summary>
        public static IOD_MsgWrapper Deserialize(string path, bool bEncrypt)
        {
            Dictionary<string, string> tags;
            try
            {
                using (RawData data = RawData.Load(path, null, bEncrypt))
                    tags = (Dictionary<string, string>)new BinaryFormatter().Deserialize(new MemoryStream(data.GetBytes()));
            }
            catch (IOException e)
            {
                Log.Error(PackageID.MINFRA, string.Format("Deserialize failed path({0})", path), e);
                return null;
            }
            return new IOD_MsgWrapper(NewMsg(tags), CopyFlag.DONT_COPY, OwnerFlag.OWNER);
        }
    }
}
