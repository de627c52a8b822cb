using System;
using System.Runtime.InteropServices;

namespace Infra
{
	/// <summary>
	/// Provides a reusable await-dispose pattern to make calls into the native Win32 API's.
	///
	/// Use within a using statement (C#) or a Use statement (VB.NET), along with auto typecasting to construct udt parameters.
	/// For example:
	/// Short Form:
	///		public void MyFunction( string s )
	///		{
	///			MyWin32Function( new NonManagedString( s ), s.Length );
	///		}
	///	Long Form:
	///		public void MyFunction( string s )
	///		{
	///			using( NonManagedString nms = new NonManagedString( s ) )
	///			{
	///				MyWin32Function( nms, s.Length );
	///			}
	///		}
	/// </summary>
	public class NonManagedString : IDisposable
	{
		private bool disposed;
		private IntPtr m_value;
		private IntPtr m_wvalue;
		private string m_string;

		/// <summary>
		/// Nothing is allocated here. Native copies are made on the first pointer conversion, so an
		/// instance that is never converted uses no native memory.
		/// </summary>
		public NonManagedString( string s )
		{
			disposed = false;
			m_string = s;
			m_value = IntPtr.Zero;
			m_wvalue = IntPtr.Zero;
		}

		~NonManagedString()
		{
			this.Dispose( false );
		}

		protected virtual void Dispose( bool disposing )
		{
			if( disposing )
			{
				DisposeManaged();
			}
			else
			{
				DisposeUnmanaged();
			}
		}

		private void DisposeManaged()
		{
			if( !this.disposed )
			{
				DisposeUnmanaged();
				this.disposed = true;
			}
		}

		private void DisposeUnmanaged()
		{
			if( !this.disposed )
			{
				// The ANSI and Unicode copies are separate allocations, and each is freed only if
				// its conversion was used.
				if( IntPtr.Zero != m_value )
				{
					Marshal.FreeHGlobal( m_value );
				}
				if( IntPtr.Zero != m_wvalue )
				{
					Marshal.FreeHGlobal( m_wvalue );
				}
				this.disposed = true;
			}
		}

		public static unsafe implicit operator sbyte*( NonManagedString nms )
		{
			sbyte* retVal = null;
			// The first conversion allocates and caches the buffer. Later conversions return the
			// same pointer, which stays valid until Dispose.
			if( IntPtr.Zero == nms.m_value )
			{
				IntPtr ptr = Marshal.StringToHGlobalAnsi( nms.m_string );
				nms.m_value = ptr;

			}
			retVal = ( sbyte* )nms.m_value.ToPointer();
			return retVal;
		}

		public static unsafe implicit operator char*( NonManagedString nms )
		{
			char* retVal = null;
			if( IntPtr.Zero == nms.m_wvalue )
			{
				// This is the wide copy for char* parameters, cached apart from the ANSI copy.
				IntPtr ptr = Marshal.StringToHGlobalUni( nms.m_string );
				nms.m_wvalue = ptr;
			}
			retVal = ( char* )nms.m_wvalue.ToPointer();
			return retVal;
		}

		#region IDisposable Members

		public void Dispose()
		{
			this.Dispose( true );
			GC.SuppressFinalize( this );
		}

		#endregion IDisposable Members
	}
}
