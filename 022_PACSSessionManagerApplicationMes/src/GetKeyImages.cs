/*
 * Defines a key-images request and response that share one payload. The payload is a result flag,
 * the key-image data as text and an error text, with the strings starting empty.
 */
namespace PACS.SessionManager.ApplicationMessages
{
	public class GetKeyImagesData
	{
        public bool bResult;
        public string sKeyImagesData = "";
        public string sErrorText = "";
	}

	public class GetKeyImagesMessage : IBaseMessage
	{
		public MessageType Type => MessageType.GetKeyImages;

		[Newtonsoft.Json.JsonProperty("data")]
		public GetKeyImagesData Data { get; set; }

		public GetKeyImagesMessage(GetKeyImagesData data)
		{
			this.Data = data;
		}
	}

	/// <summary>
	/// Differs from GetKeyImagesMessage only in its Type tag. Receivers must read "type" to tell a
	/// request from a reply.
	/// </summary>
	public class GetKeyImagesResponseMessage : IBaseMessage
	{
		public MessageType Type => MessageType.GetKeyImagesResponse;

		[Newtonsoft.Json.JsonProperty("data")]
		public GetKeyImagesData Data { get; set; }

		public GetKeyImagesResponseMessage(GetKeyImagesData data)
		{
			this.Data = data;
		}
	}
}
