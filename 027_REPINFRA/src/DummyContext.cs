using Infra;
using System;
using System.Runtime.Remoting;

namespace REPINFRA
{
    public class DummyContext : IRepContext, IContext
    {
        /// <summary>
        /// Backing field for dictationState; holds its default value until it is set.
        /// </summary>
        private DictationState m_DictationState;

        public DictationState dictationState
        {
            get
            {

                return m_DictationState;
            }

            set
            {
                m_DictationState = value;
            }
        }

        private DictationState m_IntermediateState;

        public DictationState intermediateState
        {
            get
            {

                return m_IntermediateState;
            }

            set
            {
                m_IntermediateState = value;
            }
        }

        public IOD_MsgWrapper primaryStudy
        {
            get
            {

                // There is no study here, so callers must handle a null primaryStudy.
                return null;
            }
        }

        /// <summary>
        /// Declared to satisfy the interfaces; nothing in this class raises it.
        /// </summary>
        public event StateChangedHandler StateChanged;

        /// <summary>
        /// Intentionally empty; committing has no effect here.
        /// </summary>
        public void Commit() 
        {
        
        }

        public String CurrentStatus
        {
            get
            {
                return String.Empty;
            }

            // Assigned values are discarded, and the getter keeps returning String.Empty.
            set
            {

            }
        }

        public String User
        {
            get
            {
                return String.Empty;
            }
        }

        public String Group
        {
            get
            {
                return String.Empty;
            }
        }

        public IntPtr NativeContext
        {
            get
            {
                return IntPtr.Zero;
            }
        }
    }
}
