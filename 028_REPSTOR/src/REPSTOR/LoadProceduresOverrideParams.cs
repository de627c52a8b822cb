using Infra;
using System;

namespace REPSTOR
{
    /// <summary>
    /// Base for the parameters that override how procedures are loaded, and it follows the standard
    /// dispose pattern so that subclasses can add cleanup.
    /// </summary>
    public class LoadProceduresOverrideParams : IDisposable
    {

        #region Properties

        /// <summary>
        /// Extra tags for the query; null means no extra tags are added.
        /// </summary>
        protected IOD_MsgWrapper m_additionalQueryTags = null;
        public IOD_MsgWrapper AdditionalQueryTags
        {
            get
            {
                return m_additionalQueryTags;
            }
            set
            {
                m_additionalQueryTags = value;
            }
        }

        /// <summary>
        /// Created once with the object and exposed only through a getter, so callers change its
        /// contents but never replace it.
        /// </summary>
        protected ReturnDataFromManaged m_returnDataFrom = new ReturnDataFromManaged();
        public ReturnDataFromManaged ReturnDataFrom
        {
            get
            {
                return m_returnDataFrom;
            }
        }

        #endregion

        #region IDisposable Members

        protected bool disposed = false;

        ~LoadProceduresOverrideParams()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal for readability and maintainability.
            Dispose(false);
        }

        public void Dispose()
        {
            // Dispose of the managed and unmanaged resources.
            Dispose(true);

            // Tell the garbage collector that the object doesn't require any
            // cleanup when collected, because Dispose was called explicitly.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A subclass that overrides this should release managed resources only when disposing is
        /// true, since the finalizer calls it with false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Use the "disposed" member to make sure the Dispose method is
            // called only once.
            if (!this.disposed) 
            {
                if (disposing)
                {
                }
            }
        }

        #endregion
    }
}
