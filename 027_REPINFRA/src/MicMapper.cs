using System;
using System.Collections.Generic;

using Infra;
using CFGLib;
using UPLib;

namespace REPINFRA
{
    /// <summary>
    /// Loads mappings from the configuration levels for one microphone type; subclasses decide how
    /// each entry is stored.
    /// </summary>
    public abstract class MicMapperBase
    {
        protected enMicrophoneType m_enMicrophoneType;
        protected UPLib.UP_LEVEL m_enLevel;
        protected string m_sGroupName;
        protected string m_sUserName;
        protected CFG_CFG m_cfg;
        // Used in Load(), to track button id overrides on different levels
        private LevelTracker m_ButtonIdTracker;

        public MicMapperBase(enMicrophoneType mic_type, UP_LEVEL level, string sUserName, string sGroupName)
        {
            m_cfg = new CFGLib.CFG_CFGClass();
            m_sGroupName = sGroupName;
            m_sUserName = sUserName;
            m_enMicrophoneType = mic_type;
            m_enLevel = level;
        }

        /// <summary>
        /// Levels are read from user to group to default, so the first level to map a button for a
        /// recognizer wins.
        /// </summary>
        public virtual void Load()
        {
            string microphoneModel = MicrophoneTypeHelper.FromType(m_enMicrophoneType);
            Log.Debug(PackageID.CLINICAL_SPEECH, "Load MicrophoneModel = " + microphoneModel);

            // Clean out previous state
            Clear();

            // The tracker exists only during Load and is cleared at its end.
            m_ButtonIdTracker = new LevelTracker();

            int iLevel = (int)m_enLevel;
            // Relies on UP_LEVEL values falling from user to default, so a higher starting level
            // also reads every level after it.
            if (iLevel >= (int)UP_LEVEL.UP_USER)
            {
                Load(System.IO.Path.Combine(
                    String.Format("drarelix\\users\\{0}\\applications\\mediprime\\reports\\mic mapping", 
                    m_sUserName), microphoneModel), UP_LEVEL.UP_USER);
            }
            if (iLevel >= (int)UP_LEVEL.UP_GROUP)
            {
                Load(System.IO.Path.Combine(
                    String.Format("drarelix\\groups\\{0}\\applications\\mediprime\\reports\\mic mapping", 
                    m_sGroupName), microphoneModel), UP_LEVEL.UP_GROUP);
            }
            if (iLevel >= (int)UP_LEVEL.UP_DEFAULT)
            {
                Load(System.IO.Path.Combine(
                    @"drarelix\system\applications\mediprime\reports\mic mapping", microphoneModel), UP_LEVEL.UP_DEFAULT);
            }

            m_ButtonIdTracker = null;

            Log.Debug(PackageID.CLINICAL_SPEECH, "Load completed.");
        }

        public abstract void Clear();

        protected struct MapParams
        {
            public RecognizerType rcgType;
            public int micID;
            public DictationState state;
            public string cmdId;
            public enCompositeMicCommandType cmd_type;
            public UPLib.UP_LEVEL level;
        }

        protected abstract void Map(MapParams map_params);

