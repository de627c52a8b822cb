// The managed half of the bridge whose native (C++/CLI) half is absent: the security manager
// calls go to the viewer's security manager (SECMCOMLib), the card-signer calls to the card
// signer library (CardSignerIntermediateDll), encryption is done here (AES-256, see Encrypt).
// A bridge's session is named by its user token id: token "0" is the viewer's own session (its
// sign-in is the security manager's one signed-in user); any other token is a session of its own,
// whose login, logout, user details and permissions leave the viewer's signed-in user as it is.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using CardSignerIntermediateDll;
using SECMCOMLib;

namespace SECM_Bridge
{
	/// <summary>Native handle of a security manager session (only passed by pointer).</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SecurityManagerInterface
	{
		public uint InterfaceId;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct SECM_AccessControlInterface { public int Reserved; }

	[StructLayout(LayoutKind.Sequential)]
	public struct SECM_crypt { public int Reserved; }

	[StructLayout(LayoutKind.Sequential)]
	public struct SECM_Hash_Key { public int Reserved; }

	[StructLayout(LayoutKind.Sequential)]
	public struct UserManagementInterface { public int Reserved; }

	[StructLayout(LayoutKind.Sequential)]
	public struct CardSignerCallback { public int Reserved; }

	[StructLayout(LayoutKind.Sequential)]
	public struct err_ctx { public int Code; }

	/// <summary>Details of one user as the security manager gives them.</summary>
	public class SECMB_UserDetailsInformation
	{
		public string LoginName = string.Empty;
		public string FullQualifiedLoginName = string.Empty;
		public string GroupName = string.Empty;
		public string FirstName = string.Empty;
		public string LastName = string.Empty;
		public string MiddleName = string.Empty;
		public string Title = string.Empty;
		public string Email = string.Empty;
		public string SignatureText = string.Empty;
		public string UserId = string.Empty;
		public SECMB_UserType UserType = SECMB_UserType.UM;
		public Dictionary<string, string> AdditionalData = new Dictionary<string, string>();
		/// <summary>Other systems' account of the user: system -> (user name, password).</summary>
		public Dictionary<string, Tuple<string, string>> t3rdPartyMap = new Dictionary<string, Tuple<string, string>>();

		/// <summary>The login name is qualified with the local domain: login@local.</summary>
		public const string LocalDomain = "local";

		internal static SECMB_UserDetailsInformation From(CUserDetails details)
		{
			if (details == null || string.IsNullOrEmpty(details.LoginName()))
				return null;
			SECMB_UserDetailsInformation info = new SECMB_UserDetailsInformation();
			info.LoginName = details.LoginName();
			info.FullQualifiedLoginName = info.LoginName + "@" + LocalDomain;
			info.GroupName = details.GroupName();
			info.FirstName = details.FirstName();
			info.LastName = details.LastName();
			info.MiddleName = details.MiddleName();
			info.Title = details.Title();
			info.SignatureText = details.SignatureText();
			info.t3rdPartyMap["speech"] = new Tuple<string, string>(details.Get3rdpartyUserName("speech"), string.Empty);
			return info;
		}
	}

	/// <summary>Login details and state the security manager calls back for.</summary>
	public class SECMB_CallBackBridge
	{
		public string ClientContext;
		public string LastKnownIp;
		public string LoginUserName;
		public string LoginPassword;
		public bool Logout;
		public string NewPassword;

		public SECMB_CallBackBridge(string clientContext, string lastKnownIp, string loginUserName, string loginPassword, bool logout, string newPassword)
		{
			ClientContext = clientContext;
			LastKnownIp = lastKnownIp;
			LoginUserName = loginUserName;
			LoginPassword = loginPassword;
			Logout = logout;
			NewPassword = newPassword;
		}
	}

	/// <summary>One permission of the signed-in user.</summary>
	public class SECMB_Permission
	{
		public string Name;
		public int Value;

		public SECMB_Permission(string name, int value)
		{
			Name = name;
			Value = value;
		}
	}

	/// <summary>The security manager's last error.</summary>
	public class ErrorContextWrapper
	{
		private readonly int m_code;
		private readonly string m_details;

		public ErrorContextWrapper(int code, string details)
		{
			m_code = code;
			m_details = details ?? string.Empty;
		}

		public int Code() { return m_code; }
		public string Details() { return m_details; }
		public bool IsSuccess() { return m_code == (int)ErrorTypes.SECMB_SECM_SUCCESS; }
	}

	public class SECMB_SessionInfo
	{
		public string SessionId;
		public string UserName;
		public DateTime LoginTime;
	}

	public partial class SECMB_Bridge
	{
		/// <summary>Resource name of licence features.</summary>
		public const string NS_ACTIVE_FEATURE = "active_feature";

		private static bool s_proxyVersion;
		private CComSecurityManager m_manager = new CComSecurityManagerClass();
		private SECMB_CallBackBridge m_callback;
		private ErrorContextWrapper m_lastError = new ErrorContextWrapper(0, null);
		private SECMB_SessionInfo m_session;
		private string m_userToken;

		/// <summary>The token of the viewer's own session.</summary>
		private const string VIEWER_USER_TOKEN = "0";
		/// <summary>The user signed in on each session other than the viewer's, by user token id and by the session id its login gave.</summary>
		private static readonly Dictionary<string, SECM_User> s_sessionUsers = new Dictionary<string, SECM_User>();

		private bool own_session
		{
			get { return m_userToken != VIEWER_USER_TOKEN; }
		}

		/// <summary>The user signed in on this bridge's session (null when nobody is).</summary>
		private SECM_User signed_in_user()
		{
			if (!own_session)
				return SECM_UserStore.Current;
			lock (s_sessionUsers)
			{
				SECM_User user;
				return s_sessionUsers.TryGetValue(m_userToken, out user) ? user : null;
			}
		}

		public static void SetProxyVersion(bool proxyVersion)
		{
			s_proxyVersion = proxyVersion;
		}

		private unsafe SecurityManagerInterface* getSecurityManagerInterface(sbyte* token, uint interfaceId)
		{
			m_userToken = token == null ? VIEWER_USER_TOKEN : new string(token);
			SecurityManagerInterface* p = (SecurityManagerInterface*)Marshal.AllocHGlobal(sizeof(SecurityManagerInterface)).ToPointer();
			p->InterfaceId = interfaceId;
			return p;
		}

		private void InitializeLookupTables()
		{
		}

		private unsafe bool Initialize_security_manager(SecurityManagerInterface* secmInterface, string serverName, int portNumber, string connectionType, SECMB_CallBackBridge callBackBridge, bool copyCallback)
		{
			m_currentCallbackBridge = callBackBridge;
			m_callback = callBackBridge;
			bool ok = secmInterface != null && m_manager.Initialize("mediprime", serverName, portNumber, connectionType);
			set_last_error(ok ? 0 : (int)ErrorTypes.SECMB_SECM_NOT_INITIALIZED);
			return ok;
		}

		/// <summary>Signs in with the login name and password of the callback given to Initialize.</summary>
		public bool Login(string appName)
		{
			if (m_callback == null)
			{
				set_last_error((int)ErrorTypes.SECMB_SECM_MISSING_AUTHENTICATION_DETAILS);
				return false;
			}
			bool ok;
			if (own_session)
			{
				SECM_User user = SECM_UserStore.Authenticate(m_callback.LoginUserName, m_callback.LoginPassword);
				lock (s_sessionUsers)
					s_sessionUsers[m_userToken] = user;
				ok = user != null;
			}
			else
				ok = m_manager.Login(m_callback.LoginUserName, m_callback.LoginPassword, true, appName);
			set_last_error(ok ? 0 : (int)ErrorTypes.SECMB_SECM_AUTHENTICATION_FAILED);
			if (ok)
				m_session = new SECMB_SessionInfo { SessionId = GenerateSessionId(), UserName = m_callback.LoginUserName, LoginTime = DateTime.Now };
			if (ok && own_session)
				lock (s_sessionUsers)
					s_sessionUsers[m_session.SessionId] = s_sessionUsers[m_userToken];
			return ok;
		}

		public bool Logout()
		{
			if (m_session != null && own_session)
			{
				lock (s_sessionUsers)
				{
					s_sessionUsers.Remove(m_userToken);
					s_sessionUsers.Remove(m_session.SessionId);
				}
			}
			else if (m_session != null)
				SECM_UserStore.SignOut();
			m_session = null;
			return true;
		}

		public ErrorContextWrapper PerformServiceLogin(string appName, string ipAddress, string certificate, int certificateSize, string securityMode, string groupName)
		{
			// A service login needs a secure channel and a certificate; the local manager has neither.
			set_last_error((int)ErrorTypes.SECMB_SERVICE_LOGIN_NO_SECRUE);
			return m_lastError;
		}

		public SECMB_SessionInfo GetSessionInfo()
		{
			return m_session;
		}

		public ErrorContextWrapper GetLastError()
		{
			return m_lastError;
		}

		private void set_last_error(int code)
		{
			m_lastError = new ErrorContextWrapper(code, code == 0 ? string.Empty : ((ErrorTypes)code).ToString() + ": " + m_manager.GetLastErrorMessage());
		}

		/// <summary>The signed-in user (null when nobody is signed in).</summary>
		public SECMB_UserDetailsInformation UserDetails
		{
			get { return SECMB_UserDetailsInformation.From(new CUserDetails(signed_in_user())); }
		}

		public SECMB_UserDetailsInformation GetUserDetailsInterfaceById(string userId)
		{
			return SECMB_UserDetailsInformation.From(m_manager.GetUserDetailsById(userId));
		}

		/// <summary>
		/// A permission is a resource name, or resource/name for one named item of it; the user holds
		/// it with every flag ("resource") or with one flag ("resource:flag"). Licence features
		/// (NS_ACTIVE_FEATURE) are answered by the licence check.
		/// </summary>
		private bool IsAllow(string resource, int flag, string name, bool checkAll)
		{
			if (resource == NS_ACTIVE_FEATURE)
				return m_manager.IsAllow().FEATURE(name);
			string key = string.IsNullOrEmpty(name) ? resource : resource + "/" + name;
			SECM_User user = signed_in_user();
			return user != null && (user.Permissions.Contains(key) || user.Permissions.Contains(key + ":" + flag));
		}

		public bool IsAllow(string resource, int flag)
		{
			return IsAllow(resource, flag, null, false);
		}

		/// <summary>Allowed on every item of the resource, or on the item with this id.</summary>
		private bool IsAllowAccessControlResource(string resource, string id, int flag, string idKey)
		{
			return IsAllow(resource, flag) || IsAllow(resource, flag, id, false);
		}

		private List<string> GetAllowedForeignArchivesFromResources(int flag, List<string> allResources)
		{
			return FilterListOfResourcesByPermission("foreign_archive", flag, allResources, null);
		}

		public List<string> FilterListOfResourcesByPermission(string permissionName, int value, List<string> allResources, string prefix)
		{
			List<string> allowed = new List<string>();
			if (allResources == null)
				return allowed;
			foreach (string res in allResources)
			{
				if (IsAllow(permissionName, value) || IsAllow(permissionName, value, (prefix ?? string.Empty) + res, false))
					allowed.Add(res);
			}
			return allowed;
		}

		private void initializePermissionsList()
		{
			m_permissionsList = new List<SECMB_Permission>();
			SECM_User user = signed_in_user();
			if (user == null)
				return;
			foreach (string p in user.Permissions)
			{
				string[] parts = p.Split(':');
				int value = 0;
				m_permissionsList.Add(new SECMB_Permission(parts[0], parts.Length > 1 && int.TryParse(parts[1], out value) ? value : -1));
			}
		}

		/// <summary>Every listed user, in the order of the user list.</summary>
		private IEnumerable<SECMB_UserDetailsInformation> all_users()
		{
			if (!File.Exists(SECM_UserStore.UsersFile))
				yield break;
			foreach (XElement e in XDocument.Load(SECM_UserStore.UsersFile).Root.Elements("user"))
			{
				SECM_User u = SECM_UserStore.Find((string)e.Attribute("login"));
				if (u != null)
					yield return SECMB_UserDetailsInformation.From(new CUserDetails(u));
			}
		}

		private static bool has_prefix(SECMB_UserDetailsInformation u, string prefix)
		{
			return string.IsNullOrEmpty(prefix)
				|| u.LoginName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
				|| u.FirstName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
				|| u.LastName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
		}

		private static List<SECMB_UserDetailsInformation> take(IEnumerable<SECMB_UserDetailsInformation> users, int maxResults)
		{
			return (maxResults > 0 ? users.Take(maxResults) : users).ToList();
		}

		private static bool in_groups(SECMB_UserDetailsInformation u, List<string> groups)
		{
			return groups == null || groups.Count == 0 || groups.Contains(u.GroupName, StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>User types are named as SECMB_UserType (listed users are "UM" users).</summary>
		private static bool of_type(SECMB_UserDetailsInformation u, List<string> userType)
		{
			return userType == null || userType.Count == 0 || userType.Contains(u.UserType.ToString(), StringComparer.OrdinalIgnoreCase);
		}

		public List<SECMB_UserDetailsInformation> GetUserDetailsListByTypeAndGroupsAndPrefixWithMaxResults(List<string> groups, List<string> userType, string prefix, int maxResults)
		{
			return take(all_users().Where(u => in_groups(u, groups) && of_type(u, userType) && has_prefix(u, prefix)), maxResults);
		}

		public List<SECMB_UserDetailsInformation> GetUserDetailsListByTypeAndPrefixWithMaxResults(List<string> userType, string prefix, int maxResults)
		{
			return take(all_users().Where(u => of_type(u, userType) && has_prefix(u, prefix)), maxResults);
		}

		public List<SECMB_UserDetailsInformation> GetUserDetailsListByGroupsAndPrefix(List<string> groups, string prefix)
		{
			return take(all_users().Where(u => in_groups(u, groups) && has_prefix(u, prefix)), 0);
		}

		// ---- encryption ----
		// AES-256-CBC with PKCS7 padding; the key is the SHA-256 of "SECMB|" + the lower-case name of
		// the host that encrypted (so data is bound to its host, not kept secret from someone who
		// knows the host name); output = 16-byte random IV followed by the cipher text.

		private static byte[] host_key(string host)
		{
			using (SHA256 sha = SHA256.Create())
				return sha.ComputeHash(Encoding.UTF8.GetBytes("SECMB|" + (host ?? string.Empty).ToLowerInvariant()));
		}

		private static byte[] crypt(bool encrypt, string host, byte[] data, int length)
		{
			try
			{
				using (Aes aes = Aes.Create())
				{
					aes.Key = host_key(host);
					if (encrypt)
					{
						aes.GenerateIV();
						using (ICryptoTransform t = aes.CreateEncryptor())
						{
							byte[] body = t.TransformFinalBlock(data, 0, length);
							return aes.IV.Concat(body).ToArray();
						}
					}
					if (length < 16)
						return null;
					aes.IV = data.Take(16).ToArray();
					using (ICryptoTransform t = aes.CreateDecryptor())
						return t.TransformFinalBlock(data, 16, length - 16);
				}
			}
			catch (CryptographicException)
			{
				return null;
			}
		}

		private static unsafe bool copy_out(byte[] result, byte* outBuff, uint* outBuffSize)
		{
			if (result == null || outBuffSize == null)
				return false;
			bool fits = outBuff != null && *outBuffSize >= result.Length;
			*outBuffSize = (uint)result.Length;
			if (fits)
				Marshal.Copy(result, 0, new IntPtr(outBuff), result.Length);
			return fits;
		}

		private static unsafe byte[] copy_in(byte* inBuff, uint inBuffSize)
		{
			byte[] data = new byte[inBuffSize];
			if (inBuffSize > 0)
				Marshal.Copy(new IntPtr(inBuff), data, 0, (int)inBuffSize);
			return data;
		}

		public bool Encrypt(string inBuff, ref byte[] outBuff, ref uint outBuffSize, ref string EncryptedByHost)
		{
			if (inBuff == null)
				return false;
			if (string.IsNullOrEmpty(EncryptedByHost))
				EncryptedByHost = Environment.MachineName;
			byte[] data = Encoding.UTF8.GetBytes(inBuff);
			outBuff = crypt(true, EncryptedByHost, data, data.Length);
			outBuffSize = (uint)outBuff.Length;
			return true;
		}

		public bool Decrypt(string DecryptByHost, byte[] inBuff, uint inBuffSize, ref string outBuff)
		{
			byte[] plain = crypt(false, DecryptByHost, inBuff, (int)inBuffSize);
			if (plain == null)
				return false;
			outBuff = Encoding.UTF8.GetString(plain);
			return true;
		}

		/// <summary>Decrypts what this host encrypted.</summary>
		public bool DecryptString(byte[] inBuff, uint inBuffSize, ref string outString)
		{
			return Decrypt(Environment.MachineName, inBuff, inBuffSize, ref outString);
		}

		// ---- the card signer (a device) ----

		public bool CardSignerIsEnabled() { return CardSigner.IsEnabled(); }
		public bool CardSignerInit() { return CardSigner.Init(); }
		public bool CardSignerGetCardId(ref string cardId) { return CardSigner.GetCardId(ref cardId); }
		public bool CardSignerBeginTransaction(IManagedCardSignerCallback callback) { return CardSigner.BeginTransaction(callback); }
		public bool CardSignerEndTransaction() { return CardSigner.EndTransaction(); }

		public bool CardSignerSign(Dictionary<string, MemoryStream> items, ref Dictionary<string, MemoryStream> signedItems)
		{
			return CardSigner.Sign(items, ref signedItems);
		}

		private void ReleaseResources()
		{
			if (!m_bDisposed)
			{
				ReleaseNativeResources();
				m_manager.Finalize();
				m_bDisposed = true;
			}
		}

		private unsafe void ReleaseNativeResources()
		{
			if (m_bReleaseOnDispose && secm != null)
			{
				Marshal.FreeHGlobal(new IntPtr(secm));
				secm = null;
			}
		}
	}

	public partial class SECMB_UsersAdmin
	{
		private SECMCOMLib.CComSecurityManager m_manager = new CComSecurityManagerClass();

		public SECMB_UserDetailsInformation GetUserDetailsById(UserIdType idType, string id)
		{
			// Users are found by id, else by login name; they have no e-mail or patient id.
			if (idType != UserIdType.UserIdType_UserName)
			{
				m_lastError = new ErrorContextWrapper((int)ErrorTypes.SECMB_UNKNOWN_PATIENT_ID, "no user has this " + idType);
				return null;
			}
			return SECMB_UserDetailsInformation.From(m_manager.GetUserDetailsById(id));
		}

		private void ReleaseResources()
		{
			m_bDisposed = true;
		}

		private void ReleaseNativeResources()
		{
		}
	}

	public partial class SECMB_AccessCtrlBridge
	{
		private void ReleaseNativeResources()
		{
		}
	}

	public partial class SECMB_CryptBridge
	{
		private void ReleaseResources()
		{
		}

		private void ReleaseNativeResources()
		{
		}
	}

	public partial class SECMB_HashKeyBridge
	{
		private void ReleaseResources()
		{
			ReleaseNativeResources();
		}

		private unsafe void ReleaseNativeResources()
		{
			if (m_key != null)
			{
				Marshal.FreeHGlobal(new IntPtr(m_key));
				m_key = null;
			}
		}
	}

	public partial class SECMB_Invitation
	{
		/// <summary>Invitations order by id.</summary>
		public int CompareTo(SECMB_Invitation other)
		{
			return other == null ? 1 : string.CompareOrdinal(Id, other.Id);
		}
	}
}

namespace Qualerex.Infra.CS.Common
{
	public static class Common_Base64Utils
	{
		/// <summary>Base64 with '-' and '_' for '+' and '/', without '=' padding.</summary>
		public static string Base64URLEncode(byte[] data)
		{
			return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
		}
	}
}
