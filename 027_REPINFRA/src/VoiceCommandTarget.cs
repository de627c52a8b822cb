/*
 * Where a voice command is directed; the values are fixed explicitly at 0, 1 and 2.
 */
namespace REPINFRA
{
	public enum VoiceCommandTarget
	{
		Internal = 0,
		Document = 1,
		Application = 2
	}
}
