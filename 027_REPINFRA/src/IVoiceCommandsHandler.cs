
namespace REPINFRA
{
	/// <summary>
	/// Specifies an interface for handling the voice commands.
	/// </summary>
	public interface IVoiceCommandsHandler
	{
		/// <summary>
		/// Updates the voice commands category.
		/// </summary>
		/// <param name="voiceCommandsCategory">The voice commands category.</param>
		/// <returns>True if update was successful.</returns>
		bool UpdateVoiceCommandsCategory(VoiceCommandsCategory voiceCommandsCategory);
		
		/// <summary>
		/// Removes the voice commands category.
		/// </summary>
		/// <param name="voiceCommandsCategory">The voice commands category.</param>
		/// <returns>True if removal was successful.</returns>
		bool RemoveVoiceCommandsCategory(VoiceCommandsCategory voiceCommandsCategory);
	}
}
