/*
 * Defines a modal-window query and its reply. Both carry a single bResult flag and differ only in
 * their Type tag.
 */
namespace PACS.SessionManager.ApplicationMessages
{
	public class IsModalWinOpenData
	{
        public bool bResult;		//IsModalWinOpen if any of the windows is waiting for modal response
	}

	public class IsModalWinOpenMessage : IBaseMessage
	{
		public MessageType Type => MessageType.IsModalWinOpen;

		[Newtonsoft.Json.JsonProperty("data")]
		public IsModalWinOpenData Data { get; set; }

		public IsModalWinOpenMessage(IsModalWinOpenData data)
		{
			this.Data = data;
		}
	}

	/// <summary>
	/// Shares IsModalWinOpenData with the query, so the answer travels in the same bResult field.
	/// </summary>
	public class IsModalWinOpenResponseMessage : IBaseMessage
	{
		public MessageType Type => MessageType.IsModalWinOpenResponse;

		[Newtonsoft.Json.JsonProperty("data")]
		public IsModalWinOpenData Data { get; set; }

		public IsModalWinOpenResponseMessage(IsModalWinOpenData data)
		{
			this.Data = data;
		}
	}
}
