/*
 * Wraps configuration-tree data that is reached through pointer-typed handles, and gives managed
 * callers path/value lists, subtrees, iterators and a single process-wide repository object. The
 * wrapper classes hold pointers, read through them followed by GC.KeepAlive, and on Dispose pass
 * them to Natives. In Natives the methods resolve each pointer to a managed object with
 * CFG_Base.FromHandle and release it with CFG_Base.FreeHandle. CFG_Base adds conversion of
 * subtrees to nested dictionaries, blob round trips for objects and strings, and gzip decoding,
 * while CFG_REP builds its one instance lazily under a lock. Namespace b holds module-load
 * exception types and a stack of handlers run on domain unload or process exit, and the trailing
 * structs give pointer targets a fixed opaque size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Qualerex.pacs.cfgbrg
{
    /// <summary>
    /// Owns a pointer to a path/value list and exposes its entry count and entries. After Dispose
    /// the pointer is null, so Size returns 0 and GetPV leaves its arguments unchanged.
    /// </summary>
    public class Tree_PathAndValueArray_Wrapper: IDisposable
    {
        /// <summary>
        /// Takes ownership of the list, which is released when this wrapper is disposed, so the
        /// caller must not release the same pointer again.
        /// </summary>
        unsafe public Tree_PathAndValueArray_Wrapper(Tree_PathAndValueArray* tpp_list)
        {
            m_pTppList = tpp_list;
        }

        void PrivateDispose() => PrivateNativeDispose();
        /// <summary>
        /// Releases the entries before the list: Tree_PathAndValueArray_SC deletes every element
        /// handle and clears the list, and only then is the list handle deleted. In the other order
        /// the list could no longer be resolved to reach its elements. Nulling the field makes a
        /// second Dispose do nothing.
        /// </summary>
        unsafe void PrivateNativeDispose()
        {
            Tree_PathAndValueArray *p = m_pTppList;
            if (p != null)
            {
                Tree_PathAndValueArray *p0 =  p;
                Natives.Tree_PathAndValueArray_SC(p0);
                Natives.delete((void *)p0, (ulong)sizeof(Tree_PathAndValueArray));
            }
            m_pTppList = null;
            // Keeps the wrapper reachable until the release above has finished.
            GC.KeepAlive(this);
        }

        public unsafe void GetPV(int index, ref string name, ref string value)
        {
            // Copies the field to a local, so the null check and the native calls use one pointer
            // value.
            Tree_PathAndValueArray* p = m_pTppList;
            if (p != null)
            {
                // Yields null for a negative index or one at or past Size(), for example index 3
                // on a 3-entry list. In that case name and value keep whatever the caller passed
                // in.
                Tree_ValueAndPath *p0 = Natives.Tree_PathAndValueArray_GetPV(p, index);
                if ((p0 != null))
                {
                    // A null path or value pointer becomes a null string, because PtrToStringAnsi
                    // returns null for IntPtr.Zero.
                    name = Marshal.PtrToStringAnsi(new IntPtr(Natives.GetPath(p0)));
					value = Marshal.PtrToStringAnsi(new IntPtr(Natives.GetValue(p0)));
                }
            }
            GC.KeepAlive(this);
        }
		
		public unsafe Int32 Size()
		{
			Int32 cnt=0;
			Tree_PathAndValueArray* p = m_pTppList;
			// Stays 0 for a disposed wrapper or for a handle that does not resolve to a list.
			if (p != null)
				cnt=Natives.Size(p);
            GC.KeepAlive(this);
			return(cnt);
		}

        /// <summary>
        /// Both branches end in PrivateNativeDispose, so explicit disposal and the non-disposing
        /// path release the list in the same way.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            if (disposing)
                PrivateDispose();
            else
            {
                PrivateNativeDispose();
            }
        }

        public void Dispose()
		{
			this.Dispose(true);
			// Nothing is left for finalization once the pointer has been released.
			GC.SuppressFinalize(this);
		}
        /// <summary>
        /// Null after disposal; GetPV, Size and PrivateNativeDispose all check it before use.
        /// </summary>
        unsafe Tree_PathAndValueArray* m_pTppList;
    }


    public partial class Tree_ValueAndPath_Wrapper: IDisposable
	{
		/// <summary>
		/// Takes ownership of a single path/value entry pointer, which is released on Dispose.
		/// </summary>
		unsafe public Tree_ValueAndPath_Wrapper(Tree_ValueAndPath* tpv)
		{
			m_pTpv=tpv;
		}

        void PrivateDispose() => PrivateNativeDispose();
        unsafe void PrivateNativeDispose()
        {
            Tree_ValueAndPath* p =  m_pTpv;
            if (p != null)
            {
                // Natives.delete calls Free on the entry's data and then releases the handle
                // itself.
                Natives.delete((void *)p, 3672ul);
            }
            m_pTpv = null;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Leaves name and value unchanged once the wrapper is disposed; a null path or value
        /// pointer yields a null string.
        /// </summary>
        public unsafe void GetPV(ref string name, ref string value)
        {
		Tree_ValueAndPath* p=m_pTpv;
            if (p != null)
            {
                name = Marshal.PtrToStringAnsi(new IntPtr(Natives.GetPath(p)));
                value = Marshal.PtrToStringAnsi(new IntPtr(Natives.GetValue(m_pTpv)));
            }
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            if (disposing)
                PrivateDispose();
            else
            {
                PrivateNativeDispose();
            }
        }

        public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		unsafe Tree_ValueAndPath* m_pTpv;
    }

	public partial class CFG_Base
	{
		/// <summary>
		/// Set to null by Init_CFG_Base during construction.
		/// </summary>
		protected unsafe CFG_Services* m_pSrv;

		/// <summary>
		/// Forwards with the third argument set to false.
		/// </summary>
		public CFG_SubTree_Wrapper GetSubTree(string name, string[] search_rule)
		{
			return GetSubTree(name, search_rule, false);
		}

		/// <summary>
		/// Stores the booleans as the literal strings TRUE and FALSE. ReadValuesFromCFGAsTree reads
		/// them back as bool without regard to case.
		/// </summary>
		public bool SetBooleanValue(string path, bool value)
		{
			string str_value;
			if(value)
				str_value="TRUE";
			else
				str_value="FALSE";
			return SetValue(path, str_value);
		}

		/// <summary>
		/// Forwards with the third argument set to false.
		/// </summary>
		public bool AddOrReplaceSubTree(CFG_SubTree_Wrapper sub_tree, string path)
		{
			return AddOrReplaceSubTree(sub_tree, path, false);
		}

		/// <summary>
		/// Copies the managed bytes into a block from Natives.malloc, because CFG_unpickle_subtree
		/// takes a pointer plus a length. nSize is the full array length, so every byte is passed.
		/// </summary>
		public static CFG_SubTree_Wrapper CreateSubTreeFromByteArray(byte[] byte_buff)
		{
			int nSize=byte_buff.GetLength(0);
			unsafe
			{
				sbyte* p_data=(sbyte*) Natives.malloc((ulong)nSize);
				IntPtr ptr=new IntPtr(p_data);

				Marshal.Copy(byte_buff, 0, ptr, nSize);

				CFG_SubTree* p_subtree = Natives.CFG_unpickle_subtree(p_data, nSize);
				return new CFG_SubTree_Wrapper(p_subtree, true, false);
			}
		}
		/// <summary>
		/// Builds a nested dictionary from a subtree. Values go in first and subtrees after them,
		/// each subtree converted by a recursive call, so the keys of one level map to bool, string
		/// or another dictionary. A null sub_tree gives an empty dictionary. Keys are written with
		/// the indexer, so when a value and a subtree end up with the same name, the subtree,
		/// written later, replaces the value.
		/// </summary>
		public static Dictionary<string, object> ReadValuesFromCFGAsTree(CFG_SubTree_Wrapper sub_tree, bool isProperties)
		{
			Dictionary<string, object> hashtable = new Dictionary<string, object>();
			Regex r = null;
			if(isProperties)
			{
				// With isProperties set, each underscore followed by a letter (either case) is
				// matched and renamed below.
				r = new Regex(@"_[A-Z]", RegexOptions.IgnoreCase);
			}
			if(sub_tree != null)
			{
				int values_num = sub_tree.GetValueNum("" );
				for(int i = 0; i < values_num; i++)
				{
					String name = sub_tree.GetValueName("", i).ToString();
					if(r != null)
					{
						// Replaces "_X" with the letter alone in lower case, then removes any
						// underscores left over. For example "Log_Level" becomes "Loglevel", and
						// "a_1" keeps "_1" unmatched because 1 is not a letter, so the final
						// Replace turns it into "a1".
						name = r.Replace(name, delegate(Match m)
							{
								return m.ToString()[1].ToString().ToLower(CultureInfo.CurrentCulture);
							}).Replace("_", "");
					}

                    string value = sub_tree.GetValue("", i);
					// "true" and "false" in any case become real bools, so "TRUE" written by
					// SetBooleanValue reads back as true; any other text stays a string.
					if(value.Equals("true",StringComparison.CurrentCultureIgnoreCase))
					{
						hashtable[name] = true;
					}
					else if(value.Equals("false",StringComparison.CurrentCultureIgnoreCase))
					{
						hashtable[name] = false;
					}
					else
					{
						hashtable[name] = value;
					}
				}

				// Subtree keys get the same renaming as value names when isProperties is set.
				String[] sub_paths = sub_tree.GetSubTreePaths("" );
				for(int i = 0; i < sub_paths.Length; i++)
				{
					string path = sub_paths[i];
					if(r != null)
					{
						path = r.Replace(path, delegate(Match m)
							{
								return m.ToString()[1].ToString().ToLower(CultureInfo.CurrentCulture);
							}).Replace("_", "");
					}
					// The recursive lookup uses the unrenamed sub_paths[i], because the renamed
					// key exists only in the dictionary.
					hashtable[path] = ReadValuesFromCFGAsTree(sub_tree.GetSubTree(sub_paths[i]), isProperties);
				}
			}
			return hashtable;
		}

		/// <summary>
		/// Returns false when the blob cannot be read. Otherwise it deserializes the bytes with
		/// BinaryFormatter, the counterpart of WriteBlobFromObject, and returns true only if the
		/// result is not null; obj is assigned even then.
		/// </summary>
		public bool ReadBlobToObject( string cfgPath, ref Object obj)
		{
            byte[] results = null;

            if (ReadBlobToByteArray(cfgPath, ref results))
            {
                var stm = new System.IO.MemoryStream();
                var bFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                stm.Write(results, 0, results.Length);
                // Rewinds, because Write leaves the position at the end and Deserialize reads from
                // the current position.
                stm.Seek(0, System.IO.SeekOrigin.Begin);
                var resultObj = bFormatter.Deserialize(stm);
                obj = resultObj;
                return obj != null;
            }
            return false;
		}

		/// <summary>
		/// Stores the string as UTF-8 bytes, tagged as Base64 or plain Text depending on
		/// encode_base64.
		/// </summary>
		public bool WriteBlobFromString( string cfgPath, string data, bool encode_base64)
		{
            var encodeType = encode_base64 ? CFGBlobEncodingType.Base64 : CFGBlobEncodingType.Text;
            var outData = Encoding.UTF8.GetBytes(data);
            return WriteBlobFromByteArray(cfgPath, outData, encodeType);
        }

		/// <summary>
		/// A null obj returns false without writing anything. Otherwise the object is serialized
		/// with BinaryFormatter and stored as Base64, or as Gzip_Base64 when compress_gzip is set;
		/// ReadBlobToObject reverses this.
		/// </summary>
		public bool WriteBlobFromObject( string cfgPath, Object obj, bool compress_gzip)
		{
            bool retVal = false;
            if (obj != null)
            {
                var bFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                var mstream = new System.IO.MemoryStream();
                bFormatter.Serialize(mstream, obj);
                var encodeType = CFGBlobEncodingType.Base64;
                encodeType = compress_gzip ? CFGBlobEncodingType.Gzip_Base64 : encodeType;
                var inData = mstream.ToArray();
                return WriteBlobFromByteArray(cfgPath, inData, encodeType);
            }
            return retVal;
		}

		/// <summary>
		/// Largest number of bytes requested from the gzip stream per Read call.
		/// </summary>
		const int the_start_data_buff_size = 490;

		/// <summary>
		/// Decompresses in_data into a buffer that starts at ten times the input length and grows
		/// by half whenever it fills, then trims it to the bytes actually read. For example, 100
		/// input bytes give a 1000-byte buffer. If 300 bytes come out, the first Read returns at
		/// most 490 and the next returns 0, so the stream is marked depleted and out_data is
		/// resized to 300.
		/// </summary>
		protected void decode_gzip(byte[] in_data, ref byte[] out_data)
		{
			using (var stm = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(in_data), System.IO.Compression.CompressionMode.Decompress))
			{
                byte[] temp_data_buff = null;
                var full_buff_size = in_data.Length*10;
				temp_data_buff = new byte[full_buff_size];
				int cur_offset = 0;
				bool bStreamDepleted = false;
				while (true)
				{
					// Reads only while a full 490-byte chunk still fits, so cur_offset + 490 never
					// passes the buffer end; with 1000 bytes, reading stops once the offset
					// exceeds 510.
					while (cur_offset <= full_buff_size - the_start_data_buff_size)
					{
						if (bStreamDepleted) break;
						var bytes_read = stm.Read(temp_data_buff, cur_offset, the_start_data_buff_size);
                        if (bytes_read == 0)
                            bStreamDepleted = true;
                        else
                            cur_offset += bytes_read;
					}
					if (bStreamDepleted) break;
					// Grows the buffer to 1.5 times its size, for example from 1000 to 1500, and
					// keeps the bytes already read.
					full_buff_size = (int)(full_buff_size*1.5);
					Array.Resize(ref temp_data_buff, full_buff_size);
				}
				// Cuts the unused tail, so out_data.Length equals the decompressed byte count.
				Array.Resize(ref temp_data_buff, cur_offset);
				out_data = temp_data_buff;
			}
		}

		unsafe protected CFG_Base() : base()
		{
			Init_CFG_Base();
		}

		unsafe void Init_CFG_Base()
		{
			m_pSrv=null;
		}
	}

	public partial class CFG_SubTree_Wrapper: CFG_Base, IDisposable
	{
		void PrivateDispose() => PrivateNativeDispose();

		/// <summary>
		/// Returns the held pointer as is, for use inside this assembly.
		/// </summary>
		unsafe internal CFG_SubTree* GetNativeSub()
		{
			return m_pSubPtr;
		}

        /// <summary>
        /// Both branches end in PrivateNativeDispose, so explicit disposal and the non-disposing
        /// path release in the same way.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            if (disposing)
                PrivateDispose();
            else
            {
                PrivateNativeDispose();
            }
        }

        public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe CFG_SubTree* m_pSubPtr;
		bool m_isDataOwner;
	}
	public partial class CFG_REP : CFG_Base
	{
        /// <summary>
        /// Connection settings held in static fields and shared by every instance; the static
        /// constructor sets them to 0 or null.
        /// </summary>
        protected static uint m_uServerPort;
        protected static string m_sServerName;
        protected static string m_sLocale;
        protected static string m_sServerGUID;


        /// <summary>
        /// Set once by init_cfg_rep to a handle for the CFGLib.CFG_Store type (see
        /// Natives.CFG_new_cfg_repository).
        /// </summary>
        unsafe static CFG_RepositoryServices* m_pcfgRep;

        /// <summary>
        /// The single instance that GetCfgRepository returns.
        /// </summary>
        static CFG_REP m_rep;
        static string m_secm_session_id_single;

        /// <summary>
        /// Read and written through Volatile, so a thread that sees true also sees m_rep and
        /// m_pcfgRep as they were assigned before the flag.
        /// </summary>
        static bool m_is_cfg_rep_init;

        unsafe delegate RWCString* GetSecmSessionIdDelegate(RWCString* p0);
        /// <summary>
        /// Keeps the delegate for get_secm_session_id in a static field, so the delegate object
        /// stays reachable for the lifetime of the type.
        /// </summary>
        static GetSecmSessionIdDelegate m_fp;

        /// <summary>
        /// Lock object used only by init_cfg_rep.
        /// </summary>
        static object m_init_protector;

        unsafe static CFG_REP()
        {
            m_uServerPort = 0;
            m_sServerName = null;
            m_sLocale = null;
            m_sServerGUID = null;
            m_pcfgRep = null;
            m_secm_session_id_single = null;
            m_is_cfg_rep_init = false;
            m_fp = new GetSecmSessionIdDelegate(get_secm_session_id);
            m_init_protector = new object();
        }

        /// <summary>
        /// Second half of a double-checked initialization. GetCfgRepository tests the flag without
        /// the lock and this method tests it again under the lock, so when two threads race only
        /// the first builds the repository. The steps run in order: register the token manager,
        /// create the repository handle, create the instance, register the session-id getter, and
        /// only then publish the flag.
        /// </summary>
        static unsafe void init_cfg_rep()
        {
            Monitor.Enter(m_init_protector);
            if (!m_is_cfg_rep_init)
            {
                Natives.Conn_RegisterTokenManager();
                m_pcfgRep = Natives.CFG_new_cfg_repository();
                m_rep = new CFG_REP();
                m_rep.register_secm_session_id_getter();

                Volatile.Write(ref m_is_cfg_rep_init, true);
            }
            Monitor.Exit(m_init_protector);
        }

        /// <summary>
        /// After the first call, every caller gets the same instance without taking the lock.
        /// </summary>
        public static unsafe CFG_REP GetCfgRepository()
        {
            if (!Volatile.Read(ref m_is_cfg_rep_init))
            {
                init_cfg_rep();
            }

            return m_rep;
        }

        /// <summary>
        /// CFG_ModeB and CFG_MODE share the numeric values 0 to 3, so the cast keeps the same
        /// member; for example CFG_LOC_REP (2) stays CFG_LOC_REP.
        /// </summary>
        public static void SetCFGMode(CFG_ModeB mode)
        {
            Natives.CFG_SetCFGMode((CFG_MODE)(mode));
        }

        /// <summary>
        /// Forwards with the caller's merge flag and false for the last argument.
        /// </summary>
        public CFG_SubTree_Wrapper GetSubTreeOnlyWithValues(string name, string[] search_rule, bool merge)
        {
            return inner_GetSubTreeOnlyWithValues(name, search_rule, merge, false);
        }

        public CFG_SubTree_Wrapper GetSubTreeOnlyWithValues(string name, string[] search_rule)
        {
            return inner_GetSubTreeOnlyWithValues(name, search_rule, false, false);
        }

        /// <summary>
        /// Passes true for both merge and the last argument, unlike the other two overloads.
        /// </summary>
        public CFG_SubTree_Wrapper GetSubTreeOnlyWithValuesMergeOneLevel(string name, string[] search_rule)
        {
            return inner_GetSubTreeOnlyWithValues(name, search_rule, true, true);
        }

        /// <summary>
        /// Stored in a static field, so it applies to every CFG_REP user in the process and
        /// replaces any earlier value.
        /// </summary>
        public static void SetSecmSessionIdForSingleSignOn(string sid)
        {
            m_secm_session_id_single = sid;
        }

    }


    #region CFG_Iterator_wappered

    public partial class CFG_Iterator_wrapper : IDisposable
    {
        /// <summary>
        /// Null until an iterator is initialized.
        /// </summary>
        unsafe private CFG_IteratorBase* m_pCFGIterators;

        unsafe private CFG_SubTree* m_subTree;

        unsafe public CFG_Iterator_wrapper()
        {
            m_pCFGIterators = null;
            m_subTree = null;
        }

        void PrivateDispose() => PrivateNativeDispose();

        //
        // Summary:
        //     Initializes an iterator.
        //Parameters:
        //  tree: - The subtree for which an iterator should be made
        public void InitTreeIterator(CFG_SubTree_Wrapper tree,string name)
        {
            InitIterator(tree, name, true);
        }

        /// <summary>
        /// Passes false where InitTreeIterator passes true; otherwise the two calls are the same.
        /// </summary>
        public void InitValueIterator(CFG_SubTree_Wrapper tree,string name)
        {
            InitIterator(tree, name, false);
        }

        /// <summary>
        /// Both branches end in PrivateNativeDispose, so explicit disposal and the non-disposing
        /// path release in the same way.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose (bool disposing)
        {
            if (disposing)
                PrivateDispose();
            else
            {
                PrivateNativeDispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    #endregion
}

/// <summary>
/// Opaque 8-byte string value whose layout is fixed by StructLayout; Destruct passes its pointer to
/// Natives.RWCString_SC.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct RWCString
{
    private readonly long data;

    [SpecialName]
    public static unsafe void Destruct(RWCString* str)
    {
        Qualerex.pacs.cfgbrg.Natives.RWCString_SC(str);
    }
}

namespace b
{
    /// <summary>
    /// Exception with the three usual constructors; Nested holds fixed message text for a failure
    /// that follows the primary one.
    /// </summary>
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {

        }
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {

        }
        public ModuleLoadException(string message) : base(message)
        {

        }
    }
    /// <summary>
    /// Carries a second exception alongside InnerException and keeps it across serialization under
    /// the key NestedException.
    /// </summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        private Exception m_nestedException;
        public Exception NestedException
        {
            get
            {
                return m_nestedException;
            }
            set
            {
                m_nestedException = value;
            }
        }

        /// <summary>
        /// Reads the nested exception back under the same key that GetObjectData writes, so the two
        /// strings must stay equal.
        /// </summary>
        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base (info, context)
        {
            string text;

            Type typeFromHandle = typeof(Exception);
            text = "NestedException";
            NestedException = (Exception)info.GetValue(text, typeFromHandle);
        }
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        /// <summary>
        /// Fills the four slots of formatString with the runtime type, the message, the inner
        /// exception text and the nested exception text, each replaced by an empty string when
        /// missing. For example, with no nested exception the nested section still prints its start
        /// and end markers with nothing between them.
        /// </summary>
        public override string ToString()
        {
            string exceptionOutput;
            string nestedExceptionOutput;

            if (InnerException != null)
            {
                exceptionOutput = InnerException.ToString();
            }
            else
            {
                exceptionOutput = String.Empty;
            }
            if (NestedException != null)
            {
                nestedExceptionOutput = NestedException.ToString();
            }
            else
            {
                nestedExceptionOutput = String.Empty;
            }
            object[] array;
            string exceptionText;
            string messageText;

            array = new object[4];
            Type type = base.GetType();
            array[0] = type;
            if (Message != null)
            {
                messageText = Message;
            }
            else
            {
                messageText = string.Empty;
            }
            array[1] = messageText;
            if (exceptionOutput != null)
            {
                exceptionText = exceptionOutput;
            }
            else
            {
                exceptionText = string.Empty;
            }
            array[2] = exceptionText;
            if (nestedExceptionOutput != null)
            {
                exceptionText = nestedExceptionOutput;
            }
            else
            {
                exceptionText = string.Empty;
            }
            array[3] = exceptionText;
            return String.Format(ModuleLoadExceptionHandlerException.formatString, array);
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            string text;
            Exception nestedException;
            Type typeFromHandle;

            // Base data goes in first; the nested exception is added under the key the
            // serialization constructor reads.
            base.GetObjectData(info, context);
            typeFromHandle = typeof(Exception);
            nestedException = NestedException;
            text = "NestedException";
            info.AddValue(text, nestedException, typeFromHandle);
        }
    }

    /// <summary>
    /// Stack of EventHandler callbacks run when the app domain unloads or the process exits. The
    /// static constructor creates the single instance, and the private constructor subscribes it to
    /// both events.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        private static object _lock;

        internal static ModuleUninitializer _ModuleUninitializer;

        /// <summary>
        /// Takes the shared lock, prepares the handler for a constrained execution region and
        /// pushes it. lockTaken lets the finally block release only a lock that was really
        /// acquired.
        /// </summary>
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken;

            lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(ModuleUninitializer._lock, ref lockTaken);
                RuntimeHelpers.PrepareDelegate(handler);
                base.Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(ModuleUninitializer._lock);
                }
            }
        }
        [SecurityCritical]
        static ModuleUninitializer()
        {
            ModuleUninitializer._lock = new object();
            ModuleUninitializer._ModuleUninitializer = new ModuleUninitializer();
        }
        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler value;

            value = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += value;
            AppDomain.CurrentDomain.ProcessExit += value;
        }
        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken;

            lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(ModuleUninitializer._lock, ref lockTaken);
                IEnumerator enumerator;
                enumerator = base.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ((EventHandler)enumerator.Current).Invoke(source, arguments);
                    }
                }
                finally
                {
                    // Disposes the enumerator when it supports IDisposable.
                    if (enumerator as IDisposable != null)
                    {
                        (enumerator as IDisposable).Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(ModuleUninitializer._lock);
                }
            }
        }
    }
}

namespace Qualerex.pacs.cfgbrg
{
    /* Avoid accessing unmanaged static members via a class */
    /* The native libraries (AgentCommons, ConfigurationProgramm, AgentUtilities) are absent: their functions have C# bodies over the settings/ store (CFGRepositoryStore.cs). */
    unsafe internal partial class Natives
    {
        /// <summary>
        /// Deletes each element handle in the list behind A_0 and then empties the list. The list's
        /// own handle stays valid for the caller to free with delete afterwards, and a pointer that
        /// does not resolve to a List&lt;IntPtr&gt; is ignored.
        /// </summary>
        public unsafe static void Tree_PathAndValueArray_SC(Tree_PathAndValueArray* A_0)
        {
            var list = CFG_Base.FromHandle(A_0) as List<IntPtr>;
            if (list == null)
                return;
            foreach (IntPtr e in list)
                delete(e.ToPointer(), 0);
            list.Clear();
        }

        /// <summary>
        /// Calls Free when the handle resolves to a ValueAndPath, and in every case frees the
        /// handle itself.
        /// </summary>
        public unsafe static void delete(void* A_0, ulong A_1)
        {
            var pv = CFG_Base.FromHandle(A_0) as ValueAndPath;
            if (pv != null)
                pv.Free();
            CFG_Base.FreeHandle(A_0);
        }

        /// <summary>
        /// Bounds-checked lookup: a missing list, a negative index or one equal to or past Count
        /// gives null. For example, index 2 on a 2-entry list returns null.
        /// </summary>
        public unsafe static Tree_ValueAndPath* Tree_PathAndValueArray_GetPV(Tree_PathAndValueArray* A_0, int A_1)
        {
            var list = CFG_Base.FromHandle(A_0) as List<IntPtr>;
            return list == null || A_1 < 0 || A_1 >= list.Count ? null : (Tree_ValueAndPath*)list[A_1].ToPointer();
        }

        /// <summary>
        /// Returns the entry's Path pointer for reading as an ANSI string, or null when the handle
        /// is not a ValueAndPath.
        /// </summary>
        public unsafe static sbyte* GetPath(Tree_ValueAndPath* A_0)
        {
            var pv = CFG_Base.FromHandle(A_0) as ValueAndPath;
            return pv == null ? null : (sbyte*)pv.Path.ToPointer();
        }

        /// <summary>
        /// Same as GetPath but for the Value pointer.
        /// </summary>
        public unsafe static sbyte* GetValue(Tree_ValueAndPath* A_0)
        {
            var pv = CFG_Base.FromHandle(A_0) as ValueAndPath;
            return pv == null ? null : (sbyte*)pv.Value.ToPointer();
        }

        /// <summary>
        /// Gives 0 when the handle does not resolve to a list.
        /// </summary>
        public unsafe static int Size(Tree_PathAndValueArray* A_0)
        {
            var list = CFG_Base.FromHandle(A_0) as List<IntPtr>;
            return list == null ? 0 : list.Count;
        }

        public static CFG_SubTree* CFG_unpickle_subtree(sbyte* A_0, int A_1)
        {
            return null;
        }

        /// <summary>
        /// Allocates unmanaged memory with Marshal.AllocHGlobal for the requested number of bytes.
        /// </summary>
        public static void* malloc(ulong A_0)
        {
            return Marshal.AllocHGlobal(new IntPtr((long)A_0)).ToPointer();
        }

        public static void RWCString_SC(RWCString* A_0)
        {
        }

        /// <summary>
        /// The repository pointer is not an allocation; it is a handle made by CFG_Base.ToHandle
        /// for the CFGLib.CFG_Store type object.
        /// </summary>
        public static CFG_RepositoryServices* CFG_new_cfg_repository()
        {
            return (CFG_RepositoryServices*)CFG_Base.ToHandle(typeof(CFGLib.CFG_Store));
        }

        /// <summary>
        /// Stores the mode in the static m_mode, which is shared by the whole process.
        /// </summary>
        public static void CFG_SetCFGMode(CFG_MODE A_0)
        {
            m_mode = A_0;
        }

        public static void Conn_RegisterTokenManager()
        {
        }

    }

    /// <summary>
    /// Public counterpart of CFG_MODE. SetCFGMode casts between the two by number, so their values
    /// must stay in step.
    /// </summary>
    public enum CFG_ModeB
    {
        CFG_FLOC_REP = 0,
        CFG_FADM_REP = 1,
        CFG_LOC_REP = 2,
        CFG_NONE = 3
    }

    /// <summary>
    /// Must keep the same numbers as CFG_ModeB for the cast in SetCFGMode.
    /// </summary>
    public enum CFG_MODE
    {
        CFG_FLOC_REP = 0,
        CFG_FADM_REP = 1,
        CFG_LOC_REP = 2,
		CFG_NONE = 3
    }
}

