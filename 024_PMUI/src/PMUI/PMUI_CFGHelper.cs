/*
 * Loads display settings from the configuration tree into hashtables. The tag readers fill a table
 * the caller passes in, keyed by each child node's name, and add a "default" entry holding the
 * caller's fallback value. Unit font and icon sizes per monitor resolution go into one static
 * table shared by all instances. That table is filled the first time an icon size is requested,
 * and each entry is a three-element array indexed by icon size. Portrait resolution reuses the
 * low-resolution entry when configuration has none.
 */
using System.Collections;
namespace PMUI
{
	/// <summary>
	/// Summary description for PMUI_CFGHelper.
	/// </summary>
	public class PMUI_CFGHelper : COMMON.Common_CFGHelper
	{
        /// <summary>
        /// Static and shared by all instances; a count of zero means nothing has been loaded yet,
        /// so each lookup tries the read again.
        /// </summary>
        protected static Hashtable m_hashProperties = new Hashtable(3);
		public const int NUM_OF_ICON_SIZE = 3;

        public void ReadModalityTag(string sPath, ref Hashtable pHash,
            string sDefaultVal)
        {
            // Each child under the modality node adds its "tag1" value, or sDefaultVal when that
            // value is missing; Hashtable.Add throws if pHash already holds a key with the same
            // name.
            CFGLib.CFG_ITree pTags = m_pUP.get_SubTreeOnlyWithValues(sPath + "\\dicom_tag\\modality");
            if(pTags != null)
            {
                for(int i = 0; i < pTags.get_SubTreeNum(""); i++)
                {
                    CFGLib.CFG_ITree pTag = pTags.get_SubTrees("",i);
                    pHash.Add(pTag.KeyName, pTag.get_DefaultValue("tag1",sDefaultVal));
                }
            }
            // Checks the whole table, not just what this call added, so a table that already had
            // entries gets no "default" entry.
            if(pHash.Count == 0) // no reference found
            {
                Infra.Log.Error(Infra.PackageID.PMUI,"no tag definition\n");
                pHash.Add("default", sDefaultVal);
            }
        }
        
        public void ReadSortingTags(string sPath, ref Hashtable pHash, string sDefaultVal)
        {

            CFGLib.CFG_ITree pTags = m_pUP.get_SubTreeOnlyWithValues(sPath);
            if(pTags != null)
            {
                for(int i = 0; i < pTags.get_SubTreeNum(""); i++)
                {
                    CFGLib.CFG_ITree pTag = pTags.get_SubTrees("",i);
                    pHash.Add(pTag.KeyName, pTag.get_DefaultValue("tag",sDefaultVal));
                }
            }
            // Unlike the modality reader, "default" is always added here, so Add throws if a child
            // node is named "default" or pHash already has that key.
            pHash.Add("default", sDefaultVal);
        }
        public int GetIconSizePerResolution(UPLib.MONITOR_RESOLUTION eRes, COMMON.ICON_SIZE eSize)
        {
            // Loads lazily on first use so callers need not call ReadSeriesGroupUnitProperties
            // first.
            if(m_hashProperties.Count == 0)
            {
                ReadSeriesGroupUnitProperties();
            }
            if (m_hashProperties.Count == 0)
            {
                return 128;
            }
            // A resolution with no entry yields null here and gets the same fallback size.
            UNIT_PROPERTIES[] properities = (UNIT_PROPERTIES[])m_hashProperties[eRes];
            if (properities == null)
            {
                return 128;
            }
            // The enum's integer value indexes the same slots used when the array was filled, for
            // example the large-icon slot reads 200 when configuration omits "size".
            return properities[(int)eSize].nIconSize;
        }

		/// <summary>
		/// When the subtree exists, the tooltip font falls back to the font default; when it is
		/// missing, nToolTipFontSize is left as it was.
		/// </summary>
		private void get_unit_properties(CFGLib.CFG_ITree pIconTree,
			ref UNIT_PROPERTIES pUnit, int nDefualtFont, int nDefaultSize)
		{
			if(pIconTree != null)
			{
					pUnit.nFontSize = pIconTree.get_DefaultIntValue("font_size", 
						nDefualtFont);
					pUnit.nIconSize = pIconTree.get_DefaultIntValue("size", 
						nDefaultSize);
					pUnit.nToolTipFontSize = pIconTree.get_DefaultIntValue("tooltip_font_size", 
						nDefualtFont); 
			}
			else
			{
				pUnit.nFontSize = nDefualtFont;
				pUnit.nIconSize = nDefaultSize;
			}
		}
		
        /// <summary>
        /// Returns Unit font and unit properies
        /// to use during selection of particular resolution for a monitor
        /// </summary>
        public Hashtable Properties
        {
            get
            {
                return m_hashProperties;
            }
        }

        public void ReadSeriesGroupUnitProperties()
        {
            //Take From Configuration

            if (m_hashProperties.Count == 0)
            {
                Infra.Log.Debug(Infra.PackageID.PMUI, "Reading unit properites from CFG\n");
                UPLib.UP_IManager up = new UPLib.UP_ManagerClass();
                UPLib.UP_HWManagerClass hwm = new UPLib.UP_HWManagerClass();
                // Each child node describes one resolution and may hold standard, large and small
                // icon subtrees.
                CFGLib.CFG_ITree pUnitSerGroup = up.get_SubTreeOnlyWithValues("pmaui\\series_group_unit\\properties");
                if (pUnitSerGroup != null)
                {
                    for (int i = 0; i < pUnitSerGroup.get_SubTreeNum(""); i++)
                    {
                        UNIT_PROPERTIES[] props = new UNIT_PROPERTIES[3];
                        CFGLib.CFG_ITree pIconRes = pUnitSerGroup.get_SubTrees("", i);
                        // A child with no "resolution" value is treated as "normal" before
                        // conversion to the enum.
                        string sRes = pIconRes.get_DefaultValue("resolution", "normal");
                        CFGLib.CFG_ITree pIconTree = pIconRes.get_SubTree("standard_icon");
                        get_unit_properties(pIconTree, ref props[(int)COMMON.ICON_SIZE.STANDARD_ICON],10,128);
                        pIconTree = pIconRes.get_SubTree("large_icon");
                        get_unit_properties(pIconTree, ref props[(int)COMMON.ICON_SIZE.LARGE_ICON], 12, 200);
                        pIconTree = pIconRes.get_SubTree("small_icon");
                        get_unit_properties(pIconTree, ref props[(int)COMMON.ICON_SIZE.SMALL_ICON],10,64);
                       
                        UPLib.MONITOR_RESOLUTION eRes = Talredex.WND_AppearanceObj.Instance.GetMonitorResFromString(sRes);
                        // Add throws if two children map to the same resolution.
                        m_hashProperties.Add(eRes, props);
                    }
                }
                // Legacy support
                UNIT_PROPERTIES[] portraitProperties = (UNIT_PROPERTIES[])m_hashProperties[UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_PORTRAIT];
                if(portraitProperties == null)
                {
                    UNIT_PROPERTIES[] normalProperties = (UNIT_PROPERTIES[])m_hashProperties[UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW];
                    if(normalProperties != null)
                    {
                        // Portrait and low then share one array, so changing an element through
                        // one key also changes it for the other.
                        m_hashProperties[UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_PORTRAIT] = normalProperties;
                    }
                }
            }
        }
	}
}
