/*
 * Finds the argument placeholders in voice-command phrases and checks them against a category's
 * declared and mandatory arguments. Each lookup overload either starts a new list or appends to
 * one the caller passes by ref, and all of them end in GetArgumentNamesFromSpokenLike. The
 * placeholder markers and the mandatory-argument map are static state shared by every caller.
 * Initialize must run before ValidateCategoryArguments, because the map has no default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Qualerex.Infra.Log;

namespace REPINFRA
{
    public static class VoiceCommandArgumentHelper
	{
		#region Fields
		
		/// <summary>
		/// Used by every extraction call. Initialize can replace them, and the new values apply to
		/// all later calls.
		/// </summary>
		private static string m_sArgumentPrefix = "<";
		private static string m_sArgumentSuffix = ">";
		/// <summary>
		/// Maps a category name to the arguments that its phrases must use. It stays null until
		/// Initialize is called.
		/// </summary>
		private static Dictionary<string, List<string>> m_dCategoriesMandatoryArgumentsMap;

		#endregion Fields
        
        #region Methods

		public static void Initialize(string argumentPrefix, string argumentSuffix,
			Dictionary<string, List<string>> categoriesMandatoryArgumentsMap)
		{
            m_sArgumentPrefix = argumentPrefix;
            m_sArgumentSuffix = argumentSuffix;
			m_dCategoriesMandatoryArgumentsMap = categoriesMandatoryArgumentsMap;
		}
		
		/// <summary>
		/// Merges the argument names from all commands into one list, and each name appears only
		/// once.
		/// </summary>
		public static List<string> GetVoiceCommandsCategoryArgumentNames(VoiceCommandsCategory category)
		{
			List<string> argumentsNames = new List<string>();
			foreach (VoiceCommand command in category.Commands)
			{
				GetVoiceCommandArgumentNames(command, ref argumentsNames);
			}
			return argumentsNames;
		}

		public static List<string> GetVoiceCommandArgumentNames(VoiceCommand command)
		{
			List<string> argumentNames = new List<string>();
			GetVoiceCommandArgumentNames(command, ref argumentNames);
			return argumentNames;
		}

		public static void GetVoiceCommandArgumentNames(VoiceCommand command, ref List<string> argumentNames)
		{
			GetVoiceCommandArgumentNames(command.SpokenLikes, ref argumentNames);
		}
		
		public static List<string> GetVoiceCommandArgumentNames(List<VoiceCommandSpokenLike> spokenLikes)
		{
			List<string> argumentNames = new List<string>();
			GetVoiceCommandArgumentNames(spokenLikes, ref argumentNames);
			return argumentNames;
		}

		public static List<string> GetArgumentNamesFromSpokenLike(VoiceCommandSpokenLike spokenLike)
		{
			List<string> argumentNames = new List<string>();
			GetArgumentNamesFromSpokenLike(spokenLike, ref argumentNames);
			return argumentNames;
		}

		public static void GetVoiceCommandArgumentNames(List<VoiceCommandSpokenLike> spokenLikes, ref List<string> argumentNames)
		{
			foreach (VoiceCommandSpokenLike spokenLike in spokenLikes)
			{
				GetArgumentNamesFromSpokenLike(spokenLike, ref argumentNames);
			}
		}

		public static void GetArgumentNamesFromSpokenLike(VoiceCommandSpokenLike spokenLike, ref List<string> argumentNames)
		{
			// A null, empty or blank phrase adds nothing.
			if (!string.IsNullOrWhiteSpace(spokenLike.Value))
			{
				// Tokens are split on single spaces only, so a marker with punctuation attached,
				// such as "<zone>,", does not count as an argument.
				string[] commandArguments = spokenLike.Value.Split(' ');
				foreach (string currArgument in commandArguments)
				{
					if (currArgument.StartsWith(m_sArgumentPrefix) && currArgument.EndsWith(m_sArgumentSuffix))
					{
						// With "<" and ">", the token "<zone>" becomes "zone>" and then "zone".
						// The token "<>" gives an empty name.
						string currArgumentName = currArgument.Remove(0, m_sArgumentPrefix.Length);
						currArgumentName = currArgumentName.Remove(currArgumentName.Length - m_sArgumentSuffix.Length, m_sArgumentSuffix.Length);
						// The check is case-sensitive, so "Zone" and "zone" are kept as two
						// separate names.
						if (!argumentNames.Contains(currArgumentName))
						{
							argumentNames.Add(currArgumentName);
						}
					}
				}
			}
		}
		
		public static bool ValidateCategoryArguments(VoiceCommandsCategory category)
		{
			List<string> voiceCommandsArgumentsNames = GetVoiceCommandsCategoryArgumentNames(category);
			// Lists the names used in phrases that are missing from the category's Arguments keys.
			// One such name is enough to fail validation.
			List<string> differenceValues = voiceCommandsArgumentsNames.Except(category.Arguments.Keys).ToList<string>();
			if (differenceValues.Count > 0)
			{
				string differenceValuesStr = string.Join(",", differenceValues.ToArray());
				Logger.CreateMessage(MODULE.REPINFRA).Error("there are arguments defined in its commands spoken likes that are not availale in the category arguments [category name = {0}, difference values = {1}].", category.Name, differenceValuesStr);
				return false;
			}

			// Categories with no map entry, or with an empty list, skip the mandatory check.
			if (m_dCategoriesMandatoryArgumentsMap.ContainsKey(category.Name))
			{
				List<string> mandatoryArguments = m_dCategoriesMandatoryArgumentsMap[category.Name];
				if (mandatoryArguments.Count > 0)
				{
					// Lists the mandatory names that no phrase in the category uses.
					differenceValues = mandatoryArguments.Except(voiceCommandsArgumentsNames).ToList<string>();
					if (differenceValues.Count > 0)
					{
						string differenceValuesStr = string.Join(",", differenceValues.ToArray());
						Logger.CreateMessage(MODULE.REPINFRA).Error("there are mandatory arguments that are not defined in the commands spoken likes [category name = {0}, difference values = {1}].", category.Name, differenceValuesStr);
						return false;
					}
				}
			}

			return true;
		}
		
		#endregion Methods
	}
}
