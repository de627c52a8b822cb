using System;

namespace REPCORE
{
	/// <summary>
	/// 	class for passing error related information in report processing error event
	/// </summary>
	public class ReportProcessingErrorEventArgs: EventArgs
	{
	    /// <summary>
	    ///     processing data relevant for the error
	    /// </summary>
        public ReportProcessingData ReportProcessingData
        {
            get;
            set;
        }
        /// <summary>
        /// 	gets or sets the reason for the report processing occured error
        /// </summary>
        /// <value>
        /// 	enumerator of type ReportProcessingError.<br/>
        ///     should be one of the values: <br/> 
        /// <list type="table">
        /// <listheader>
		///   <term>value</term>
		///   <description>description</description>
		/// </listheader>
        /// <item>
        ///   <term>FailedToCreateReport</term>
        ///   <description>thrown when render plugin failed</description>
        /// </item>
        /// <item>
        ///   <term>FailedToStoreReport</term> 
        ///   <description>thrown if the report could not be stored</description>
        ///</item>
        /// </list>
        /// </value>
         public ReportProcessingErrorReasonCodeEnum ErrorReasonCode
        {
            get;
			set;
        }

		/// <summary>
		/// 	the exception that has thrown the error event.
		/// </summary>
         public Exception Exception
        {
            get;
			set;
        }

        /// <summary>
        /// 	constructor for assembling the error event information.
        /// </summary>
        /// <param name="reportProcessingData">processing data relevant for the error</param>
        /// <param name="errorReasonCode">the reason code for the error</param>
        /// <param name="exception">the exception that caused the error</param>
	    public ReportProcessingErrorEventArgs(ReportProcessingData reportProcessingData, ReportProcessingErrorReasonCodeEnum errorReasonCode, Exception exception)
	    {
	        // The processing data is kept by reference, so handlers see the same object that
	        // processing holds and any later changes to it.
	        this.ReportProcessingData = reportProcessingData;
	        ErrorReasonCode = errorReasonCode;
	        // The exception is stored as given; no check is made that it is not null.
	        Exception = exception;
	    }
	}
}
