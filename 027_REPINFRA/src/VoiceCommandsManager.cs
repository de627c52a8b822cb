using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Qualerex.Infra.Log;

using CFGLib;
using UPLib;

namespace REPINFRA
{
	public class VoiceCommandsManager
	{
		/// <summary>
		/// Configuration paths are relative to the configuration tree root; commands, categories
		/// and settings all live under this key.
		/// </summary>
		private static readonly string ROOT_VOICE_COMMANDS_CFG_TREE_PATH = @"reports\speech\voice_commands";
		private static readonly string VOICE_COMMANDS_CFG_TREE_PATH = Path.Combine(ROOT_VOICE_COMMANDS_CFG_TREE_PATH, @"commands");
		private static readonly string VOICE_COMMANDS_CATEGORIES_CFG_TREE_PATH = Path.Combine(ROOT_VOICE_COMMANDS_CFG_TREE_PATH, @"categories");

		private static readonly string ARGUMENT_PREFIX_CFG_VALUE_PATH = Path.Combine(ROOT_VOICE_COMMANDS_CFG_TREE_PATH, @"argument_prefix");
		private static readonly string ARGUMENT_SUFFIX_CFG_VALUE_PATH = Path.Combine(ROOT_VOICE_COMMANDS_CFG_TREE_PATH, @"argument_suffix");

		private static readonly string FIELD_OPTION_VOICE_COMMAND_SUPPORTED_RECOGNIZERS_CFG_VALUE_PATH = Path.Combine(ROOT_VOICE_COMMANDS_CFG_TREE_PATH, @"field_option_name_supported_recognizers");

		private static readonly string ALLOW_SET_TEMPLATES_EMPTY_PHONETICS_TO_NAME = Path.Combine(ROOT_VOICE_COMMANDS_CFG_TREE_PATH, @"allow_set_templates_empty_phonetics_to_name");

		/// <summary>
		/// Category and argument names must match configuration keys exactly, and
		/// validate_categories_arguments requires all four categories to be present.
		/// </summary>
		private static readonly string TEMPALTES_LOADING_VOICE_COMMANDS_CATEGORY = "templates_loading";
		private static readonly string AUTOTEXTS_LOADING_VOICE_COMMANDS_CATEGORY = "autotexts_loading";
		private static readonly string FIELDS_NAVIGATION_VOICE_COMMANDS_CATEGORY = "fields_navigation";
		private static readonly string FIELD_OPTIONS_VOICE_COMMANDS_CATEGORY = "field_options";

		private static readonly string TEMPALTE_NAME_VOICE_COMMAND_ARGUMENT = "template_name";
		private static readonly string AUTOTEXT_NAME_VOICE_COMMAND_ARGUMENT = "autotext_name";
		private static readonly string FIELD_NAME_VOICE_COMMAND_ARGUMENT = "field_name";
		private static readonly string FIELD_OPTION_NAME_VOICE_COMMAND_ARGUMENT = "field_option_name";

		/// <summary>
		/// Command id shared by every generated field-option command.
		/// </summary>
		private static readonly string FIELD_OPTION_VOICE_COMMAND_ID = "reporting.pick.field.option";

		/// <summary>
		/// Created once in the static constructor, so every caller shares one manager and its
		/// session state.
		/// </summary>
		private static readonly VoiceCommandsManager m_oInstance;
		private IVoiceCommandsHandler m_oVoiceCommandsHandler;

		private Dictionary<string, VoiceCommandsCategory> m_dVoiceCommandsCategories;

		private bool m_bInitialized = false;

		private RecognizerType m_eActiveRecognizerType;
		private RecognizerType m_ePreviousActiveRecognizerType;

		private Dictionary<RecognizerType, VoiceCommandRecognizer> m_dFieldOptionVoiceCommandSupportedRecognizers;

		/// <summary>
		/// Overwritten from configuration in OpenSession; the initializer only applies before the
		/// first session.
		/// </summary>
		private bool m_bAllowSetTemplatesEmptyPhoneticsToName = true;

		private bool m_bRemoveVoiceCommandsCategoryBeforeUpdating = true;

		/// <summary>
		/// Set while a read-only field has switched the recognizer, so leaving the field restores
		/// the previous type.
		/// </summary>
		private bool m_bInReadOnlyField = false;

		public event RecognizerChangedEventHandler RecognizerChanged;

		public delegate void RecognizerChangedEventHandler(RecognizerType recognizerType);

		private VoiceCommandsManager()
		{
		}

		static VoiceCommandsManager()
		{
			m_oInstance = new VoiceCommandsManager();
		}

		public static VoiceCommandsManager Instance
		{
			get
			{
				return m_oInstance;
			}
		}

		public bool Initialized
		{
			get
			{
				return m_bInitialized;
			}
		}

		public RecognizerType ActiveRecognizerType
		{
			get
			{
				return m_eActiveRecognizerType;
			}
		}

		/// <summary>
		/// Loads the configuration and pushes every category to the handler. Any failure closes the
		/// session and throws, so m_bInitialized is set only when every step succeeds. Containers
		/// that are null or of an unrecognised type make it throw.
		/// </summary>
		public void OpenSession(IVoiceCommandsHandler voiceCommandsHandler, bool removeVoiceCommandsCategoryBeforeUpdating, ITemplateContainer autotextsContainer, ITemplateContainer templatesContainer)
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 81, "OpenSession").Debug("entered [removeVoiceCommandsCategoryBeforeUpdating={0}].", removeVoiceCommandsCategoryBeforeUpdating.ToString());

			if (voiceCommandsHandler == null)
			{
				CloseSession();
				throw new Exception("voice commands handler is invalid");
			}

			m_oVoiceCommandsHandler = voiceCommandsHandler;

			m_bRemoveVoiceCommandsCategoryBeforeUpdating = removeVoiceCommandsCategoryBeforeUpdating;

			m_dVoiceCommandsCategories = new Dictionary<string, VoiceCommandsCategory>();

			CFG_ITree cfg = new UP_ManagerClass() as CFG_ITree;

			m_dFieldOptionVoiceCommandSupportedRecognizers = new Dictionary<RecognizerType, VoiceCommandRecognizer>();

