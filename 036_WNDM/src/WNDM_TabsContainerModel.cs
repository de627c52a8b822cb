using System;
using System.Collections.Generic;

namespace WNDM
{
    /// <summary>
    /// The tabs mode of one user profile: "basic" or "advance", and the tabs a basic user sees.
    /// </summary>
    public class TabsModePerProfile
    {
        private List<string> m_basicTabs = new List<string>();

        public string ProfileTabsMode;

        public List<string> BasicTabsList
        {
            get { return m_basicTabs; }
        }

        public void AddBasicTab(string tabTag)
        {
            if (!m_basicTabs.Contains(tabTag))
                m_basicTabs.Add(tabTag);
        }

        public void AddBasicTabList(List<string> tabTags)
        {
            foreach (string tabTag in tabTags)
                AddBasicTab(tabTag);
        }
    }

    /// <summary>
    /// The model of a ribbon's tabs ("ribbon.control"): which tab is current, where to navigate,
    /// and, as model guard of the tabs, which tabs the tabs mode of the current profile shows.
    /// </summary>
    public class WNDM_TabsContainerModel : WNDM_ElementModel, WNDM_IModelGuard
    {
        private static Dictionary<string, TabsModePerProfile> s_tabsPerProfile = new Dictionary<string, TabsModePerProfile>();

        public static string CurrentProfile;
        public static string OrigGlobalUserTabsMode;
        public static string GlobalUserTabsMode;

        public static void add_tabs_per_profile(string sProfileID, TabsModePerProfile tabsMode)
        {
            if (sProfileID != null)
                s_tabsPerProfile[sProfileID] = tabsMode;
        }

        protected string m_sCurrentTabTag;
        protected string m_sTabTagToGo;
        protected bool m_bForceNavigate;
        protected List<WNDM_TabItemModel> m_tabs = new List<WNDM_TabItemModel>();

        public string CurrentTabTag
        {
            get { return m_sCurrentTabTag; }
            set { if (m_sCurrentTabTag == value) return; m_sCurrentTabTag = value; RaiseModelChanged(); }
        }

        public string TabTagToGo
        {
            get { return m_sTabTagToGo; }
            set { m_sTabTagToGo = value; }
        }

        public bool ForceNavigate
        {
            get { return m_bForceNavigate; }
            set { if (m_bForceNavigate == value) return; m_bForceNavigate = value; RaiseModelChanged(); }
        }

        /// <summary>
        /// The user's own mode when one is set, else the mode of the current profile, else
        /// "advance".
        /// </summary>
        public string TabsMode
        {
            get
            {
                if (GlobalUserTabsMode != null && GlobalUserTabsMode != "none")
                    return GlobalUserTabsMode;
                TabsModePerProfile profile = CurrentProfileTabs;
                if (profile != null && profile.ProfileTabsMode != null)
                    return profile.ProfileTabsMode;
                return "advance";
            }
        }

        private static TabsModePerProfile CurrentProfileTabs
        {
            get
            {
                TabsModePerProfile profile;
                if (CurrentProfile != null && s_tabsPerProfile.TryGetValue(CurrentProfile, out profile))
                    return profile;
                return null;
            }
        }

        /// <summary>
        /// In basic mode only the profile's basic tabs show; in advance mode the tabs marked
        /// basic-only are hidden.
        /// </summary>
        public bool GetTabElementModeVisibility(string tabTag, bool bBasicOnly)
        {
            if (TabsMode == "basic")
            {
                TabsModePerProfile profile = CurrentProfileTabs;
                return bBasicOnly || (profile != null && profile.BasicTabsList.Contains(tabTag));
            }
            return !bBasicOnly;
        }

        /// <summary>
        /// parameters: tab tag, the tab model's visibility, the tab's "basic.only" property.
        /// </summary>
        public bool GetVisible(object[] parameters)
        {
            return (bool)parameters[1] && GetTabElementModeVisibility((string)parameters[0], (bool)parameters[2]);
        }

        public void AddTabModel(WNDM_TabItemModel tabModel)
        {
            if (!m_tabs.Contains(tabModel))
                m_tabs.Add(tabModel);
        }

        /// <summary>
        /// A tab that gets checked becomes the current tab.
        /// </summary>
        public void TabModelChanged(WNDM_ElementModel model)
        {
            if (model.Checked && model.ToolID != null)
                CurrentTabTag = model.ToolID;
        }

        public void BarModelChangedHandler(BarModelDelta change)
        {
            foreach (KeyValuePair<string, WNDM_ElementModel> removed in change.RemovedModels)
                m_tabs.Remove(removed.Value as WNDM_TabItemModel);
        }

        /// <summary>
        /// Sets whether the next sync navigates to TabTagToGo, without telling the elements.
        /// </summary>
        public void ResetWithoutSync(bool bForceNavigate)
        {
            m_bForceNavigate = bForceNavigate;
        }
    }
}
