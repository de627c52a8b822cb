using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Infra
{
	public partial class TempFileDirectory
	{
		/// <summary>
		/// Keeps the path (and its wide native copy); the folder is made when a file is first named in it.
		/// </summary>
		public TempFileDirectory( string path )
		{
			m_path = path;
			m_pWcsPath = Marshal.StringToHGlobalUni( path );
		}

		/// <summary>
		/// A new name in this folder: prefix, process id, a running count, suffix. The folder is created if missing.
		/// </summary>
		public string CreateTempFileName( string file_name_prefix, string file_name_suffix )
		{
			Directory.CreateDirectory( m_path );
			uint count = ++m_siTempCount;
			if( !string.IsNullOrEmpty( file_name_suffix ) && file_name_suffix[0] != '.' )
				file_name_suffix = "." + file_name_suffix;
			return System.IO.Path.Combine( m_path, string.Format( "{0}{1}_{2}{3}", file_name_prefix, System.Diagnostics.Process.GetCurrentProcess().Id, count, file_name_suffix ) );
		}

		/// <summary>
		/// Frees the native path and removes the folder with its files.
		/// </summary>
		private void DisposeUnmanaged()
		{
			if( IntPtr.Zero != m_pWcsPath )
			{
				Marshal.FreeHGlobal( m_pWcsPath );
				m_pWcsPath = IntPtr.Zero;
				if( Directory.Exists( m_path ) )
					Directory.Delete( m_path, true );
			}
		}
	}
}
