/*
 * Keeps a list of value records from either a caller's list or a CSV file and shows the filtered
 * part in a grid. SetUI must run first, because every refresh reads the tag, modality, text and
 * hits controls. Each load ends in UpdateFilter. That calls set_filter, which queries the records,
 * merges records that have the same value, turns hits into a percentage and rebuilds the grid rows
 * while keeping the current sort.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System.Windows;

namespace DictionaryToolControl
{
    class ValuesDataManager
    {
        #region Private Members
        private IList<ValueRecord> allValues = new List<ValueRecord>();
        private DataGridViewX m_ctlValues;
        private ComboBoxEx m_ctlTag;
        private ComboBoxEx m_ctlModality;
        private TextBoxX m_ctlTextFilter;
        private Slider m_ctlHits;
        private IDictionary<string, RelevantTag> m_relevantTags;
        private bool m_hitsNormalized; // a CSV file's hits, already normalized into [0,100]
        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the records that pass Complies, with one record per distinct Value. Records that
        /// are not merged are the same objects held in allValues.
        /// </summary>
        private IList<ValueRecord> Query(ValueRecord filter)
        {
            IList<ValueRecord> queryResults = new List<ValueRecord>();
            foreach (var item in allValues)
            {
                if(item.Complies(filter))
                {
                    bool addDifferent = false;
                    foreach (var result in queryResults)
                    {
                        // The first match keeps its tag and modality and the counts add up. For
                        // example, two "CT" records with 3 and 5 hits become one record with 8.
                        if (item.Value == result.Value)
                        {
                            addDifferent = true;
                            // The merged count goes to a new record in place of the kept one, so
                            // the records in allValues keep their own hits.
                            queryResults[queryResults.IndexOf(result)] = new ValueRecord(result.Value, result.Tag, result.Modality, result.Hits + item.Hits);
                            break;
                        }                      
                    }
                    if (!addDifferent)
                    {
                        queryResults.Add(item);
                    } 
                }
            }

            return queryResults;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// If the file cannot be opened, the method returns with allValues already emptied and the
        /// grid left as it was.
        /// </summary>
        internal void InitValues(string file)
        {
            allValues = new List<ValueRecord>();
            
            StreamReader valuesFile = null;
            try
            {
                 valuesFile = new StreamReader(file);
            }
            catch (Exception ex)
            {
                return;
            }
           
            // The first line is read and thrown away, so parsing starts at the second line.
            var line = valuesFile.ReadLine();
            var highestHits = 0;
            while (!valuesFile.EndOfStream)
            {
                line = valuesFile.ReadLine();
                var entry = line.Split(',');
                var hits = int.Parse(entry[1]);

                if (hits > highestHits)
                {
                    highestHits = hits;
                }

                // The columns are read as value, hits, modality, tag, in that order. Quotes are
                // trimmed and text is upper-cased, so later matches ignore case.
                var value = entry[0].Trim('\"').ToUpper();
                var tag = entry[3].Trim('\"').ToUpper();
                var modality = entry[2].Trim('\"').ToUpper();

                var valueRecord = new ValueRecord(value, tag, modality, hits);

                allValues.Add(valueRecord);
            }

            //Normalize hits into [0,100]
            foreach (var value in allValues)
            {
                // For example, with a highest count of 40, a record with 13 hits gives 32.5, which
                // rounds up to 33. The highest record becomes 100.
                value.Hits = (int)Math.Ceiling((double)((double)value.Hits / (double)highestHits) * 100);
            }

            m_hitsNormalized = true;
            UpdateFilter();
        }

        private void set_filter(string tag, string text, string modality, int hits)
        {
            //this is a fake record used as the query filter
            // The minimum share is checked once the shares of the view are computed below.
            var valueRecordFilter = new ValueRecord(text, m_relevantTags[tag].ColumnName, modality, hits, 0);
            var queryResult = this.Query(valueRecordFilter);

            // The sort is read before the rows are cleared, so it can be restored afterwards. With
            // no sorted column, column 1 (the percentage) is used. Any order other than Ascending
            // counts as Descending.
            var sortedColumn = m_ctlValues.SortedColumn ?? m_ctlValues.Columns[1];
            var sortOrder = (m_ctlValues.SortOrder == SortOrder.Ascending) ? ListSortDirection.Ascending : ListSortDirection.Descending;
            m_ctlValues.Rows.Clear();


            foreach (var item in queryResult)
            {
                if (m_hitsNormalized)
                {
                    // an imported file's hits are shares of its highest count, not of the scanned series
                    item.HitsPercentage = item.Hits;
                }
                else if (modality == "ALL")
                {
                    // For example, 7 hits across 20 scanned series gives 35.
                    item.HitsPercentage = (int)Math.Ceiling((double)item.Hits / (double)m_relevantTags[tag].SeriesScanned * 100);
                }
                else
                {
                    item.HitsPercentage = (int)Math.Ceiling((double)item.Hits / (double)m_relevantTags[tag].SeriesPerModality[modality] * 100);
                }

                // A row holds the value in cell 0 and the percentage in cell 1, and it is added
                // only when the percentage meets the slider value.
                if (item.HitsPercentage >= hits)
                    m_ctlValues.Rows.Add(item.Value, item.HitsPercentage);
            }

            m_ctlValues.Sort(sortedColumn, sortOrder);
        } 
        #endregion

        /// <summary>
        /// These controls are used by every refresh, so this has to come before either InitValues
        /// overload.
        /// </summary>
        internal void SetUI(DictionaryTool dictionaryTool)
        {
            this.m_ctlValues = dictionaryTool.ValuesControl;
            this.m_ctlTextFilter = dictionaryTool.TextFilterControl;
            this.m_ctlTag = dictionaryTool.TagControl;
            this.m_ctlModality = dictionaryTool.ModalityControl;
            this.m_ctlHits = dictionaryTool.HitsControl;
        }

        internal void UpdateFilter()
        {
            this.set_filter(m_ctlTag.SelectedItem.ToString(), m_ctlTextFilter.Text, m_ctlModality.SelectedItem.ToString(), m_ctlHits.Value);
        }

        /// <summary>
        /// Runs lazily, so the grid's selection is read only when the result is enumerated.
        /// </summary>
        internal IEnumerable GetSelectedValues()
        {
            foreach (DataGridViewRow row in m_ctlValues.SelectedRows)
            {
                var value = row.Cells[0].Value;
                yield return value;
            }
        }

        /// <summary>
        /// set_filter looks up the selected tag in relevantTags, so this dictionary must contain
        /// every tag the tag control can show.
        /// </summary>
        internal void InitValues(IList<ValueRecord> vals, IDictionary<string, RelevantTag> relevantTags)
        {
            // The supplied list is used as is; Query merges into new records, not the caller's.
            allValues = vals;
            m_relevantTags = relevantTags;
            m_hitsNormalized = false;
            UpdateFilter();
        }
    }
}