        /// <summary>
        /// Reads rcg/state/map entries at one level. A malformed entry is logged and skipped, and
        /// reading goes on.
        /// </summary>
        private void Load(string path, UP_LEVEL level)
        {
            Log.Debug(PackageID.CLINICAL_SPEECH, "Load started, path = " + path);
            CFG_ITree tree = m_cfg.get_SubTree(path);

            // Iterating over the rcg elements
            CFG_IIterators iteratorsRcgLevel = new CFG_IteratorsClass();

            iteratorsRcgLevel.InitTreeIterator(tree, "rcg");

            while (iteratorsRcgLevel.IsValid() == 1)
            {
                string name = iteratorsRcgLevel.ValueTree.get_DefaultValue("name", "");
                if (name.Length > 0)
                {
                    // One MapParams is reused for every entry; cmd_type is reset to its default
                    // when command_type is empty.
                    MapParams mp = new MapParams();
                    mp.level = level;
                    mp.rcgType = Util.TextToRecognizerType(name);
                    if (mp.rcgType != RecognizerType.None)
                    {
                        CFG_IIterators iteratorsState = new CFG_IteratorsClass();
                        iteratorsState.InitTreeIterator(iteratorsRcgLevel.ValueTree, "state");

                        while (iteratorsState.IsValid() == 1)
                        {
                            string stateName = iteratorsState.ValueTree.get_DefaultValue("name", "");
                            if (stateName.Length > 0)
                            {
                                mp.state = Util.TextToDictationState(stateName);
                                CFG_IIterators iteratorsMap = new CFG_IteratorsClass();
                                iteratorsMap.InitTreeIterator(iteratorsState.ValueTree, "map");
                                while (iteratorsMap.IsValid() == 1)
                                {
                                    // No error checking for importing FTP device mapping
                                    mp.micID = iteratorsMap.ValueTree.get_DefaultIntValue("source_id", -1);
                                    mp.cmdId = iteratorsMap.ValueTree.get_DefaultValue("target_id", string.Empty);
                                    if (mp.micID != -1)
                                    {
                                        // Buttons already mapped at an earlier level are skipped;
                                        // buttons from this level are added only after the level
                                        // is finished.
                                        if (!m_ButtonIdTracker.ContainsKey(mp.rcgType, mp.micID))
                                        {
                                            string s_cmd_type = iteratorsMap.ValueTree.get_DefaultValue("command_type",
                                                string.Empty);
                                            mp.cmd_type = default(enCompositeMicCommandType);
                                            if (s_cmd_type != string.Empty)
                                            {
                                                try
                                                {
                                                    mp.cmd_type = (enCompositeMicCommandType)Enum.Parse
                                                    (typeof(enCompositeMicCommandType), s_cmd_type);
                                                }
                                                catch (Exception e)
                                                {
                                                    Log.Error(PackageID.CLINICAL_SPEECH, 
                                                        string.Format("Load failed to parse command type '{0}'",
                                                        s_cmd_type), e);
                                                    // An unparsable type becomes NOT_USED, which Map
                                                    // then ignores.
                                                    mp.cmd_type = enCompositeMicCommandType.NOT_USED;
                                                }
                                            }

                                            Map(mp);
                                            m_ButtonIdTracker.Add(mp.rcgType, mp.micID);
                                        }
                                    }
                                    else
                                    {
                                        Log.Error(PackageID.CLINICAL_SPEECH, "Load does not contain valid source/target id");
                                    }

                                    iteratorsMap.NextVal();
                                }
                            }
                            else
                            {
                                Log.Error(PackageID.CLINICAL_SPEECH, "Load does not contains state name");
                            }

                            iteratorsState.NextVal();
                        }
                    }
                    else
                    {
                        Log.Error(PackageID.CLINICAL_SPEECH, "Load does not contains valid recognizer name");
                    }
                }
                else
                {
                    Log.Error(PackageID.CLINICAL_SPEECH, "Load does not contain recognizer name");
                }
                iteratorsRcgLevel.NextVal();
            }

            // Moves this level's buttons into the tracker. Several states of one button at the
            // same level are all loaded, and only lower levels are blocked.
            m_ButtonIdTracker.FinalizeLevel();

            Log.Debug(PackageID.CLINICAL_SPEECH, "Load exit.");
        }

        /// <summary>
        /// Per recognizer, tracks the buttons seen at finished levels and, separately, those seen
        /// at the current level.
        /// </summary>
        private class LevelTracker
        {
            Dictionary<RecognizerType, Dictionary<int, int>> m_map;
            Dictionary<RecognizerType, Dictionary<int, int>> m_temp_map;

            public LevelTracker()
            {
                m_map = new Dictionary<RecognizerType, Dictionary<int, int>>();
                m_temp_map = new Dictionary<RecognizerType, Dictionary<int, int>>();
            }

            public void Add(RecognizerType rcg, int button_id)
            {
                Dictionary<int, int> map;
                if (!m_temp_map.TryGetValue(rcg, out map))
                {
                    map = new Dictionary<int, int>();
                    m_temp_map[rcg] = map;
                }

                m_temp_map[rcg][button_id] = button_id;

            }

            public bool ContainsKey(RecognizerType rcg, int button_id)
            {
                Dictionary<int, int> map;
                return m_map.TryGetValue(rcg, out map) && map.ContainsKey(button_id);
            }

