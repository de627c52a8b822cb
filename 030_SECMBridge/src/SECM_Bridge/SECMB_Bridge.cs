/*
 * Wraps a native security manager interface obtained from a user token and exposes login,
 * permission, user-lookup and encryption calls over it. Construction runs init, which gets the
 * native pointer and builds lookup tables, and Initialize connects that pointer to a server with a
 * callback bridge. Most permission helpers forward fixed resource names and values to IsAllow or
 * IsAllowAccessControlResource. The Base64 helpers wrap the byte-array encrypt and decrypt calls.
 * Static lookup fields are shared by every instance, and disposal releases the native side.
 */
using System;
using System.Collections.Generic;
using Qualerex.Infra.CS.Common;

namespace SECM_Bridge
{
	public partial class SECMB_Bridge : IDisposable
	{
		/// <summary>
		/// Additional dates use minute precision, while session dates add seconds; both use day,
		/// abbreviated month name and four-digit year.
		/// </summary>
		public const string AdditionalDatesFormat = "dd-MMM-yyyy HH:mm";
		public const string SessionDatesFormat = "dd-MMM-yyyy HH:mm:ss";

		/// <summary>
		/// Set once in init from the user token, passed to Initialize_security_manager, and handed
		/// out raw by GetSecmInterface.
		/// </summary>
		private unsafe SecurityManagerInterface* secm;
		private SECMB_CallBackBridge m_currentCallbackBridge;
		private bool m_bDisposed;
		/// <summary>
		/// Set from the constructor argument; the token-only constructor always passes true.
		/// </summary>
		private bool m_bReleaseOnDispose;
		private unsafe CardSignerCallback* m_cardSignerCallback;
		private unsafe err_ctx* m_secmb_internal_error;
		/// <summary>
		/// Stays null until the first GetUserPermissionsList call builds it, and is cached after
		/// that.
		/// </summary>
		private List<SECMB_Permission> m_permissionsList;

		public SECMB_Bridge(string userToken, bool releaseOnDispose)
		{
			init(userToken, releaseOnDispose);
		}

		public SECMB_Bridge(string userToken)
		{
			init(userToken, true);
		}

		/// <summary>
		/// The overload below passes null for the connection type; every other argument is
		/// forwarded unchanged.
		/// </summary>
		public unsafe bool Initialize(string serverName, int portNumber, string connectioType, SECMB_CallBackBridge callBackBridge, bool copyCallback)
		{
			return Initialize_security_manager(secm, serverName, portNumber, connectioType, callBackBridge, copyCallback);
		}

		public unsafe bool Initialize(string serverName, int portNumber, SECMB_CallBackBridge callBackBridge, bool copyCallback)
		{
			return Initialize_security_manager(secm, serverName, portNumber, null, callBackBridge, copyCallback);
		}

		public bool IsAllowFeature(string featureName)
		{
			return IsAllow(NS_ACTIVE_FEATURE, 2, featureName, false);
		}

		public bool IsAllowApplication(string applicationName)
		{
			return IsAllow("app", 2, applicationName, false);
		}

		/// <summary>
		/// Fills the remaining login arguments with an empty string, 0 and "nonsecure", so callers
		/// of this overload cannot choose them.
		/// </summary>
		public ErrorContextWrapper PerformServiceLogin(string appName, string ipAddress, string groupName)
		{
			return PerformServiceLogin(appName, ipAddress, "", 0, "nonsecure", groupName);
		}

		public unsafe SecurityManagerInterface* GetSecmInterface()
		{
			return secm;
		}

		public List<SECMB_Permission> GetUserPermissionsList()
		{
			if (m_permissionsList == null)
			{
				initializePermissionsList();
			}

			return m_permissionsList;
		}
		public List<SECMB_UserDetailsInformation> GetUserDetailsListByTypeAndGroupsAndPrefix(List<string> groups, List<string> userType, string prefix)
		{
			return GetUserDetailsListByTypeAndGroupsAndPrefixWithMaxResults(groups, userType, prefix, 0);
		}
		public List<SECMB_UserDetailsInformation> GetUserDetailsListByTypeAndPrefix(List<string> userType, string prefix)
		{
			return GetUserDetailsListByTypeAndPrefixWithMaxResults(userType, prefix, 0);
		}
		/// <summary>
		/// Filters the group and prefix result to users whose AdditionalData has a "user_site_id"
		/// value equal to site_id. It uses string equality, so the match is ordinal and
		/// case-sensitive. A null underlying result is returned as null, and null entries or
		/// entries without the key are skipped. For example, with users whose site values are "A",
		/// "B" and missing, and a site_id of "A", only the first user is kept. If nothing matches,
		/// the result is an empty list rather than null.
		/// </summary>
		public List<SECMB_UserDetailsInformation> GetUserDetailsListByGroupsPrefixAndSite(List<string> groups, string prefix, string site_id)
		{
			List<SECMB_UserDetailsInformation> grp_user_list = GetUserDetailsListByGroupsAndPrefix(groups, prefix);

			if (grp_user_list == null)
			{
				return null;
			}
			
			string user_site_id_str = "user_site_id";
			List<SECMB_UserDetailsInformation> ret_user_list = new List<SECMB_UserDetailsInformation>();
			SECMB_UserDetailsInformation grp_usr_ptr;
			for (int index = 0; index < grp_user_list.Count; ++index)
			{
				grp_usr_ptr = grp_user_list[index];
				if (grp_usr_ptr != null && grp_usr_ptr.AdditionalData.ContainsKey(user_site_id_str) &&
					grp_usr_ptr.AdditionalData[user_site_id_str] == site_id)
				{
					ret_user_list.Add(grp_usr_ptr);
				}
			}
		
			return ret_user_list;
		}

