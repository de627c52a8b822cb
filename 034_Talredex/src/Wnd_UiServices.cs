using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CFGLib;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using System.Diagnostics;
namespace Talredex
{
    /// <summary>
    ///  A singleton class that provides interface to general UI utility items
    /// </summary>
    public class Wnd_UiServices
    {
        #region Private Members

        private SharedPopupsContainer m_sharedPopupContainer;

        public const string ALERT_SHOW_VALUE_NAME = "show";
        public const string ALERTS_CFG_PATH = "alerts";
        public const string ALERTS_SHOW_ALL_INFO = "show_info";
        public const string ALERTS_SHOW_ALL_TRAINING = "show_training";

        public const string STATUSBAR_MSG = "status.msg";
        protected internal List<string> m_lstMsgNoShow;
        private CFG_ITree scale_CFG;

        public static readonly string RIBBON_CONTAINER_WIDTH_PATH = "ribbon_control\\width\\";
        public static readonly string RIBBON_CONTAINER_HEIGHT_PATH = "ribbon_control\\height\\";
        public static readonly string RIBBON_CAPTION_HEIGHT = "ribbon_caption\\height\\";
        public static readonly string RIBBON_PN_LABEL_WIDTH = "ribbon_pn_label\\width\\";
        public static readonly string RIBBON_PN_LABEL_HEIGHT = "ribbon_pn_label\\height\\";

        public static readonly string FP_RIBBON_CONTAINER_WIDTH_PATH = "fp_ribbon_control\\width\\";
        public static readonly string FP_RIBBON_CONTAINER_HEIGHT_PATH = "fp_ribbon_control\\height\\";

        public static readonly string GDA_STRIP_WIDTH_PATH = "gda_strip\\width\\";
        public static readonly string GDA_STRIP_HEIGHT_PATH = "gda_strip\\height\\";

        public static readonly string GDA_SCROLLBAR_WIDTH_PATH = "scrollbar\\width\\";
        public static readonly string GDA_SCROLLBAR_HEIGHT_PATH = "scrollbar\\height\\";

        public static readonly string IMAGE_BAR_WIDTH_PATH = "image_bar\\width\\";
        public static readonly string IMAGE_BAR_HEIGHT_PATH = "image_bar\\height\\";
        public static readonly string IMAGE_BAR_LOCATION_X = "image_bar\\location_x\\";
        public static readonly string IMAGE_BAR_LOCATION_Y = "image_bar\\location_y\\";

        public static readonly string GDA_TRIGGER_WIDTH_PATH = "trigger_button\\width\\";
        public static readonly string GDA_TRIGGER_HEIGHT_PATH = "trigger_button\\height\\";

        public static readonly string MP_BUTTON_EXPAND_WIDTH_PATH = "global\\button_subitems_expand_width\\";

        public static readonly string PIN_BUTTON_WIDTH_PATH = "pin_button\\width\\";
        public static readonly string PIN_BUTTON_HEIGHT_PATH = "pin_button\\height\\";

        public static readonly string FP_LAYOUT_PRESET_WIDTH_PATH = "fp_layout_presets\\width\\";
        public static readonly string FP_LAYOUT_PRESET_HEIGHT_PATH = "fp_layout_presets\\height\\";

        public static readonly string ALERT_MSG_IMAGE_FACTOR = "alert_message\\factor\\";

        public static readonly string SHORTCUT_LIST_IMAGE_FACTOR = "shortcut_list_image\\factor\\";

        public static readonly string STATUS_BAR_HEIGHT_PATH = "status_bar\\height\\";

        public static readonly string TASK_PB_WIDTH_FACTOR_PATH = "task_progress_bar\\factor\\";

        #endregion Private Members

        #region Non Static Members

        protected internal Dictionary<uint, WND_BaseElementsContainer> elementsContainerDict = new Dictionary<uint, WND_BaseElementsContainer>();

        protected WNDM.WNDM_DefaultBarModel m_statusBarMsgModel;

        // UI UserPreferences EventsObj
        protected static UILib.UI_IUI m_pUI = new UILib.UI_UIClass();
        protected static UPLib.UP_IManager m_pUP = new UPLib.UP_ManagerClass();

        protected bool m_bShowInfoAlerts = true;
        protected bool m_bShowTrainingAlerts = true;

        protected UPLib.MONITOR_RESOLUTION m_floatingPopupResolution;
        protected bool bGlobalRendererWasSet=false;

        protected bool m_SharedPopupInitialized;

        protected bool m_bInitializedAlertBools;
        protected ButtonItem m_floatingPopupItem;
        /// <summary>
        /// Tags that, at medium resolution, GetSmallImageIndex takes from the medium-resolution
        /// list instead of the low-resolution one. The match is exact and case-sensitive, so a tag
        /// that is missing here keeps coming from the low-resolution list.
        /// </summary>
        private string[] m_patch4ImageBarSmallIcons = new string[] {
        "imagebar.cine.play.png",
        "imagebar.cine.pause.png",
        "imagebar.cine.frame.prev.png",
        "imagebar.cine.frame.next.png",
        "imagebar.cine.tools.png",
        "image.film.image.png",
        "image.key.mark.png",

        "imagebar.cine.play.bw.png",
        "imagebar.cine.pause.bw.png",
        "imagebar.cine.frame.prev.bw.png",
        "imagebar.cine.frame.next.bw.png",
        "imagebar.cine.tools.bw.png",
        "image.film.image.bw.png",
        "image.key.mark.bw.png"
            
            
        };
        /// <summary>
        /// When true, GetSmallImageList returns the medium-resolution small list at medium
        /// resolution. While false, medium resolution uses the low-resolution list like every other
        /// image list getter.
        /// </summary>
        internal bool m_bPatch2TakeMediumInsteadOfLowRes = false;
        #endregion Non Static Members

        #region Constructor
        /// <summary>
        /// Private constructor
        /// </summary>
        private Wnd_UiServices()
        {
        }

        /// <summary>
        /// Creates the shared popup container only once; later calls keep the first bar model.
        /// SharedPopupElements and HasSharedItems dereference the container, so this must run
        /// before either is used.
        /// </summary>
        public void InitSharedPopups(WNDM.WNDM_AggregateBarModel sceneAggregateBarModel)
        {
            if (!m_SharedPopupInitialized)
            {
                this.m_sharedPopupContainer = new SharedPopupsContainer();
                m_sharedPopupContainer.Init();
                this.m_sharedPopupContainer.BarModel = sceneAggregateBarModel;
                m_SharedPopupInitialized = true;
            }
        }


        /// <summary>
        /// Static constructor
        /// </summary>
        static Wnd_UiServices()
        {
        }
        #endregion Constructor

