/*
 * Defines an edit-password request and its response. Both carry the same EditPasswordData (login
 * name, old password, new password and a result flag) and differ only in their Type tag.
 */
namespace PACS.SessionManager.ApplicationMessages
{
	public class EditPasswordData
	{
        /// <summary>
        /// Defaults to false, so a payload built without setting it reads as unsuccessful.
        /// </summary>
        public bool bResult;
        public string sLoginName = "";
        public string sOldPass = "";
        public string sNewPass = "";
	}

	public class EditPasswordMessage : IBaseMessage
	{
		public MessageType Type => MessageType.EditPassword;

		[Newtonsoft.Json.JsonProperty("data")]
		public EditPasswordData Data { get; set; }

		public EditPasswordMessage(EditPasswordData data)
		{
			this.Data = data;
		}
	}

	/// <summary>
	/// Reuses EditPasswordData unchanged, so the result comes back in bResult alongside the same
	/// name and password fields.
	/// </summary>
	public class EditPasswordResponseMessage : IBaseMessage
	{
		public MessageType Type => MessageType.EditPasswordResponse;

		[Newtonsoft.Json.JsonProperty("data")]
		public EditPasswordData Data { get; set; }

		public EditPasswordResponseMessage(EditPasswordData data)
		{
			this.Data = data;
		}
	}
}