		/// <summary>
		/// Copies the unmanaged input into managed memory and encrypts it for the given host.
		/// copy_out then writes the result into outBuff and its length into outBuffSize. The size
		/// is cast to int for crypt.
		/// </summary>
		public unsafe bool Encrypt(byte* inBuff, uint inBuffSize, byte* outBuff, uint* outBuffSize, string EncryptedByHost)
		{
			return copy_out(crypt(true, EncryptedByHost, copy_in(inBuff, inBuffSize), (int)inBuffSize), outBuff, outBuffSize);
		}
		public unsafe bool Decrypt(string DecryptByHost, byte* inBuff, uint inBuffSize, byte* outBuff, uint* outBuffSize)
		{
			return copy_out(crypt(false, DecryptByHost, copy_in(inBuff, inBuffSize), (int)inBuffSize), outBuff, outBuffSize);
		}

		/// <summary>
		/// A null input returns false and leaves outString untouched. Otherwise the string is
		/// Base64-decoded, which throws FormatException on invalid Base64, and the decoded bytes go
		/// to the byte-array overload.
		/// </summary>
		public bool DecryptString(string inBase64String, ref string outString)
		{
			if (inBase64String == null)
			{
				return false;
			}
			else
			{
				byte[] encAssetClientStringBytes;
				encAssetClientStringBytes = Convert.FromBase64String(inBase64String);
				return DecryptString(encAssetClientStringBytes, (uint)encAssetClientStringBytes.Length, ref outString);
			}
		}
		/// <summary>
		/// outBuff is assigned only when encryption succeeds, so on failure the caller's previous
		/// value remains.
		/// </summary>
		public bool EncryptBase64(string inBuff, ref string outBuff, ref string EncryptedByHost)
		{
			bool bret;

			byte[] bytearray = null;
			uint outBuffSize = 0;
			bret = Encrypt(inBuff, ref bytearray, ref outBuffSize, ref EncryptedByHost);
			if (bret)
			{		
				outBuff = Convert.ToBase64String(bytearray);
			}
			return bret;
		}
		/// <summary>
		/// Convert.FromBase64String throws on a null or malformed inBuff before any decryption is
		/// attempted.
		/// </summary>
		public bool DecryptBase64(string DecryptByHost, string inBuff, ref string outBuff)
		{
			byte[] bytearray;
			bytearray = Convert.FromBase64String(inBuff);
			return Decrypt(DecryptByHost, bytearray, (uint)bytearray.Length, ref outBuff);
		}

		/// <summary>
		/// Encodes the 16 bytes of a fresh GUID with the URL-safe Base64 helper, so each call gives
		/// a new identifier without using any instance state.
		/// </summary>
		public static string GenerateSessionId()
		{
			Guid guid = Guid.NewGuid();
			return Common_Base64Utils.Base64URLEncode(guid.ToByteArray());
		}