        #region Static Members
        // WND UI Services
        private static readonly Wnd_UiServices instance = new Wnd_UiServices();

        public static Wnd_UiServices Instance
        {
            get
            {
                return instance;
            }
        }

        public Dictionary<string, BaseItem[]> SharedPopupElements
        {
            get
            {
                return m_sharedPopupContainer.SharedPopupElements;
            }
        }
        public SharedPopupsContainer SharedPopupUserControl
        {
            get
            {
                return m_sharedPopupContainer;
            }
        }

        internal void addSharedPopup(string tag, BaseItem[] bi)
        {
            if (m_sharedPopupContainer != null)
            {
                m_sharedPopupContainer.addSharedPopup(tag, bi);
            }
        }
        public bool HasSharedItems(string sharedItemTag)
        {
            return m_sharedPopupContainer.HasSharedItems(sharedItemTag);
        }

        /// <summary>
        /// This method will display a popup with all the subitems that are included inside the PopupContainer
        /// </summary>
        /// <param name="tag">tag of the popup to display</param>
        public void ShowPopup(string tag)
        {
            ShowPopup(0,tag);
        }


        /// <summary>
        /// Owner ID 0 means the request came from the shared popup bar. In that case the main
        /// container's ID is used, and that container takes the resolution of the monitor under the
        /// mouse. If the owner ID is not registered in elementsContainerDict, no popup is shown at
        /// all.
        /// </summary>
        public void ShowPopup(uint iOwnerElementsContianerID, string tag)
        {
            //set default resolution to the lowest one
            m_floatingPopupResolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            // check if we should pick resolution that is according to the main container
            bool bPickMainContainerResolution = false;

            //If the reqeust is from the shared popup bar, then get the main elements container
            if (iOwnerElementsContianerID == 0)
            {
                // Requires InitSharedPopups to have run, because SharedPopupUserControl is null
                // until then.
                iOwnerElementsContianerID = this.SharedPopupUserControl.ElementsContainer.ElementsContainerID;
                bPickMainContainerResolution = true;
            }

            ButtonItem newPopupBtn = null;
            BaseItem[] baseItemArray = null;
            WND_MpRibbonBar fictiveFakeBar = null;
            WND_BaseElementsContainer eleContainer = null;

            newPopupBtn = new ButtonItem();
            newPopupBtn.Tag = tag;
            if (this.elementsContainerDict.TryGetValue(iOwnerElementsContianerID, out eleContainer) == false)
            {
                eleContainer = null;
            }

            // An unknown tag still creates a popup button, but with no sub items.
            if (SharedPopupElements.ContainsKey(tag))
            {
                baseItemArray = SharedPopupElements[tag];
                newPopupBtn.SubItems.AddRange(baseItemArray);
            }

            Infra.Log.Debug(Infra.PackageID.WND, "ShowPopup was called to popup named " + tag);

            if (eleContainer != null)
            {
                //create fictive fakeBar that bardox need to find out his size
                fictiveFakeBar = new WND_MpRibbonBar();
                fictiveFakeBar.Tag = "fictive.bar";

                Point p = Control.MousePosition;
                // The mouse position is already in screen coordinates, and it is passed through
                // the fictive bar's PointToScreen before the monitor lookup and the popup position
                // use it.
                p = fictiveFakeBar.PointToScreen(p);

                // Before this point the resolution stays at the low default set at the top of the
                // method.
                m_floatingPopupResolution = Wnd_UiServices.Instance.GetMonitorResolutionAccordingToPoint(p);

                if (bPickMainContainerResolution == true)
                {
                    newPopupBtn.PopupFont = WND_AppearanceObj.Instance.FontByResolution(this.m_floatingPopupResolution);
                    eleContainer.Resolution = m_floatingPopupResolution;
                }
                else
                {
                    newPopupBtn.PopupFont = WND_AppearanceObj.Instance.FontByResolution(eleContainer.Resolution);
                }

                // The popup button is hosted on a fictive bar so that its size and images can be
                // resolved. The bar's image lists are set below to match the chosen resolution.
                fictiveFakeBar.Items.AddRange(new BaseItem[] { newPopupBtn });

                // This static flag is what ForceClosingFloatingPopups checks before it disposes
                // the opened popup.
                WND_BaseElementsContainer.m_bInShowPopup = true;

                //register the elements containers's events handlers to this popup's newPopupBtn

                if ((tag).Equals("image.menu") == true)
                {
                    WND_BaseElementsContainer.m_auditLocation = "ImagePopup";
                }
                else
                {
                    WND_BaseElementsContainer.m_auditLocation = "Annotation";
                }

                eleContainer.registerPopupEventsForTheButton(newPopupBtn);

                //set fictive bar resolution accordingly
                fictiveFakeBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(m_floatingPopupResolution);
                fictiveFakeBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(m_floatingPopupResolution);
                fictiveFakeBar.Images = Wnd_UiServices.Instance.GetSmallImageList(m_floatingPopupResolution);
                
                //open the popup
                newPopupBtn.Popup(p.X, p.Y);


                // This keeps a reference so ForceClosingFloatingPopups can dispose the popup
                // later. It is replaced on each new popup.
                this.OpenedFloatingPopup = newPopupBtn;
            }
        }
        /// <summary>
        /// Breadth-first search, so when several items share a tag, the shallowest match is
        /// returned. Tag comparison uses string.Equals against item.Tag, which means a non-string
        /// Tag never matches. Returns null when nothing matches.
        /// </summary>
        public static DevComponents.DotNetBar.BaseItem FindItemByTag(DevComponents.DotNetBar.SubItemsCollection rootItemsCollection, string Tag)
        {

            List<DevComponents.DotNetBar.SubItemsCollection> recursiveSeachingList = new List<DevComponents.DotNetBar.SubItemsCollection>();
            recursiveSeachingList.Add(rootItemsCollection);

            DevComponents.DotNetBar.SubItemsCollection current;

            while (recursiveSeachingList.Count > 0)
            {
                current = recursiveSeachingList[0];
                recursiveSeachingList.RemoveAt(0);

                foreach (DevComponents.DotNetBar.BaseItem item in current)
                {
                    if (Tag.Equals(item.Tag))
                    {
                        return item;
                    }
                    else
                    {
                        recursiveSeachingList.Add(item.SubItems);
                    }
                }
            }

            return null;

        }

