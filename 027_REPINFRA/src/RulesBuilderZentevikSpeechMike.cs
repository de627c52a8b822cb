using System.Collections.Generic;
using System.Linq;

namespace REPINFRA
{
    /// <summary>
    /// Rules builder for Zentevik SpeechMike
    /// </summary>
    public class RulesBuilderZentevikSpeechMike : IMicrophoneRulesBuilder
    {
        /// <summary>
        /// The command rules are the same for every device; subclasses only change which buttons
        /// allow which commands.
        /// </summary>
        public virtual CompositeMicCommandRuleContainer BuildCommandRules()
        {
            CompositeMicCommandRuleContainer container = new CompositeMicCommandRuleContainer();

            container.Add(enCompositeMicCommandType.LOAD_AND_DICTATE,
                            new CompositeMicCommandRule("scn.load.and.dictate",
                                new DictationState[] { DictationState.Undefined }));

            container.Add(enCompositeMicCommandType.SIGN_REPORT,
                            new CompositeMicCommandRule("scn.sign",
                                new DictationState[] { DictationState.Undefined }));

            container.Add(enCompositeMicCommandType.SAVE_REPORT,
                            new CompositeMicCommandRule("reporting.save",
                                new DictationState[] { DictationState.Undefined }));

            container.Add(enCompositeMicCommandType.CONFIRM,
                            new CompositeMicCommandRule("scn.confirm",
                                new DictationState[] { DictationState.Undefined }));

            container.Add(enCompositeMicCommandType.SHOW_REPORT_HISTORY,
                            new CompositeMicCommandRule("scn.report", 
                                new DictationState[]{DictationState.Undefined}));

            container.Add(enCompositeMicCommandType.RECORD_ON_OFF,
                            new CompositeMicCommandRule( CompositeMicCommandRule.enRuleType.ON_OFF,
                                "reporting.record", DictationState.Undefined, 
                                "reporting.stop", DictationState.Recording));

            container.Add(enCompositeMicCommandType.RECORD_DEAD_MAN_SWITCH,
                            new CompositeMicCommandRule(CompositeMicCommandRule.enRuleType.DEAD_MAN,
                                "reporting.record", DictationState.Undefined, 
                                "reporting.stop", DictationState.Recording));

            container.Add(enCompositeMicCommandType.INSERT_TEXT_FIELD,
                            new CompositeMicCommandRule("reporting.quick.field",
                                new DictationState[] { DictationState.Undefined }));

            container.Add(enCompositeMicCommandType.TOGGLE_APPLICATION,
                            new CompositeMicCommandRule("scn.dictate.toggle",
                                new DictationState[] { DictationState.Undefined }));

            container.Add(enCompositeMicCommandType.TOGGLE_VIEW_MODE,
                            new CompositeMicCommandRule("reporting.toggle.view",
                                new DictationState[] { DictationState.Undefined }));

            // Field navigation is allowed both while idle and while recording, so the rule has two
            // elements with the same command and must be matched with both.
            container.Add(enCompositeMicCommandType.PREVIOUS_FIELD,
                            new CompositeMicCommandRule("reporting.previous.field",
                                new DictationState[] { DictationState.Undefined, DictationState.Recording }));

            container.Add(enCompositeMicCommandType.NEXT_FIELD,
                            new CompositeMicCommandRule("reporting.next.field",
                                new DictationState[] {DictationState.Undefined, DictationState.Recording}));

            container.Add(enCompositeMicCommandType.TOGGLE_RECORDING_MODE,
                            new CompositeMicCommandRule("reporting.toggle.recording.mode",
                                new DictationState[] { DictationState.Undefined }));

            container.Add(enCompositeMicCommandType.TOGGLE_INSERT_OVERWRITE,
                            new CompositeMicCommandRule("reporting.toggle.recording.mode",
                                new DictationState[] { DictationState.Undefined }));

            container.Add(enCompositeMicCommandType.PLAY_ON_OFF,
                            new CompositeMicCommandRule(CompositeMicCommandRule.enRuleType.ON_OFF,
                                "reporting.play", DictationState.Undefined,
                                "reporting.stop", DictationState.Playing));

            container.Add(enCompositeMicCommandType.PLAY_DEAD_MAN_SWITCH,
                            new CompositeMicCommandRule(CompositeMicCommandRule.enRuleType.DEAD_MAN,
                            "reporting.play", DictationState.Undefined,
                            "reporting.stop", DictationState.Playing));

            container.Add(enCompositeMicCommandType.FAST_FORWARD,
                            new CompositeMicCommandRule(CompositeMicCommandRule.enRuleType.ON_OFF,
                                "reporting.forward", DictationState.Undefined,
                                "reporting.stop", DictationState.Winding));

            container.Add(enCompositeMicCommandType.FAST_REWIND,
                            new CompositeMicCommandRule(CompositeMicCommandRule.enRuleType.ON_OFF,
                                "reporting.rewind", DictationState.Undefined,
                                "reporting.stop", DictationState.Winding));

            container.Add(enCompositeMicCommandType.SCRATCH_THAT,
                            new CompositeMicCommandRule("reporting.scratch.that",
                                new DictationState[] { DictationState.Undefined, DictationState.Recording }));

            container.Add(enCompositeMicCommandType.FAST_FORWARD_DEAD_MAN_SWITCH,
                            new CompositeMicCommandRule(CompositeMicCommandRule.enRuleType.DEAD_MAN,
                                "reporting.forward", DictationState.Undefined,
                                "reporting.stop", DictationState.Winding));

            container.Add(enCompositeMicCommandType.FAST_REWIND_DEAD_MAN_SWITCH,
                            new CompositeMicCommandRule(CompositeMicCommandRule.enRuleType.DEAD_MAN,
                                "reporting.rewind", DictationState.Undefined,
                                "reporting.stop", DictationState.Winding));

            // The toggle variants use the same ON_OFF rule as FAST_FORWARD and FAST_REWIND, so the
            // same mapped command validates under either type.
            container.Add(enCompositeMicCommandType.FAST_FORWARD_TOGGLE,
                            new CompositeMicCommandRule(CompositeMicCommandRule.enRuleType.ON_OFF,
                                "reporting.forward", DictationState.Undefined,
                                "reporting.stop", DictationState.Winding));

            container.Add(enCompositeMicCommandType.FAST_REWIND_TOGGLE,
                            new CompositeMicCommandRule(CompositeMicCommandRule.enRuleType.ON_OFF,
                                "reporting.rewind", DictationState.Undefined,
                                "reporting.stop", DictationState.Winding));

            container.Add(enCompositeMicCommandType.STOP,
                            new CompositeMicCommandRule("reporting.stop",
                                new DictationState[] { DictationState.Undefined }));

            container.Add(enCompositeMicCommandType.NOT_USED,
                            new CompositeMicCommandRule(string.Empty,
                                new DictationState[] { DictationState.Undefined }));
        
            return container;
        }