			// The value is a ';'-separated list of recognizer keys such as
			// "dictation;read_only_field"; unknown entries are logged and skipped. An empty value
			// falls back to Dictation and ReadOnlyField.
			string fieldOptionVoiceCommandSupportedRecognizersSTR = cfg.get_DefaultValue(FIELD_OPTION_VOICE_COMMAND_SUPPORTED_RECOGNIZERS_CFG_VALUE_PATH, "");
			if (string.IsNullOrEmpty(fieldOptionVoiceCommandSupportedRecognizersSTR) == true)
			{
				// fall back values
				m_dFieldOptionVoiceCommandSupportedRecognizers.Add(RecognizerType.Dictation, new VoiceCommandRecognizer(RecognizerType.Dictation, true));
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 100, "OpenSession").Debug("added {0} recognizer to m_dFieldOptionVoiceCommandSupportedRecognizers.", RecognizerType.Dictation.ToString());
				m_dFieldOptionVoiceCommandSupportedRecognizers.Add(RecognizerType.ReadOnlyField, new VoiceCommandRecognizer(RecognizerType.ReadOnlyField, true));
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 103, "OpenSession").Debug("added {0} recognizer to m_dFieldOptionVoiceCommandSupportedRecognizers.", RecognizerType.ReadOnlyField.ToString());
			}
			else
			{
				string[] fieldOptionVoiceCommandSupportedRecognizersSTRs = fieldOptionVoiceCommandSupportedRecognizersSTR.Split(';');
				if (fieldOptionVoiceCommandSupportedRecognizersSTRs != null)
				{
					foreach (string fieldOptionVoiceCommandSupportedRecognizerSTR in fieldOptionVoiceCommandSupportedRecognizersSTRs)
					{
						try
						{
							RecognizerType recognizerType = convert_to_recognizer_type(fieldOptionVoiceCommandSupportedRecognizerSTR);
							// Add throws on a repeated entry, and the catch logs and skips it.
							m_dFieldOptionVoiceCommandSupportedRecognizers.Add(recognizerType, new VoiceCommandRecognizer(recognizerType, true));
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 114, "OpenSession").Debug("added {0} recognizer to m_dFieldOptionVoiceCommandSupportedRecognizers.", recognizerType.ToString());
						}
						catch (Exception e)
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 118, "OpenSession").Error("failed to convert type STR ({0}) to RecognizerType, continue to the next one...", e, fieldOptionVoiceCommandSupportedRecognizerSTR);
						}
					}
				}
			}

			// A non-zero integer enables the fallback; the default of 1 enables it.
			m_bAllowSetTemplatesEmptyPhoneticsToName = Convert.ToBoolean(cfg.get_DefaultIntValue(ALLOW_SET_TEMPLATES_EMPTY_PHONETICS_TO_NAME, 1));
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 124, "OpenSession").Debug("m_bAllowSetTemplatesEmptyPhoneticsToName = {0}.", m_bAllowSetTemplatesEmptyPhoneticsToName);

			string argumentPrefix = cfg.get_DefaultValue(ARGUMENT_PREFIX_CFG_VALUE_PATH, "<");
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 128, "OpenSession").Debug("argumentPrefix = {0}.", argumentPrefix);
			string argumentSuffix = cfg.get_DefaultValue(ARGUMENT_SUFFIX_CFG_VALUE_PATH, ">");
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 131, "OpenSession").Debug("argumentSuffix = {0}.", argumentSuffix);

			Dictionary<string, List<string>> voiceCommandsCategoryArgumentsDescriptiues = new Dictionary<string, List<string>>();
			voiceCommandsCategoryArgumentsDescriptiues.Add(TEMPALTES_LOADING_VOICE_COMMANDS_CATEGORY, new List<string>() { TEMPALTE_NAME_VOICE_COMMAND_ARGUMENT });
			voiceCommandsCategoryArgumentsDescriptiues.Add(AUTOTEXTS_LOADING_VOICE_COMMANDS_CATEGORY, new List<string>() { AUTOTEXT_NAME_VOICE_COMMAND_ARGUMENT });
			voiceCommandsCategoryArgumentsDescriptiues.Add(FIELDS_NAVIGATION_VOICE_COMMANDS_CATEGORY, new List<string>() { FIELD_NAME_VOICE_COMMAND_ARGUMENT });
			voiceCommandsCategoryArgumentsDescriptiues.Add(FIELD_OPTIONS_VOICE_COMMANDS_CATEGORY, new List<string>() { FIELD_OPTION_NAME_VOICE_COMMAND_ARGUMENT });

			// The helper must be initialised with the delimiters and argument names before
			// categories are validated below.
			VoiceCommandArgumentHelper.Initialize(argumentPrefix, argumentSuffix, voiceCommandsCategoryArgumentsDescriptiues);

			// Categories are loaded before commands so that configured descriptions and arguments
			// are attached; commands naming an unknown category create an empty one.
			create_voice_commands_categories_list_from_subtree(cfg);

			if (create_voice_commands_list_from_subtree(cfg) == true)
			{
				if (validate_categories_arguments() == false)
				{
					CloseSession();
					throw new Exception("categories validation failed");
				}

				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 154, "OpenSession").Debug("building autotext name argument values...");
				// Autotexts are built before templates; either failure aborts the session.
				if (build_template_name_argument_values(autotextsContainer) == false)
				{
					CloseSession();
					throw new Exception("failed to build autotext names argument");
				}

				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 162, "OpenSession").Debug("building template name argument values...");
				if (build_template_name_argument_values(templatesContainer) == false)
				{
					CloseSession();
					throw new Exception("failed to build template names argument");
				}

				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 170, "OpenSession").Debug("updating all voice commands categories...");
				// Initial push with no prior removal, because nothing has been registered with the
				// handler yet in this session.
				if (handle_voice_commands_categories_update(false) == false)
				{
					CloseSession();
					throw new Exception("failed to update all voice commands categories");
				}
			}
			else
			{
				CloseSession();
				throw new Exception("failed to initialize voice commands");
			}

			m_bInitialized = true;

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 184, "OpenSession").Debug("complete.");
		}

		/// <summary>
		/// Drops the handler and categories and marks the manager uninitialised; the recognizer
		/// state and the supported-recognizers dictionary are kept. It is called from every failure
		/// path of OpenSession before the exception is thrown.
		/// </summary>
		public bool CloseSession()
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 189, "CloseSession").Debug("entered.");

			m_oVoiceCommandsHandler = null;
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 192, "CloseSession").Debug("cleared voice commands handler.");

			if (m_dVoiceCommandsCategories != null)
			{
				m_dVoiceCommandsCategories.Clear();
				m_dVoiceCommandsCategories = null;
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 198, "CloseSession").Debug("cleared voice commands categories.");
			}

			m_bInitialized = false;

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 203, "CloseSession").Debug("complete.");

			return true;
		}

		/// <summary>
		/// Re-pushes every category, honouring the remove-before-update flag chosen in OpenSession.
		/// </summary>
		public bool ActivateSession()
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 209, "ActivateSession").Debug("entered.");

			if (m_bInitialized == true)
			{
				if (handle_voice_commands_categories_update(m_bRemoveVoiceCommandsCategoryBeforeUpdating) == false)
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 215, "ActivateSession").Error("handle operation failed.");
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 221, "ActivateSession").Error("manager was not initialized yet.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 225, "ActivateSession").Debug("complete.");

			return true;
		}

		/// <summary>
		/// Removes categories from the handler without clearing dynamic objects, so ActivateSession
		/// can push the same content again.
		/// </summary>
		public bool DeactivateSession()
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 231, "DeactivateSession").Debug("entered.");

			if (m_bInitialized == true)
			{
				if (handle_voice_commands_categories_removal(false) == false)
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 237, "DeactivateSession").Error("handle operation failed.");
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 243, "DeactivateSession").Error("manager was not initialized yet.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 247, "DeactivateSession").Debug("complete.");

			return true;
		}

		public bool ActivateRecognizerType(RecognizerType recognizerTypeToActivate)
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 253, "ActivateRecognizerType").Debug("entered [recognizerTypeToActivate={0}].", recognizerTypeToActivate.ToString());

			if (m_bInitialized == true)
			{
				// Requesting the already-active type does nothing and raises no event.
				if (m_eActiveRecognizerType != recognizerTypeToActivate)
				{
					// Categories are removed under the old recognizer, then switched and pushed
					// again, because the handler holds commands built for the active type.
					if (handle_voice_commands_categories_removal(false) == false)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 261, "ActivateRecognizerType").Error("handle removal operation failed.");
						return false;
					}

					activate_recognizer_type(recognizerTypeToActivate);

					if (handle_voice_commands_categories_update(false) == false)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 269, "ActivateRecognizerType").Error("handle update operation failed.");
						return false;
					}

					// The event fires only after a successful re-push; on failure the new type
					// stays recorded but no listener is notified.
					if (RecognizerChanged != null)
					{
						RecognizerChanged(m_eActiveRecognizerType);
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 280, "ActivateRecognizerType").Debug("selected recognizer is the current active one, ignoring");
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 285, "ActivateRecognizerType").Error("manager was not initialized yet.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 289, "ActivateRecognizerType").Debug("complete.");

			return true;
		}

		public bool UpdateAllVoiceCommands()
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 295, "UpdateAllVoiceCommands").Debug("entered.");

			if (m_bInitialized == true)
			{
				if (handle_voice_commands_categories_update(m_bRemoveVoiceCommandsCategoryBeforeUpdating) == false)
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 301, "UpdateAllVoiceCommands").Error("handle operation failed.");
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 307, "UpdateAllVoiceCommands").Error("manager was not initialized yet.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 311, "UpdateAllVoiceCommands").Debug("complete.");

			return true;
		}

		/// <summary>
		/// Removes all categories and clears their dynamic objects; configured entries remain, so
		/// UpdateAllVoiceCommands can push them again.
		/// </summary>
		public bool RemoveAllVoiceCommands()
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 317, "RemoveAllVoiceCommands").Debug("entered.");

			if (m_bInitialized == true)
			{
				if (handle_voice_commands_categories_removal(true) == false)
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 323, "RemoveAllVoiceCommands").Error("handle operation failed.");
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 329, "RemoveAllVoiceCommands").Error("manager was not initialized yet.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 333, "RemoveAllVoiceCommands").Debug("complete.");

			return true;
		}

		/// <summary>
		/// Only checks that the category exists; argumentsValues is never read and nothing is sent
		/// to the handler.
		/// </summary>
		public bool UpdateVoiceCommands(string voiceCommandsCategoryName, Dictionary<string, List<VoiceCommandArgumentValue>> argumentsValues)
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 339, "UpdateVoiceCommands").Debug("entered.");

			if (m_bInitialized == true)
			{
				VoiceCommandsCategory voiceCommandsCategory = null;
				if (m_dVoiceCommandsCategories.TryGetValue(voiceCommandsCategoryName, out voiceCommandsCategory) == false)
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 349, "UpdateVoiceCommands").Error("failed to get {0} voice commands category.", FIELD_OPTIONS_VOICE_COMMANDS_CATEGORY);
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 355, "UpdateVoiceCommands").Error("manager was not initialized yet, ignoring.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 359, "UpdateVoiceCommands").Debug("complete.");

			return true;
		}

		public bool RemoveVoiceCommands(string voiceCommandsCategoryName)
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 365, "RemoveVoiceCommands").Debug("entered.");

			if (m_bInitialized == true)
			{
				VoiceCommandsCategory voiceCommandsCategory = null;
				if (m_dVoiceCommandsCategories.TryGetValue(voiceCommandsCategoryName, out voiceCommandsCategory) == true)
				{
					if (handle_voice_commands_category_removal(voiceCommandsCategory, true) == false)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 374, "RemoveVoiceCommands").Error("handle operation failed");
						return false;
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 380, "RemoveVoiceCommands").Error("failed to get {0} voice commands category.", FIELD_OPTIONS_VOICE_COMMANDS_CATEGORY);
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 386, "RemoveVoiceCommands").Error("manager was not initialized yet, ignoring.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 390, "RemoveVoiceCommands").Debug("complete.");

			return true;
		}

		/// <summary>
		/// Refreshes the template or autotext names argument from the container and pushes that
		/// category only; the container's interface type decides which category is used.
		/// </summary>
		public bool UpdateTemplatesLoadingVoiceCommands(ITemplateContainer container)
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 396, "UpdateTemplatesLoadingVoiceCommands").Debug("entered.");

			if (m_bInitialized == true)
			{
				VoiceCommandsCategory voiceCommandsCategory = get_category_by_template_container_type(container);
				if (voiceCommandsCategory != null)
				{
					if (build_template_name_argument_values(voiceCommandsCategory, container) == false)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 405, "UpdateTemplatesLoadingVoiceCommands").Error("operation failed.");
						return false;
					}

					if (handle_voice_commands_category_update(voiceCommandsCategory, m_bRemoveVoiceCommandsCategoryBeforeUpdating) == false)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 412, "UpdateTemplatesLoadingVoiceCommands").Error("handle operation failed.");
						return false;
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 419, "UpdateTemplatesLoadingVoiceCommands").Error("cannot determine from input container its VoiceCommandsCategory.");
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 425, "UpdateTemplatesLoadingVoiceCommands").Error("manager was not initialized yet.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 429, "UpdateTemplatesLoadingVoiceCommands").Debug("complete.");

			return true;
		}

		public bool RemoveTemplatesLoadingVoiceCommands(ITemplateContainer container)
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 435, "RemoveTemplatesLoadingVoiceCommands").Debug("entered.");

			if (m_bInitialized == true)
			{
				VoiceCommandsCategory voiceCommandsCategory = get_category_by_template_container_type(container);
				if (voiceCommandsCategory != null)
				{
					if (handle_voice_commands_category_removal(voiceCommandsCategory, true) == false)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 444, "RemoveTemplatesLoadingVoiceCommands").Error("handle operation failed");
						return false;
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 450, "RemoveTemplatesLoadingVoiceCommands").Error("cannot determine from input container its VoiceCommandsCategory.");
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 456, "RemoveTemplatesLoadingVoiceCommands").Error("manager was not initialized yet.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 460, "RemoveTemplatesLoadingVoiceCommands").Debug("complete.");

			return true;
		}

		public bool UpdateFieldsNavigationVoiceCommands(List<IStructuredField> fields)
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 466, "UpdateFieldsNavigationVoiceCommands").Debug("entered.");

			if (m_bInitialized == true)
			{
				VoiceCommandsCategory voiceCommandsCategory = null;
				if (m_dVoiceCommandsCategories.TryGetValue(FIELDS_NAVIGATION_VOICE_COMMANDS_CATEGORY, out voiceCommandsCategory) == true)
				{
					if (build_fields_names_argument_values(voiceCommandsCategory, fields) == false)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 475, "UpdateFieldsNavigationVoiceCommands").Error("operation failed.");
						return false;
					}

					if (handle_voice_commands_category_update(voiceCommandsCategory, m_bRemoveVoiceCommandsCategoryBeforeUpdating) == false)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 482, "UpdateFieldsNavigationVoiceCommands").Error("handle operation failed.");
						return false;
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 489, "UpdateFieldsNavigationVoiceCommands").Error("failed to get {0} voice commands category.", FIELDS_NAVIGATION_VOICE_COMMANDS_CATEGORY);
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 495, "UpdateFieldsNavigationVoiceCommands").Error("manager was not initialized yet.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 499, "UpdateFieldsNavigationVoiceCommands").Debug("complete.");

			return true;
		}

		public bool RemoveFieldsNavigationVoiceCommands()
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 505, "RemoveFieldsNavigationVoiceCommands").Debug("entered.");

			if (m_bInitialized == true)
			{
				// Clears the dynamic field-name values after removal, so they must be rebuilt
				// before the next update.
				if (handle_voice_commands_category_removal(FIELDS_NAVIGATION_VOICE_COMMANDS_CATEGORY, true) == false)
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 511, "RemoveFieldsNavigationVoiceCommands").Error("handle operation failed.");
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 517, "RemoveFieldsNavigationVoiceCommands").Error("manager was not initialized yet.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 521, "RemoveFieldsNavigationVoiceCommands").Debug("complete.");

			return true;
		}

		/// <summary>
		/// A null field makes build_field_options_category fail, so this returns false before any
		/// recognizer change.
		/// </summary>
		public bool UpdateFieldOptionsVoiceCommands(IStructuredField field)
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 527, "UpdateFieldOptionsVoiceCommands").Debug("entered.");

			if (m_bInitialized == true)
			{
				VoiceCommandsCategory voiceCommandsCategory = null;
				if (m_dVoiceCommandsCategories.TryGetValue(FIELD_OPTIONS_VOICE_COMMANDS_CATEGORY, out voiceCommandsCategory) == true)
				{
					if (build_field_options_category(voiceCommandsCategory, field) == false)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 536, "UpdateFieldOptionsVoiceCommands").Error("operation failed.");
						return false;
					}

					// A read-only field switches the recognizer instead of pushing the category;
					// m_bInReadOnlyField records this so RemoveFieldOptionsVoiceCommands can
					// switch back. The result of ActivateRecognizerType is not checked.
					if ((field != null) && (field.Properties.IsReadOnly == true))
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 543, "UpdateFieldOptionsVoiceCommands").Debug("read only field, activating {0} recognizer type.", RecognizerType.ReadOnlyField.ToString());
						ActivateRecognizerType(RecognizerType.ReadOnlyField);

						m_bInReadOnlyField = true;
					}
					else
					{
						if (handle_voice_commands_category_update(voiceCommandsCategory, m_bRemoveVoiceCommandsCategoryBeforeUpdating) == false)
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 549, "UpdateFieldOptionsVoiceCommands").Error("handle operation failed.");
							return false;
						}
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 556, "UpdateFieldOptionsVoiceCommands").Error("failed to get {0} voice commands category.", FIELD_OPTIONS_VOICE_COMMANDS_CATEGORY);
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 562, "UpdateFieldOptionsVoiceCommands").Error("manager was not initialized yet, ignoring.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 566, "UpdateFieldOptionsVoiceCommands").Debug("complete.");

			return true;
		}

		public bool RemoveFieldOptionsVoiceCommands()
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 572, "RemoveFieldOptionsVoiceCommands").Debug("entered.");

			if (m_bInitialized == true)
			{
				VoiceCommandsCategory voiceCommandsCategory = null;
				if (m_dVoiceCommandsCategories.TryGetValue(FIELD_OPTIONS_VOICE_COMMANDS_CATEGORY, out voiceCommandsCategory) == true)
				{
					// A read-only field switched to the ReadOnlyField recognizer rather than
					// updating the category, so here the dynamic options are cleared locally and
					// the previous recognizer is restored instead of removing the category from
					// the handler.
					if (m_bInReadOnlyField == true)
					{
						clear_all_dynamic_objects_in_category(voiceCommandsCategory);

						m_bInReadOnlyField = false;

						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 585, "RemoveFieldOptionsVoiceCommands").Debug("was in read only field, activating previous recognizer type ({0}).", m_ePreviousActiveRecognizerType.ToString());
						if (ActivateRecognizerType(m_ePreviousActiveRecognizerType) == false)
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 588, "RemoveFieldOptionsVoiceCommands").Error("recognizer activation failed.");
							return false;
						}
					}
					else
					{
						if (handle_voice_commands_category_removal(voiceCommandsCategory, true) == false)
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 594, "RemoveFieldOptionsVoiceCommands").Error("handle operation failed.");
							return false;
						}
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 600, "RemoveFieldOptionsVoiceCommands").Error("failed to get {0} voice commands category.", FIELD_OPTIONS_VOICE_COMMANDS_CATEGORY);
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 606, "RemoveFieldOptionsVoiceCommands").Error("manager was not initialized yet.");
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 610, "RemoveFieldOptionsVoiceCommands").Debug("complete.");

			return true;
		}

		/// <summary>
		/// Loads categories from configuration. Its result is not checked in OpenSession, so a
		/// missing categories subtree only surfaces later, when validation finds the built-in
		/// categories absent.
		/// </summary>
		private bool create_voice_commands_categories_list_from_subtree(CFG_ITree cfg)
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 628, "create_voice_commands_categories_list_from_subtree").Debug("entered.");

			try
			{
				CFG_ITree voiceCommandsCategoriesSubtree = cfg.get_SubTree(VOICE_COMMANDS_CATEGORIES_CFG_TREE_PATH);
				if (voiceCommandsCategoriesSubtree != null)
				{
					int voiceCommandsCategoriesSubTreesCount = voiceCommandsCategoriesSubtree.get_SubTreeNum("");

					for (int i = 0; i < voiceCommandsCategoriesSubTreesCount; i++)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 638, "create_voice_commands_categories_list_from_subtree").Debug("processing voice commands category index {0}...", i);

						try
						{
							VoiceCommandsCategory voiceCommandsCategory = create_voice_commands_category_from_subtree(voiceCommandsCategoriesSubtree.get_SubTrees("", i));
							if (voiceCommandsCategory != null)
							{
								// Categories are indexed by name, so a later entry with the same
								// name replaces an earlier one.
								m_dVoiceCommandsCategories[voiceCommandsCategory.Name] = voiceCommandsCategory;
							}
							else
							{
								Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 649, "create_voice_commands_categories_list_from_subtree").Error("failed to create voice commands category from index {0}, continue to next one...", i);
							}
						}
						catch (Exception e)
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 654, "create_voice_commands_categories_list_from_subtree").Error(@"failed to create voice commands category from CFG index " + i.ToString() + ", continue to next one...", e);
						}
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 660, "create_voice_commands_categories_list_from_subtree").Error("voice commands categories CFG tree is invalid, aborting [path={0}].", VOICE_COMMANDS_CATEGORIES_CFG_TREE_PATH);
					return false;
				}
			}
			catch (Exception e)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 666, "create_voice_commands_categories_list_from_subtree").Error("failed to create voice commands categories from CFG.", e);
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 670, "create_voice_commands_categories_list_from_subtree").Debug("complete.");

			return true;
		}

		/// <summary>
		/// The category name is the configuration key name and the commands list starts empty;
		/// commands are attached later by create_voice_commands_list_from_subtree.
		/// </summary>
		private VoiceCommandsCategory create_voice_commands_category_from_subtree(CFG_ITree voiceCommandsCategorySubtree)
		{
			try
			{
				if (voiceCommandsCategorySubtree != null)
				{
					string name = voiceCommandsCategorySubtree.KeyName;
					string description = voiceCommandsCategorySubtree.get_Value("description");

					Dictionary<string, VoiceCommandArgument> arguments = create_voice_commands_category_arguments_list_from_subtree(voiceCommandsCategorySubtree);

					VoiceCommandsCategory voiceCommandsCategory = new VoiceCommandsCategory(name, description, new List<VoiceCommand>(), arguments);

					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 685, "create_voice_commands_category_from_subtree").Debug("voice commands category was created - Name({0}) Description({1}).", name, description);

					return voiceCommandsCategory;
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 690, "create_voice_commands_category_from_subtree").Error("voice commands category CFG tree is invalid, aborting.");
				}
			}
			catch (Exception e)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 696, "create_voice_commands_category_from_subtree").Error("failed to create voice commands category from CFG", e);
			}

			return null;
		}

		/// <summary>
		/// Returns an empty dictionary, never null, when the arguments subtree is missing or
		/// unreadable.
		/// </summary>
		private Dictionary<string, VoiceCommandArgument> create_voice_commands_category_arguments_list_from_subtree(CFG_ITree voiceCommandsCategorySubtree)
		{
			Dictionary<string, VoiceCommandArgument> arguments = new Dictionary<string, VoiceCommandArgument>();

			try
			{
				CFG_ITree voiceCommandsArgumentsIndexSubtree = voiceCommandsCategorySubtree.get_SubTree("arguments");
				if (voiceCommandsArgumentsIndexSubtree != null)
				{
					int voiceCommandsArgumentsSubTreesCount = voiceCommandsArgumentsIndexSubtree.get_SubTreeNum("");
					for (int i = 0; i < voiceCommandsArgumentsSubTreesCount; i++)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 713, "create_voice_commands_category_arguments_list_from_subtree").Debug("processing voice command argument index {0}...", i);

						try
						{
							VoiceCommandArgument attribute = create_voice_command_argument_from_subtree(voiceCommandsArgumentsIndexSubtree.get_SubTrees("", i));
							if (attribute != null)
							{
								// Add throws on a duplicate argument name; the catch logs and
								// keeps the first argument.
								arguments.Add(attribute.Name, attribute);
							}
							else
							{
								Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 724, "create_voice_commands_category_arguments_list_from_subtree").Error("failed to create voice command argument from index {0}, continue to next one...", i);
							}
						}
						catch (Exception e)
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 729, "create_voice_commands_category_arguments_list_from_subtree").Error(@"failed to create voice command argument from CFG index " + i.ToString() + ", continue to next one...", e);
						}
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 735, "create_voice_commands_category_arguments_list_from_subtree").Debug("voice commands category does not contain arguments CFG tree.");
				}
			}
			catch (Exception e)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 740, "create_voice_commands_category_arguments_list_from_subtree").Error("failed to create voice command category arguments from CFG.", e);
			}

			return arguments;
		}

		private VoiceCommandArgument create_voice_command_argument_from_subtree(CFG_ITree voiceCommandArgumentSubtree)
		{
			try
			{
				if (voiceCommandArgumentSubtree != null)
				{
					string name = voiceCommandArgumentSubtree.KeyName;
					string description = voiceCommandArgumentSubtree.get_Value("description");

					List<VoiceCommandArgumentValue> values = create_voice_command_argument_values_list_from_subtree(voiceCommandArgumentSubtree);

					VoiceCommandArgument voiceCommandArgument = new VoiceCommandArgument(name, description, values);

					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 757, "create_voice_command_argument_from_subtree").Debug("voice command argument was created - Name({0}) Description({1})).", name, description);

					return voiceCommandArgument;
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 762, "create_voice_command_argument_from_subtree").Error("voice command argument CFG tree is invalid, aborting.");
				}
			}
			catch (Exception e)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 768, "create_voice_command_argument_from_subtree").Error("failed to create voice command argument from CFG.", e);
			}

			return null;
		}

		/// <summary>
		/// Returns null only if reading the child count throws; individual bad values are skipped.
		/// </summary>
		private List<VoiceCommandArgumentValue> create_voice_command_argument_values_list_from_subtree(CFG_ITree voiceCommandArgumentSubtree)
		{
			List<VoiceCommandArgumentValue> values = new List<VoiceCommandArgumentValue>();

			try
			{
				int voiceCommandArgumentSubtreesCount = voiceCommandArgumentSubtree.get_SubTreeNum("");
				for (int i = 0; i < voiceCommandArgumentSubtreesCount; i++)
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 782, "create_voice_command_argument_values_list_from_subtree").Debug("processing voice command argument value index {0}...", i);

					try
					{
						VoiceCommandArgumentValue voiceCommandArgumentValue = create_voice_command_argument_value_from_subtree(voiceCommandArgumentSubtree.get_SubTrees("", i));
						if (voiceCommandArgumentValue != null)
						{
							values.Add(voiceCommandArgumentValue);
						}
						else
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 793, "create_voice_command_argument_values_list_from_subtree").Error("failed to create voice argument value from index {0}, continue to next one...", i);
						}
					}
					catch (Exception e)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 798, "create_voice_command_argument_values_list_from_subtree").Error(@"failed to create voice command argument value from CFG index " + i.ToString() + ", continue to next one...", e);
					}
				}
			}
			catch (Exception e)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 804, "create_voice_command_argument_values_list_from_subtree").Error("failed to create voice command argument value list from CFG", e);
				return null;
			}

			return values;
		}

		private VoiceCommandArgumentValue create_voice_command_argument_value_from_subtree(CFG_ITree voiceCommandArgumentValueSubtree)
		{
			try
			{
				if (voiceCommandArgumentValueSubtree != null)
				{
					// The entry's key name serves as the display name when there is no "name"
					// value. An empty "value" makes the entry be skipped.
					string name = voiceCommandArgumentValueSubtree.get_DefaultValue("name", voiceCommandArgumentValueSubtree.KeyName);
					string value = voiceCommandArgumentValueSubtree.get_Value("value");
					string description = voiceCommandArgumentValueSubtree.get_Value("description");
					bool enabled = Convert.ToBoolean(voiceCommandArgumentValueSubtree.get_DefaultIntValue("enabled", 1));

					if (string.IsNullOrEmpty(value) == true)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 825, "create_voice_command_argument_value_from_subtree").Error(@"value property is empty for VoiceCommandArgumentValue name " + name + ", ignoring.");
					}
					else
					{
						VoiceCommandArgumentValue voiceCommandArgumentValue = new VoiceCommandArgumentValue(name, value, description, enabled, false);

						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 831, "create_voice_command_argument_value_from_subtree").Debug("voice command argument value was created - Name({0}) Value({1}) Description({2}) Enabled({3})).", name, value, description, enabled);

						return voiceCommandArgumentValue;
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 837, "create_voice_command_argument_value_from_subtree").Error("voice command argument value CFG tree is invalid, aborting.");
				}
			}
			catch (Exception e)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 843, "create_voice_command_argument_value_from_subtree").Error("failed to create voice command argument value from CFG", e);
			}

			return null;
		}

		/// <summary>
		/// Loads commands and attaches each one to its category, so the categories must already be
		/// loaded. Returns false only when the commands subtree is missing or reading it throws,
		/// and individual bad commands are skipped.
		/// </summary>
		private bool create_voice_commands_list_from_subtree(CFG_ITree cfg)
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 850, "create_voice_commands_list_from_subtree").Debug("entered.");

			try
			{
				CFG_ITree voiceCommandsSubtree = cfg.get_SubTree(VOICE_COMMANDS_CFG_TREE_PATH);
				if (voiceCommandsSubtree != null)
				{
					int voiceCommandsSubTreesCount = voiceCommandsSubtree.get_SubTreeNum("");

					for (int i = 0; i < voiceCommandsSubTreesCount; i++)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 860, "create_voice_commands_list_from_subtree").Debug("processing voice command index {0}...", i);

						try
						{
							VoiceCommand command = create_voice_command_from_subtree(voiceCommandsSubtree.get_SubTrees("", i));
							if (command != null)
							{
								// A command whose category was not declared under categories gets
								// an empty category with no arguments, so commands load whatever
								// order the categories were declared in.
								if (m_dVoiceCommandsCategories.ContainsKey(command.CategoryName) == false)
								{
									VoiceCommandsCategory defaultVoiceCommandsCategory = new VoiceCommandsCategory(command.CategoryName, "", new List<VoiceCommand>(), new Dictionary<string, VoiceCommandArgument>());
									m_dVoiceCommandsCategories[command.CategoryName] = defaultVoiceCommandsCategory;
									Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 872, "create_voice_commands_list_from_subtree").Debug("voice commands category does not exist, creating new category - Name({0}) Description({1}) Enabled({2}).", command.CategoryName, "", true);
								}

								command.Category = m_dVoiceCommandsCategories[command.CategoryName];

								m_dVoiceCommandsCategories[command.CategoryName].Commands.Add(command);
							}
							else
							{
								Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 879, "create_voice_commands_list_from_subtree").Error("failed to create voice command from index {0}, continue to next one...", i);
							}
						}
						catch (Exception e)
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 884, "create_voice_commands_list_from_subtree").Error(@"failed to create voice command from CFG index " + i.ToString() + ", continue to next one...", e);
						}
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 890, "create_voice_commands_list_from_subtree").Error("voice commands CFG tree is invalid, aborting [path={0}].", VOICE_COMMANDS_CFG_TREE_PATH);
					return false;
				}
			}
			catch (Exception e)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 896, "create_voice_commands_list_from_subtree").Error("failed to create voice commands from CFG.", e);
				return false;
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 900, "create_voice_commands_list_from_subtree").Debug("complete.");

			return true;
		}

		/// <summary>
		/// Builds one command from configuration. require_pause and show_status default to on.
		/// Returns null when the subtree is null, when recognizers or spoken forms are missing, or
		/// when reading fails.
		/// </summary>
		private VoiceCommand create_voice_command_from_subtree(CFG_ITree voiceCommandSubTree)
		{
			try
			{
				if (voiceCommandSubTree != null)
				{
					string name = voiceCommandSubTree.KeyName;
					string commandID = voiceCommandSubTree.get_Value("command_id");
					string categoryName = voiceCommandSubTree.get_Value("category");
					string description = voiceCommandSubTree.get_Value("description");
					bool requirePause = Convert.ToBoolean(voiceCommandSubTree.get_DefaultIntValue("require_pause", 1));

					// The target is a raw integer cast to the enum without a range check; 0 is
					// used when the key is absent.
					VoiceCommandTarget target = (VoiceCommandTarget)voiceCommandSubTree.get_DefaultIntValue("target", 0);
					bool showStatus = Convert.ToBoolean(voiceCommandSubTree.get_DefaultIntValue("show_status", 1));

					Dictionary<RecognizerType, VoiceCommandRecognizer> recognizers = create_voice_command_recognizer_list_from_subtree(voiceCommandSubTree);
					// A command with no usable recognizer or spoken form returns null here and is
					// left out of every category.
					if ((recognizers == null) || (recognizers.Count < 1))
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 920, "create_voice_command_from_subtree").Error("voice commands {0} does not have any recognizers, command will be ignored.", name);
						return null;
					}

					List<VoiceCommandSpokenLike> spokenLikes = create_voice_command_spoken_like_list_from_subtree(voiceCommandSubTree);
					if ((spokenLikes == null) || (spokenLikes.Count < 1))
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 926, "create_voice_command_from_subtree").Error("voice commands {0} does not have any spoken likes, command will be ignored.", name);
						return null;
					}

					// The command captures the recognizer type active at load time;
					// activate_recognizer_type later forwards changes to each category.
					VoiceCommand voiceCommand = new VoiceCommand(name, commandID, categoryName, description, requirePause, target, showStatus, recognizers, m_eActiveRecognizerType, spokenLikes, false);
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 931, "create_voice_command_from_subtree").Debug("voice command was created - Name({0}), ID({1}), Category({2}), Description({3}), RequirePause({4}), Target({5}), ShowStatus({6}).", name, commandID, categoryName, description, requirePause.ToString(), target.ToString(), showStatus.ToString());

					return voiceCommand;
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 936, "create_voice_command_from_subtree").Error("voice command CFG tree is invalid, aborting.");
				}
			}
			catch (Exception e)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 942, "create_voice_command_from_subtree").Error("failed to create voice command from CFG", e);
			}

			return null;
		}

		/// <summary>
		/// Returns null both when the recognizers subtree is missing and when it has zero children,
		/// because the dictionary is created lazily inside the loop.
		/// </summary>
		private Dictionary<RecognizerType, VoiceCommandRecognizer> create_voice_command_recognizer_list_from_subtree(CFG_ITree voiceCommandSubTree)
		{
			Dictionary<RecognizerType, VoiceCommandRecognizer> recognizers = null;

			try
			{
				CFG_ITree recognizersSubTree = voiceCommandSubTree.get_SubTree("recognizers");
				if (recognizersSubTree != null)
				{
					int recognizersSubTreeCount = recognizersSubTree.get_SubTreeNum("");

					for (int i = 0; i < recognizersSubTreeCount; i++)
					{
						if (recognizers == null)
						{
							recognizers = new Dictionary<RecognizerType, VoiceCommandRecognizer>();
						}

						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 964, "create_voice_command_recognizer_list_from_subtree").Debug("processing voice command recognizer index {0}...", i);

						try
						{
							VoiceCommandRecognizer recognizer = create_voice_command_recognizer_from_subtree(recognizersSubTree.get_SubTrees("", i));
							if (recognizer != null)
							{
								// Add throws on a duplicate recognizer type; the catch below logs
								// and skips the second entry, so the first one wins.
								recognizers.Add(recognizer.Type, recognizer);
							}
							else
							{
								Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 975, "create_voice_command_recognizer_list_from_subtree").Error("failed to create voice command recognizer from index {0}, continue to next one...", i);
							}
						}
						catch (Exception e)
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 980, "create_voice_command_recognizer_list_from_subtree").Error(@"failed to create voice command recognizer from CFG index " + i.ToString() + ", continue to next one...", e);
						}
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 986, "create_voice_command_recognizer_list_from_subtree").Error("voice command recognizers CFG tree is invalid, aborting.");
					return null;
				}

				return recognizers;
			}
			catch (Exception e)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 994, "create_voice_command_recognizer_list_from_subtree").Error("failed to create voice command recognizers list from CFG", e);
			}

			return null;
		}

		/// <summary>
		/// The recognizer type comes from the subtree key name, and enabled defaults to 1 when
		/// absent.
		/// </summary>
		private VoiceCommandRecognizer create_voice_command_recognizer_from_subtree(CFG_ITree recognizerSubTree)
		{
			try
			{
				if (recognizerSubTree != null)
				{
					RecognizerType type;

					try
					{
						type = convert_to_recognizer_type(recognizerSubTree.KeyName);
					}
					catch (Exception e)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1012, "create_voice_command_recognizer_from_subtree").Error("failed to convert type STR ({0}) to RecognizerType", e, recognizerSubTree.KeyName);
						return null;
					}

					bool enabled = Convert.ToBoolean(recognizerSubTree.get_DefaultIntValue("enabled", 1));

					VoiceCommandRecognizer voiceCommandRecognizer = new VoiceCommandRecognizer(type, enabled);

					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1019, "create_voice_command_recognizer_from_subtree").Debug("voice command recognizer was created - Type({0}) Enabled({1})).", type, enabled);

					return voiceCommandRecognizer;
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1025, "create_voice_command_recognizer_from_subtree").Error("voice command recognizer CFG tree is invalid, aborting.");
				}
			}
			catch (Exception e)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1031, "create_voice_command_recognizer_from_subtree").Error("failed to create voice command recognizer from CFG.", e);
			}

			return null;
		}

		/// <summary>
		/// Maps configuration keys to RecognizerType. Matching is exact and case-sensitive, and an
		/// unknown string throws; every caller catches that and skips the entry.
		/// </summary>
		private RecognizerType convert_to_recognizer_type(string recognizerType)
		{
			switch (recognizerType)
			{
				case "none": return RecognizerType.None;
				case "command": return RecognizerType.Command;
				case "dictation": return RecognizerType.Dictation;
				case "spelling": return RecognizerType.Spelling;
				case "dictation_only": return RecognizerType.DictationOnly;
				case "correction": return RecognizerType.Correction;
				case "combined": return RecognizerType.Combined;
				case "template_command": return RecognizerType.TemplateCommand;
				case "pacs_command": return RecognizerType.PACSCommand;
				case "autotext_name": return RecognizerType.AutoTextName;
				case "template_name": return RecognizerType.TemplateName;
				case "tag_name": return RecognizerType.TagName;
				case "select": return RecognizerType.Select;
				case "read_only_field": return RecognizerType.ReadOnlyField;
				case "append_option_name": return RecognizerType.AppendOptionName;
				case "dictation_idle": return RecognizerType.Dictation_Idle;
				case "correction_idle": return RecognizerType.Correction_Idle;
			}

			throw new Exception(@"failed to convert recognizer type STR, value does not exist [recognizerType=" + recognizerType +"]");
		}

		/// <summary>
		/// Returns null when the spoken_likes subtree is absent or has no children. Entries that
		/// fail are skipped, so a command survives as long as one spoken form loads.
		/// </summary>
		private List<VoiceCommandSpokenLike> create_voice_command_spoken_like_list_from_subtree(CFG_ITree voiceCommandSubTree)
		{
			List<VoiceCommandSpokenLike> spokenLikes = null;

			try
			{
				CFG_ITree spokenLikesSubTree = voiceCommandSubTree.get_SubTree("spoken_likes");
				if (spokenLikesSubTree != null)
				{
					int spokenLikesSubTreeCount = spokenLikesSubTree.get_SubTreeNum("");

					for (int i = 0; i < spokenLikesSubTreeCount; i++)
					{
						if (spokenLikes == null)
						{
							spokenLikes = new List<VoiceCommandSpokenLike>();
						}

						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1078, "create_voice_command_spoken_like_list_from_subtree").Debug("processing voice command spoken like index {0}...", i);

						try
						{
							VoiceCommandSpokenLike spokenLike = create_voice_command_spoken_like_from_subtree(spokenLikesSubTree.get_SubTrees("", i));
							if (spokenLike != null)
							{
								spokenLikes.Add(spokenLike);
							}
							else
							{
								Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1089, "create_voice_command_spoken_like_list_from_subtree").Error("failed to create voice command spoken like from index {0}, continue to next one...", i);
							}
						}
						catch (Exception e)
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1094, "create_voice_command_spoken_like_list_from_subtree").Error(@"failed to create voice command spoken like from CFG index " + i.ToString() + ", continue to next one...", e);
						}
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1100, "create_voice_command_spoken_like_list_from_subtree").Error("voice command spoken likes CFG tree is invalid, aborting.");
					return null;
				}

				return spokenLikes;
			}
			catch (Exception e)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1108, "create_voice_command_spoken_like_list_from_subtree").Error("failed to create voice command spoken likes list from CFG", e);
			}

			return null;
		}

		/// <summary>
		/// Builds one spoken form; an empty value yields null, so that entry is dropped and the
		/// other spoken forms still load.
		/// </summary>
		private VoiceCommandSpokenLike create_voice_command_spoken_like_from_subtree(CFG_ITree spokenLikeSubTree)
		{
			try
			{
				if (spokenLikeSubTree != null)
				{
					string name = spokenLikeSubTree.KeyName;
					string description = spokenLikeSubTree.get_Value("description");
					string value = spokenLikeSubTree.get_Value("value");
					bool enabled = Convert.ToBoolean(spokenLikeSubTree.get_DefaultIntValue("enabled", 1));

					if (string.IsNullOrEmpty(value) == true)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1126, "create_voice_command_spoken_like_from_subtree").Error(@"value property is empty for VoiceCommandSpokenLike name " + name + ", ignoring.");
					}
					else
					{
						VoiceCommandSpokenLike voiceCommandSpokenLike = new VoiceCommandSpokenLike(name, description, value, enabled);

						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1132, "create_voice_command_spoken_like_from_subtree").Debug("voice command spoken like was created - Name({0}) Description({1}) Value({2}) Enabled({3})).", name, description, value, enabled);

						return voiceCommandSpokenLike;
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1138, "create_voice_command_spoken_like_from_subtree").Error("voice command spoken like CFG tree is invalid, aborting.");
				}
			}
			catch (Exception e)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1144, "create_voice_command_spoken_like_from_subtree").Error("failed to create voice command spoken like from CFG.", e);
			}

			return null;
		}

		/// <summary>
		/// Requires the handler and the four built-in categories, then validates each category's
		/// arguments. All checks run, so every problem is logged before the method returns false.
		/// </summary>
		private bool validate_categories_arguments()
		{
			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1151, "validate_categories_arguments").Debug("entered.");

			bool validationFailed = false;

			if (m_oVoiceCommandsHandler == null)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1156, "validate_categories_arguments").Error("m_oVoiceCommandsHandler is invalid.");
				return false;
			}

			if (m_dVoiceCommandsCategories.ContainsKey(TEMPALTES_LOADING_VOICE_COMMANDS_CATEGORY) == false)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1163, "validate_categories_arguments").Error("templates loading category is missing [CategoryName={0}].", TEMPALTES_LOADING_VOICE_COMMANDS_CATEGORY);
				validationFailed = true;
			}

			if (m_dVoiceCommandsCategories.ContainsKey(AUTOTEXTS_LOADING_VOICE_COMMANDS_CATEGORY) == false)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1170, "validate_categories_arguments").Error("autotexts loading category is missing [CategoryName={0}].", AUTOTEXTS_LOADING_VOICE_COMMANDS_CATEGORY);
				validationFailed = true;
			}

			if (m_dVoiceCommandsCategories.ContainsKey(FIELDS_NAVIGATION_VOICE_COMMANDS_CATEGORY) == false)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1177, "validate_categories_arguments").Error("fields navigation category is missing [CategoryName={0}].", FIELDS_NAVIGATION_VOICE_COMMANDS_CATEGORY);
				validationFailed = true;
			}

			if (m_dVoiceCommandsCategories.ContainsKey(FIELD_OPTIONS_VOICE_COMMANDS_CATEGORY) == false)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1184, "validate_categories_arguments").Error("field options category is missing [CategoryName={0}].", FIELD_OPTIONS_VOICE_COMMANDS_CATEGORY);
				validationFailed = true;
			}

			// Every category is checked, including those created implicitly from a command's
			// category name; such categories have no arguments.
			foreach (VoiceCommandsCategory voiceCommandsCategory in m_dVoiceCommandsCategories.Values)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1191, "validate_categories_arguments").Debug("validating voice commands category name {0}...", voiceCommandsCategory.Name);
				if (VoiceCommandArgumentHelper.ValidateCategoryArguments(voiceCommandsCategory) == false)
				{
					validationFailed = true;
				}
			}

			Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1198, "validate_categories_arguments").Debug("complete.");

			return !validationFailed;
		}

		/// <summary>
		/// Sends one category to the handler. Categories without enabled commands are skipped and
		/// reported as success, while a null category or null handler reports failure.
		/// </summary>
		private bool handle_voice_commands_category_update(VoiceCommandsCategory voiceCommandsCategory, bool removeVoiceCommandsCategoriesBeforeUpdating)
		{
			if (voiceCommandsCategory != null)
			{
				if (voiceCommandsCategory.ContainsEnabledVoiceCommands == true)
				{
					if (m_oVoiceCommandsHandler != null)
					{
						// When requested, the category is removed from the handler before it is
						// updated, and a failed removal stops the update.
						if (removeVoiceCommandsCategoriesBeforeUpdating == true)
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1216, "handle_voice_commands_category_update").Debug("removing voice commands category name {0} before updating.", voiceCommandsCategory.Name);
							if (m_oVoiceCommandsHandler.RemoveVoiceCommandsCategory(voiceCommandsCategory) == false)
							{
								Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1219, "handle_voice_commands_category_update").Error("failed to remove voice commands category name {0} before updating.", voiceCommandsCategory.Name);
								return false;
							}
						}

						if (m_oVoiceCommandsHandler.UpdateVoiceCommandsCategory(voiceCommandsCategory) == true)
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1226, "handle_voice_commands_category_update").Debug("updated voice commands category name {0}.", voiceCommandsCategory.Name);
						}
						else
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1231, "handle_voice_commands_category_update").Error("failed to updated voice commands category name {0}.", voiceCommandsCategory.Name);
							return false;
						}
					}
					else
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1237, "handle_voice_commands_category_update").Error("failed to updated voice commands category name {0}, m_oVoiceCommandsHandler is null.", voiceCommandsCategory.Name);
						return false;
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1243, "handle_voice_commands_category_update").Debug("voice commands category name {0} does not contains enabled voice commands.", voiceCommandsCategory.Name);
				}

				return true;
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1249, "handle_voice_commands_category_update").Error("voice commands category is invalid.");
			}

			return false;
		}

		/// <summary>
		/// Pushes every category to the handler, continuing past failures; a null category
		/// dictionary counts as success.
		/// </summary>
		private bool handle_voice_commands_categories_update(bool removeVoiceCommandsCategoriesBeforeUpdating)
		{
			bool succeeded = true;

			if (m_dVoiceCommandsCategories != null)
			{
				foreach (VoiceCommandsCategory voiceCommandsCategory in m_dVoiceCommandsCategories.Values)
				{
					if (handle_voice_commands_category_update(voiceCommandsCategory, removeVoiceCommandsCategoriesBeforeUpdating) == false)
					{
						succeeded = false;
					}
				}
			}

			return succeeded;
		}

		/// <summary>
		/// A category with no enabled commands is never sent to the handler and is reported as
		/// removed successfully. Dynamic objects are cleared only after the handler confirms the
		/// removal, so a failed removal leaves them in place.
		/// </summary>
		private bool handle_voice_commands_category_removal(VoiceCommandsCategory voiceCommandsCategory, bool clearAllDynamicObjectsAfterRemoval)
		{
			if (voiceCommandsCategory != null)
			{
				if (voiceCommandsCategory.ContainsEnabledVoiceCommands == true)
				{
					if (m_oVoiceCommandsHandler != null)
					{
						if (m_oVoiceCommandsHandler.RemoveVoiceCommandsCategory(voiceCommandsCategory) == true)
						{
							if (clearAllDynamicObjectsAfterRemoval)
							{
								clear_all_dynamic_objects_in_category(voiceCommandsCategory);
							}

							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1285, "handle_voice_commands_category_removal").Debug("removed voice commands category name {0}.", voiceCommandsCategory.Name);
						}
						else
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1290, "handle_voice_commands_category_removal").Error("failed to remove voice commands category name {0}.", voiceCommandsCategory.Name);
							return false;
						}
					}
					else
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1296, "handle_voice_commands_category_removal").Error("failed to remove voice commands category name {0}, m_oVoiceCommandsHandler is null.", voiceCommandsCategory.Name);
						return false;
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1302, "handle_voice_commands_category_removal").Debug("voice commands category name {0} does not contains enabled voice commands.", voiceCommandsCategory.Name);
				}

				return true;
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1308, "handle_voice_commands_category_removal").Error("voice commands category is invalid.");
			}

			return false;
		}

		/// <summary>
		/// Looks up the category by name; an empty name or an unknown category returns false
		/// without calling the handler.
		/// </summary>
		private bool handle_voice_commands_category_removal(string voiceCommandsCategoryName, bool clearAllDynamicObjectsAfterRemoval)
		{
			if (string.IsNullOrEmpty(voiceCommandsCategoryName) == false)
			{
				VoiceCommandsCategory voiceCommandsCategory = null;
				if (m_dVoiceCommandsCategories.TryGetValue(voiceCommandsCategoryName, out voiceCommandsCategory) == true)
				{
					return handle_voice_commands_category_removal(voiceCommandsCategory, clearAllDynamicObjectsAfterRemoval);
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1324, "handle_voice_commands_category_removal").Error("voice commands category {0} does not exist.", voiceCommandsCategoryName);
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1330, "handle_voice_commands_category_removal").Error("voice commands category name is invalid.", voiceCommandsCategoryName);
			}

			return false;
		}

		/// <summary>
		/// Every category is attempted even after one fails, and any single failure makes the
		/// overall result false.
		/// </summary>
		private bool handle_voice_commands_categories_removal(bool clearAllDynamicObjectsAfterRemoval)
		{
			bool succeeded = true;

			if (m_dVoiceCommandsCategories != null)
			{
				foreach (VoiceCommandsCategory voiceCommandsCategory in m_dVoiceCommandsCategories.Values)
				{
					if (handle_voice_commands_category_removal(voiceCommandsCategory, clearAllDynamicObjectsAfterRemoval) == false)
					{
						succeeded = false;
					}
				}
			}

			return succeeded;
		}

		/// <summary>
		/// Removes every command and argument value flagged IsDynamicObject while keeping those
		/// loaded from configuration. Removal is done in a second pass because a List or Dictionary
		/// cannot be changed while it is being enumerated.
		/// </summary>
		private void clear_all_dynamic_objects_in_category(VoiceCommandsCategory voiceCommandsCategory)
		{
			if (voiceCommandsCategory != null)
			{
				List<VoiceCommand> voiceCommandsToRemove = new List<VoiceCommand>();
				foreach (VoiceCommand voiceCommand in voiceCommandsCategory.Commands)
				{
					if (voiceCommand.IsDynamicObject == true)
					{
						voiceCommandsToRemove.Add(voiceCommand);
					}
				}
				foreach (VoiceCommand voiceCommandToRemove in voiceCommandsToRemove)
				{
					voiceCommandsCategory.Commands.Remove(voiceCommandToRemove);
				}

				Dictionary<string, List<VoiceCommandArgumentValue>> argumentsValuesToRemove = new Dictionary<string, List<VoiceCommandArgumentValue>>();
				foreach (VoiceCommandArgument voiceCommandArgument in voiceCommandsCategory.Arguments.Values)
				{
					foreach (VoiceCommandArgumentValue argumentValue in voiceCommandArgument.Values)
					{
						if (argumentValue.IsDynamicObject == true)
						{
							if (argumentsValuesToRemove.ContainsKey(voiceCommandArgument.Name) == false)
							{
								argumentsValuesToRemove.Add(voiceCommandArgument.Name, new List<VoiceCommandArgumentValue>());
							}

							argumentsValuesToRemove[voiceCommandArgument.Name].Add(argumentValue);
						}
					}
				}
				foreach (string argumentName in argumentsValuesToRemove.Keys)
				{
					foreach (VoiceCommandArgumentValue argumentValue in argumentsValuesToRemove[argumentName])
					{
						// Argument names here were collected from this same dictionary above, so
						// the indexer lookup always finds its key.
						voiceCommandsCategory.Arguments[argumentName].Values.Remove(argumentValue);
					}
				}
			}
		}

		/// <summary>
		/// The previous type is saved before it is overwritten; RemoveFieldOptionsVoiceCommands
		/// reads m_ePreviousActiveRecognizerType to return from ReadOnlyField to the mode that
		/// preceded it.
		/// </summary>
		private void activate_recognizer_type(RecognizerType recognizerTypeToActivate)
		{
			m_ePreviousActiveRecognizerType = m_eActiveRecognizerType;
			m_eActiveRecognizerType = recognizerTypeToActivate;

			if (m_dVoiceCommandsCategories != null)
			{
				foreach (VoiceCommandsCategory voiceCommandsCategory in m_dVoiceCommandsCategories.Values)
				{
					voiceCommandsCategory.ActivateRecognizerType(m_eActiveRecognizerType);
				}
			}
		}

		/// <summary>
		/// Same interface-name mapping as the container variant, applied to a single template; obj
		/// is dereferenced without a null check.
		/// </summary>
		private VoiceCommandsCategory get_category_by_template_type(ITemplate obj)
		{
			VoiceCommandsCategory voiceCommandsCategory = null;

			if (obj.GetType().GetInterface("IAutoTextTemplate") != null)
			{
				if (m_dVoiceCommandsCategories.TryGetValue(AUTOTEXTS_LOADING_VOICE_COMMANDS_CATEGORY, out voiceCommandsCategory) == true)
				{
					return voiceCommandsCategory;
				}
			}
			else if (obj.GetType().GetInterface("IDocumentTemplate") != null)
			{
				if (m_dVoiceCommandsCategories.TryGetValue(TEMPALTES_LOADING_VOICE_COMMANDS_CATEGORY, out voiceCommandsCategory) == true)
				{
					return voiceCommandsCategory;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns null for a null container, for a container implementing neither interface, or
		/// when the matching category was not loaded.
		/// </summary>
		private VoiceCommandsCategory get_category_by_template_container_type(ITemplateContainer container)
		{
			VoiceCommandsCategory voiceCommandsCategory = null;

			if (container != null)
			{
				// The category is chosen by interface name through reflection, and the autotext
				// check runs first, so a container implementing both interfaces maps to
				// autotexts_loading.
				if (container.GetType().GetInterface("IAutoTextTemplateContainer") != null)
				{
					if (m_dVoiceCommandsCategories.TryGetValue(AUTOTEXTS_LOADING_VOICE_COMMANDS_CATEGORY, out voiceCommandsCategory) == true)
					{
						return voiceCommandsCategory;
					}
				}
				else if (container.GetType().GetInterface("IDocumentTemplateContainer") != null)
				{
					if (m_dVoiceCommandsCategories.TryGetValue(TEMPALTES_LOADING_VOICE_COMMANDS_CATEGORY, out voiceCommandsCategory) == true)
					{
						return voiceCommandsCategory;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Resolves the category from the container's type and delegates. OpenSession depends on
		/// this returning false for a null or unrecognised container, which aborts the session.
		/// </summary>
		private bool build_template_name_argument_values(ITemplateContainer container)
		{
			VoiceCommandsCategory voiceCommandsCategory = get_category_by_template_container_type(container);
			if (voiceCommandsCategory != null)
			{
				return build_template_name_argument_values(voiceCommandsCategory, container);
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1472, "build_template_name_argument_values").Error("voice commands category is invalid, ignoring.");
			}

			return false;
		}

		/// <summary>
		/// Fills the template_name or autotext_name argument from a container, choosing the
		/// argument by the category name. Any other category returns false, as does a category that
		/// lacks the matching argument.
		/// </summary>
		private bool build_template_name_argument_values(VoiceCommandsCategory voiceCommandsCategory, ITemplateContainer container)
		{
			if (voiceCommandsCategory == null)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1481, "build_template_name_argument_values").Error("voice commands category is invalid, ignoring.");
				return false;
			}

			string argumentName = null;
			// Only the two loading categories map to an argument name; any other category leaves
			// argumentName null and takes the failure branch below.
			if (voiceCommandsCategory.Name == TEMPALTES_LOADING_VOICE_COMMANDS_CATEGORY)
			{
				argumentName = TEMPALTE_NAME_VOICE_COMMAND_ARGUMENT;
			}
			else if ((voiceCommandsCategory != null) && (voiceCommandsCategory.Name == AUTOTEXTS_LOADING_VOICE_COMMANDS_CATEGORY))
			{
				argumentName = AUTOTEXT_NAME_VOICE_COMMAND_ARGUMENT;
			}

			if (string.IsNullOrEmpty(argumentName) == false)
			{
				VoiceCommandArgument voiceCommandArgument = null;
				if (voiceCommandsCategory.Arguments.TryGetValue(argumentName, out voiceCommandArgument) == true)
				{
					// Existing values are cleared before the container is read, so a null
					// container leaves the argument empty but still returns true.
					voiceCommandArgument.Values.Clear();

					if (container != null)
					{
						foreach (ITemplate obj in container)
						{
							try
							{
								// A value is added with its phonetic name as the value and its
								// name as the description.
								if ((string.IsNullOrEmpty(obj.name) == false) && (string.IsNullOrEmpty(obj.phoneticName) == false))
								{
									voiceCommandArgument.Values.Add(new VoiceCommandArgumentValue(obj.name, obj.phoneticName, obj.name, true, false));
								}
								else if (m_bAllowSetTemplatesEmptyPhoneticsToName == true)
								{
									if (string.IsNullOrEmpty(obj.name) == false)
									{
										voiceCommandArgument.Values.Add(new VoiceCommandArgumentValue(obj.name, obj.name.ToLower(), obj.name, true, false));
										Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1520, "build_template_name_argument_values").Debug("phonetic name is empty, set it to the name [VoiceCommandsCategory={0}, ValueName={1}].", voiceCommandsCategory.Name, obj.name);
									}
									else
									{
										Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1524, "build_template_name_argument_values").Error("name is empty, continue to next one [VoiceCommandsCategory={0}, ValueName={1}, ValuePhoneticName={2}].", voiceCommandsCategory.Name, obj.name, obj.phoneticName);
									}
								}
								else
								{
									Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1529, "build_template_name_argument_values").Error("name or phonetic name are empty, continue to next one [VoiceCommandsCategory={0}, ValueName={1}, ValuePhoneticName={2}].", voiceCommandsCategory.Name, obj.name, obj.phoneticName);
								}
							}
							catch (Exception e)
							{
								Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1535, "build_template_name_argument_values").Error("failed to add argument value, continue to next one...", e);
							}
						}
					}
				}
				else
				{
					Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1542, "build_template_name_argument_values").Error("voice commands argument name {0} does not exist, ignoring.", argumentName);
					return false;
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1548, "build_template_name_argument_values").Error("input voice commands category name {0} does not contain templates/autotexts, ignoring.", voiceCommandsCategory.Name);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Rebuilds the field_name argument of the given category from the supplied fields. A field
		/// that throws while being read is logged and skipped without failing the whole build.
		/// </summary>
		private bool build_fields_names_argument_values(VoiceCommandsCategory voiceCommandsCategory, List<IStructuredField> fields)
		{
			if (voiceCommandsCategory == null)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1563, "build_fields_names_argument_values").Error("voice commands category is invalid, ignoring.");
				return false;
			}

			if (fields == null)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1569, "build_fields_names_argument_values").Error("fields are invalid, ignoring.");
				return false;
			}

			VoiceCommandArgument voiceCommandArgument = null;
			if (voiceCommandsCategory.Arguments.TryGetValue(FIELD_NAME_VOICE_COMMAND_ARGUMENT, out voiceCommandArgument) == true)
			{
				// The argument's values are replaced wholesale; an empty field list leaves the
				// argument with no values and still returns true.
				voiceCommandArgument.Values.Clear();

				foreach (IStructuredField field in fields)
				{
					try
					{
						// Field values are marked dynamic (last argument true), unlike template
						// and autotext values, so clearing dynamic objects in this category
						// removes them.
						voiceCommandArgument.Values.Add(new VoiceCommandArgumentValue(field.Properties.Name, field.Properties.PhoneticName, field.Properties.Name, true, true));
					}
					catch (Exception e)
					{
						Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1585, "build_fields_names_argument_values").Error("failed to add argument value, continue to next one...", e);
					}
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1591, "build_fields_names_argument_values").Error("failed to get {0} voice commands argument, aborting.", FIELD_NAME_VOICE_COMMAND_ARGUMENT);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Rebuilds the field_options category for one field: clears prior dynamic entries, then
		/// adds a command per option and, for editable fields, an argument value per option.
		/// Returns false on a null category or field, or when the category lacks the
		/// field_option_name argument.
		/// </summary>
		private bool build_field_options_category(VoiceCommandsCategory voiceCommandsCategory, IStructuredField field)
		{
			if (voiceCommandsCategory == null)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1602, "build_field_options_category").Error("voice commands category is invalid, ignoring.");
				return false;
			}

			if (field == null)
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1608, "build_field_options_category").Error("field is invalid, ignoring.");
				return false;
			}

			VoiceCommandArgument voiceCommandArgument = null;
			if (voiceCommandsCategory.Arguments.TryGetValue(FIELD_OPTION_NAME_VOICE_COMMAND_ARGUMENT, out voiceCommandArgument) == true)
			{
				// Dynamic commands and argument values left from the previously selected field are
				// dropped first; without this, options from earlier fields would pile up in the
				// category.
				clear_all_dynamic_objects_in_category(voiceCommandsCategory);

				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1618, "build_field_options_category").Debug(@"updating field options [Id={0}, Name={1}] ...", field.ID, field.Name);

				// A field without options leaves the category with only its configured,
				// non-dynamic content, and the method still returns true.
				if (field.Properties.HasOptions == true)
				{
					foreach (StructuredFieldOption option in field.Properties.Options)
					{
						try
						{
							// Spaces in the option name are replaced with '~', so an option "left
							// lobe" is registered under the name "left~lobe"; the phonetic name is
							// passed through unchanged.
							string optionName = option.OptionName.Replace(' ', '~');

							// A read-only field still gets one command per option but no argument
							// value, so the option commands exist while the field_option_name
							// argument stays empty.
							if (field.Properties.IsReadOnly == false)
							{
								VoiceCommandArgumentValue voiceCommandArgumentValue = new VoiceCommandArgumentValue(optionName, option.OptionPhoneticName, optionName, true, true);
								voiceCommandArgument.Values.Add(voiceCommandArgumentValue);
							}

							VoiceCommandSpokenLike voiceCommandSpokenLike = new VoiceCommandSpokenLike(optionName, "", option.OptionPhoneticName, true);

							// Every generated option command shares the same supported-recognizers
							// dictionary instance and FIELD_OPTION_VOICE_COMMAND_ID, so the option
							// is told apart only by its name; the final true marks it dynamic so
							// clear_all_dynamic_objects_in_category can remove it before the next
							// field is loaded.
							VoiceCommand voiceCommand = new VoiceCommand(optionName, FIELD_OPTION_VOICE_COMMAND_ID, FIELD_OPTIONS_VOICE_COMMANDS_CATEGORY, "", true, VoiceCommandTarget.Internal, true, m_dFieldOptionVoiceCommandSupportedRecognizers, m_eActiveRecognizerType, voiceCommandSpokenLike, true);
							voiceCommand.Category = voiceCommandsCategory;
							voiceCommandsCategory.Commands.Add(voiceCommand);
						}
						catch (Exception e)
						{
							Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1643, "build_field_options_category").Error("failed to add structure field data, continue to next one...", e);
						}
					}
				}
			}
			else
			{
				Logger.CreateMessage(PkgID.Infra_Speech_VoiceCommands, @"V:\mp\mp\src\REPINFRA\VoiceCommands\VoiceCommandsManager.cs", 1650, "build_field_options_category").Error("failed to get {0} voice commands argument.", FIELD_OPTION_NAME_VOICE_COMMAND_ARGUMENT);
				return false;
			}

			return true;
		}
	}
}