        /// <summary>
        /// Collects the tags of all the subitems (recursive) of a ribbon strip, ribbon bar, item panel or bar.
        /// </summary>
        /// <param name="c">Control to get the sunitems from</param>
        /// <returns>Dictionary with item name to tag, null if the control holds no items</returns>
        public static Dictionary<string, string> GetSubItemsTags(Control c)
        {

            // Only RibbonStrip, RibbonBar, ItemPanel and Bar are recognized. Any other control
            // returns null.
            DevComponents.DotNetBar.SubItemsCollection sic = null;
            if (c is DevComponents.DotNetBar.RibbonStrip)
            {
                sic = ((RibbonStrip)c).Items;
            }
            else if (c is DevComponents.DotNetBar.RibbonBar)
            {
                sic = ((RibbonBar)c).Items;
            }
            else if (c is DevComponents.DotNetBar.ItemPanel)
            {
                sic = ((ItemPanel)c).Items;
            }
            else if (c is DevComponents.DotNetBar.Bar)
            {
                sic = ((Bar)c).Items;
            }

            if (sic == null) { return null; }
            Dictionary<string, string> dic = new Dictionary<string, string>();
            Wnd_UiServices.AddSubItemsTags(sic, dic);
            return dic;
        }

        /// <summary>
        /// Given a SubItemCollection, check all of the subitems (recursive) and  adds the Tag-names to a dictionary.
        /// </summary>
        /// <param name="subItemsCollection">the subItemsCollection to scan on.</param>
        /// <param name="dic">the dictionary to put it all in.</param>
        public static void AddSubItemsTags(SubItemsCollection subItemsCollection, Dictionary<string, string> dic)
        {
            foreach (BaseItem item in subItemsCollection)
            {
                string Tag = item.Tag as string;
                if (Tag != null)
                {
                    string s = item.Name;
                    int i = 0;
                    // Duplicate item names get a numeric suffix. For example, three items named
                    // "btn" become "btn", "btn1" and "btn2".
                    while (dic.ContainsKey(s))
                    {
                        s = item.Name + (i+=1);
                    }

                    dic.Add(s, Tag);
                }
                if (item.SubItems != null)
                {
                    AddSubItemsTags(item.SubItems, dic);
                }
            }
        }


        /// <summary>
        /// Use this method to close the floating popup element if it was opened
        /// </summary>
        public void ForceClosingFloatingPopups()
        {
            // Only disposes while the in-show-popup flag is set. This method does not reset the
            // flag or clear OpenedFloatingPopup.
            if (WND_BaseElementsContainer.m_bInShowPopup && OpenedFloatingPopup != null)
            {
                OpenedFloatingPopup.Dispose();
            }
        }

        #endregion Static Members

        #region Public Members
        public UPLib.MONITOR_RESOLUTION FloatingPopupResolution
        {
            get { return m_floatingPopupResolution; }
            set { m_floatingPopupResolution = value; }
        }

        public ButtonItem OpenedFloatingPopup
        {
            get { return m_floatingPopupItem; }
            internal set { m_floatingPopupItem = value; }
        }

        public WNDM.WNDM_DefaultBarModel StatusBarMsgModel
        {
            get { return m_statusBarMsgModel; }
            set { m_statusBarMsgModel = value; }
        }

        // Returns the box enabled value when we're working with Office2007Renderer
        // For any other renderer returns enabled by default

        public bool ControlBoxEnabled
        {
            // Office2007 renderer
            get
            {
                // With any renderer other than WND_MpOffice2007Renderer, the getter reports true
                // and the setter does nothing.
                WND_MpOffice2007Renderer officeRenderer = GlobalManager.Renderer as WND_MpOffice2007Renderer;
                return (officeRenderer == null || officeRenderer.ControlBoxEnabled);
            }

            set
            {
                WND_MpOffice2007Renderer officeRenderer = GlobalManager.Renderer as WND_MpOffice2007Renderer;
                if (officeRenderer != null) { officeRenderer.ControlBoxEnabled = value; }
            }
        }

        /// <summary>
        /// The status bar model must be assigned before either overload is called, since both
        /// dereference it.
        /// </summary>
        public void ShowStatusBarMsg(string msg, int milisecondsTimeout, int showAtLeast)
        {
            m_statusBarMsgModel.SetTimeoutTextAtLeast(STATUSBAR_MSG, msg, milisecondsTimeout, showAtLeast);
        }
        public void ShowStatusBarMsg(string msg, int milisecondsTimeout)
        {
            m_statusBarMsgModel.SetTimeoutText(STATUSBAR_MSG, msg, milisecondsTimeout);
        }
        public void CloseMessageAlert()
        {
            WND_MessageAlert.CloseMessageAlert();

        }
        public void ShowMessageAlert(WND_ALERT_MSG_TYPE pType, Int32 pMsgID, string pMsgTitle, string pMsgText, Int32 pShowTime)
        {
            ShowMessageAlert(pType, pMsgID.ToString(), pMsgTitle, pMsgText, pShowTime);
        }
        /// <summary>
        /// Info alerts are not filtered here; only training alerts go through the checks below. A
        /// training alert is dropped when training alerts are turned off, when its lowercased ID is
        /// on the no-show list, or when its ID is empty.
        /// </summary>
        public void ShowMessageAlert(WND_ALERT_MSG_TYPE pType, string pMsgID, string pMsgTitle, string pMsgText, Int32 pShowTime)
        {
            if (  m_lstMsgNoShow == null)
            {
                GetMessagesNotToShow();
            }

            if (!m_bInitializedAlertBools)
            {
                InitAlertBools();
            }

            Boolean bShow = true;

            if(pType == WND_ALERT_MSG_TYPE.WND_AM_TRAINING && m_bShowTrainingAlerts == false)
            {
                bShow = false;
            }

            // The list stores lowercased IDs, so the lookup lowercases pMsgID as well.
            if (bShow == true && pType == WND_ALERT_MSG_TYPE.WND_AM_TRAINING && m_lstMsgNoShow.Contains(pMsgID.ToLower()))
            {
                bShow = false;
            }

            if (pType == WND_ALERT_MSG_TYPE.WND_AM_TRAINING && pMsgID == String.Empty)
            {
                bShow = false;
            }

            if (bShow == false)
                return;

            // If the alert with this ID is already displayed, it is not shown a second time.
            if (WND_MessageAlert.GetMessageId() == pMsgID)
            {
                return;
            }

         

            // A training alert is shown once per session: it goes on the no-show list in memory
            // only, without writing to the configuration.
            if (pType == WND_ALERT_MSG_TYPE.WND_AM_TRAINING)
            {
                AddMessageNotToShow(pMsgID, false);
            }

           
            // The focused window is captured before the alert opens and refocused afterwards, so
            // that showing the alert does not take focus from the user's control.
            IntPtr hWnd = Wnd_Win32NativeServices.GetFocus();

            WND_MessageAlert.ShowMessageAlert(pType, pMsgID, pMsgTitle, pMsgText, pShowTime);

            Control amendControl= Control.FromHandle(hWnd);

            if (amendControl != null)
            {
                amendControl.Focus();
            }

            
        }

