/*
 * Looks up display strings by key, including a tooltip key derived from a control tag. A missing
 * key gives null from GetMsgString, but GetGeneralString returns a marker naming the key instead.
 */
using LNGM;
using Xunit;

namespace Tests.LNGM
{
    public class LanguageSupportTests
    {
        [Fact]
        public void GetString_FindsTheTextOfAKey()
        {
            Assert.Equal("Add a report for the selected report's associated study",
                LanguageSupport.Instance.GetString("ae_add_report_tooltip"));
            // GetTooltipKeyFromTag turns the control tag into a key, which is then looked up like
            // any other.
            Assert.Equal("Connectivity & DICOM", LanguageSupport.Instance.GetString(
                LanguageSupport.Instance.GetTooltipKeyFromTag("exp.integration.btn.dropdownbase&no.model")));
        }

        [Fact]
        public void MissingKeys_FallBack()
        {
            Assert.Null(LanguageSupport.Instance.GetMsgString("no_such_key"));
            Assert.Equal("###String no_such_key is not defined", LanguageSupport.Instance.GetGeneralString("no_such_key"));
        }
    }
}
