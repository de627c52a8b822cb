/*
 * Provides event data carrying a microphone event number, plus an exception type for microphone
 * failures that can keep an inner exception.
 */
using System;

namespace REPINFRA
{
	#region Microphone Event Classes

	public class MicEventArgs : EventArgs
	{
		#region Public Functions (Constructors)

		/// <summary>
		/// The id is stored once and is then exposed read-only through EventID.
		/// </summary>
		public MicEventArgs(int eventID)
		{
            m_iEventID = eventID;
		}

        #endregion

        #region Public Functions (Getters)

        public int EventID
        {
            get
            {
                return m_iEventID;
            }
        }
        #endregion

        private int m_iEventID;
	}

	public class MicException : System.ApplicationException
	{
		public MicException(string message) : base(message)
		{ }
        public MicException(string message, Exception innerException) : base(message, innerException)
		{ }
	}

	#endregion
}