        /// <summary>
        /// Opens a web browser with a requested URL
        /// </summary>
        /// <param name="sUrl">the requested URL</param>
        public void OpenUrl(string sUrl)
        {
            m_pUI.OpenUrl(sUrl);
        }

        /// <summary>
        /// Missing values default to true. A value that is present but not a valid boolean string
        /// makes Convert.ToBoolean throw.
        /// </summary>
        private void InitAlertBools()
        {
            CFG_ITree alertTree =  m_pUP.get_PathSubTreeOnlyWithValuesByLevel(UPLib.UP_LEVEL.UP_GROUP, ALERTS_CFG_PATH, null, 0);

            if (alertTree != null)
            {
                String szValue = alertTree.get_Value(ALERTS_SHOW_ALL_INFO);

                if (!String.IsNullOrEmpty(szValue))
                {
                    m_bShowInfoAlerts = Convert.ToBoolean(szValue);
                }
                else
                {
                    m_bShowInfoAlerts = true;
                }

                szValue = alertTree.get_Value(ALERTS_SHOW_ALL_TRAINING);

                if (!String.IsNullOrEmpty(szValue))
                {
                    m_bShowTrainingAlerts = Convert.ToBoolean(szValue);
                }
                else
                {
                    m_bShowTrainingAlerts= true;
                }
            }

            m_bInitializedAlertBools = true;
        }
        /// <summary>
        /// Builds the no-show list from the group-level "alerts" subtrees whose "show" value is
        /// false. Each subtree's key name is the message ID.
        /// </summary>
        private void GetMessagesNotToShow()
        {
            m_lstMsgNoShow = new List<string>();

            CFG_ITree AlertsTree = m_pUP.get_PathSubTreeOnlyWithValuesByLevel(UPLib.UP_LEVEL.UP_GROUP, ALERTS_CFG_PATH, null, 0);

            if (AlertsTree != null)
            {
                Int32 lMsgNum = AlertsTree.get_SubTreeNum("");

                for (Int32 i = 0; i < lMsgNum; i++)
                {
                    CFG_ITree curSubTree = AlertsTree.get_SubTrees("", i);

                    // A subtree with an unparsable "show" value makes Convert.ToBoolean throw; an
                    // absent (null) value is read as false.
                    Boolean bShow = Convert.ToBoolean(curSubTree.get_Value(ALERT_SHOW_VALUE_NAME));

                    if (bShow == false)
                    {
                        m_lstMsgNoShow.Add(curSubTree.KeyName);
                    }

                }


            }
        }

        /// <summary>
        /// Disable display of info messages
        /// </summary>
        /// <param name="bShow">If true the messages will be shown</param>
        public void SetShowInfoAlerts(bool bShow)
        {
            m_bShowInfoAlerts = bShow;
        }

        /// <summary>
        /// Disable display of training messages
        /// </summary>
        /// <param name="bShow">If true the messages will be shown</param>
        public void SetShowTrainingAlerts(bool bShow)
        {
            m_bShowTrainingAlerts = bShow;

        }

        /// <summary>
        /// IDs are stored lowercased so that they match the lookup in ShowMessageAlert.
        /// </summary>
        public void AddMessageNotToShow(string sMsgID, bool bWriteToCfg)
        {
            if (m_lstMsgNoShow == null)
            {
                GetMessagesNotToShow();
            }

            if (m_lstMsgNoShow.Contains(sMsgID.ToLower()) == false)
            {
                m_lstMsgNoShow.Add(sMsgID.ToLower());
            }

            if (bWriteToCfg == true)
            {
                // add elements to the CFG
                CFG_ITree alertTree =  m_pUP.get_PathSubTreeOnlyWithValuesByLevel(UPLib.UP_LEVEL.UP_GROUP, ALERTS_CFG_PATH, null, 0);

                // If the group level has no "alerts" subtree yet, an empty one is created under
                // the root and then read back.
                if (alertTree == null)
                {
                    alertTree = m_pUP.get_PathSubTreeOnlyWithValuesByLevel(UPLib.UP_LEVEL.UP_GROUP, "", null, 0);
                    CFG_SubTree alertTreeSubtree = new CFG_SubTree();
                    alertTreeSubtree = new CFG_SubTree();
                    alertTreeSubtree.InitEmptyTree();
                    alertTreeSubtree.RenameKey("", ALERTS_CFG_PATH);

                    m_pUP.AddOrReplaceSubTree("", alertTreeSubtree, UPLib.UP_LEVEL.UP_GROUP);

                    alertTree = m_pUP.get_PathSubTreeOnlyWithValuesByLevel(UPLib.UP_LEVEL.UP_GROUP, ALERTS_CFG_PATH, null, 0);

                }

                
                // The subtree is keyed by the lowercased ID with show=false, which is the form
                // GetMessagesNotToShow reads back.
                CFG_SubTree curSubTree = new CFG_SubTree();
                curSubTree.InitEmptyTree();
                curSubTree.RenameKey("", sMsgID.ToLower());
                curSubTree.set_Value(ALERT_SHOW_VALUE_NAME, "false");

                m_pUP.AddOrReplaceSubTree(ALERTS_CFG_PATH, curSubTree, UPLib.UP_LEVEL.UP_GROUP);

            
            }
        }

        /// <summary>
        /// The ID is lowercased, as the list stores it. When the list has not been loaded yet, every
        /// message counts as displayable.
        /// </summary>
        public Boolean CanMessageBeDisaplyed(string sMsgId)
        {
            return (m_lstMsgNoShow == null || m_lstMsgNoShow.Contains(sMsgId.ToLower()) == false);
        }
        /// <summary>
        /// Returns the screen largest free recatangle
        /// Coordinates are given as negative numbers, if an error occurs 
        /// </summary>
        /// <returns>The screen free rectangle, if an error occurs all the members of the rectangle are negative</returns>
        public Rectangle GetScreenFreeRect()
        {
            Point mousePos= Control.MousePosition;
            UILib.UI_IDesktop desktop = null;

            m_pUI.DesktopFromLongtitude(ref desktop, mousePos.X);

            if (desktop != null)
            {
                int m_Left=-1;
                int m_Top=-1;
                int m_Right=-1;
                int m_Bottom=-1;

                desktop.FindFreeRect(ref m_Left, ref m_Top, ref m_Right, ref m_Bottom);

                // Width and height come from right-left and bottom-top. For example, left 0, top
                // 0, right 1920, bottom 1040 gives 1920x1040.
                Rectangle retRc = new Rectangle(m_Left, m_Top, m_Right-m_Left, m_Bottom-m_Top);
                
                return retRc;
            }
            else
            {
                // The failure value is all -1, so its width and height are negative too.
                return new Rectangle(-1, -1, -1, -1);
            }
        }

