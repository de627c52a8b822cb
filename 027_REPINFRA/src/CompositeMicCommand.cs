using System.Collections.Generic;
using UPLib;
using CFGLib;
using Infra;

namespace REPINFRA
{
    /// <summary>
    /// One step of a composite command: the target command for a dictation state, with an optional
    /// button.
    /// </summary>
    public class CompositeMicCommandElement
    {
        private DictationState m_State;
        private string m_sTargetCmd;
        private int m_iButtonID;

        public CompositeMicCommandElement(DictationState _State, string _sTargetCmd,
            int _iButtonID)
        {
            m_State = _State;
            m_sTargetCmd = _sTargetCmd;
            m_iButtonID = _iButtonID;
        }

        public CompositeMicCommandElement(DictationState _State, string _sTargetCmd)
        {
            m_State = _State;
            m_sTargetCmd = _sTargetCmd;
            // -1 marks an element that has no button.
            m_iButtonID = -1;
        }

        public DictationState State
        {
            get { return m_State; }
        }

        public string TargetCmd 
        {
            get { return m_sTargetCmd; }
        }

        public int ButtonID
        {
            get { return m_iButtonID; }
        }
    }

    /// <summary>
    /// Elements of one composite command, which may span several buttons.
    /// </summary>
    public class CompositeMicCommand : List<CompositeMicCommandElement>
    {
        // composite command can have multiple buttons.
        // We assume, the one with smallest button ID value represent
        // the sequence.
        public int ButtonID
        {
            get
            {
                // An empty command returns int.MaxValue. An element with no button (-1) would be
                // the smallest value.
                int result = int.MaxValue;
                foreach (CompositeMicCommandElement i in this)
                {
                    if (i.ButtonID < result)
                    {
                        result = i.ButtonID;
                    }
                }
                return result;
            }
        }
    }

    /// <summary>
    /// Composite commands of one microphone and recognizer, with a reverse map from button to
    /// command type.
    /// </summary>
    public class CompositeMicCommandsMap
    {
        private RecognizerType m_RecognizerType;
        private CompositeMicCommandRuleContainer m_Rules;

        // command type, composite command
        private Dictionary<enCompositeMicCommandType, CompositeMicCommand> m_map;

        // reverse dictionary for fast configuration
        // ButtonID, command type
        private Dictionary<int, enCompositeMicCommandType> m_button_map;

        private enMicrophoneType m_enMicrophoneType;

        private MicMapperCFGHelper m_PathHelper;

        public CompositeMicCommandsMap(RecognizerType rcg_type,
            CompositeMicCommandRuleContainer rules, enMicrophoneType microphone_type, MicMapperCFGHelper path_helper)
        {
            m_map = new Dictionary<enCompositeMicCommandType, CompositeMicCommand>();
            m_button_map = new Dictionary<int, enCompositeMicCommandType>();
            m_RecognizerType = rcg_type;
            m_Rules = rules;
            m_enMicrophoneType = microphone_type;
            m_PathHelper = path_helper;
        }

        /// <summary>
        /// Adds an element to the composite command of this type. The button is then bound to that
        /// type, and a later call for the same button replaces the binding.
        /// </summary>
        public void Map(enCompositeMicCommandType composite_cmd_type, int iButtonID, DictationState State,
            string sTargetCmd)
        {
            CompositeMicCommand composite_cmd;
            if (!m_map.TryGetValue(composite_cmd_type, out composite_cmd))
            {
                composite_cmd = new CompositeMicCommand();
                m_map[composite_cmd_type] = composite_cmd;
            }

            composite_cmd.Add(new CompositeMicCommandElement(State, sTargetCmd, iButtonID));
            m_button_map[iButtonID] = composite_cmd_type;

        }

