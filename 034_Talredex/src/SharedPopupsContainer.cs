using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections.Generic;

namespace Talredex
{
    /// <summary>
    /// This control contains all the ribbons with the shared popups.
    /// (All the popus that should be able to be reused in more than one place)
    /// </summary>
    public partial class SharedPopupsContainer : TALREDEX_UserControl
    {
        /// <summary>
        /// Holds the components created by the designer. It stays null when none were created,
        /// which is why Dispose checks it before use.
        /// </summary>
        private IContainer components = null;
        private RibbonTabItem ribbonTabItem1;
        private RibbonTabItem ribbonTabItem2;
        private RibbonControl m_ribbonControl;
        private RibbonPanel ribbonPanel1;
        private RibbonBar ribbonBar1;
        private RibbonPanel ribbonPanel2;
        private RibbonTabItem ribbonTabItem3;
        private RibbonTabItem ribbonTabItem4;
        private Office2007StartButton office2007StartButton1;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private GalleryContainer galleryContainer1;
        private LabelItem labelItem8;
        private ButtonItem buttonItem8;
        private ButtonItem buttonItem9;
        private ButtonItem buttonItem10;
        private ButtonItem buttonItem11;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem1;
        private TALREDEX_MpItemContainer imagePopupMytabContainer;
        private TALREDEX_MpSmallButtonItem tissueDefinition;
        private TALREDEX_MpSmallButtonItem imgEnhance;
        private DevComponents.DotNetBar.ButtonItem imgEnhanceShare;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem139;
        private DevComponents.DotNetBar.ButtonItem buttonItem97;
        private TALREDEX_MpSmallButtonItem mprExportSeries;
        private DevComponents.DotNetBar.ButtonItem buttonItem124;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem76;
        private DevComponents.DotNetBar.ButtonItem buttonItem125;
        private TALREDEX_MpSmallButtonItem copyImage;
        private TALREDEX_MpSmallButtonItem imgPma;
        private TALREDEX_MpSmallButtonItem buttonItem78;
        private DevComponents.DotNetBar.ButtonItem Share;
        private TALREDEX_MpSmallButtonItem changeImag;
        private DevComponents.DotNetBar.ButtonItem changeImgShare;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem55;
        private TALREDEX_MpSmallButtonItem groupLayout;
        private TALREDEX_MpSmallButtonItem unlink;
        private TALREDEX_MpSmallButtonItem fullScreen;
        private TALREDEX_MpSmallButtonItem editStudyData;
        private TALREDEX_MpSmallButtonItem showPriors;
        private DevComponents.DotNetBar.ButtonItem popupPanoramicOffset;
        private TALREDEX_MpLabelItem panoramicOffsetLabel;
        private TALREDEX_MpSmallButtonItem panoramicOffset0DegsButton;
        private TALREDEX_MpSmallButtonItem panoramicOffset90DegsButton;
        private DevComponents.DotNetBar.ButtonItem removeFromMyTabPopup;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem19;
        private TALREDEX_MpSmallButtonItem removeFromMyTab;
        private TALREDEX_MpSmallButtonItem moveLeft;
        private TALREDEX_MpSmallButtonItem moveRight;
        private TALREDEX_MpLabelItem myTabResetLabelR;
        private TALREDEX_MpSmallButtonItem resetMyTabR;
        private DevComponents.DotNetBar.ButtonItem imageMyTabRemove;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem20;
        private TALREDEX_MpSmallButtonItem removeFromImageMyTab;
        private TALREDEX_MpSmallButtonItem imgMoveLeft;
        private TALREDEX_MpSmallButtonItem imgMoveRight;
        private TALREDEX_MpLabelItem imgMyTabResetLabel;
        private TALREDEX_MpSmallButtonItem resetImgMyTab;
        private DevComponents.DotNetBar.ButtonItem defaultTab;
        private TALREDEX_MpSmallButtonItem setAsDefautTab;
        private TALREDEX_MpSmallButtonItem cleanDefaultTab;
        private DevComponents.DotNetBar.ButtonItem popupGDADrop;
        private TALREDEX_MpSmallButtonItem gdaDropLinkGroupsButton;
        private TALREDEX_MpSmallButtonItem gdaDropViewasButton;
        private DevComponents.DotNetBar.ButtonItem gdaDropViewasShareButton;
        private TALREDEX_MpSmallButtonItem gdaDropCompareButton;
        private TALREDEX_MpSmallButtonItem gdaDropCopyButton;
        private TALREDEX_MpSmallButtonItem gdaDropMoveButton;
        private DevComponents.DotNetBar.ButtonItem popupReferenceBoxReset;
        private TALREDEX_MpLabelItem refboxResetLabel;
        private DevComponents.DotNetBar.ButtonItem addToMyTabPopup;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem18;
        private TALREDEX_MpSmallButtonItem addToMyTab;
        private TALREDEX_MpSmallButtonItem addToImageMyTab;
        private TALREDEX_MpSmallButtonItem assisnShortcut;
        private DevComponents.DotNetBar.ButtonItem buttonItem14;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem1;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem1;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem2;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpLargeButtonItem76;
        private TALREDEX_MpLabelItem talreDex_MpSmallButtonItem41;
        private DevComponents.DotNetBar.ButtonItem buttonItem15;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem2;
        private TALREDEX_MpSmallButtonItem buttonItem117;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem32;
        private DevComponents.DotNetBar.ButtonItem buttonItem16;
        private DevComponents.DotNetBar.ButtonItem imgGeneralZoomReset;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem3;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem3;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem15;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem4;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem20;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem16;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem21;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem22;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem23;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem24;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonViewerZoomSync;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem93;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpLargeButtonItem88;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem26;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem27;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem28;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem29;
        private DevComponents.DotNetBar.ButtonItem buttonItem96;
        private TALREDEX_MpLargeButtonItem cine;
        private TALREDEX_MpItemContainer cineContainer;
        private TALREDEX_MpMediumButtonItem cinePreview;
        private TALREDEX_MpMediumButtonItem stepBkwd;
        private TALREDEX_MpMediumButtonItem stepFwd;
        private TALREDEX_MpMediumButtonItem cineFwd;
        private TALREDEX_MpMediumButtonItem cineBkwd;
        private TALREDEX_MpMediumButtonItem fwdBkwd;
        private TALREDEX_MpMediumButtonItem cineFps;
        private TALREDEX_MpMediumButtonItem cineReset;
        private TALREDEX_MpMediumButtonItem cineSetStates;
        private TALREDEX_MpMediumButtonItem cinePhase;
        private TALREDEX_MpMediumButtonItem cineStop;
        private TALREDEX_MpMediumButtonItem cineSave;
        private TALREDEX_MpLargeButtonItem talreDex_MpLargeButtonItem112;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem4;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem46;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem45;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem48;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem49;
        private TALREDEX_MpLargeButtonItem talreDex_MpLargeButtonItem102;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem39;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem40;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem65;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem146;
        private DevComponents.DotNetBar.ButtonItem buttonItem41;
        private TALREDEX_MpLargeButtonItem talreDex_MpLargeButtonItem113;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem5;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem50;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem51;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpLargeButtonItem114;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem9;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem52;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem53;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem54;
        private RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ButtonItem buttonItem104;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem6;
        private TALREDEX_MpSmallButtonItem reverseSortBtn;
        private DevComponents.DotNetBar.ButtonItem HighlightShare;
        private TALREDEX_MpSmallButtonItem ToggleHighlight;
        private DevComponents.DotNetBar.ButtonItem zoomSyncShare;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem94;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem95;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem96;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpSmallButtonItem79;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem85;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem86;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpSmallButtonItem66;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem67;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem68;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem84;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpSmallButtonItem80;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem81;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem82;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem83;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpLargeButtonItem115;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem110;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem112;
        private TALREDEX_MpLargeButtonItem talreDex_MpLargeButtonItem118;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem69;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem70;
        private TALREDEX_MpLargeButtonItem talreDex_MpLargeButtonItem117;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem64;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpLargeButtonItem116;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem12;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem56;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem57;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem58;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem59;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem60;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem11;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem61;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem62;
        private LabelItem labelItem1;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem63;
        private RibbonPanel ribbonPanel3;
        private RibbonTabItem ribbonTabItem5;
        private RibbonPanel ribbonPanel4;
        private RibbonTabItem ribbonTabItem6;
        private TALREDEX_MpLargeButtonItem imagePopup;
        private RibbonBar ribbonBar3;
        private DevComponents.DotNetBar.ButtonItem popupImageMenu;
        private TALREDEX_MpItemContainer fpImagePopupDynamicContainer;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem17;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem7;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem8;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpLargeButtonItem122;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem116;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem117;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem118;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem31;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem119;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem120;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem121;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem122;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem123;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem124;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem125;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem126;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem127;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem128;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem129;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem130;
        private DevComponents.DotNetBar.ButtonItem buttonItem74;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem131;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem132;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem133;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem134;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem135;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem136;
        private DevComponents.DotNetBar.ButtonItem buttonItem25;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem137;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem138;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem90;
        private TALREDEX_MpSmallButtonItem load;
        private TALREDEX_MpSmallButtonItem PMUI_SeriesPopup;
        private TALREDEX_MpSmallButtonItem PMUIStudyListPopup;
        private TALREDEX_MpSmallButtonItem Query;
        private TALREDEX_MpSmallButtonItem LoadStudy;
        private TALREDEX_MpSmallButtonItem LoadKeyImage;
        private TALREDEX_MpSmallButtonItem LoadSignSeries;
        private TALREDEX_MpSmallButtonItem PMUIStudyListHeaderPopup;
        private ButtonItem layoutGenericMyLayoutsPopup;
        private TALREDEX_MpSmallButtonItem resetMyLayoutsButton;
        private TALREDEX_MpItemContainer talreDex_MpItemContainer1;
        private ButtonItem gdaOtherPanelDropPopup;
        private TALREDEX_MpSmallButtonItem gdaOtherPanelViewAs;
        private TALREDEX_MpSmallButtonItem displayStudyONMOnitor;
        private TALREDEX_MpSmallButtonItem displayStudyOnAllMonitors;
        private TALREDEX_MpSmallButtonItem displayStudyByDP;
        private TALREDEX_MpSmallButtonItem replaceStudyHere;
        private TALREDEX_MpSmallButtonItem gdaOtherPanelDropViewasShared;
        private DevComponents.DotNetBar.ButtonItem buttonItem20;
        private TALREDEX_MpMediumButtonItem talreDex_MpMediumButtonItem126;
        private TALREDEX_MpMediumButtonItem talreDex_MpMediumButtonItem127;
        private TALREDEX_MpMediumButtonItem talreDex_MpMediumButtonItem128;
        private TALREDEX_MpMediumButtonItem talreDex_MpMediumButtonItem129;
        private TALREDEX_MpMediumButtonItem talreDex_MpMediumButtonItem130;
        private TALREDEX_MpMediumButtonItem talreDex_MpMediumButtonItem131;
        private TALREDEX_MpMediumButtonItem talreDex_MpMediumButtonItem99;
        private TALREDEX_MpSmallButtonItem unmarkKey;
        private TALREDEX_MpSmallButtonItem buttonItem19;
        private ButtonItem buttonItem21;
        private ButtonItem buttonItem22;
        private TALREDEX_MpLabelItem talreDex_MpLabelItem7;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem9;
        private ButtonItem buttonItem28;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem11;
        private TALREDEX_MpLabelItem DragStudyPopUpDisplayLabbel;
        private TALREDEX_MpLabelItem DragStudyPopUpReplaceLabbel;
        private TALREDEX_MpSmallButtonItem drugsStudyPopup;
        private ButtonItem buttonItem30;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem10;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem12;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem14;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem16;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem17;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem18;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem19;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem25;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem30;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem13;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem33;
        private TALREDEX_MpSmallButtonItem LoadAndSwitchDP;
        private TALREDEX_MpSmallButtonItem replaceStudySwitchDP;
        private TALREDEX_MpSmallButtonItem talreDex_MpSmallButtonItem37;