/// <summary>
/// The Size in StructLayout fixes sizeof at 34 bytes regardless of the field; the private field
/// gives no access to the contents and only adds 8-byte alignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 34)]
[NativeCppClass]
[UnsafeValueType]
unsafe internal struct NativeBlock34
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 35)]
[NativeCppClass]
[UnsafeValueType]
unsafe internal struct NativeBlock35
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
unsafe internal struct NativeBlock36
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 38)]
[NativeCppClass]
[UnsafeValueType]
unsafe internal struct NativeBlock38
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 39)]
[NativeCppClass]
[UnsafeValueType]
unsafe internal struct NativeBlock39
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 40)]
[UnsafeValueType]
[NativeCppClass]
unsafe internal struct NativeBlock40
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 41)]
[UnsafeValueType]
[NativeCppClass]
unsafe internal struct NativeBlock41
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 47)]
[UnsafeValueType]
[NativeCppClass]
unsafe internal struct NativeBlock47
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 75)]
[UnsafeValueType]
[NativeCppClass]
unsafe internal struct NativeBlock75
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 77)]
[NativeCppClass]
[UnsafeValueType]
unsafe internal struct NativeBlock77
{
    private readonly long data;
}
/// <summary>
/// The int field gives 4-byte alignment, unlike the 8-byte alignment of the long-based blocks; Size
/// fixes sizeof at 28.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
unsafe internal struct NativeIntRecordA
{
    private readonly int data;
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
unsafe internal struct NativeIntRecordB
{
    private readonly int data;
}
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
unsafe internal struct NativeIntRecordC
{
    private readonly int data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
unsafe internal struct NativeIntRecordD
{
    private readonly int data;
}
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
unsafe internal struct NativeIntRecordE
{
    private readonly int data;
}
/// <summary>
/// Target type of CFG_Iterator_wrapper.m_pCFGIterators.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct CFG_IteratorBase
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct CFG_IteratorTree
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal struct CFG_IteratorValue
{
    private readonly long data;
}
/// <summary>
/// Target type of CFG_REP.m_pcfgRep. Here that pointer comes from CFG_Base.ToHandle rather than
/// from a 48-byte allocation.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
unsafe internal struct CFG_RepositoryServices
{
    private readonly long data;
}
/// <summary>
/// Target of CFG_Base.m_pSrv. It must be public because that protected field of a public class is
/// visible to derived classes in other assemblies.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct CFG_Services
{
    private readonly long data;
}
/// <summary>
/// Target of CFG_SubTree_Wrapper.m_pSubPtr and of the CFG_unpickle_subtree result.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
[CLSCompliant(false)]
internal struct CFG_SubTree
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
unsafe internal struct EHExceptionRecord
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
unsafe internal struct FromUTF8
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
unsafe internal struct Generic_String_Arr
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
unsafe internal struct ICLRRuntimeHost
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
unsafe internal struct ICorRuntimeHost
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
unsafe internal struct IUnknown
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
unsafe internal struct RWCSubString
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
unsafe internal struct RWCTokenizer
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
unsafe internal struct RWWString
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 52)]
[UnsafeValueType]
[NativeCppClass]
unsafe internal struct SCompressionParms
{
    private readonly int data;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
unsafe internal struct String_Arr
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
unsafe internal struct NativeRecord16
{
    private readonly long data;
}
/// <summary>
/// Large opaque block whose size is fixed at 2288 bytes by StructLayout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 2288)]
[UnsafeValueType]
[NativeCppClass]
unsafe internal struct Tmr_LogFile
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
unsafe internal struct ToUTF8
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 48)]
[NativeCppClass]
unsafe internal struct Tree_Node
{
    private readonly long data;
}
/// <summary>
/// This attribute makes sizeof(Tree_PathAndValueArray) 32, the value Tree_PathAndValueArray_Wrapper
/// passes to Natives.delete. It is public because that wrapper's public constructor takes a pointer
/// to it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
public struct Tree_PathAndValueArray
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
unsafe internal struct NativeRecord24
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
unsafe internal struct NativeRecord24B
{
    private readonly long data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
unsafe internal struct _EXCEPTION_POINTERS
{
    private readonly long data;
}

/// <summary>
/// Int-based 16-byte record, the size of a GUID.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
unsafe internal struct _GUID
{
    private readonly int data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[NativeCppClass]
unsafe internal struct __s_GUID
{
    private readonly int data;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
unsafe internal struct __std_exception_data
{
    private readonly long data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
unsafe internal struct _s__CatchableType
{
    private readonly int data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
unsafe internal struct _s__RTTIBaseClassDescriptor
{
    private readonly int data;
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
[NativeCppClass]
unsafe internal struct _s__RTTIClassHierarchyDescriptor
{
    private readonly int data;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
[NativeCppClass]
unsafe internal struct _s__RTTICompleteObjectLocator2
{
    private readonly int data;
}