            public void FinalizeLevel()
            {
                Dictionary<int, int> button_map;
                foreach (KeyValuePair<RecognizerType, Dictionary<int, int>> i in m_temp_map)
                {
                    if (!m_map.TryGetValue(i.Key, out button_map))
                    {
                        button_map = new Dictionary<int, int>();
                        m_map[i.Key] = button_map;
                    }

                    foreach(KeyValuePair<int, int> j in i.Value)
                    {
                        m_map[i.Key][j.Key] = j.Value;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Composite command maps of one microphone type, one per recognizer, built from all loaded
    /// levels.
    /// </summary>
    public class CompositeMicMapperContainer : MicMapperBase
    {
        private Dictionary<RecognizerType, CompositeMicCommandsMap> m_map;
        private CompositeMicCommandRuleContainer m_Rules;
        private MicMapperCFGHelper m_PathHelper;


        public CompositeMicMapperContainer(enMicrophoneType mic_type, UP_LEVEL level, string sUserName, string sGroupName)
            :base(mic_type, level, sUserName, sGroupName)
        {
            m_map = new Dictionary<RecognizerType, CompositeMicCommandsMap>();
            m_PathHelper = new MicMapperCFGHelper(level, sUserName, sGroupName);

        }

        /// <summary>
        /// Creates an empty map for the recognizer on first request.
        /// </summary>
        public CompositeMicCommandsMap GetCommandsMap(RecognizerType rcg_type)
        {
            CompositeMicCommandsMap map;
            if (!m_map.TryGetValue(rcg_type, out map))
            {
                map = new CompositeMicCommandsMap(rcg_type, Rules, m_enMicrophoneType, m_PathHelper);
                m_map[rcg_type] = map;
            }
            return map;
        }

        /// <summary>
        /// Validation runs after every level is merged, so rules see the combined commands.
        /// </summary>
        public override void Load()
        {
            base.Load();

            Validate();
        }

        /// <summary>
        /// Builds a fresh tree with one subtree per recognizer and replaces the whole stored
        /// mapping for this microphone.
        /// </summary>
        public void Save()
        {
            string microphoneModel = MicrophoneTypeHelper.FromType(m_enMicrophoneType);

            CFGLib.CFG_ITree rcg_tree = new CFG_SubTreeClass();
            foreach (KeyValuePair<RecognizerType, CompositeMicCommandsMap> i in m_map)
            {
                string rcg_name = Util.RecognizerTypeToText(i.Key);
                CFG_ITree mic_model_elm_tree;
                mic_model_elm_tree = rcg_tree.get_SubTree(rcg_name);
                if (mic_model_elm_tree == null)
                {
                    mic_model_elm_tree = new CFG_SubTreeClass();
                    rcg_tree.AddOrReplaceSubTree(rcg_name, mic_model_elm_tree);
                }
                CompositeMicCommandsMap map = i.Value;
                map.Serialize(mic_model_elm_tree);
            }

            m_cfg.AddOrReplaceSubTree(m_PathHelper.GetMicMappingPath(m_enMicrophoneType), rcg_tree);
        }

        // CFG helper functions ************************************************

        public override void Clear()
        {
            m_map.Clear();
        }


        /// <summary>
        /// NOT_USED entries are not stored, so their buttons stay unmapped.
        /// </summary>
        protected override void Map(MapParams map_params)
        {
            if (map_params.cmd_type != enCompositeMicCommandType.NOT_USED)
            {
                CompositeMicCommandsMap target;
                if (!m_map.TryGetValue(map_params.rcgType, out target))
                {
                    target = new CompositeMicCommandsMap(map_params.rcgType, Rules, m_enMicrophoneType, m_PathHelper);
                    m_map[map_params.rcgType] = target;
                }

                target.Map(map_params.cmd_type, map_params.micID, map_params.state, map_params.cmdId);
            }
 
        }

        private void Validate()
        {
            foreach (CompositeMicCommandsMap i in m_map.Values)
            {
                i.Validate();
            }
        }

        // Lazy initialization

        private CompositeMicCommandRuleContainer Rules
        {
            get
            {
                if (m_Rules == null)
                {
                    IMicrophoneRulesBuilder builder = MicrophoneRulesFactory.CreateRulesBuilder(m_enMicrophoneType);
                    m_Rules = builder.BuildCommandRules();
                 }
                return m_Rules;
            }
        }
    }

    /// <summary>
    /// Holds one mapper per microphone type, including UNKNOWN, created together for one level,
    /// user and group.
    /// </summary>
    public class AllMicMapperContainer
    {
        private Dictionary<enMicrophoneType, CompositeMicMapperContainer> m_map;
        private CFG_CFG m_cfg;
        private MicMapperCFGHelper m_helper;

        public AllMicMapperContainer(UP_LEVEL level, string sUserName, string sGroupName)
        {
            m_map = new Dictionary<enMicrophoneType, CompositeMicMapperContainer>();
            m_cfg = new CFG_CFGClass();
            m_helper = new MicMapperCFGHelper(level, sUserName, sGroupName);

            foreach (enMicrophoneType microphone_type in Enum.GetValues(typeof(enMicrophoneType)))
            {
                m_map[microphone_type] = new CompositeMicMapperContainer(microphone_type, level, sUserName, sGroupName);
            }
        }

        public void Load()
        {
            foreach (CompositeMicMapperContainer m_mapper in m_map.Values)
            {
                m_mapper.Load();
            }
        }

        public void Save()
        {
            foreach (CompositeMicMapperContainer m_mapper in m_map.Values)
            {
                m_mapper.Save();
            }
        }


        /// <summary>
        /// Returns null only for a value outside the enum.
        /// </summary>
        public CompositeMicMapperContainer GetMicMapper(enMicrophoneType microphone_type)
        {
            CompositeMicMapperContainer container;
            if (m_map.TryGetValue(microphone_type, out container))
            {
                return container;
            }
            return null;
        }
    }
}
