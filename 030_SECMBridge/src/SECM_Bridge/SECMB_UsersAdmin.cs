/*
 * Wraps a native user-management interface and keeps the last error context. Release follows the
 * dispose pattern.
 */
using System;

namespace SECM_Bridge
{
	public partial class SECMB_UsersAdmin : IDisposable
	{
		private bool m_bDisposed;
		private ErrorContextWrapper m_lastError;
		private unsafe UserManagementInterface* m_userManagement;

		/// <summary>
		/// Looks up a user by passing the patient-id kind of identifier to the general by-id
		/// lookup.
		/// </summary>
		public SECMB_UserDetailsInformation GetUserDetailsByPatientId(string patientId)
		{
			return GetUserDetailsById(UserIdType.UserIdType_PatientId, patientId);
		}

		~SECMB_UsersAdmin()
		{
			Dispose(false);
		}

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
	}
}
