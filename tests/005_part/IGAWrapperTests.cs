/*
 * Reads the sample patients file through IGA_RemoteDidbClass.DataFile and checks that
 * GetAllPredicates yields each scanned column's value per series modality, with its hit count.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using IGALib;
using Xunit;

namespace Tests.IGAWrapperPart
{
    [Collection("CFG store")]
    public class IGAWrapperTests
    {
        private static string Sample([CallerFilePath] string sSource = "")
        {
            // The path is resolved from this source file through CallerFilePath, two levels up in
            // sample/patients.xml.
            return Path.Combine(Path.GetDirectoryName(sSource), "..", "..", "sample", "patients.xml");
        }

        [Fact]
        public void GetAllPredicatesGivesTheSampleValuesByColumnAndSeriesModalityWithHits()
        {
            CFGLib.CFG_Store.SettingsFolder = null; // the shipped scanned columns
            IGA_RemoteDidbClass.DataFile = Sample();
            List<string> got = new List<string>();
            foreach (ValueRecord r in new IGAWrapper().GetAllPredicates())
                got.Add(r.Value + "|" + r.Tag + "|" + r.Modality + "|" + r.Hits);
            // The comparison is by sequence, so order matters. Records are grouped by modality,
            // with BODY_PART_EXAMINED before STUDY_DESCRIPTION. For example, the KO series counts
            // 1 hit.
            Assert.Equal(new[] {
                "CHEST|BODY_PART_EXAMINED|CT|3", "CT CHEST WITH CONTRAST|STUDY_DESCRIPTION|CT|3",
                "CHEST|BODY_PART_EXAMINED|KO|1", "CT CHEST WITH CONTRAST|STUDY_DESCRIPTION|KO|1",
                "CHEST|BODY_PART_EXAMINED|CR|2", "XR CHEST PA|STUDY_DESCRIPTION|CR|2",
                "BREAST|BODY_PART_EXAMINED|MG|4", "MG SCREENING BILATERAL|STUDY_DESCRIPTION|MG|4" }, got);
        }
    }
}