		public bool GetAllowApplicationVueMotion()
		{
			return IsAllowApplication("webportal");			
		}
		public bool GetAllowApplicationVueExplorer()
		{
			return IsAllowApplication("vueexplorer");
		}
		public bool GetAllowApplicationWorklistOrchestrator()
		{
			return IsAllowApplication("orchestrator");
		}
		/// <summary>
		/// Checks one site identifier against the named access-control resource, matched through
		/// the "user_site_id" attribute.
		/// </summary>
		public bool GetAllowCreateOrderOnSitePermission(string siteId)
		{
			return IsAllowAccessControlResource("access_control_orders_sites", siteId, 64, "user_site_id");
		}
		/// <summary>
		/// The check uses only the department, matched through the "department_id" attribute;
		/// siteId is not passed on.
		/// </summary>
		public bool GetAllowCreateOrderOnDepartmentPermission(string siteId, string department)
		{
			return IsAllowAccessControlResource("access_control_orders_departments", department, 64, "department_id");
		}		
		public bool GetAllowCreateStudyOnSitePermission(string siteId)
		{
			return IsAllowAccessControlResource("access_control_studies_sites", siteId, 64, "user_site_id");
		}
		public bool GetAllowCreateStudyOnDepartmentPermission(string siteId, string department)
		{
			return IsAllowAccessControlResource("access_control_studies_departments", department, 64, "department_id");			
		}		
		public bool GetAllowCreatePatientOnSitePermission(string siteId)
		{
			return IsAllowAccessControlResource("access_control_patients_sites", siteId, 64, "user_site_id");
		}
		/// <summary>
		/// These all-sites and all-departments checks call IsAllow on the resource name alone,
		/// without any site or department value.
		/// </summary>
		public bool GetAllowViewStudyOnAllSitesPermission()
		{
			return IsAllow("access_control_studies_sites", 2);
		}
		public bool GetAllowViewStudyOnAllDepartmentsPermission()
		{
			return IsAllow("access_control_studies_departments", 2);
		}
		public bool GetAllowCreateOrderOnAllSitesPermission()
		{
			return IsAllow("access_control_orders_sites", 64);
		}
		public bool GetAllowCreateOrderOnAllDepartmentsPermission()
		{
			return IsAllow("access_control_orders_departments", 64);
		}
		public bool GetAllowCreateStudyOnAllSitesPermission()
		{
			return IsAllow("access_control_studies_sites", 64);
		}
		public bool GetAllowCreateStudyOnAllDepartmentsPermission()
		{
			return IsAllow("access_control_studies_departments", 64);
		}
		public bool GetAllowCreatePatientOnAllSitesPermission()
		{
			return IsAllow("access_control_patients_sites", 64);
		}

		/// <summary>
		/// The private and system folder checks share the resource name and differ only in the
		/// value passed to IsAllow; the teaching-folder pair below follows the same pattern.
		/// </summary>
		public bool GetPrivateFolderAccessPermission()
		{
			return IsAllow("r_folder", 1073741824);
		}
		public bool GetSystemFolderAccessPermission()
		{
			return IsAllow("r_folder", 268435456);
		}
		/// <summary>
		/// The write, read and delete variants differ only in the value passed to the shared
		/// filter.
		/// </summary>
		public List<string> GetAllowedForeignArchivesWriteFromResources(List<string> allResources)
		{
			return GetAllowedForeignArchivesFromResources(8, allResources);
		}
		public List<string> GetAllowedForeignArchivesReadFromResources(List<string> allResources)
		{
			return GetAllowedForeignArchivesFromResources(4, allResources);
		}
		public List<string> GetAllowedForeignArchivesDeleteFromResources(List<string> allResources)
		{
			return GetAllowedForeignArchivesFromResources(16, allResources);
		}
		public List<string> FilterListOfResourcesByPermission(string permissionName, int value, List<string> allResources)
		{
			// The cast to string picks the four-argument overload and passes null as its last
			// argument.
			return FilterListOfResourcesByPermission(permissionName, value, allResources, (string)null);
		}
		public bool GetPrivateTeachingFolderAccessPermission()
		{
			return IsAllow("t_folder", 1073741824);
		}
		public bool GetSystemTeachingFolderAccessPermission()
		{
			return IsAllow("t_folder", 268435456);
		}

		/// <summary>
		/// Clears the callback and error pointers before the native interface is requested. The
		/// token is marshalled into an unmanaged string that lives only inside the using block, so
		/// getSecurityManagerInterface must run while the buffer still exists.
		/// </summary>
		private unsafe void init(string userToken, bool releaseOnDispose)
		{
			m_cardSignerCallback = null;
			m_secmb_internal_error = null;
			m_bDisposed = false;
			m_bReleaseOnDispose = releaseOnDispose;

			using (Infra.NonManagedString tokenBuf = new Infra.NonManagedString(userToken))
			{
				sbyte* token = tokenBuf;
				secm = getSecurityManagerInterface(token, 285280791u);
				InitializeLookupTables();
				m_permissionsList = null;
			}
		}

		/*IDisposable interface methods*/
		~SECMB_Bridge()
		{
			Dispose(false);
		}

		/// <summary>
		/// When disposing, the release goes through ReleaseResources; the finalizer path calls
		/// ReleaseNativeResources directly.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseResources();
			}
			else
			{
				ReleaseNativeResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The fields below are static, so every instance in the application domain shares the same
		/// lookup tables and lock object.
		/// </summary>
		private static int m_cnInvalidShiftNumber = -1;
		private static Dictionary<string, List<string>> m_sitesToDepartments = null;
		private static List<string> m_sitesList = null;
		private static List<string> m_sitesWithAliasesList = null;
		private static List<string> m_modalities = null;
		private static List<string> m_subspecialties = null;
		private static List<string> m_roles = null;
		private static Dictionary<string, List<int>> m_shifts = null;
		private static Dictionary<int, List<int>> m_subShifts = null;
		private static object m_lockObject = new object();
	}
}
