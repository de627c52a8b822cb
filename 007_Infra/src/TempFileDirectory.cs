using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Infra
{
	/// <summary>
	/// ***** TempFileDirectory *****
	/// In C# when you are writing functions in a class that uses pointers or calls funtions residing in unmanaged memory such as 
	/// a dll, it is important that any state control is performed in explicit constructors and destructors and not managed by
	/// the language.
	/// A quick example of this, say you wrote a class that created a temp folder for temp files.  If you place the creation of
	/// the folder in the constructor and the destructor deletes all of the files for you, you don't have to write much overhead.
	/// Unfortunately, it would not work!  The C# scope control would be unable to look into the class and determine if these files
	/// are present and when you write the classes method as in my example you will ultimately get a System.NullReferenceExceptioon 
	/// with a message that the object was not instantiated.
	///
	/// What you must do is write another set of functions and overloaded cosntructors that resulted from your original scheme.
	/// This class performs this function for creating a temp folder and will also supply you with our names from a given base 
	/// filename. You will always have the temp folder to work with.  The folder will kept for later inspection if required, most 
	/// likely to determine the cause of an exception.	You can build a function to delete it at that time.  For delete you would need
	/// to declare the temp folder object, create it, do your work and use it.  When you are finished using it, call the delete, which
	/// will be responsible for deleting the temp directory and the object and let scope control clean-up the now unused memory.
	/// </summary>
	public partial class TempFileDirectory : IDisposable
	{
		#region TempFileDirectory Private Members
		/// <summary>
		/// The field is static, so one count is shared by every instance in the process.
		/// </summary>
		private static uint		m_siTempCount = 0;
		private	string			m_path;
		private IntPtr			m_pWcsPath;
		#endregion TempFileDirectory Private Members

		public string CreateTempFile( string file_name_prefix, string file_name_suffix, RawData data )
		{
			string	file_name = null;
			// The name is chosen before any data is written. If Save throws, the exception
			// propagates and no name is returned.
			file_name = CreateTempFileName( file_name_prefix, file_name_suffix );
			data.Save( file_name );
			return( file_name );
		}

		public string Path
		{
			get
			{
				string	sReturn;
				sReturn = m_path;
				return( sReturn );
			}
		}

		protected virtual void Dispose( bool disposing )
		{
			// Dispose() takes this branch, and DisposeManaged is empty, so an explicit Dispose
			// removes nothing from disk. This matches the summary's note that the folder is kept
			// for inspection.
			if( disposing )
			{
				// clean-up managed resources
				DisposeManaged();
			}
			else
			{
				// clean-up unmanaged resources
				DisposeUnmanaged();
			}
		}

		private void DisposeManaged()
		{
		}

		#region IDisposable Members

		public void Dispose()
		{
			this.Dispose( true );
			// This stops any finalizer from running cleanup a second time after Dispose.
			GC.SuppressFinalize( this );
		}

		#endregion IDisposable Members
	}
}