        /// <summary>
        /// Keys are button ids. AllowedCompositeCommands is a Dictionary, so two builders that use
        /// the same id make Add throw.
        /// </summary>
        public virtual AllowedCompositeCommands BuildAllowedCommands()
        {
            AllowedCompositeCommands container = new AllowedCompositeCommands();

            build_play(container);
            build_record(container);
            build_eol(container);
            build_ins_ovr(container);
            build_fwd(container);
            build_rwd(container);
            build_f1(container);
            build_f2(container);
            build_f3(container);
            build_f4(container);

            return container;
        }

        protected void build_play(AllowedCompositeCommands container)
        {
            container.Add(this.PlayButtonId, new enCompositeMicCommandType[]
			{ 
				enCompositeMicCommandType.RECORD_ON_OFF,
				enCompositeMicCommandType.RECORD_DEAD_MAN_SWITCH,
				enCompositeMicCommandType.PLAY_ON_OFF,
				enCompositeMicCommandType.PLAY_DEAD_MAN_SWITCH,
				enCompositeMicCommandType.TOGGLE_APPLICATION,
				enCompositeMicCommandType.LOAD_AND_DICTATE,
				enCompositeMicCommandType.STOP,
				enCompositeMicCommandType.NOT_USED
			});
        }

        protected void build_record(AllowedCompositeCommands container)
        {
            container.Add(RecordButtonId, new enCompositeMicCommandType[]
			{ 
				enCompositeMicCommandType.RECORD_ON_OFF,
				enCompositeMicCommandType.RECORD_DEAD_MAN_SWITCH,
				enCompositeMicCommandType.TOGGLE_APPLICATION,
				enCompositeMicCommandType.LOAD_AND_DICTATE,
				enCompositeMicCommandType.NOT_USED
			});
        }
        
