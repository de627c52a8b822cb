/*
 * Checks ValueRecord.Complies against filter records: the filter text must occur in the value
 * ignoring case, the tag must match, and the modality must match or be "ALL".
 */
using Xunit;

namespace Tests.IGAWrapperPart
{
    public class ValueRecordTests
    {
        [Fact]
        public void CompliesMatchesValueTextTagModalityAndMinimumShare()
        {
            // A filter's last argument passes at 40 and fails at 41 against this record's 40. An
            // empty filter text matches any value.
            ValueRecord r = new ValueRecord("chest wall", "BODY_PART_EXAMINED", "CT", 30, 40);
            Assert.True(r.Complies(new ValueRecord("WALL", "BODY_PART_EXAMINED", "CT", 0, 40)));
            Assert.True(r.Complies(new ValueRecord("", "BODY_PART_EXAMINED", "ALL", 0, 0)));
            Assert.False(r.Complies(new ValueRecord("", "BODY_PART_EXAMINED", "MR", 0, 0)));
            Assert.False(r.Complies(new ValueRecord("", "STUDY_DESCRIPTION", "ALL", 0, 0)));
            Assert.False(r.Complies(new ValueRecord("", "BODY_PART_EXAMINED", "ALL", 0, 41)));
            Assert.False(r.Complies(new ValueRecord("HEAD", "BODY_PART_EXAMINED", "ALL", 0, 0)));
        }
    }
}
