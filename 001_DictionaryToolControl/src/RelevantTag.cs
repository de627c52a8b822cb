/*
 * Holds scan statistics for one tag: its name, column name, last scan date, total series scanned
 * and a per-modality series count map, which the constructor starts empty.
 */
using System.Collections.Generic;

namespace DictionaryToolControl
{
    class RelevantTag
    {
        internal string Name;
        internal string ColumnName;
        internal string LastScanDate;
        internal int SeriesScanned;
        internal IDictionary<string, int> SeriesPerModality;
        
        internal RelevantTag(string name, string date, int series)
        {
            Name = name;
            LastScanDate = date;
            SeriesScanned = series;
            SeriesPerModality = new Dictionary<string, int>();
        }
    }
}
