/*
 * Writes a one-entry weight-function table to the settings store, reads it back and checks that
 * weight 5 and a false generate flag survive. The settings folder is a fresh temporary one holding
 * only an empty system.xml, so nothing shipped mixes in, and the finally block resets and deletes
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CFGLib;
using REPCORE;
using Xunit;

namespace Tests.REPCORE
{
    [Collection("CFG store")]
    public class WeightFunctionsTests
    {
        [Fact]
        public void GenerateFlagSurvivesWriteAndRead()
        {
            string settings = Path.Combine(Path.GetTempPath(), "repcore-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(settings, "cfg"));
            File.WriteAllText(Path.Combine(settings, "cfg", "system.xml"), "<cfg></cfg>");
            CFG_Store.SettingsFolder = settings;
            try
            {
                // The only 5 passed is the second argument, which the read-back weight must equal.
                // Every bool passed is false, so generate can only read back false if the round
                // trip keeps it.
                var props = new tag_matching_properties("string", 5, tag_matching_properties.enum_weight_type.normal, "", new List<string>(),
                    default(tag_matching_properties.enum_use_backup_tag), "", " ", 1, "equal", "or", false, new List<string>(), 1, 1, false);
                var conds = new TemplateConditionList { new TemplateCondition("equal", new List<string> { "CT" }, "MODALITY", true) };
                var table = new weight_function_table { new KeyValuePair<TemplateConditionList, weight_function>(conds,
                    new weight_function { new KeyValuePair<string, tag_matching_properties>("MODALITY", props) }) };
                var serializer = new WeightFunctionsCFGSerializer();
                // Read uses the same key path as Write, so the table read back is the one just
                // written.
                serializer.Write(@"imaginet\system\applications\mediprime\reports", table);
                var back = serializer.Read(@"imaginet\system\applications\mediprime\reports");
                Assert.Equal(5, back[0].Value[0].Value.weight);
                Assert.False(back[0].Value[0].Value.generate);
            }
            finally
            {
                CFG_Store.SettingsFolder = null;
                Directory.Delete(settings, true);
            }
        }
    }
}