        /// <summary>
        /// Maps each shared-popup tag to the items that make up that popup. Keys use the default
        /// string comparer, so they are ordinal and case-sensitive: "Zoom" and "zoom" are two
        /// separate entries. The map starts empty, and only addSharedPopup adds to it in this
        /// class. Derived classes and code in the same assembly can also reach the field directly
        /// and skip the duplicate check in addSharedPopup.
        /// </summary>
        protected internal Dictionary<string, BaseItem[]> m_popupElements
            = new Dictionary<string, BaseItem[]>();

        /// <summary>
        /// Building the ribbon items happens here, but the tag lookup is not filled here. Until
        /// entries are added through addSharedPopup or the dictionary, HasSharedItems returns false
        /// for every tag.
        /// </summary>
        public SharedPopupsContainer()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Init is kept apart from the constructor, so the popups are only handed to the elements
        /// container when a caller asks for it. Calling it before InitializeComponent has run is
        /// not possible, because the constructor always runs InitializeComponent first.
        /// </summary>
        public void Init()
        {
            elementsContainer.InitFrom(this);
        }


        /// <summary>
        /// Supplies the shared-popup kind of elements container rather than the base kind. A new
        /// instance is returned on every call, so each caller gets its own container and none is
        /// reused.
        /// </summary>
        public override TALREDEX_ElementsContainer CreateElementsContainer()
        {
            TALREDEX_ElementsContainer c = new TALREDEX_SharedPopupElementsContainer();
            return c;
        }

