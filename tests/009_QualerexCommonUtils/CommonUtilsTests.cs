/*
 * Checks configuration lookup and simple expressions. The lookup falls back from this machine's
 * node entries to its site's entries and then to system-wide entries. The expressions are written
 * to JSON, read back and evaluated over a data dictionary. Before each configuration test the
 * class writes a temporary settings folder holding one system.xml, points the static store at it
 * and clears the cached configuration, and it undoes all three afterwards. Classes in the "CFG
 * store" collection share that store, so they run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CFGLib;
using Qualerex.Common.Utils.CFG;
using Qualerex.Common.Utils.Helpers;
using Qualerex.Common.Utils.Serializable;
using Qualerex.Common.Utils.Serializable.Expressions;
using Xunit;
using X = Qualerex.Common.Utils.Serializable.Expressions.SimpleExpressions;

namespace Tests.QualerexCommonUtils
{
    [Collection("CFG store")]
    public class ConfigurationTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance gives each test its own folder under the temp path.
        /// </summary>
        readonly string settings = Path.Combine(Path.GetTempPath(), "cfg009-" + Guid.NewGuid().ToString("N"));

        public ConfigurationTests()
        {
            // The node key uses this machine's name, so the node entries apply wherever the test
            // runs. That node's site_id of 7 is what makes the sites\7 entries its site level.
            string node = @"nodes\" + Environment.MachineName;
            Directory.CreateDirectory(Path.Combine(settings, "cfg"));
            File.WriteAllText(Path.Combine(settings, "cfg", "system.xml"), "<cfg>" +
                $"<value path=\"{node}\\properties\\site_id\">7</value><value path=\"{node}\\app\\t\">node</value>" +
                "<value path=\"sites\\7\\app\\t\">site</value><value path=\"sites\\7\\app\\u\">site</value>" +
                "<value path=\"app\\t\">system</value><value path=\"app\\u\">system</value><value path=\"app\\v\">system</value></cfg>");
            // The folder is set before the cache is cleared, so the next read loads this file
            // instead of values cached by an earlier test.
            CFG_Store.SettingsFolder = settings;
            Configuration.Instance.ClearCache();
        }

        public void Dispose()
        {
            // Resetting the folder and clearing the cache again keeps this file from leaking into
            // later tests; the folder is deleted only once nothing points at it.
            CFG_Store.SettingsFolder = null;
            Configuration.Instance.ClearCache();
            Directory.Delete(settings, true);
        }

        [Fact]
        public void LocalValueFallsBackFromNodeToSiteToSystem()
        {
            var cfg = Configuration.Instance;
            // t is set at node, site and system level, and the node value wins. u is set only at
            // site and system, so site wins. v is set only at system. w is set nowhere, so the
            // passed default "dflt" comes back.
            Assert.Equal("node", cfg.StrGetter.GetLocalValue(@"app\t"));
            Assert.Equal("site", cfg.StrGetter.GetLocalValue(@"app\u"));
            Assert.Equal("system", cfg.StrGetter.GetLocalValue(@"app\v"));
            Assert.Equal("dflt", cfg.StrGetter.GetLocalValue(@"app\w", "dflt"));

            // The batch form resolves each key the same way and returns a dictionary keyed by the
            // short name; "d" fills the key no level holds.
            var values = cfg.GetLocalValues<string>("app", new[] { "t", "u", "v", "w" }, "d");
            Assert.Equal(new[] { "node", "site", "system", "d" }, new[] { values["t"], values["u"], values["v"], values["w"] });
        }
    }

    public class ExpressionTests
    {
        /// <summary>
        /// With no data given, the expression is evaluated over an empty dictionary.
        /// </summary>
        static object Eval(Expression e, Dictionary<string, object> data = null)
        {
            return e.Evaluate(new SimpleExpressionEvaluator(), data ?? new Dictionary<string, object>());
        }

        [Fact]
        public void ExpressionEvaluatesOverDataAfterJsonRoundTrip()
        {
            // All data values are strings. "52" passes the NUMBER comparison > 40, "John" contains
            // "jo", and "mr" is in {"CT","MR"}. The expected true shows the number is parsed from
            // text and the string matches ignore case.
            var e = X.AND(X.GREATER(new Field("NUMBER", "age"), 40),
                          X.CONTAINS(new Field("STRING", "name"), "jo"),
                          X.IN(new Field("STRING", "mod"), "CT", "MR"));
            var back = SerializableElement.FromJson<Expression>(e.ToJson());
            // Equality after the round trip shows the JSON keeps the operators, field types, field
            // names and operands.
            Assert.Equal(e, back);
            var data = new Dictionary<string, object> { { "age", "52" }, { "name", "John" }, { "mod", "mr" } };
            Assert.Equal(true, Eval(back, data));
            // Only mod changes; "US" fails IN, so the AND is false.
            data["mod"] = "US";
            Assert.Equal(false, Eval(back, data));
        }

        [Fact]
        public void UnknownOperatorIsNotSupported()
        {
            // An operator the evaluator does not support, here "XOR", ends in
            // NotSupportedException.
            Assert.Throws<NotSupportedException>(() => Eval(X.ByOperator("XOR", true, false)));
        }

        [Fact]
        public void DashedDateIsParsedExactly()
        {
            // A dashed year-month-day string is expected to give exactly midnight of that date.
            Assert.Equal(new DateTime(2012, 11, 19), DateTimeHelpers.DateTimeParser("2012-11-19"));
        }
    }
}
