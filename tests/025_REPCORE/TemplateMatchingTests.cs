/*
 * These tests check how master templates are chosen and how condition lists are matched against a
 * study's MODALITY values. Master builds a mocked template that carries one "equal" condition on
 * MODALITY. Each test puts templates into a mocked container, builds a study context, and asserts
 * which template choose_master_template returns or whether is_match succeeds.
 */
using System.Collections.Generic;
using Moq;
using REPCORE;
using REPINFRA;
using Xunit;

namespace Tests.REPCORE
{
    public class TemplateMatchingTests
    {
        static IMasterTemplateBase Master(params string[] modalities)
        {
            var conds = new TemplateConditionList();
            conds.Add(new TemplateCondition("equal", new List<string>(modalities), "MODALITY", true));
            var m = new Mock<IMasterTemplateBase>();
            m.Setup(t => t.Conditions).Returns(conds);
            return m.Object;
        }

        [Fact]
        public void MasterTemplateChosenForStudy()
        {
            IMasterTemplateBase mr = Master("MR"), ct = Master("CT");
            var container = new Mock<IMasterTemplateContainerBase>();
            // Returns takes a lambda, so every GetEnumerator call gets a fresh enumerator; a
            // single shared enumerator would already be at its end on any second pass over the
            // container.
            container.Setup(c => c.GetEnumerator()).Returns(() => new List<IMasterTemplateBase> { mr, ct }.GetEnumerator());
            var study = new TemplateMatchingContext { { "MODALITY", new List<string> { "CT" } } };
            Assert.Same(ct, master_template_chooser.choose_master_template(container.Object, study));
        }

        [Fact]
        public void MasterTemplateOfTwoModalitiesChosenForAStudyOfBoth()
        {
            IMasterTemplateBase mr = Master("MR"), petCt = Master("CT", "PT");
            var container = new Mock<IMasterTemplateContainerBase>();
            container.Setup(c => c.GetEnumerator()).Returns(() => new List<IMasterTemplateBase> { mr, petCt }.GetEnumerator());
            // The study carries both CT and PT, so the CT/PT template is expected rather than the
            // MR one.
            var study = new TemplateMatchingContext { { "MODALITY", new List<string> { "CT", "PT" } } };
            Assert.Same(petCt, master_template_chooser.choose_master_template(container.Object, study));
        }

        [Fact]
        public void ConditionListOfOptionalConditionsFailsWhenNoneMatches()
        {
            // This list has a single condition whose last argument is false, and the study's CT
            // does not equal its MR.
            var conds = new TemplateConditionList { new TemplateCondition("equal", new List<string> { "MR" }, "MODALITY", false) };
            var study = new TemplateMatchingContext { { "MODALITY", new List<string> { "CT" } } };
            Assert.False(conds.is_match(study));
        }
    }
}
