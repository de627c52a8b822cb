using System;

namespace Infra {
    public unsafe class Dicom_PNWrapper : IDisposable
    {
        private Dicom_PN* m_pDcmPN = null;

        private string m_value;

        public Dicom_PNWrapper(Dicom_PN* pDcmPN)
        {
            m_pDcmPN = pDcmPN;
        }

        /// <summary>
        /// A person name in its DICOM form: up to three component groups (alphabetic, ideographic,
        /// phonetic) split by '=', each family^given^middle^prefix^suffix.
        /// </summary>
        public Dicom_PNWrapper(string value)
        {
            m_value = value;
        }

        private string GetComponent(int index, int component)
        {
            string[] groups = (m_value ?? "").Split('=');
            if (index < 0 || index >= groups.Length)
                return string.Empty;
            string[] parts = groups[index].Split('^');
            return component < parts.Length ? parts[component].Trim() : string.Empty;
        }

        public string GetFamilyName(int index) { return GetComponent(index, 0); }
        public string GetGivenName(int index) { return GetComponent(index, 1); }
        public string GetMiddleName(int index) { return GetComponent(index, 2); }
        public string GetNamePrefix(int index) { return GetComponent(index, 3); }
        public string GetNameSuffix(int index) { return GetComponent(index, 4); }

        public string FamilyName { get { return GetFamilyName(0); } }
        public string GivenName { get { return GetGivenName(0); } }
        public string MiddleName { get { return GetMiddleName(0); } }
        public string NamePrefix { get { return GetNamePrefix(0); } }
        public string NameSuffix { get { return GetNameSuffix(0); } }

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
