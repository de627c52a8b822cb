/*
 * Describes which state and command pairs a composite microphone command must be made of, checks a
 * submitted command against that shape, and writes the rule into a configuration tree. Each
 * CompositeMicCommandRule keeps its expected elements in m_Rule. Validate compares an incoming
 * CompositeMicCommand with those elements. Serialize turns each element into a mapN entry inside
 * the state section named after its dictation state. CompositeMicCommandRuleContainer keeps one
 * rule per composite command type and forwards validation to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace REPINFRA
{
    /// <summary>
    /// Rule for composite microphone command
    /// Simple rule has only one element with DictationState.Undefined. ex. Standard command
    /// On_off rule has two element with the same target. ex. Play command on SpeechMike
    /// Dead Man SW rule has two element with different targets. ex. Play command on SpeechMike
    /// </summary>
    public class CompositeMicCommandRule
    {
        /// <summary>
        /// The rule type only affects Serialize: DEAD_MAN writes its second element to the next
        /// button id, while SIMPLE and ON_OFF write every element to the base button id.
        /// </summary>
        public enum enRuleType
        {
            SIMPLE,
            ON_OFF,
            DEAD_MAN,
        } 

        private CompositeMicCommand m_Rule;

        private enRuleType m_enRuleType;

        // Simple Constructor for standard commands
        public CompositeMicCommandRule( string cmdId, DictationState[] states)
        {
            m_enRuleType = enRuleType.SIMPLE;

            m_Rule = new CompositeMicCommand();

            // Adds one element per state, all with the same command id. An empty states array
            // gives a rule with no elements, and only an empty command validates against it.
            foreach (DictationState state in states)
            {
                m_Rule.Add(new CompositeMicCommandElement(state, cmdId));
            }
        }

        public CompositeMicCommandRule( enRuleType ruleType, 
                                string ON_cmdId, DictationState ON_state,
                                string OFF_cmdId, DictationState OFF_state)
        {
            m_enRuleType = ruleType;

            m_Rule = new CompositeMicCommand();

            // The ON element is always first, and Serialize depends on this order, since for
            // DEAD_MAN only index 1 gets the shifted button id.
            m_Rule.Add(new CompositeMicCommandElement(ON_state, ON_cmdId));
            m_Rule.Add(new CompositeMicCommandElement(OFF_state, OFF_cmdId));
        }

        public bool Validate( CompositeMicCommand cmd )
        {
            // Check Number of element
            if ( cmd.Count != m_Rule.Count )
                return false;

            // Element order does not matter, because each incoming element only needs some rule
            // element with the same State and TargetCmd. For example, {Playing/stop,
            // Undefined/play} passes a rule built as {Undefined/play, Playing/stop}.
            foreach (CompositeMicCommandElement cmdEl in cmd)
            {
                bool ContainsCommandElement = false;

                foreach (CompositeMicCommandElement ruleEl in m_Rule)
                {
                    if ( cmdEl.State == ruleEl.State &&
                         cmdEl.TargetCmd == ruleEl.TargetCmd )
                    {
                        ContainsCommandElement = true;
                        break;
                    }
                }

                if (!ContainsCommandElement)
                    return false;
            }

            return true;
        }


        public void Serialize(enCompositeMicCommandType cmd_type, int base_button_id, CFGLib.CFG_ITree root_tree, MicMapperCFGHelper cfg_helper)
        {
            for (int i = 0; i < m_Rule.Count; i++)
            {
                CompositeMicCommandElement element = m_Rule[i];
                string sectionName = Util.DictationStateToText(element.State);
                bool bIsNewSubtree;
                // Passing false keeps what an existing state section already holds, so maps
                // written for other buttons survive. A missing section is created empty and
                // reported through bIsNewSubtree.
                CFGLib.CFG_ITree section = cfg_helper.GetSubTreeByPrefix(root_tree, "state", sectionName, false, out bIsNewSubtree);

                // New maps are numbered after the section's current subtree count, so a section
                // holding map1 and map2 gets map3.
                int mapCount = section.get_SubTreeNum(string.Empty) + 1;
                string name = string.Format("map{0}", mapCount.ToString());
                CFGLib.CFG_ITree rule = new CFGLib.CFG_SubTreeClass();
                rule.InitEmptyTree();
                rule.RenameKey(string.Empty, name);

                int button_id = base_button_id;

                // Dead Man Switch has 2 button_id for one command
                if (m_enRuleType == enRuleType.DEAD_MAN && i > 0)
                    button_id++;

                rule.set_IntValue("source_id", button_id);

                // An empty target, as in the NOT_USED rule, writes the map without a target_id
                // key.
                if (element.TargetCmd != string.Empty)
                    rule.set_Value("target_id", element.TargetCmd);

                rule.set_Value("command_type", cmd_type.ToString());

                section.AddOrReplaceSubTree(string.Empty, rule);

                // If this subtree is new, add to root tree, because AddOrReplaceSubtree function doesn't work
                if (bIsNewSubtree)
                {
                    root_tree.AddOrReplaceSubTree(string.Empty, section);
                }
			}
		}	// end method
	}

    /// <summary>
    /// Container for CompositeMicCommandRule
    /// </summary>
    public class CompositeMicCommandRuleContainer
    {
        private Dictionary<enCompositeMicCommandType, CompositeMicCommandRule> m_map;

        public CompositeMicCommandRuleContainer()
        {
            m_map = new Dictionary<enCompositeMicCommandType, CompositeMicCommandRule>();
        }

        public bool Validate(enCompositeMicCommandType cmd_type, CompositeMicCommand cmd)
        {
            CompositeMicCommandRule rule;
            // A type with no registered rule fails validation instead of throwing.
            return m_map.TryGetValue(cmd_type, out rule) && rule.Validate(cmd);
        }

        public void Add(enCompositeMicCommandType cmd_type, CompositeMicCommandRule rule)
        {
            // Dictionary.Add throws ArgumentException when the type already has a rule, so each
            // type can be registered only once.
            m_map.Add(cmd_type, rule);
        }

        public bool TryGetValue(enCompositeMicCommandType type, out CompositeMicCommandRule rule)
        {
            return m_map.TryGetValue(type, out rule);
        }
    }
}