        protected void build_eol(AllowedCompositeCommands container)
        {
            // Buttons 9, 7, 47 and 49 are fixed here and are not virtual, so subclasses that call
            // these builders cannot move them.
            container.Add(9, new enCompositeMicCommandType[]
			{ 
				enCompositeMicCommandType.RECORD_ON_OFF,
				enCompositeMicCommandType.RECORD_DEAD_MAN_SWITCH,
				enCompositeMicCommandType.TOGGLE_APPLICATION,
				enCompositeMicCommandType.LOAD_AND_DICTATE,
				enCompositeMicCommandType.NOT_USED
			});
        }

        protected void build_ins_ovr(AllowedCompositeCommands container)
        {
            container.Add(7, new enCompositeMicCommandType[]
			{ 
				enCompositeMicCommandType.TOGGLE_INSERT_OVERWRITE,
				enCompositeMicCommandType.SCRATCH_THAT,
				enCompositeMicCommandType.NOT_USED
			});
        }

        protected void build_fwd(AllowedCompositeCommands container)
        {
            container.Add(FwdButtonId, WindingCommands);
        }

        protected void build_rwd(AllowedCompositeCommands container)
        {
            container.Add(RwdButtonId, WindingCommands);
        }

        protected void build_f1(AllowedCompositeCommands container)
        {
            container.Add(F1ButtonId, FunctionalityCommands);
        }

        protected void build_f2(AllowedCompositeCommands container)
        {
            container.Add(F2ButtonId, FunctionalityCommands);
        }

        protected void build_f3(AllowedCompositeCommands container)
        {
            container.Add(47, FunctionalityCommands);
        }

        protected void build_f4(AllowedCompositeCommands container)
        {
            container.Add(49, FunctionalityCommands);
        }

        /// <summary>
        /// Subclasses override these ids per device; the Classic and foot pedal builders override
        /// only some of them, and keep the rest.
        /// </summary>
        protected virtual int PlayButtonId
        {
            get { return 19; }
        }

        protected virtual int RecordButtonId
        {
            get { return 5; }
        }

        protected virtual int FwdButtonId
        {
            get { return 13; }
        }

        protected virtual int RwdButtonId
        {
            get { return 11; }
        }

        protected virtual int F2ButtonId
        {
            get { return 45; }
        }

        protected virtual int F1ButtonId
        {
            get { return 43; }
        }

        // Common commands list for functionality
        protected enCompositeMicCommandType[] FunctionalityCommands
        {
            // Each get returns a new array, so a caller that changes one button's list does not
            // affect the other buttons.
            get
            {
                return new enCompositeMicCommandType[]
				{ 
					enCompositeMicCommandType.TOGGLE_APPLICATION,
					enCompositeMicCommandType.LOAD_AND_DICTATE,
					enCompositeMicCommandType.SIGN_REPORT,
					enCompositeMicCommandType.CONFIRM,
					enCompositeMicCommandType.SHOW_REPORT_HISTORY,
					enCompositeMicCommandType.SAVE_REPORT,
					enCompositeMicCommandType.TOGGLE_VIEW_MODE,
					enCompositeMicCommandType.INSERT_TEXT_FIELD,
					enCompositeMicCommandType.SCRATCH_THAT,
					enCompositeMicCommandType.TOGGLE_INSERT_OVERWRITE,
					enCompositeMicCommandType.NOT_USED
				};
            }
        }