        /// <summary>
        /// Only the ribbon control is reported as a container. The ribbon panels, bars and popup
        /// items declared in this class are reached through it and are not listed here. An item
        /// placed outside m_ribbonControl would not be found through this method.
        /// </summary>
        public override Control[] GetContainers()
        {
            Control[] c = { m_ribbonControl};
            return c;
        }

        /// <summary>
        /// Registers the items for a popup under its tag, and the first registration for a tag
        /// wins. For example, addSharedPopup("x", a) followed by addSharedPopup("x", b) leaves "x"
        /// mapped to a, and b is dropped with no error and no return value. A null bi is stored as
        /// it is, so lookups may get null back. A null tag throws ArgumentNullException from the
        /// dictionary.
        /// </summary>
        internal void addSharedPopup(string tag, BaseItem[] bi) 
        {
            // Without this check, Dictionary.Add would throw ArgumentException on a repeated tag.
            // That would make registering the same popup twice from two screens fail.
            if (!m_popupElements.ContainsKey(tag))
            {
                m_popupElements.Add(tag, bi);
            }
        }

        /// <summary>
        /// allows to know if a shared item was added.
        /// </summary>
        /// <param name="sharedItemTag"> the tag of the item</param>
        /// <returns>true if the item is already in</returns>
        public bool HasSharedItems(string sharedItemTag)
        {
            // Checks only whether the tag is present. A tag registered with a null or empty item
            // array still counts as present and returns true. A null tag throws
            // ArgumentNullException instead of returning false. Matching is case-sensitive, so
            // after registering "x", a query for "X" returns false.
            bool ret = false;
            if (m_popupElements.ContainsKey(sharedItemTag))
                ret= true;
            return ret;
        }


