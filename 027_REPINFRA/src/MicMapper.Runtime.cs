using System.Collections.Generic;

namespace REPINFRA
{
    public class MicMapper : MicMapperBase
    {
        private Dictionary< RecognizerType,
                            Dictionary< int, Dictionary< DictationState, string > >
                          > m_mapper;

        private Dictionary< RecognizerType,
                            Dictionary< DictationState, List< KeyValuePair<string, UPLib.UP_LEVEL> >  >
                          > m_mapped_commands;

        private RecognizerType m_recognizer_type = RecognizerType.Dictation;

        public MicMapper(enMicrophoneType mic_type, UPLib.UP_LEVEL level, string sUserName, string sGroupName)
            : base(mic_type, level, sUserName, sGroupName)
        {
            m_mapper = new Dictionary<RecognizerType, Dictionary<int, Dictionary<DictationState, string>>>();
        }

        /// <summary>
        /// m_mapped_commands exists only to drop duplicates while base.Load runs, and is emptied
        /// afterwards even if the load throws.
        /// </summary>
        public override void Load()
        {
            m_mapped_commands = new Dictionary<RecognizerType,Dictionary<DictationState,List<KeyValuePair<string,UPLib.UP_LEVEL>>>>();

            try 
            {
                base.Load();
            }
            finally
            {
                m_mapped_commands.Clear();
            }
        }

        /// <summary>
        /// Returns true if the same command, in the same recognizer and state, was already mapped
        /// at a different level. The first level loaded wins, so the command is ignored at the
        /// others. A repeat at the same level is not blocked, and it is recorded again.
        /// </summary>
        private bool is_mapped_command(MapParams map_params)
        { 
            Dictionary<DictationState, List<KeyValuePair<string, UPLib.UP_LEVEL>>> rcg_type;
            if (m_mapped_commands.TryGetValue(map_params.rcgType, out rcg_type))
            {
                List<KeyValuePair<string, UPLib.UP_LEVEL>> state;
                if (rcg_type.TryGetValue(map_params.state, out state))
                {
                    foreach (var item in state)
                    {
                        if (map_params.cmdId == item.Key && map_params.level != item.Value)
                        {
                            return true;
                        }
                    }
                }
                else
                    m_mapped_commands[map_params.rcgType][map_params.state] = new List<KeyValuePair<string, UPLib.UP_LEVEL>>();
            }
            else 
            {
                m_mapped_commands[map_params.rcgType] = new Dictionary<DictationState, List<KeyValuePair<string, UPLib.UP_LEVEL>>>();
                m_mapped_commands[map_params.rcgType][map_params.state] = new List<KeyValuePair<string, UPLib.UP_LEVEL>>();
            }

            m_mapped_commands[map_params.rcgType][map_params.state].Add(new KeyValuePair<string, UPLib.UP_LEVEL>(map_params.cmdId, map_params.level));
            return false;
        }

        protected override void Map(MapParams map_params)         
        {
            if (is_mapped_command(map_params))
                return;

            if (!m_mapper.ContainsKey(map_params.rcgType))
                m_mapper[map_params.rcgType] = new Dictionary<int, Dictionary<DictationState, string>>();

			if (!m_mapper[map_params.rcgType].ContainsKey(map_params.micID))
                m_mapper[map_params.rcgType][map_params.micID] = new Dictionary<DictationState, string>();

            // A later mapping for the same button and state replaces the earlier one.
            m_mapper[map_params.rcgType][map_params.micID][map_params.state] = map_params.cmdId;
        }

        /// <summary>
        /// Looks up the current recognizer. If the exact state has no command, it falls back to the
        /// Undefined entry, and returns an empty string when neither exists.
        /// </summary>
        public string GetCommand(int id, DictationState state)
        {
            if (m_mapper.ContainsKey(m_recognizer_type))
            {
                if (m_mapper[m_recognizer_type].ContainsKey(id))
                {
                    if (m_mapper[m_recognizer_type][id].ContainsKey(state))
                    {
                        return m_mapper[m_recognizer_type][id][state];
                    }
                    else if (m_mapper[m_recognizer_type][id].ContainsKey(DictationState.Undefined))
                    {
                        return m_mapper[m_recognizer_type][id][DictationState.Undefined];
                    }
                    else
                        return string.Empty;
                }
                else
                    return string.Empty;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Only the lookup table is cleared; the recognizer selection stays as it is.
        /// </summary>
        public override void Clear()
        {
            m_mapper.Clear();
        }

        public bool ContainsRecognizer(RecognizerType type)
        {
            return m_mapper.ContainsKey(type);
        }

        public RecognizerType recognizer
        {
            get { return m_recognizer_type; }
            set { m_recognizer_type = value; }
        }
    } // end class
} // end namespace
