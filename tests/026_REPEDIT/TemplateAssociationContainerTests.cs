/*
 * Tests how TemplateAssociationContainer maps templates to matching contexts. Each test fills a
 * fresh container and reads it back through contexts that Ctx builds anew. Lookups therefore
 * depend on equal context contents, not on the same object. The second test shows that a template
 * mapped as an alternate and then as primary leaves that context's alternates.
 */
using System.Collections.Generic;
using REPEDIT;
using TemplateMatching;
using Xunit;

namespace Tests.REPEDIT
{
    public class TemplateAssociationContainerTests
    {
        /// <summary>
        /// Each call returns a new context whose "modality" key holds a one-item list, so the same
        /// modality gives equal but distinct contexts.
        /// </summary>
        private static TemplateMatchingContext Ctx(string modality)
        {
            TemplateMatchingContext c = new TemplateMatchingContext();
            c.Add("modality", new List<string> { modality });
            return c;
        }

        // Template to study type association: a primary template mapped for a study type is found again for an equal context.
        [Fact]
        public void PrimaryTemplateIsFoundForAnEqualContext()
        {
            TemplateAssociationContainer container = new TemplateAssociationContainer();
            container.MapPrimaryTemplate(Ctx("CT"), "T1");

            string id;
            Assert.True(container.GetPrimaryTemplate(Ctx("CT"), out id));
            Assert.Equal("T1", id);
            // MR was never mapped, so the container reports no mapping for it.
            Assert.False(container.IsMapped(Ctx("MR")));
        }

        // A template made primary leaves the alternates of that context.
        [Fact]
        public void MappingAnAlternateAsPrimaryRemovesItFromAlternates()
        {
            TemplateAssociationContainer container = new TemplateAssociationContainer();
            container.MapAlternateTemplate(Ctx("CT"), "T1");
            container.MapAlternateTemplate(Ctx("CT"), "T2");
            container.MapPrimaryTemplate(Ctx("CT"), "T1");

            List<string> alternates;
            Assert.True(container.GetAlternateTemplates(Ctx("CT"), out alternates));
            // Only T2 remains among the alternates, because mapping T1 as primary took it out of
            // them.
            Assert.Equal(new List<string> { "T2" }, alternates);
            // T1's first association records that it is now primary.
            Assert.Equal(TemplateAssociationType.PRIMARY, container.GetTemplateAssociations("T1")[0].AssociationType);
        }
    }
}
