using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters;

namespace REPINFRA
{
	/// <summary>
	/// Named group of voice commands sharing one argument dictionary that the commands look up by
	/// name.
	/// </summary>
	public class VoiceCommandsCategory
	{
		string m_sName;
		string m_sDescription;
		List<VoiceCommand> m_lCommands;
		Dictionary<string, VoiceCommandArgument> m_dArguments;

		public string Name
		{ get { return m_sName; } }
		public string Description
		{ get { return m_sDescription; } }
		public List<VoiceCommand> Commands
		{ get { return m_lCommands; } }
		public Dictionary<string, VoiceCommandArgument> Arguments
		{ get { return m_dArguments; } }
		/// <summary>
		/// True as soon as one command is enabled; a null list or an empty list gives false.
		/// </summary>
		public bool ContainsEnabledVoiceCommands
		{
			get
			{
				if (m_lCommands != null)
				{
					foreach (VoiceCommand Command in m_lCommands)
						if (Command.Enabled)
							return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Keeps the given list and dictionary as passed, so later changes by the caller show here
		/// too.
		/// </summary>
		public VoiceCommandsCategory(string name, string description, List<VoiceCommand> commands, Dictionary<string, VoiceCommandArgument> arguments)
		{
			m_sName = name;
			m_sDescription = description;
			m_lCommands = commands;
			m_dArguments = arguments;
		}

		/// <summary>
		/// Switches every command to the given recognizer; a null command list throws here.
		/// </summary>
		public void ActivateRecognizerType(RecognizerType recognizerTypeToActivate)
		{
			foreach (VoiceCommand Command in m_lCommands)
			{
				Command.ActivateRecognizerType(recognizerTypeToActivate);
			}
		}
	}

	/// <summary>
	/// Argument whose values fill a slot in a spoken command.
	/// </summary>
	public class VoiceCommandArgument
	{
		string m_sName;
		string m_sDescription;
		bool m_bEnabled = true;
		List<VoiceCommandArgumentValue> m_lValues;

		public string Name
		{ get { return m_sName; } }
		public string Description
		{ get { return m_sDescription; } }
		/// <summary>
		/// A null or empty value list makes the argument disabled even though the flag is true.
		/// </summary>
		public bool Enabled
		{ get { return m_bEnabled && m_lValues != null && m_lValues.Count > 0; } }
		public List<VoiceCommandArgumentValue> Values
		{ get { return m_lValues; } }

		public VoiceCommandArgument(
			string name,
			string description,
			List<VoiceCommandArgumentValue> values)
		{
			m_sName = name;
			m_sDescription = description;
			m_lValues = values;
			m_bEnabled = true;
		}
	}

	/// <summary>
	/// Voice command that can have one recognizer per recognizer type; only the active type decides
	/// whether it is enabled.
	/// </summary>
	public class VoiceCommand
	{
		string m_sName;
		string m_sCommandId;
		string m_sCategoryName;
		VoiceCommandTarget m_eTarget;
		VoiceCommandsCategory m_oCategory;
		string m_sDescription;
		Dictionary<RecognizerType, VoiceCommandRecognizer> m_dRecognizers;
		bool m_bShowStatus = true;
		bool m_bRequirePause = true;
		bool m_bIsDynamicObject = true;
		List<VoiceCommandSpokenLike> m_lSpokenLikes;
		List<string> m_lArgumentNames;
		RecognizerType m_eActiveRecognizerType;

		public string Name
			{ get { return m_sName; } }
		public string CommandID
			{ get { return m_sCommandId; } }
		public string CategoryName
			{ get { return m_sCategoryName; } }
		public VoiceCommandsCategory Category
		{
			get { return m_oCategory; }
			set { m_oCategory = value; }
		}
		public string Description
			{ get { return m_sDescription; } }
		public Dictionary<RecognizerType, VoiceCommandRecognizer> Recognizers
			{ get { return m_dRecognizers; } }

		/// <summary>
		/// Enabled needs a recognizer for the active type that is itself enabled, and every
		/// argument must have values.
		/// </summary>
		public bool Enabled
		{ 
			get { return m_dRecognizers != null && m_dRecognizers.ContainsKey(m_eActiveRecognizerType) && 
					m_dRecognizers[m_eActiveRecognizerType].Enabled && is_valid(); } 
		}

		public bool RequirePause
			{ get { return m_bRequirePause; } }
		public List<VoiceCommandSpokenLike> SpokenLikes
			{ get { return m_lSpokenLikes; } }
		public bool IsDynamicObject
			{ get { return m_bIsDynamicObject; } }
		public VoiceCommandTarget Target
			{ get { return m_eTarget; } }
		public bool ShowStatus
			{ get { return m_bShowStatus; } }

		public VoiceCommand(
			string name,
			string commandId,
			string categoryName,
			string description,
			bool requirePause,
			VoiceCommandTarget target,
			bool showStatus,
			bool isDynamicObject)
		{
			m_sName = name;
			m_sCommandId = commandId;
			m_sCategoryName = categoryName;
			m_sDescription = description;
			m_dRecognizers = new Dictionary<RecognizerType,
				VoiceCommandRecognizer>();
			m_eActiveRecognizerType = RecognizerType.None;
			m_bRequirePause = requirePause;
			m_lSpokenLikes = new List<VoiceCommandSpokenLike>();
			// The spoken-like list is still empty here; the overloads that chain to this
			// constructor recompute the names after filling it.
			m_lArgumentNames = VoiceCommandArgumentHelper.GetVoiceCommandArgumentNames(m_lSpokenLikes);
			m_eTarget = target;
			m_bShowStatus = showStatus;
			m_bIsDynamicObject = isDynamicObject;
		}

		public VoiceCommand(
			string name,
			string commandId,
			string categoryName,
			string description,
			bool requirePause,
			VoiceCommandTarget target,
			bool showStatus,
			Dictionary<RecognizerType, VoiceCommandRecognizer> recognizers,
			RecognizerType activeRecognizer,
			List<VoiceCommandSpokenLike> spokenLikes,
			bool isDynamicObject)
			: this(
				name, commandId, categoryName, description, requirePause, target, showStatus, isDynamicObject)
		{
			// Replaces the dictionary and list built by the base constructor with the caller's
			// objects.
			m_dRecognizers = recognizers;
			m_eActiveRecognizerType = activeRecognizer;
			m_lSpokenLikes = spokenLikes;
			// The argument names must be taken again from the new spoken-like list.
			m_lArgumentNames = VoiceCommandArgumentHelper.GetVoiceCommandArgumentNames(m_lSpokenLikes);
		}

		public VoiceCommand(
			string name,
			string commandId,
			string categoryName,
			string description,
			bool requirePause,
			VoiceCommandTarget target,
			bool showStatus,
			Dictionary<RecognizerType, VoiceCommandRecognizer> recognizers,
			RecognizerType activeRecognizer,
			VoiceCommandSpokenLike spokenLike,
			bool isDynamicObject)
			: this(
				name, commandId, categoryName, description, requirePause, target, showStatus, isDynamicObject)
		{
			m_dRecognizers = recognizers;
			m_eActiveRecognizerType = activeRecognizer;
			// Adds the single phrase to the list made by the base constructor, then recomputes the
			// argument names.
			m_lSpokenLikes.Add(spokenLike);
			m_lArgumentNames = VoiceCommandArgumentHelper.GetVoiceCommandArgumentNames(m_lSpokenLikes);
		}

		public void ActivateRecognizerType(RecognizerType recognizerTypeToActivate)
		{
			m_eActiveRecognizerType = recognizerTypeToActivate;
		}

		/// <summary>
		/// False when any argument used by the spoken forms has no values; Category must be set,
		/// and every name must be a key in its Arguments dictionary, or this throws.
		/// </summary>
		public bool is_valid()
		{
			foreach (string looparg in m_lArgumentNames)
			{
				if (m_oCategory.Arguments[looparg].Values == null || m_oCategory.Arguments[looparg].Values.Count <= 0)
					return false;
			}
			return true;
		}
	}

	/// <summary>
	/// One spoken form of a command, with its own enable flag.
	/// </summary>
	public class VoiceCommandSpokenLike
	{
		string m_sName;
		string m_sDescription;
		bool m_bEnabled;
		string m_sValue;

		public string Name
		{ get { return m_sName; } }
		public string Description
		{ get { return m_sDescription; } }
		public string Value
		{ get { return m_sValue; } }
		public bool Enabled
		{ get { return m_bEnabled; } }

		public VoiceCommandSpokenLike(
			string name,
			string description,
			string value,
			bool enabled)
		{
			m_sName = name;
			m_sDescription = description;
			m_sValue = value;
			m_bEnabled = enabled;
		}
	}
}
