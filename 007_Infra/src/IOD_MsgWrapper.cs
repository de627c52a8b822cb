using System;

namespace Infra
{
    /// <summary>Wrapper class of IODCM IOD_Msg</summary>
    public unsafe partial class IOD_MsgWrapper : IDisposable
    {
        private IOD_Msg* m_ptrMsg;
        private OwnerFlag m_bInitialized;

        /// <summary>
        /// Initializes IOD_MsgWrapper with an IOD_Msg
        /// </summary>
        public IOD_MsgWrapper(IOD_Msg* pMsg, CopyFlag copy, OwnerFlag owner)
        {
            init(pMsg, copy, owner);
        }
        public IOD_MsgWrapper(IOD_Msg* pMsg, CopyFlag copy)
        {
            OwnerFlag owner;
            if (CopyFlag.COPY == copy)
                owner = OwnerFlag.OWNER;
            else // (CopyFlag.NOT_COPY == copy)
                owner = OwnerFlag.NOT_OWNER;

            init(pMsg, copy, owner);
        }

        public IOD_MsgWrapper(IOD_Msg* pMsg)
        {
            init(pMsg, CopyFlag.COPY, OwnerFlag.OWNER);
        }

        public IOD_MsgWrapper(IntPtr pMsg, CopyFlag copy, OwnerFlag owner) : this((IOD_Msg*)pMsg, copy, owner)
        {
        }

        public IOD_MsgWrapper(IntPtr pMsg, CopyFlag copy) : this((IOD_Msg*)pMsg, copy)
        {
        }

        public IOD_MsgWrapper(IntPtr pMsg) : this((IOD_Msg*)pMsg)
        {
        }

        /// <summary>
        /// Disposes resources that are managed by .NET garbage collector
        /// </summary>
        private void Dispose0()
        {
            if (OwnerFlag.OWNER == m_bInitialized)
            {
                release();
                m_bInitialized = OwnerFlag.NOT_OWNER;
            }
        }

        /// <summary>
        /// Gets a message
        /// </summary>
        /// <returns>An IOD message</returns>
        public IOD_Msg* GetMsg()
        {
            IOD_Msg* tmp = m_ptrMsg;
            return tmp;
        }


        /// <summary>Gets OPI_Core in IOD_Msg.</summary>
        public IntPtr GetCore()
        {
            IntPtr core;
            IntPtr msg = new IntPtr(GetMsg());
            core = msg;
            return core;
        }

        public IOD_Msg* SetMsg(IOD_Msg* new_msg)
        {
            IOD_Msg* old_msg;
            old_msg = m_ptrMsg;
            m_ptrMsg = new_msg;
            return old_msg;

        }
        #region BASIC for IODCM WRAPPER (3)

        /// <summary>Prints out an IOD_Msg information (Debugging)</summary>
        public void Print()
        {
            Module1.WriteMsgToFile((Dicom_Msg*)GetMsg(), null);
        }

        /// <summary>Adds an IMS local token</summary>
        public void AddLocalToken(TmrOperationsManaged tmrOperation)
        {
            TmrOperations operation = (TmrOperations)tmrOperation;
            get_local_token((Dicom_Msg*)GetMsg(), operation);
        }

        /// <summary>Adds an IMS local token</summary>
        public void AddLocalToken()
        {
            get_local_token((Dicom_Msg*)GetMsg(), TmrOperations.NONE);
        }

        /// <summary>Gets Series Description tag value for Key Images</summary>
        public static string GetSeriesDescriptionForKeyImages()
        {
            string KeyImageString = "KEY_IMAGES";
            return KeyImageString;
        }

        /// <summary>Gets Series Description tag value for Key Images of Presentation State</summary>
        public static string GetSeriesDescriptionForKeyImagesPR()
        {
            string KeyImagePRString = "KEY_IMAGES PR";
            return KeyImagePRString;
        }

        /// <summary>Gets data of OB type DICOM tag</summary>
        public RawData GetDicomOBTagData(Dicom_Tag* tag)
        {
            RawData rawData = GetDicomOBTagData(tag, null);
            return rawData;
        }
        #endregion

        private void reset()
        {
            m_ptrMsg = null;
            m_bInitialized = OwnerFlag.NOT_OWNER;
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
                release();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
