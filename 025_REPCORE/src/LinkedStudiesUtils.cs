/*
 * Holds the small data types passed around when procedures and studies are linked, plus an
 * accumulator for backslash-separated accession lists. SynchronizeLinkedStudiesInfo keeps one
 * accession list and one external workitem ID. LinkStudiesInfo adds entries and UnLinkStudiesInfo
 * removes them, both through compare_acc_strings, which sorts the entries of one list into those
 * found in another list and those not.
 */
using System;
using System.Collections.Generic;
using REPSTOR;

namespace REPCORE
{
    public class LinkedStudiesChangedEventArgs : System.EventArgs
    {
        public LinkedStudiesChangedEventArgs(List<Procedure> updatedList)
        {
            // Stores the reference as passed, so handlers get the same list object the raiser
            // holds.
            ProcedureList = updatedList;
        }

        public List<Procedure> ProcedureList { get; private set; }
    }

    public class ReportMultipleProcedureInfo
    {
        public Procedure Procedure;
        public bool Dictate;
        public bool Load;
        public bool Linked;

        public ReportMultipleProcedureInfo(Procedure procedure, bool bDictate, bool bLoad, bool bLinked)
        {
            this.Procedure = procedure;
            this.Dictate = bDictate;
            this.Load = bLoad;
            this.Linked = bLinked;
        }
        public ReportMultipleProcedureInfo(ReportMultipleProcedureInfo info)
        {
            this.Procedure = info.Procedure;
            this.Dictate = info.Dictate;
            this.Load = info.Load;
            this.Linked = info.Linked;
        }


        /// <summary>
        /// Goes through the copy constructor, so the new object gets the same four field values.
        /// </summary>
        public ReportMultipleProcedureInfo Clone()
        {
            ReportMultipleProcedureInfo newInfo = new ReportMultipleProcedureInfo(this);
            return newInfo;
        }

    }
    public class CreatingLinkedReportException : Exception
    {
        /// <summary>
        /// Carries a LinkedFetchStatus with the message, so a catch block can read both.
        /// </summary>
        public CreatingLinkedReportException(string messsage, LinkedFetchStatus linkedFetchStatus)
            : base(messsage)
        {
            this.LinkedFetchStatus = linkedFetchStatus;
        }

        public LinkedFetchStatus LinkedFetchStatus { get; set; }
    }

    public class SynchronizeLinkedStudiesInfo
    {
        public string AccessionList;
        public string ExternalWorkitemID;

        public SynchronizeLinkedStudiesInfo(string sAccessionList, string sExternalWorkitemID)
        {
            this.AccessionList = sAccessionList;
            this.ExternalWorkitemID = sExternalWorkitemID;
        }
        /// <summary>
        /// An identical or empty input changes nothing, and an empty stored list adopts the input
        /// and its workitem ID. Otherwise only entries not already stored are appended, and
        /// ExternalWorkitemID is kept. Example: stored A\B with input B\C gives sDiff C, so the
        /// stored list becomes A\B\C.
        /// </summary>
        public void LinkStudiesInfo(string sAccessionList, string sExternalWorkitemID)
        {
            if ((AccessionList == sAccessionList) || (sAccessionList == ""))
                return;

            if (AccessionList == "")
            {
                AccessionList = sAccessionList;
                ExternalWorkitemID = sExternalWorkitemID;
            }
            else
            {
                string sBoth = "";
                string sDiff = compare_acc_strings(AccessionList, sAccessionList, ref sBoth);
                if (sDiff != "")
                {
                    if (AccessionList != "")
                        AccessionList += "\\";
                    AccessionList += sDiff;
                }
            }
        }
        /// <summary>
        /// Equal lists clear both fields. Otherwise, if any given entry is stored, the list becomes
        /// the stored entries that were not given. Example: stored A\B\C with input B gives sBoth B
        /// and sDiff A\C, so the list becomes A\C. Input D overlaps nothing and leaves the list
        /// alone.
        /// </summary>
        public void UnLinkStudiesInfo(string sAccessionList, string sExternalWorkitemID)
        {
            if ((sAccessionList == "") || (AccessionList == ""))
                return;

            if (AccessionList == sAccessionList)
            {
                AccessionList = "";
                ExternalWorkitemID = "";
            }
            else 
            {
                string sBoth = "";
                string sDiff = compare_acc_strings(sAccessionList, AccessionList, ref sBoth);
                if (sBoth != "")
                {
                    AccessionList = sDiff;
                }
            }
        }
        /// <summary>
        /// Returns the entries of sCurrent that are missing from sPrevious and puts the entries
        /// found in both into sBoth, each joined by backslashes in sCurrent order. An entry
        /// repeated in sCurrent is added once per occurrence.
        /// </summary>
        private string compare_acc_strings(string sPrevious, string sCurrent, ref string sBoth) 
        {
            sBoth = "";
            string sResult = "";
            bool bFirstBoth = true;
            bool bFirstCur = true;

            string[] prevArr = sPrevious.Split('\\');
            string[] curArr = sCurrent.Split('\\');
            for (int i = 0; (i <= curArr.Length - 1); i++)
            {
                bool bFound = false;
                // Stops at the first match, so duplicates in sPrevious never add an entry twice.
                for (int j = 0; ((!bFound) && (j <= prevArr.Length - 1)); j++)
                {
                    if (curArr[i] == prevArr[j])
                    {
                        bFound = true;
                        if (bFirstBoth)
                            bFirstBoth = false;
                        else
                            sBoth += "\\";

                        sBoth += curArr[i];
                    }
                }

                if (!bFound)
                {
                    if (bFirstCur)
                        bFirstCur = false;
                    else
                        sResult += "\\";

                    sResult += curArr[i];
                }

            }
            return sResult;
        }        
    }
}
