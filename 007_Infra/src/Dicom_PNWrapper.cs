using System;

namespace Infra {
    public unsafe class Dicom_PNWrapper : IDisposable
    {
        private Dicom_PN* m_pDcmPN = null;

        public Dicom_PNWrapper(Dicom_PN* pDcmPN)
        {
            m_pDcmPN = pDcmPN;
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


        // Releases resources when the Dicom_PNWrapper is disposed.
        private void Dispose0()
        {
        }

        // Releases resources before the Dicom_PNWrapper is reclaimed by garbage collection.
        private void Dispose1()
        {
            // no resource to release in this class
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);

        }
    }
}