        /// <summary>
        /// Builds one grid row per allowed button. A button with no mapping is recorded as
        /// NOT_USED, so building also changes the button map.
        /// </summary>
        public MicGridElementContainer BuildGridElementContainer(AllowedCompositeCommands allowed_commands)
        {
            MicGridElementContainer result = new MicGridElementContainer();
            foreach (int iButtonID in allowed_commands.Keys)
            {
                enCompositeMicCommandType cmd_type;
                if (!m_button_map.TryGetValue(iButtonID, out cmd_type))
                {
                    cmd_type = enCompositeMicCommandType.NOT_USED;
                    m_button_map[iButtonID] = cmd_type;
                }

                MicGridElement element = new MicGridElement(iButtonID, cmd_type);
                result.Add(element);
            }
            return result;
        }

        /// <summary>
        /// Copies the grid choices into the button map and reports whether any differed, including
        /// buttons that were missing.
        /// </summary>
        public void SaveGridElementContainer(MicGridElementContainer container, out bool bIsModified)
        {
            bIsModified = false;
            foreach (MicGridElement i in container)
            {
                enCompositeMicCommandType value;
                if (!m_button_map.TryGetValue(i.ButtonID, out value) ||
                    value != i.CommandType)
                {
                    bIsModified = true;
                    m_button_map[i.ButtonID] = i.CommandType;
                }
            }
        }

        /// <summary>
        /// Reads the stored microphone subtree, rewrites this recognizer's part and writes the
        /// whole subtree back.
        /// </summary>
        public void Save()
        {
            CFG_CFG cfg = new CFG_CFGClass();
            string rcg_name = Util.RecognizerTypeToText(m_RecognizerType);

            string mic_path = m_PathHelper.GetMicMappingPath(m_enMicrophoneType);
            CFG_ITree mic_tree = cfg.get_SubTree(mic_path);

            CFG_ITree rcg_tree = m_PathHelper.GetSubTreeByPrefix(mic_tree, "rcg", rcg_name);

            Serialize(rcg_tree);

            ((CFG_ITree)cfg).AddOrReplaceSubTree(mic_path, mic_tree);
        }

        #region Validation

        /// <summary>
        /// Drops composite commands the rules reject. For commands that pass, every button except
        /// the lowest one leaves the button map, so only the lowest is serialized.
        /// </summary>
        public void Validate()
        {
            List<enCompositeMicCommandType> responsive_commands = new List<enCompositeMicCommandType>();
            List<int> responsive_buttons = new List<int>(); 

            foreach(KeyValuePair<enCompositeMicCommandType, CompositeMicCommand> i in m_map)
            {
                enCompositeMicCommandType cmd_type = i.Key;
                CompositeMicCommand cmd = i.Value;
                if (!m_Rules.Validate(cmd_type, cmd))
                {
                    responsive_commands.Add(cmd_type);
                    // Every button of a rejected command is removed from the button map.
                    foreach (CompositeMicCommandElement element in cmd)
                    {
                        responsive_buttons.Add(element.ButtonID);
                    }
                }
                else
                {
                    foreach (CompositeMicCommandElement element in cmd)
                    {
                        if (element.ButtonID != cmd.ButtonID)
                        {
                            responsive_buttons.Add(element.ButtonID);
                        }
                    }
                }
            }

            foreach (enCompositeMicCommandType i in responsive_commands)
            {
                m_map.Remove(i);
            }

            foreach (int i in responsive_buttons)
            {
                m_button_map.Remove(i);
            }
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Writes one entry per button; a command type that has no rule is skipped.
        /// </summary>
        public void Serialize(CFG_ITree rcg_tree)
        {
            foreach (KeyValuePair<int, enCompositeMicCommandType> i in m_button_map)
            {
                enCompositeMicCommandType cmd_type = i.Value;
                int iButtonID = i.Key;
                CompositeMicCommandRule rule;
                if (m_Rules.TryGetValue(cmd_type, out rule))
                {
                    rule.Serialize(cmd_type, iButtonID, rcg_tree, m_PathHelper)
;                }
            }
        }

        #endregion
    }
}
