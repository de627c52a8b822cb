/*
 * Tests template handling in the editor assembly: the automatic chooser pipe, the configuration
 * serializer for template conditions, condition-list matching and the batch-sign state machine.
 * The TemplateMatching types are looked up by name on the assembly that holds
 * BatchSignStateMachine, and their members are called through reflection. The two tests that write
 * configuration run inside WithEmptySettings. It points the store at a fresh folder and puts the
 * previous folder back afterwards, even when the body throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CFGLib;
using REPEDIT;
using REPINFRA;
using REPTMPL;
using Xunit;

namespace Tests.REPEDIT_templates
{
    public class TemplateTests
    {
        /// <summary>
        /// Any type of the editor assembly would serve to find it. Assembly.GetType returns null
        /// for an unknown name, and the reflective calls below then fail on that null.
        /// </summary>
        private static readonly Assembly Repedit = typeof(BatchSignStateMachine).Assembly;

        // Runs body over an empty configuration store, then puts the shared one back.
        private static void WithEmptySettings(Action body)
        {
            string saved = CFG_Store.SettingsFolder;
            // The GUID in "N" format gives each call its own folder, so configuration written by
            // one test cannot be read by another.
            string dir = Path.Combine(Path.GetTempPath(), "repedit-templates-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The previous folder is already held in saved, so the finally block can restore it
            // whether body returns or throws.
            CFG_Store.SettingsFolder = dir;
            try { body(); }
            finally { CFG_Store.SettingsFolder = saved; }
        }

        private static DocumentTemplate Template(string name, TemplatePriority priority, TemplateScope scope)
        {
            // Only name, priority and scope are set, which are the values the priority and scope
            // stages are checked against below.
            return new DocumentTemplate("ann") { name = name, priority = priority, scope = scope };
        }

        private static IList Stage(IList pipe, string name)
        {
            // The stage is found by its runtime type name, so for "priority" the pipe must hold a
            // template_chooser_priority_stage. It is returned inside a one-item list, which
            // callers index with [0]. If no stage matches, the exception carries the requested
            // name.
            foreach (object stage in pipe)
                if (stage.GetType().Name == "template_chooser_" + name + "_stage")
                    return new ArrayList { stage };
            throw new InvalidOperationException(name);
        }

        private static ITemplateContainer Choose(object stage, ITemplateContainer templates)
        {
            // choose_template is found by name and given the container as its only argument. An
            // exception thrown inside it reaches the test wrapped in a TargetInvocationException.
            return (ITemplateContainer)stage.GetType().GetMethod("choose_template").Invoke(stage, new object[] { templates });
        }

        // Automatic template choice: the pipe built from the stage names ranks templates by priority, then by scope.
        [Fact]
        public void ChoosingPipeKeepsTheHighestPriorityThenTheOrganizationScope()
        {
            object builder = Activator.CreateInstance(Repedit.GetType("TemplateMatching.template_chooser_pipe_builder"));
            IList pipe = (IList)builder.GetType().GetMethod("BuildPipe").Invoke(builder, null);
            // BuildPipe takes no arguments, and the test expects exactly five stages from it.
            Assert.Equal(5, pipe.Count);

            DocumentTemplateContainer templates = new DocumentTemplateContainer();
            // Worked case: the priority stage keeps the two VeryHigh templates and drops "chest
            // low". The scope stage then prefers Organization over User, so only "chest site"
            // remains.
            templates.Add(Template("chest low", TemplatePriority.Low, TemplateScope.Organization));
            templates.Add(Template("chest user", TemplatePriority.VeryHigh, TemplateScope.User));
            templates.Add(Template("chest site", TemplatePriority.VeryHigh, TemplateScope.Organization));

            ITemplateContainer byPriority = Choose(Stage(pipe, "priority")[0], templates);
            Assert.Equal(2, byPriority.Count);
            // The scope stage receives the priority stage's output rather than the full container,
            // so the two filters apply in that order.
            ITemplateContainer byScope = Choose(Stage(pipe, "scope")[0], byPriority);
            Assert.Single(byScope);
            Assert.Equal("chest site", ((ITemplate)byScope[0]).name);
        }

        // Template save: the template's conditions are written to the configuration and read back alike.
        [Fact]
        public void TemplateConditionsRoundTripThroughTheConfiguration()
        {
            WithEmptySettings(() =>
            {
                Type conditionType = Repedit.GetType("TemplateMatching.TemplateCondition");
                IList conditions = (IList)Activator.CreateInstance(Repedit.GetType("TemplateMatching.TemplateConditionList"));
                // The constructor arguments are operator, values, tag and must flag. The first
                // condition is required and the second optional, so the later must checks see both
                // values.
                conditions.Add(Activator.CreateInstance(conditionType, "equal", new List<string> { "CT" }, "MODALITIES_IN_STUDY", true));
                conditions.Add(Activator.CreateInstance(conditionType, "contains", new List<string> { "CHEST", "LUNG" }, "TAMAR_STUDY_BODY_PART", false));

                TemplateConditionCFGSerializer serializer = new TemplateConditionCFGSerializer();
                serializer.Write(@"imaginet\users\ann\templates\chest", (ITemplateConditionList)conditions);
                // A new serializer does the reading, so the result must come from the
                // configuration written at the same path.
                ITemplateConditionList read = new TemplateConditionCFGSerializer().Read(@"imaginet\users\ann\templates\chest");

                Assert.Equal(2, read.Count);
                // Index 1 must be the "contains" condition, which checks that the written order
                // survives the round trip.
                ITemplateCondition second = (ITemplateCondition)read[1];
                Assert.Equal("TAMAR_STUDY_BODY_PART", second.tag);
                Assert.Equal(new List<string> { "CHEST", "LUNG" }, second.values);
                Assert.False(second.must);
                Assert.True(((ITemplateCondition)read[0]).must);
            });
        }

        // Template matching: a condition list of optional conditions only, none of which holds, does not match.
        [Fact]
        public void ConditionListOfOptionalConditionsFailsWhenNoneMatches()
        {
            Type conditionType = Repedit.GetType("TemplateMatching.TemplateCondition");
            IList conditions = (IList)Activator.CreateInstance(Repedit.GetType("TemplateMatching.TemplateConditionList"));
            // The list's only condition is optional and asks for MR, while the study below holds
            // CT. is_match is therefore expected to return false.
            conditions.Add(Activator.CreateInstance(conditionType, "equal", new List<string> { "MR" }, "MODALITIES_IN_STUDY", false));
            var study = new global::TemplateMatching.TemplateMatchingContext { { "MODALITIES_IN_STUDY", new List<string> { "CT" } } };
            Assert.False((bool)conditions.GetType().GetMethod("is_match").Invoke(conditions, new object[] { study }));
        }

        // Batch sign in combined mode: render all, sign all digitally at once, then save all, in three phases.
        [Fact]
        public void CombinedBatchSignRunsThreePhases()
        {
            WithEmptySettings(() =>
            {
                // The mode is written before the state machine is built, and the next assertion
                // expects its constructor to have picked up Combined.
                new CFG_CFGClass().set_Value(@"imaginet\system\applications\mediprime\reports\batch_sign\state_machine_mode", "Combined");
                BatchSignStateMachine sm = new BatchSignStateMachine();
                Assert.Equal(BatchSignStateMachineMode.Combined, sm.Mode);
                Assert.Equal(3, sm.NumberOfPhases);
                // Trace of the combined run: LoopRender, then CombinedDigitalSignature (phase 2),
                // then LoopSaveComplete, then End (phase 3). The next call returns Idle and resets
                // the phase to 0.
                Assert.Equal(BatchSignStateMachineState.LoopRender, sm.NextStete());
                Assert.Equal(BatchSignStateMachineState.CombinedDigitalSignature, sm.NextStete());
                Assert.Equal(2, sm.CurrentPhase);
                Assert.Equal(BatchSignStateMachineState.LoopSaveComplete, sm.NextStete());
                Assert.Equal(BatchSignStateMachineState.End, sm.NextStete());
                Assert.Equal(3, sm.CurrentPhase);
                Assert.Equal(BatchSignStateMachineState.Idle, sm.NextStete());
                Assert.Equal(0, sm.CurrentPhase);
            });
        }
    }
}
