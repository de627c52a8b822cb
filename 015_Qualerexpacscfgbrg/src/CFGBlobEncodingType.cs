/*
 * Enumerates three encoding kinds; Text is 0 and so the default value.
 */
namespace Qualerex.pacs.cfgbrg
{
	public enum CFGBlobEncodingType
	{
		Text,
		Base64,
		Gzip_Base64
	}
}