        // Common commands list for winding
        protected enCompositeMicCommandType[] WindingCommands
        {
            get
            {
                return new enCompositeMicCommandType[]
				{ 
					enCompositeMicCommandType.NEXT_FIELD,
					enCompositeMicCommandType.PREVIOUS_FIELD,
					enCompositeMicCommandType.FAST_FORWARD,
					enCompositeMicCommandType.FAST_REWIND,
					enCompositeMicCommandType.FAST_FORWARD_DEAD_MAN_SWITCH,
					enCompositeMicCommandType.FAST_REWIND_DEAD_MAN_SWITCH,
					enCompositeMicCommandType.FAST_FORWARD_TOGGLE,
					enCompositeMicCommandType.FAST_REWIND_TOGGLE,
					enCompositeMicCommandType.NOT_USED
				};
            }
        }

        /// <summary>
        /// Concatenates the two lists and drops repeats, keeping the first occurrence. For example,
        /// NOT_USED, which is in both lists, appears only once, at its place in list1.
        /// </summary>
        protected enCompositeMicCommandType[] MergeCommands(enCompositeMicCommandType[] list1, enCompositeMicCommandType[] list2)
        {
            List<enCompositeMicCommandType> res = new List<enCompositeMicCommandType>();
            Dictionary<enCompositeMicCommandType, int> processedCommands = new Dictionary<enCompositeMicCommandType, int>() ;

            foreach (var command in list1)
            {
                if (!processedCommands.ContainsKey(command))
                {
                    processedCommands.Add(command, 1);
                    res.Add(command);
                }
            }

            foreach (var command in list2)
            {
                if (!processedCommands.ContainsKey(command))
                {
                    processedCommands.Add(command, 1);
                    res.Add(command);
                }
            }

            return res.ToArray();
        }
    }

    public class RulesBuilderZentevikSpeechMikeClassic : RulesBuilderZentevikSpeechMike
    {
        /// <summary>
        /// Adds a separate stop button (23) and moves play and record to 25 and 27.
        /// </summary>
        public override AllowedCompositeCommands BuildAllowedCommands()
        {
            AllowedCompositeCommands container = new AllowedCompositeCommands();

            build_play(container);
            build_stop(container);
            build_record(container);
            build_eol(container);
            build_ins_ovr(container);
            build_fwd(container);
            build_rwd(container);
            build_f1(container);
            build_f2(container);
            build_f3(container);
            build_f4(container);

            return container;
        }

        protected void build_stop(AllowedCompositeCommands container)
        {
            container.Add(this.StopButtonId, new enCompositeMicCommandType[]
			{ 
				enCompositeMicCommandType.RECORD_ON_OFF,
				enCompositeMicCommandType.RECORD_DEAD_MAN_SWITCH,
				enCompositeMicCommandType.PLAY_ON_OFF,
				enCompositeMicCommandType.PLAY_DEAD_MAN_SWITCH,
				enCompositeMicCommandType.TOGGLE_APPLICATION,
				enCompositeMicCommandType.LOAD_AND_DICTATE,
				enCompositeMicCommandType.STOP,
				enCompositeMicCommandType.NOT_USED
			});
        }

        protected int StopButtonId
        {
            get { return 23; }
        }

        protected override int PlayButtonId
        {
            get { return 25; }
        }

        protected override int RecordButtonId
        {
            get { return 27; }
        }
    }

    public class RulesBuilderZentevikFootPedal : RulesBuilderZentevikSpeechMike
    {
        /// <summary>
        /// The pedal has no function buttons, and its forward and rewind ids are swapped compared
        /// with the SpeechMike (11 and 13).
        /// </summary>
        public override AllowedCompositeCommands BuildAllowedCommands()
        {
            AllowedCompositeCommands container = new AllowedCompositeCommands();

            build_play(container);
            build_record(container);
            build_fwd(container);
            build_rwd(container);

            return container;
        }

        protected override int PlayButtonId
        {
            get { return 3;}
        }

        protected override int FwdButtonId
        {
            get { return 11; }
        }

        protected override int RwdButtonId
        {
            get { return 13; }
        }
    }
}
