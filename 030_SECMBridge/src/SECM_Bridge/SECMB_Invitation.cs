/*
 * Holds one invitation's identifier, email, initiator, dates and shared data, along with the
 * settings-key names that go with those values.
 */
using System;

namespace SECM_Bridge
{
	public partial class SECMB_Invitation : IComparable<SECMB_Invitation>
	{
		/// <summary>
		/// These keys are public static and not readonly, so any code can reassign them at runtime.
		/// </summary>
		public static string SECMB_UID_INVITATION_SETTINGS_KEY = "invitation_uid";
		public static string SECMB_EMAIL_INVITATION_SETTINGS_KEY = "invitation_email";
		public static string SECMB_SHARED_DATA_INVITATION_SETTINGS_KEY = "shared_data";
		public static string SECMB_INITIATOR_INVITATION_SETTINGS_KEY = "invitation_initiator";
		public static string SECMB_EXPIRY_DATE_INVITATION_SETTINGS_KEY = "expiry_date";
		public static string SECMB_CREATION_DATE_INVITATION_SETTINGS_KEY = "creation_date";

		public string Id;
		public string Email;
		public string InitiatorLoginName;
		/// <summary>
		/// Typed as ValueType, so the dates hold boxed values and are null until assigned.
		/// </summary>
		public ValueType ExpirationDate;
		public ValueType CreationDate;
		public string SharedData;

		public SECMB_Invitation()
		{
		}
	}
}
