/*
 * Turns fields of patient-model nodes into display values for a study list. The base helper
 * returns raw fields and looks up per-row status flags. The study helper maps flag fields to
 * shared icons and joins the date and time fields. Status lookups index the model first by the
 * selection manager's current patient and then by row, so Model and SelectionManager must both be
 * set before any status getter is called. The session context obtained at construction decides
 * whether a linked study should be navigated.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infra;
using UPLib;
using CFGLib;
using AWINLib;
using COMMON;
using WLLib;

namespace COMMON
{
    public class Common_NodeHelper
    {
        protected String m_sAnnonString = null;
        /// <summary>
        /// Node whose indexer, keyed by the current patient, yields the list of row nodes that the
        /// status getters bounds-check and read.
        /// </summary>
        protected PM.PM_BaseNodeBindingWrapper m_pModel;
        protected Common_BaseSelectionManager m_pSelectionManager;

        protected WLLib.WL_ISessionContext m_pSessionContext;

        /// <summary>
        /// Gets the session context from a new context manager; the as cast leaves the field null
        /// if the returned object doesn't implement the session interface, and
        /// GetShouldNavigateLinkedStudy would then throw.
        /// </summary>
        public Common_NodeHelper()
        {
            WL_IContextManager pCM = new WL_ContextManagerClass();
            m_pSessionContext = pCM.SessionContext as WL_ISessionContext;
        }

        /// <summary>
        /// Removes every occurrence of "SR", "PR" and spaces anywhere in the string, so "CT PR SR"
        /// becomes "CT". If nothing is left, as with "PR SR", the untouched input is returned and
        /// the caller never gets an empty modality. A null input throws, since Replace is called on
        /// it.
        /// </summary>
        public String ClearPRSRInModalityStr(String sModality)
        {
            String sFinalString = sModality;
            sFinalString = sFinalString.Replace("SR", "");
            sFinalString = sFinalString.Replace("PR", "");
            sFinalString = sFinalString.Replace(" ", "");
            if (sFinalString.Equals(""))
            {
                sFinalString = sModality;
            }
            return sFinalString;
        }

        /// <summary>
        /// Fallback for tags a subclass doesn't format: the raw field, read with index -1.
        /// </summary>
        public virtual Object GetFormattedValue(String sTag, PM.PM_BaseNodeBindingWrapper pNode)
        {
            // default, just the field without formatting
            return pNode.GetField(sTag, -1);
        }

        /// <summary>
        /// Adds no items by default; overriding helpers fill the array through the ref parameter.
        /// </summary>
        public virtual void GetPopupItems(int nSourceIndex, ref popup_item[] sPopUpItems)
        {
        }

        /// <summary>
        /// Returns "" when the row index is outside the current patient's list or the row is null;
        /// otherwise returns the raw LOADING_STATUS field.
        /// </summary>
        public virtual String GetLoadingStatus(int nDataSourceIndex)
        {
            if (nDataSourceIndex < 0 || nDataSourceIndex >= m_pModel[m_pSelectionManager.CurrentPatient].Count)
            {
                return "";
            }

            PM.PM_BaseNodeBindingWrapper pNode = m_pModel[m_pSelectionManager.CurrentPatient][nDataSourceIndex];

            if (pNode == null)
            {
                return "";
            }

            return pNode.GetField("LOADING_STATUS", -1);
        }

        /// <summary>
        /// Same bounds and null handling as GetLoadingStatus, but returns false on failure. It is
        /// true only when the field is exactly uppercase "Y", unlike HasField, which ignores case.
        /// </summary>
        public virtual bool GetLoadedKeyImages(int nDataSourceIndex)
        {
            if (nDataSourceIndex < 0 || nDataSourceIndex >= m_pModel[m_pSelectionManager.CurrentPatient].Count)
            {
                return false;
            }

            PM.PM_BaseNodeBindingWrapper pNode = m_pModel[m_pSelectionManager.CurrentPatient][nDataSourceIndex];

            if (pNode == null)
            {
                return false;
            }

            return (pNode.GetField("LOADED_KEY_IMAGES", -1) == "Y");
        }

        /// <summary>
        /// Same checks as GetLoadedKeyImages, applied to the LOADED_SIGNIFICANT_SERIES field.
        /// </summary>
        public virtual bool GetLoadedSignificantSeries(int nDataSourceIndex)
        {
            if (nDataSourceIndex < 0 || nDataSourceIndex >= m_pModel[m_pSelectionManager.CurrentPatient].Count)
            {
                return false;
            }

            PM.PM_BaseNodeBindingWrapper pNode = m_pModel[m_pSelectionManager.CurrentPatient][nDataSourceIndex];

            if (pNode == null)
            {
                return false;
            }

            return (pNode.GetField("LOADED_SIGNIFICANT_SERIES", -1) == "Y");
        }

        public virtual bool GetShouldNavigateLinkedStudy(int nDataSourceIndex)
        {
            if (nDataSourceIndex < 0 || nDataSourceIndex >= m_pModel[m_pSelectionManager.CurrentPatient].Count)
            {
                return false;
            }

            PM.PM_BaseNodeBindingWrapper pNode = m_pModel[m_pSelectionManager.CurrentPatient][nDataSourceIndex];

            if (pNode == null)
            {
                return false;
            }

            // logic for navigating
            String sStudyId = pNode.GetField("STUDY_INSTANCE_UID", -1);
            // The session context answers with an int, so the enum value is cast for the
            // comparison; any other navigate type yields false.
            return (m_pSessionContext.ShouldNavigateLinkedStudy(sStudyId) == (int)WL_NavigateLinkedStudyType.NAVIGATETYPE_NAVIGATE);
        }

        public virtual PM.PM_BaseNodeBindingWrapper Model
        {
            get { return m_pModel; }
            set { m_pModel = value; }
        }

        /// <summary>
        /// Write-only; the status getters dereference the stored manager, so it must be assigned
        /// before they run.
        /// </summary>
        public virtual Common_BaseSelectionManager SelectionManager
        {
            set { m_pSelectionManager = value; }
        }

        public virtual String AnonymousString
        {
            get { return m_sAnnonString; }
            set { m_sAnnonString = value; }
        }
    }

    /// <summary>
    /// Adds no behavior: series rows use the base raw-field formatting and status lookups.
    /// </summary>
    class Common_SeriesNodeHelper : Common_NodeHelper
    {
        public Common_SeriesNodeHelper() 		{}
    }

    public class Common_StudyNodeHelper : Common_NodeHelper
    {		
        /// <summary>
        /// The icons are static, so each kind of bitmap is created lazily on first need and then
        /// shared by every study helper instance.
        /// </summary>
        protected static System.Drawing.Bitmap m_bmpRep;
        protected static System.Drawing.Bitmap m_bmpOrd;
        protected static System.Drawing.Bitmap m_bmpHasKeyImage;
        protected static System.Drawing.Bitmap m_bmpSticky;

        public Common_StudyNodeHelper()		{}

        /// <summary>
        /// A flag tag yields a bitmap when its flag is set and "" otherwise, so the cell shows
        /// either an icon or nothing. The order and report icons are also hidden when the node
        /// marks an anonymous session; the sticky note and key image icons are not. Tags not listed
        /// here fall through to the base raw field.
        /// </summary>
        public override Object GetFormattedValue(String sTag, PM.PM_BaseNodeBindingWrapper pNode)
        {
            Object oRes = "";
            switch (sTag)
            {
                case "STUDY_HAS_ORDER":
                    if (HasOrder(pNode) && IsAnonymousSession(pNode) == false)
                    {
                        if (m_bmpOrd == null)
                            m_bmpOrd = PMUI.Properties.Resources.order_normal_24x24.ToBitmap();

                        oRes = m_bmpOrd;
                    }
                    break;
                case "EVVINEX_STUDY_HAS_REPORT":
                    if (HasReport(pNode) && IsAnonymousSession(pNode) == false)
                    {
                        if (m_bmpRep == null)
                            m_bmpRep = PMUI.Properties.Resources.reports_normal_24x24.ToBitmap();

                        oRes = m_bmpRep;
                    }
                    break;
                case "EVVINEX_STUDY_HAS_STICKY_NOTE":
                    if (HasStickyNote(pNode))
                    {
                        if (m_bmpSticky == null)
                            m_bmpSticky = PMUI.Properties.Resources.StickyNote_normal_24x24.ToBitmap();

                        oRes = m_bmpSticky;
                    }
                    break;
                case "EVVINEX_STUDY_HAS_KEY_IMAGE":
                    if (HasKeyImage(pNode))
                    {
                        if (m_bmpHasKeyImage == null)
                            m_bmpHasKeyImage = PMUI.Properties.Resources.Key.ToBitmap();

                        oRes = m_bmpHasKeyImage;
                    }
                    break;
                // Joins date and time with one space; an empty time leaves the date alone, with no
                // trailing space.
                case "STUDY_DATE_AND_TIME":
                    String sTime = pNode.GetField("STUDY_TIME", 0);
                    String sDate = pNode.GetField("STUDY_DATE", 0);
                    if (!sTime.Equals(""))                    
                        sDate = sDate + " " + sTime;

                    oRes = sDate;
                    break;
                // Drops the seconds by parsing the time and reformatting it as 24-hour HH:mm, so
                // 14:35:20 becomes 14:35.
                case "STUDY_DATE_AND_TIME_NO_SEC":
                    String sTime1 = pNode.GetField("STUDY_TIME", 0);
                    String sDate1 = pNode.GetField("STUDY_DATE", 0);
                    if (!sTime1.Equals(""))
                    {
                        try
                        {
                            System.DateTime myTime = System.Convert.ToDateTime(sTime1);
                            sTime1 = myTime.ToString("HH:mm");
                        }
                        catch (System.FormatException)
                        {
                            // A time that can't be parsed is logged and kept as read, so the row
                            // still shows the date followed by the raw time.
                            Log.Error(PackageID.PMUI, "Failed to convert time to date time string");
                        }
                        sDate1 = sDate1 + " " + sTime1;
                    }

                    oRes = sDate1;
                    break;
                default:
                    oRes = base.GetFormattedValue(sTag, pNode);
                    break;
            }
            return oRes;
        }

        /// <summary>
        /// True only for a non-null field equal to "y" ignoring case; "yes", "N" or an empty string
        /// give false. Unlike the base status getters, it reads the field with index 0.
        /// </summary>
        public virtual bool HasField(PM.PM_BaseNodeBindingWrapper pNode, String sField)
        {
            String sField_res = pNode.GetField(sField, 0);
            if (sField_res != null && sField_res.ToLower().Equals("y"))
                return true;

            return false;
        }

        public virtual bool HasReport(PM.PM_BaseNodeBindingWrapper pNode)
        {
            return HasField(pNode, "EVVINEX_STUDY_HAS_REPORT");
        }

        public virtual bool HasStickyNote(PM.PM_BaseNodeBindingWrapper pNode)
        {
            return HasField(pNode, "EVVINEX_STUDY_HAS_STICKY_NOTE");
        }

        public virtual bool HasKeyImage(PM.PM_BaseNodeBindingWrapper pNode)
        {
            return HasField(pNode, "EVVINEX_STUDY_HAS_KEY_IMAGE");
        }

        public virtual bool HasOrder(PM.PM_BaseNodeBindingWrapper pNode)
        {
            return HasField(pNode, "STUDY_HAS_ORDER");
        }

        public virtual bool HasKeySeriesIndication(PM.PM_BaseNodeBindingWrapper pNode)
        {
            return HasField(pNode, "EVVINEX_STUDY_HAS_KEY_SERIES");
        }

        public virtual bool HasNonDicomLoaded(PM.PM_BaseNodeBindingWrapper pNode)
        {
            return HasField(pNode, "HAS_NON_DICOM_LOADED");
        }

        /// <summary>
        /// Anonymity is read from a flag field on the node itself, not from the session context.
        /// </summary>
        public virtual bool IsAnonymousSession(PM.PM_BaseNodeBindingWrapper pNode)
        {
            return HasField(pNode, "IS_ANONYMOUS_SESSION");
        }
    }	
}
