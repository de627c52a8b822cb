/*
 * Saves an object graph to a file and reads it back, with a binary or SOAP formatter picked by the
 * SerializationMethod value. That value also picks the file suffix appended to the path, so an
 * object must be loaded with the same method and base path it was saved with.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;


namespace Infra
{
	/// <summary>
	/// Summary description for SerializationHelper.
	/// </summary>
	public class SerializationHelper
	{
		private static IFormatter create_formatter(SerializationMethod method)
		{
			if(method == SerializationMethod.BINARY)
				return new BinaryFormatter();
			else if(method == SerializationMethod.SOAP)
				return new SoapFormatter();
			else
				return null;
		}

		/// <summary>
		/// Any other method value gets no suffix, leaving the path as given.
		/// </summary>
		private static String get_suffix(SerializationMethod method)
		{
			if(method == SerializationMethod.BINARY)
				return ".bin";
			else if(method == SerializationMethod.SOAP)
				return ".xml";
			else
				return string.Empty;
		}

		public static bool Serialize(object Obj, string path, SerializationMethod method)
		{
			Stream str = null;
			Exception e = null;

			IFormatter formatter = create_formatter(method);

			try{
				// File.Create replaces an existing file; only a failure to open it is caught,
				// logged and reported as false.
				str = File.Create(path+get_suffix(method));
			}
			catch(Exception ee){
				e = ee;
                Log.Error(PackageID.REPEDIT, string.Format("Serialize failed to create stream writer path({0})", path), e);
				return false;
			}
			formatter.Serialize(str, Obj);
			str.Close();
			return true;
		}

		public static object Deserialize(string path, SerializationMethod method)
		{
			FileStream str=null;
			object obj = null;
			Exception e = null;

			IFormatter formatter = create_formatter(method);
	
			try{
			
				// Read sharing lets other readers open the file at the same time; a missing file
				// is logged and gives null.
				str = new FileStream(path+get_suffix(method), 
							FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch(Exception e1){
				e = e1;
                Log.Error(PackageID.REPEDIT, string.Format("Serialize failed to create stream reader path({0}", path), e);
				return null;
			}
			obj = formatter.Deserialize(str); 
			str.Close();
			return obj;
		}
	}
}