        /// <summary>
        /// Returns the best dialog location, according to current mouse location and the dialog size.
        /// If only part of the dialog can be seen, the location will be adjusted to
        /// be fully visible
        /// </summary>
        /// <param name="nDlgWhidth">Dialog whidth</param>
        /// <param name="nDlgHeight">Dialog height</param>
        /// <returns>Best dialog left top coordinates, the location includes the dialog caption</returns>
        public Point GetBestDlgLocation(int nDlgWhidth, int nDlgHeight)
        {
            int monitor = -1;
            Point mousePos = Control.MousePosition;
            m_pUI.MonitorFromLongitude(ref monitor, mousePos.X);

            // The excess past the monitor's right and bottom edges is subtracted from the mouse
            // position. For example, mouse X 1800 with width 300 and right edge 1920 gives 180, so
            // X becomes 1620. Overflow past the left or top edge is not adjusted.
            int rightDif = mousePos.X + nDlgWhidth - m_pUI.get_MonitorRight(monitor);
            int bottomDif = mousePos.Y + nDlgHeight - m_pUI.get_MonitorBottom(monitor);
                    

            // Check if part of the dialog is outside the desktop, if yes adjust it
            if (rightDif > 0)
            {
                mousePos.X -= rightDif;
            }

            if (bottomDif > 0)
            {
                mousePos.Y -= bottomDif;
            }

            return mousePos;
        }

        /// <summary>
        /// Brings every visible top-level window of the application (one per desktop) to the front.
        /// </summary>
        public void BringAllDesktopsToFront()
        {
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                if (f.Visible && f.TopLevel && f.Owner == null)
                    forms.Add(f);
            }
            foreach (Form f in forms)
            {
                f.BringToFront();
            }
        }

        /// <summary>
        /// Returns the hWnd that is holding the focus
        /// </summary>
        /// <returns>Handle to the hWnd which is holding the focus, if no window is holding the focus the NULL 
        /// will be returnd.</returns>
        public IntPtr GetHwndFromFocus()
        {
            return Wnd_Win32NativeServices.GetFocus();
        }

        /// <summary>
        /// Returns the height in pixels of Windows taskbar if one exists.
        /// </summary>
        /// <returns>Windows taskbar height, 0 if no Windows taskbar exists.</returns>
        public int GetWindowsTaskbarHeight()
        {
            Size desktopSize = SystemInformation.PrimaryMonitorSize;
            Size windowSize = SystemInformation.PrimaryMonitorMaximizedWindowSize;

            // For example, monitor height 1080, maximized height 1050 and frame border 4 give 34.
            return desktopSize.Height - windowSize.Height + SystemInformation.FrameBorderSize.Height;
        }

        /// <summary>
        /// Gets the fitting image list containing the fitting images according to monitor resolution
        /// </summary>
        /// <param name="res">resolution</param>
        /// <returns>The Image list</returns>
        public ImageList GetLargeImageList(UPLib.MONITOR_RESOLUTION res)
        {
            // The medium resolution uses the low-resolution lists throughout these getters. A
            // resolution value outside the three cases returns null.
            ImageList retImageList=null;
            switch (res)
            {
                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.HighResImageList.GetLargeImageList();

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetLargeImageList();

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetLargeImageList();

                    break;
            }

            return retImageList;
        }

        /// <summary>
        /// Gets the fitting image list containing the fitting images according to monitor resolution
        /// </summary>
        /// <param name="res">resolution</param>
        /// <returns>The Image list</returns>
        public ImageList GetMediumImageList(UPLib.MONITOR_RESOLUTION res)
        {
            ImageList retImageList = null;
            switch (res)
            {
                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.HighResImageList.GetMediumImageList();

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetMediumImageList();

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetMediumImageList();

                    break;
            }

            return retImageList;
        }


        /// <summary>
        /// Gets the fitting image list containing the fitting images according to monitor resolution
        /// </summary>
        /// <param name="res">resolution</param>
        /// <returns>The Image list</returns>
        public ImageList GetMedium2ImageList(UPLib.MONITOR_RESOLUTION res)
        {
            ImageList retImageList = null;
            switch (res)
            {
                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.HighResImageList.GetMedium2ImageList();

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetMedium2ImageList();

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetMedium2ImageList();

                    break;
            }

            return retImageList;
        }


        /// <summary>
        /// Gets the fitting image list containing the fitting images according to monitor resolution
        /// </summary>
        /// <param name="res">resolution</param>
        /// <returns>The Image list</returns>
        public ImageList GetSmallImageList(UPLib.MONITOR_RESOLUTION res)
        {
            ImageList retImageList = null;
            switch (res)
            {
                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.HighResImageList.GetSmallImageList();

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM:
                    if (m_bPatch2TakeMediumInsteadOfLowRes)
                    {
                        retImageList = ImageListContainer.GlobalImageListContainer.Instance.MediumResImageList.GetSmallImageList();
                    }
                    else
                    {
                        retImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetSmallImageList();
                    }

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetSmallImageList();

                    break;
            }

            return retImageList;
        }

        /// <summary>
        /// Gets the fitting image list containing the fitting images according to monitor resolution
        /// </summary>
        /// <param name="res">resolution</param>
        /// <returns>The Image list</returns>
        public ImageList GetHorizontalImageList(UPLib.MONITOR_RESOLUTION res)
        {
            ImageList retImageList = null;
            switch (res)
            {
                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.HighResImageList.GetHorizontalImageList();

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetHorizontalImageList();

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetHorizontalImageList();

                    break;
            }

            return retImageList;
        }


        /// <summary>
        /// Gets the fitting image list containing the fitting images according to monitor resolution
        /// </summary>
        /// <param name="res">resolution</param>
        /// <returns>The Image list</returns>
        public ImageList GetSemiLargeImageList(UPLib.MONITOR_RESOLUTION res)
        {
            ImageList retImageList = null;
            switch (res)
            {
                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.HighResImageList.GetSemiLargeImageList();

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetSemiLargeImageList();

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW:

                    retImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetSemiLargeImageList();

                    break;
            }

            return retImageList;
        }

        /// <summary>
        /// Gets the fitting image list containing the fitting images according to monitor resolution
        /// </summary>
        /// <param name="res">resolution</param>
        /// <returns>The Image list Index</returns>
        public int GetLargeImageIndex(UPLib.MONITOR_RESOLUTION res, string tag)
        {
            int listIndex = -1;
            switch (res)
            {
                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.HighResImageList.GetLargeImageIndex(tag);

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetLargeImageIndex(tag);

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetLargeImageIndex(tag);

                    break;
            }

            return listIndex;
        }

