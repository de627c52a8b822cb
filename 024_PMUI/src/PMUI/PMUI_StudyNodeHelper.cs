using System;
using System.Drawing;
using Infra;
using PM;
using Talredex;

namespace PMUI
{
	/// <summary>
	/// PMUI_StudyNodeHelper extends an interface to access/manipulate a specific field from PM studyNode.
	/// As PM returns all fields as string, it was not easily to ensure a specific type per field. 
	/// PMUI_StudyNodeHelper provides strongly typed interface per each field 
	/// ,and return: true/false  or any other exception type that will indicate if the value was extracted correctly.
	/// </summary>
	
	public class PMUI_StudyNodeHelper: COMMON.Common_StudyNodeHelper
	{
		private const PackageID c_nPackageID = (PackageID)4790000;

		public override object	GetFormattedValue(string sTag ,PM_BaseNodeBindingWrapper pNode)
		{
			object sRet ="";
	
			switch(sTag)
			{
				case "PATIENTS_NAME":
					// Any non-empty anonymous string marks the session as anonymous, and the
					// stored patient name is then not read at all.
					if(false == m_sAnnonString.Equals(""))
					{
						Log.Debug(c_nPackageID,"Session is anonymous - set patient name to "+m_sAnnonString+"\n");
						sRet = m_sAnnonString;
						break;
					}
					
					sRet = base.GetFormattedValue(sTag,pNode);
					break;
				case "EVVINEX_STUDY_AVAILABILITY":
					string sFldAvailability = pNode.GetField(sTag,-1);
					// The display shows the configured translation of the raw availability value,
					// not the value itself.
					string sFldTranslateAvailability = WndCfgHelper.Instance.GetTranslatedTag("ae\\filters\\availability",sFldAvailability);
					sRet = sFldTranslateAvailability;
					break;
				default:
					sRet = base.GetFormattedValue(sTag,pNode);
					break;
			}
			return sRet;
		}
		public bool		GetStudyColor(int nDataSourceIndex , out Color color)
		{
			color = Color.Transparent;
			// An out-of-range index or a null node returns false and leaves the colour
			// Transparent.
			if (nDataSourceIndex < 0 || nDataSourceIndex >= m_pModel[m_pSelectionManager.CurrentPatient].Count)
			{
				return false;
			}
			// Get the relevant study node
			PM_BaseNodeBindingWrapper pNode = m_pModel[m_pSelectionManager.CurrentPatient][nDataSourceIndex];
			if (pNode == null)
			{
				return false;
			}
			// Then get the color from the node by using a static function
			return GetStudyColor(pNode, out color);
		}

		public static bool		GetStudyColor(PM_BaseNodeBindingWrapper pNode ,out Color color)
		{
			color = Color.Transparent;
			string sClip = pNode.GetField("STUDY_COLOR", -1);
			if (!String.IsNullOrEmpty(sClip))
			{
				bool bOK = true;
				int nColor = 0;
				try
				{
					// Parse or overflow failures are logged and return false instead of throwing.
					nColor = Convert.ToInt32(sClip);
				}
				catch (Exception ex)
				{
					Log.Error(c_nPackageID, "Failed to convert study color: "+sClip, ex);
					bOK = false;
				}
				if (bOK)
				{
					// The value is packed ARGB with alpha in the top byte: "-65536" is opaque red,
					// while "255" is fully transparent blue.
					color = Color.FromArgb(nColor);
					return true;
				}
			}
			return false;
		}

		public bool		IsCurrentSelected(int nDataSourceIndex)
		{
			if (nDataSourceIndex < 0 || nDataSourceIndex >= m_pModel[m_pSelectionManager.CurrentPatient].Count)
			{
				return false;
			}
			// Get the relevant study node
			PM_BaseNodeBindingWrapper pNode = m_pModel[m_pSelectionManager.CurrentPatient][nDataSourceIndex];
			if (pNode == null)
			{
				return false;
			}
			// Then get the result from the node by using a static function
			return IsCurrentSelected(pNode);
		}

		public static bool		IsCurrentSelected(PM_BaseNodeBindingWrapper pNode)
		{
			string sIsSelected = pNode.GetField("IS_CURRENT_SELECTED", -1);
			// Only an exact "Y" counts as selected; "y", empty or null give false.
			if (sIsSelected == "Y")
			{
				return true;
			}
			return false;
		}

	}
}