        /// <summary>
        /// Returns the same dictionary instance that this control holds, not a copy. Callers can
        /// add or remove entries through it, and those changes go around the first-wins rule in
        /// addSharedPopup. The getter never returns null, because the field is set when it is
        /// declared and this class never sets it again.
        /// </summary>
        public Dictionary<string, BaseItem[]> SharedPopupElements 
        {
            get { return m_popupElements; }
        }

        private void PMUI_SeriesPopup_Click(object sender, EventArgs e)
        {

        }

        private void popupGDADrop_Click(object sender, EventArgs e)
        {

        }
        private void talreDex_MpLargeButtonItem88_Click(object sender, EventArgs e)
        {

        }

        private void ribbonTabItem5_Click(object sender, EventArgs e)
        {

        }

        private void talreDex_MpSmallButtonItem33_Click(object sender, EventArgs e)
        {

        }

        private void buttonItem28_Click(object sender, EventArgs e)
        {

        }
#region Dispose

        /// <summary>
        /// Standard Windows Forms dispose pattern. Managed components are released only when
        /// disposing is true, meaning Dispose was called explicitly and not from a finalizer. The
        /// entries in m_popupElements are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null if the designer created no components, so the null check
            // prevents a NullReferenceException during dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is always given the chance to dispose, whatever the value of
            // disposing and whether or not components exist. Its own controls, including the
            // ribbon, are released there.
            base.Dispose(disposing);
        }
        #endregion
    }
}