        /// <summary>
        /// Gets the fitting image list containing the fitting images according to monitor resolution
        /// </summary>
        /// <param name="res">resolution</param>
        /// <returns>The Image list Index</returns>
        public int GetMediumImageIndex(UPLib.MONITOR_RESOLUTION res, string tag)
        {
            int listIndex = -1;
            switch (res)
            {
                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.HighResImageList.GetMediumImageIndex(tag);

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetMediumImageIndex(tag);

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetMediumImageIndex(tag);

                    break;
            }

            return listIndex;

        }


        /// <summary>
        /// Gets the fitting image list containing the fitting images according to monitor resolution
        /// </summary>
        /// <param name="res">resolution</param>
        /// <returns>The Image list Index</returns>
        public int GetSmallImageIndex(UPLib.MONITOR_RESOLUTION res, UPLib.GRAPHIC_CONTEXT_TYPE eGCType, string tag)
        {
            int listIndex = -1;
            // Grayscale tries the ".bw.png" variant first and falls back to the plain tag when
            // that variant is not found. For example, "a.png" becomes "a.bw.png" first.
            if (eGCType == UPLib.GRAPHIC_CONTEXT_TYPE.GCT_GRAYSCALE)
            {
                // tag ends with .png -> need to append .bw.png
                tag  = tag.Replace(".png", ".bw.png");
                listIndex = GetSmallImageIndex(res, tag);
                if (listIndex == -1)
                {
                    tag = tag.Replace(".bw.png", ".png");
                    listIndex = GetSmallImageIndex(res, tag);
                }
            }
            else
            {
                listIndex = GetSmallImageIndex(res, tag);
            }

            return listIndex;
        }

        /// <summary>
        /// Gets the fitting image list containing the fitting images according to monitor resolution
        /// </summary>
        /// <param name="res">resolution</param>
        /// <returns>The Image list Index</returns>
        
        
        public int GetSmallImageIndex(UPLib.MONITOR_RESOLUTION res, string tag)
        {
            int listIndex = -1;
            switch (res)
            {
                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.HighResImageList.GetSmallImageIndex(tag);

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM:

                    // Only the listed image bar icons come from the medium-resolution list at
                    // medium resolution.
                    if (Array.IndexOf<string>(m_patch4ImageBarSmallIcons, tag) != -1)
                    {
                        listIndex = ImageListContainer.GlobalImageListContainer.Instance.MediumResImageList.GetSmallImageIndex(tag);
                    }
                    else
                    {
                        listIndex = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetSmallImageIndex(tag);
                    }

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetSmallImageIndex(tag);

                    break;
            }

            return listIndex;
        }

        /// <summary>
        /// Gets the fitting image list containing the fitting images according to monitor resolution
        /// </summary>
        /// <param name="res">resolution</param>
        /// <returns>The Image list Index</returns>
        public int GetHorizontalImageIndex(UPLib.MONITOR_RESOLUTION res, string tag)
        {
            int listIndex = -1;
            switch (res)
            {
                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.HighResImageList.GetHorizontalImageIndex(tag);

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetHorizontalImageIndex(tag);

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetHorizontalImageIndex(tag);

                    break;
            }

            return listIndex;
        }

        /// <summary>
        /// Gets the fitting image list containing the fitting images according to monitor resolution
        /// </summary>
        /// <param name="res">resolution</param>
        /// <returns>The Image list Index</returns>
        public int GetSemiLargeImageIndex(UPLib.MONITOR_RESOLUTION res, string tag)
        {
            int listIndex = -1;
            switch (res)
            {
                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.HighResImageList.GetSemiLargeImageIndex(tag);

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetSemiLargeImageIndex(tag);

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW:

                    listIndex = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList.GetSemiLargeImageIndex(tag);

                    break;
            }

            return listIndex;
        }

        /// <summary>
        /// Returns true if the tag (without the large|medium|semilarge) exists in the images list, false otherwise
        /// </summary>
        /// <param name="tag">The requested key</param>
        /// <returns></returns>
        public bool DoesTagHaveImage(string tag)
        {
            // Always checks the low-resolution lists, in the order large, small, medium and then
            // semi-large.
            string key =  ImageListContainer.GlobalImageListContainer.Instance.GetImageKeyFromTag(tag);
            UPLib.MONITOR_RESOLUTION res = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;

            bool has = GetLargeImageList(res).Images.Keys.Contains(key);

            if(has == false)
            {
                has = GetSmallImageList(res).Images.Keys.Contains(key);
            }

            if(has == false)
            {
                has = GetMediumImageList(res).Images.Keys.Contains(key);
            }

            if (has == false)
            {
                has = GetSemiLargeImageList(res).Images.Keys.Contains(key);
            }

            return has;
        }

        /// <summary>
        /// Returns a Large Image from the requested tag
        /// </summary>
        /// <param name="tag">The requested image tag</param>
        /// <returns>the image that has been requested</returns>
        public Image GetLargeImage(Int64 lRes, string tag)
        {
            // The lRes value is cast straight to the enum. A value outside the three cases gives a
            // null list, and the indexer then throws.
            Image retImage = GetLargeImageList((UPLib.MONITOR_RESOLUTION)lRes).Images[tag];
            return retImage;
        }

        /// <summary>
        /// Returns a Medium Image from the requested tag
        /// </summary>
        /// <param name="tag">The requested image tag</param>
        /// <returns>the image that has been requested</returns>
        public Image GetMediumImage(Int64 lRes, string tag)
        {
            Image retImage = GetMediumImageList((UPLib.MONITOR_RESOLUTION)lRes).Images[tag];
            return retImage;
        }

        /// <summary>
        /// Returns a Medium Image from the requested tag
        /// </summary>
        /// <param name="tag">The requested image tag</param>
        /// <returns>the image that has been requested</returns>
        public Image GetMedium2Image(Int64 lRes, string tag)
        {
            Image retImage = GetMedium2ImageList((UPLib.MONITOR_RESOLUTION)lRes).Images[tag];
            return retImage;
        }

        /// <summary>
        /// Returns a Small Image from the requested tag
        /// </summary>
        /// <param name="tag">The requested image tag</param>
        /// <returns>the image that has been requested</returns>
        public Image GetSmallImage(Int64 lRes, string tag)
        {
            Image retImage = GetSmallImageList((UPLib.MONITOR_RESOLUTION)lRes).Images[tag];
            return retImage;
        }

