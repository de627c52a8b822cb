using System;

namespace REPINFRA
{
	/// <summary>
	/// Report Infrastructure Exception
	/// </summary>
	public class DocException: ApplicationException
	{
		public DocException(string message):base(message)
		{
		}

		public DocException(string message, Exception innerException):base(message, innerException)
		{
		}
	}// end of DocException class
}