        /// <summary>
        /// retrieve the requested size according to monitor resolution
        /// </summary>
        /// <param name="res">monitor resolution</param>
        /// <param name="logicButtonSize">what kind of butotn we're dealing with</param>
        /// <returns>Fitting Button size</returns>
        public System.Drawing.Size GetResolutionDepandantButtonSize(UPLib.MONITOR_RESOLUTION res,ImageListContainer.eLogicButtonsSize logicButtonSize)
        {
            ImageListContainer.BaseImageListContainer baseImageList =null;

            switch (res)
            {
                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH:

                    baseImageList = ImageListContainer.GlobalImageListContainer.Instance.HighResImageList;
                    
                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM:

                    baseImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList;

                    break;

                case UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW:

                    baseImageList = ImageListContainer.GlobalImageListContainer.Instance.LowResImageList;

                    break;
            }


            // An unrecognized resolution leaves baseImageList null, and this call then throws.
            return baseImageList.GetResolutionDepandantButtonSize(logicButtonSize);
            

        }


        public void SetMedium2ButtonImages(ButtonX btn, UPLib.MONITOR_RESOLUTION eRes)
        {
            // Needs a non-null btn.Tag. The images are looked up as Tag plus ".normal.png",
            // ".hover.png", ".disabled.png" and ".pressed.png".
            btn.Image = Wnd_UiServices.Instance.GetMedium2Image((int)eRes, btn.Tag.ToString() + ".normal.png"); ;
            btn.HoverImage = Wnd_UiServices.Instance.GetMedium2Image((int)eRes, btn.Tag.ToString() + ".hover.png");
            btn.DisabledImage = Wnd_UiServices.Instance.GetMedium2Image((int)eRes, btn.Tag.ToString() + ".disabled.png");
            btn.PressedImage = Wnd_UiServices.Instance.GetMedium2Image((int)eRes, btn.Tag.ToString() + ".pressed.png");
        }

        public void SetLargeButtonImages(ButtonX btn, UPLib.MONITOR_RESOLUTION eRes)
        {
            btn.Image = Wnd_UiServices.Instance.GetLargeImage((int)eRes, btn.Tag.ToString() + ".normal.png"); ;
            btn.HoverImage = Wnd_UiServices.Instance.GetLargeImage((int)eRes, btn.Tag.ToString() + ".hover.png") ;
            btn.DisabledImage = Wnd_UiServices.Instance.GetLargeImage((int)eRes, btn.Tag.ToString() + ".disabled.png"); ;
            btn.PressedImage = Wnd_UiServices.Instance.GetLargeImage((int)eRes, btn.Tag.ToString() + ".pressed.png");
        }

        public UPLib.MONITOR_RESOLUTION GetMonitorResolutionAccordingToPoint  (Point p)
        {
            int monitor = 0;
            m_pUI.MonitorFromLongitude(ref monitor, p.X);
            UPLib.MONITOR_RESOLUTION eRes = m_pUI.get_MonitorResolution(monitor);

            return eRes;
        }


        public int GetMonitorBitsPerPixelAccordingToPoint(Point p)
        {
            int monitor = 0;
            m_pUI.MonitorFromLongitude(ref monitor, p.X);
            int lBitsPerPixel = m_pUI.get_MonitorBitsPerPel(monitor);
            return lBitsPerPixel;
        }

        /// <summary>
        /// Each resolution reads from its own configuration folder. An unknown value yields "", so
        /// the path is read from the root of the scale tree.
        /// </summary>
        protected string GetPathAccording2Resolution(UPLib.MONITOR_RESOLUTION eRes)
        {
            string sPath = "";
            if (eRes == UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW)
            {
                sPath = "configuration1\\";
            }
            else if (eRes == UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH)
            {
                sPath = "configuration2\\";
            }
            else if (eRes == UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM)
            {
                sPath = "configuration3\\";
            }

            return sPath;
        }

        public int GetCfgIntValueAccordingToResolution(UPLib.MONITOR_RESOLUTION eRes, string path)
        {
            int retVal = -1;

            // The "appearance\\scale" subtree is loaded once and cached. If loading returns null,
            // it is retried on the next call.
            if (scale_CFG == null)
            {
                scale_CFG = m_pUP.get_SubTreeOnlyWithValues("appearance\\scale");
            }

            if (scale_CFG != null)
            {
                
                path = GetPathAccording2Resolution(eRes) + path;
                // Returns -1 when the value is missing, and also when the configuration tree is
                // not available.
                retVal = scale_CFG.get_DefaultIntValue(path, -1);
            }

            return retVal;
        }

        public double GetCfgDoubleValueAccordingToResolution(UPLib.MONITOR_RESOLUTION eRes, string path)
        {
            double retVal = -1.0;

            if (scale_CFG == null)
            {
                 scale_CFG = m_pUP.get_SubTreeOnlyWithValues("appearance\\scale");
            }

            if (scale_CFG != null)
            {
                path = GetPathAccording2Resolution(eRes) + path;
                retVal = scale_CFG.get_DefaultDoubleValue(path, -1);
            }

            return retVal;
        }

        /// <summary>
        /// the function read the appearance/tabs_mode (basic and advanced appearance modes),
        /// read the appearance/tabs_mode/private_tabs_mode (private tabs mode, in case a user ha been selected)
        /// and profiles\\'CurrentProfile'/basic_tabs (tabs for the current profile in case of )
        /// currently there is no support for pages mode in pages_based bars
        /// </summary>
        ///
        public void ReadBasicTabsPerProfile(string currentProfile)
        {
            CFG_ITree tabsCfg;
            string basicTabCaption;
            WNDM.TabsModePerProfile defaultTabsMode = null;
            WNDM.TabsModePerProfile profileTabsMode = null;
            WNDM.TabsModePerProfile currentTabsMode = null;

            WNDM.WNDM_TabsContainerModel.CurrentProfile = currentProfile;

            CFG_ITree tmpCfgTree = Wnd_UiServices.m_pUP.get_SubTreeOnlyWithValues("appearance\\tabs_mode");
            if (tmpCfgTree != null)
            {
                // "none" means no private tabs mode is set. WriteUserTabsMode compares against
                // this original value.
                WNDM.WNDM_TabsContainerModel.OrigGlobalUserTabsMode = tmpCfgTree.get_DefaultValue("private_tabs_mode", "none");
                WNDM.WNDM_TabsContainerModel.GlobalUserTabsMode = WNDM.WNDM_TabsContainerModel.OrigGlobalUserTabsMode;					
            }

            tmpCfgTree = Wnd_UiServices.m_pUP.get_SubTreeOnlyWithValues("profiles");
            if (tmpCfgTree != null)
            {
                int iProfilesNum = tmpCfgTree.get_SubTreeNum("");
                for (int iProfile = 0; iProfile < iProfilesNum; iProfile++)
                {
                    tabsCfg = tmpCfgTree.get_SubTrees("", iProfile);
                    string sProfileID = tabsCfg.get_DefaultValue("profile_id", "");
                    if (sProfileID != null && !sProfileID.Equals(""))
                    {
                        // Only the current profile and the "default" profile are loaded. A profile
                        // without its own tabs_mode takes default\\tabs_mode, or "advance" when
                        // that is missing too.
                        if (sProfileID.Equals(currentProfile) || sProfileID.Equals ("default"))
                        {
                            profileTabsMode = new WNDM.TabsModePerProfile();

                            profileTabsMode.ProfileTabsMode = tabsCfg.get_DefaultValue("tabs_mode","");
                            if (profileTabsMode.ProfileTabsMode == null || profileTabsMode.ProfileTabsMode == "")
                            {
                                // the root model is the default
                                profileTabsMode.ProfileTabsMode = tmpCfgTree.get_DefaultValue("default\\tabs_mode", "advance");
                            }
                            int uiTabsNum = tabsCfg.get_ValueNum("basic_tabs");
                            for (int iTab = 0; iTab < uiTabsNum; iTab++)
                            {
                                basicTabCaption = tabsCfg.get_Values("basic_tabs", iTab);
                                profileTabsMode.AddBasicTab(basicTabCaption);
                            }

                            // The default profile is held back and registered only if the current
                            // profile is not found; profileTabsMode goes back to the current
                            // profile's, wherever the default stands.
                            if (sProfileID.Equals("default"))
                            {
                                defaultTabsMode = profileTabsMode;
                                profileTabsMode = currentTabsMode;
                            }
                            else
                            {
                                currentTabsMode = profileTabsMode;
                                WNDM.WNDM_TabsContainerModel.add_tabs_per_profile(sProfileID, profileTabsMode);
                            }
                        }
                    }
                }
                // If there is no default profile in the configuration, a built-in default of
                // "advance" mode with a single basic tab is used.
                if (defaultTabsMode == null)
                {
                    // something did not happen in CFG
                    defaultTabsMode = new WNDM.TabsModePerProfile();
                    defaultTabsMode.ProfileTabsMode = "advance";
                    defaultTabsMode.AddBasicTab("img.light.tab");
                }
                // Here profileTabsMode is non-null only when the current profile was found. In
                // that case an empty basic tab list inherits the default tabs.
                if (profileTabsMode != null)
                {
                    if (profileTabsMode.BasicTabsList.Count == 0)
                    {
                        profileTabsMode.AddBasicTabList(defaultTabsMode.BasicTabsList);
                    }
                }
                else
                {
                    WNDM.WNDM_TabsContainerModel.add_tabs_per_profile(WNDM.WNDM_TabsContainerModel.CurrentProfile, defaultTabsMode);
                }
            }
        }

        // patch for writing the private tabs mode into user preferences, if ever changed during the session.
        public void WriteUserTabsMode()
        {
            // The private tabs mode is written only when it differs from the value read at
            // startup. When there was no original value, it is written unless it is "none".
            CFG_ITree tmpCfgTree = (CFG_ITree)Wnd_UiServices.m_pUP;
            string origPrivateTabsMode = WNDM.WNDM_TabsContainerModel.OrigGlobalUserTabsMode;
            string globalPrivateTabsMode = WNDM.WNDM_TabsContainerModel.GlobalUserTabsMode;
            if (origPrivateTabsMode != null)
            {
                if (!(origPrivateTabsMode.Equals(globalPrivateTabsMode)))
                {
                    tmpCfgTree.set_Value("appearance\\tabs_mode\\private_tabs_mode", globalPrivateTabsMode);
                }
            }
            else if (!(globalPrivateTabsMode.Equals("none")))
            {
                tmpCfgTree.set_Value("appearance\\tabs_mode\\private_tabs_mode", globalPrivateTabsMode);
            }
        }
        /// <summary>
        /// The renderer is installed once. Later calls do nothing even if the renderer was replaced
        /// elsewhere.
        /// </summary>
        public void SetGlobalRenderer()
        {
            if (!bGlobalRendererWasSet)
            {
                GlobalManager.Renderer = new WND_MpOffice2007Renderer();
                bGlobalRendererWasSet = true;
            }
        }

        public System.Drawing.RectangleF MeasureDisplayStringWidth(Graphics graphics, string text, Font font)
        {
            StringFormat format = new StringFormat();
            // The measuring is limited to a 1000x1000 layout rectangle, so longer text wraps or
            // clips and the bounds stop at that area.
            RectangleF rect = new RectangleF(0, 0, 1000, 1000);
            CharacterRange[] ranges = { new CharacterRange(0, text.Length) };
            Region[] regions = new Region[1];

            format.SetMeasurableCharacterRanges(ranges);
            // Trailing spaces are counted, so "ab  " measures wider than "ab".
            format.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

            regions = graphics.MeasureCharacterRanges(text, font, rect, format);
            rect = regions[0].GetBounds(graphics);

            return rect;
        }

        /// <summary>
        /// Only FormatException is caught. A null value throws NullReferenceException, and an
        /// out-of-range number throws OverflowException.
        /// </summary>
        public bool IsNumeric(Object value)
        {
            try
            {
                double.Parse(value.ToString(), System.Globalization.NumberStyles.Any);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public static Byte[] StrToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        /// <summary>
        /// True when the window under the mouse is the control itself or a child at any depth.
        /// Windows that are not WinForms controls give false.
        /// </summary>
        public bool MouseOnWnd(Control control)
        {
            bool fMouseOnWnd = false;

            Point point = Control.MousePosition;
            IntPtr pointWnd = Wnd_Win32NativeServices.WindowFromPoint(point);

            Control c = Control.FromHandle(pointWnd);

            if (c != null)
            {
                if (c == control)
                {
                    fMouseOnWnd = true;
                }
                else
                {
                    for (Control p = c.Parent; p != null; p = p.Parent)
                    {
                        if (p == control)
                        {
                            fMouseOnWnd = true;
                            break;
                        }
                    }
                }
            }

            return fMouseOnWnd;
        }

        /// <summary>
        /// True when the focused window is the control or one of its descendants. Returns false
        /// when nothing is focused or the focus is not on a WinForms control.
        /// </summary>
        public bool AmIFocused(Control control)
        {
            bool fAmIFocused = false;

            IntPtr focus = Wnd_Win32NativeServices.GetFocus();

            Control c = Control.FromHandle(focus);
            if (c == control)
            {
                fAmIFocused = true;
            }
            else if (c != null)
            {
                for (Control p = c.Parent; p != null; p = p.Parent)
                {
                    if (p == control)
                    {
                        fAmIFocused = true;
                        break;
                    }
                }
            }

            return fAmIFocused;
        }

        #endregion Public Members
     }
}
