/*
 * Hosts a ribbon control whose tabs, panels and bars carry popup items, and keeps a table from
 * string tag to popup item array so that popups can be looked up and reused by tag. The
 * constructor builds the ribbon through InitializeComponent. Init then hands the whole control to
 * the inherited elements container, and GetContainers reports the ribbon as the only top-level
 * container control. Arrays enter the table through addSharedPopup, where the first array
 * registered for a tag is kept and later ones are ignored. HasSharedItems tests for a tag,
 * SharedPopupElements exposes the table itself, and Dispose releases the components container
 * before the base control.
 */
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
    public partial class SharedPopupsContainer : WND_UserControl
    {
        /// <summary>
        /// Designer components container, created first in InitializeComponent and released in
        /// Dispose; it stays null until InitializeComponent has run, which is why Dispose checks
        /// it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// First ribbon tab; InitializeComponent binds it to ribbonPanel1, so selecting it shows
        /// that panel and its bar.
        /// </summary>
        private RibbonTabItem ribbonTabItem1;
        /// <summary>
        /// Second ribbon tab, bound to ribbonPanel2 in InitializeComponent.
        /// </summary>
        private RibbonTabItem ribbonTabItem2;
        /// <summary>
        /// The ribbon control that holds the four tabs and their four panels; it is docked to the
        /// top of this control and is the single element returned by GetContainers.
        /// </summary>
        private RibbonControl m_ribbonControl;
        /// <summary>
        /// Panel shown by ribbonTabItem1; InitializeComponent adds ribbonBar1 as its child control.
        /// </summary>
        private RibbonPanel ribbonPanel1;
        /// <summary>
        /// Bar placed on ribbonPanel1; InitializeComponent gives it only a name, so its items come
        /// from elsewhere.
        /// </summary>
        private RibbonBar ribbonBar1;
        /// <summary>
        /// Panel shown by ribbonTabItem2, holding ribbonBar2.
        /// </summary>
        private RibbonPanel ribbonPanel2;
        /// <summary>
        /// Third ribbon tab, bound to ribbonPanel3 in InitializeComponent.
        /// </summary>
        private RibbonTabItem ribbonTabItem3;
        /// <summary>
        /// Fourth ribbon tab, bound to ribbonPanel4 in InitializeComponent.
        /// </summary>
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
        private WND_MpItemContainer imagePopupMytabContainer;
        private WND_MpSmallButtonItem tissueDefinition;
        private WND_MpSmallButtonItem imgEnhance;
        private DevComponents.DotNetBar.ButtonItem imgEnhanceShare;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem139;
        private DevComponents.DotNetBar.ButtonItem buttonItem97;
        private WND_MpSmallButtonItem mprExportSeries;
        private DevComponents.DotNetBar.ButtonItem buttonItem124;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem76;
        private DevComponents.DotNetBar.ButtonItem buttonItem125;
        private WND_MpSmallButtonItem copyImage;
        private WND_MpSmallButtonItem imgPma;
        private WND_MpSmallButtonItem buttonItem78;
        private DevComponents.DotNetBar.ButtonItem Share;
        private WND_MpSmallButtonItem changeImag;
        private DevComponents.DotNetBar.ButtonItem changeImgShare;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem55;
        private WND_MpSmallButtonItem groupLayout;
        private WND_MpSmallButtonItem unlink;
        private WND_MpSmallButtonItem fullScreen;
        private WND_MpSmallButtonItem editStudyData;
        private WND_MpSmallButtonItem showPriors;
        private DevComponents.DotNetBar.ButtonItem popupPanoramicOffset;
        private WND_MpLabelItem panoramicOffsetLabel;
        private WND_MpSmallButtonItem panoramicOffset0DegsButton;
        private WND_MpSmallButtonItem panoramicOffset90DegsButton;
        private DevComponents.DotNetBar.ButtonItem removeFromMyTabPopup;
        private WND_MpLabelItem talreDex_MpLabelItem19;
        private WND_MpSmallButtonItem removeFromMyTab;
        private WND_MpSmallButtonItem moveLeft;
        private WND_MpSmallButtonItem moveRight;
        private WND_MpLabelItem myTabResetLabelR;
        private WND_MpSmallButtonItem resetMyTabR;
        private DevComponents.DotNetBar.ButtonItem imageMyTabRemove;
        private WND_MpLabelItem talreDex_MpLabelItem20;
        private WND_MpSmallButtonItem removeFromImageMyTab;
        private WND_MpSmallButtonItem imgMoveLeft;
        private WND_MpSmallButtonItem imgMoveRight;
        private WND_MpLabelItem imgMyTabResetLabel;
        private WND_MpSmallButtonItem resetImgMyTab;
        private DevComponents.DotNetBar.ButtonItem defaultTab;
        private WND_MpSmallButtonItem setAsDefautTab;
        private WND_MpSmallButtonItem cleanDefaultTab;
        private DevComponents.DotNetBar.ButtonItem popupGDADrop;
        private WND_MpSmallButtonItem gdaDropLinkGroupsButton;
        private WND_MpSmallButtonItem gdaDropViewasButton;
        private DevComponents.DotNetBar.ButtonItem gdaDropViewasShareButton;
        private WND_MpSmallButtonItem gdaDropCompareButton;
        private WND_MpSmallButtonItem gdaDropCopyButton;
        private WND_MpSmallButtonItem gdaDropMoveButton;
        private DevComponents.DotNetBar.ButtonItem popupReferenceBoxReset;
        private WND_MpLabelItem refboxResetLabel;
        private DevComponents.DotNetBar.ButtonItem addToMyTabPopup;
        private WND_MpLabelItem talreDex_MpLabelItem18;
        private WND_MpSmallButtonItem addToMyTab;
        private WND_MpSmallButtonItem addToImageMyTab;
        private WND_MpSmallButtonItem assisnShortcut;
        private DevComponents.DotNetBar.ButtonItem buttonItem14;
        private WND_MpLabelItem talreDex_MpLabelItem1;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem1;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem2;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpLargeButtonItem76;
        private WND_MpLabelItem talreDex_MpSmallButtonItem41;
        private DevComponents.DotNetBar.ButtonItem buttonItem15;
        private WND_MpLabelItem talreDex_MpLabelItem2;
        private WND_MpSmallButtonItem buttonItem117;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem32;
        private DevComponents.DotNetBar.ButtonItem buttonItem16;
        private DevComponents.DotNetBar.ButtonItem imgGeneralZoomReset;
        private WND_MpLabelItem talreDex_MpLabelItem3;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem3;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem15;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem4;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem20;
        private WND_MpLabelItem talreDex_MpLabelItem16;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem21;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem22;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem23;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem24;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonViewerZoomSync;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem93;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpLargeButtonItem88;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem26;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem27;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem28;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem29;
        private DevComponents.DotNetBar.ButtonItem buttonItem96;
        private WND_MpLargeButtonItem cine;
        private WND_MpItemContainer cineContainer;
        private WND_MpMediumButtonItem cinePreview;
        private WND_MpMediumButtonItem stepBkwd;
        private WND_MpMediumButtonItem stepFwd;
        private WND_MpMediumButtonItem cineFwd;
        private WND_MpMediumButtonItem cineBkwd;
        private WND_MpMediumButtonItem fwdBkwd;
        private WND_MpMediumButtonItem cineFps;
        private WND_MpMediumButtonItem cineReset;
        private WND_MpMediumButtonItem cineSetStates;
        private WND_MpMediumButtonItem cinePhase;
        private WND_MpMediumButtonItem cineStop;
        private WND_MpMediumButtonItem cineSave;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem112;
        private WND_MpLabelItem talreDex_MpLabelItem4;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem46;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem45;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem48;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem49;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem102;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem39;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem40;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem65;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem146;
        private DevComponents.DotNetBar.ButtonItem buttonItem41;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem113;
        private WND_MpLabelItem talreDex_MpLabelItem5;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem50;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem51;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpLargeButtonItem114;
        private WND_MpLabelItem talreDex_MpLabelItem9;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem52;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem53;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem54;
        /// <summary>
        /// Bar placed on ribbonPanel2 by InitializeComponent.
        /// </summary>
        private RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ButtonItem buttonItem104;
        private WND_MpLabelItem talreDex_MpLabelItem6;
        private WND_MpSmallButtonItem reverseSortBtn;
        private DevComponents.DotNetBar.ButtonItem HighlightShare;
        private WND_MpSmallButtonItem ToggleHighlight;
        private DevComponents.DotNetBar.ButtonItem zoomSyncShare;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem94;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem95;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem96;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpSmallButtonItem79;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem85;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem86;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpSmallButtonItem66;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem67;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem68;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem84;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpSmallButtonItem80;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem81;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem82;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem83;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpLargeButtonItem115;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem110;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem112;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem118;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem69;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem70;
        private WND_MpLargeButtonItem talreDex_MpLargeButtonItem117;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem64;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpLargeButtonItem116;
        private WND_MpLabelItem talreDex_MpLabelItem12;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem56;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem57;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem58;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem59;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem60;
        private WND_MpLabelItem talreDex_MpLabelItem11;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem61;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem62;
        private LabelItem labelItem1;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem63;
        /// <summary>
        /// Panel shown by ribbonTabItem3, holding ribbonBar3.
        /// </summary>
        private RibbonPanel ribbonPanel3;
        private RibbonTabItem ribbonTabItem5;
        /// <summary>
        /// Panel shown by ribbonTabItem4; unlike the other three panels, InitializeComponent adds
        /// no bar to it.
        /// </summary>
        private RibbonPanel ribbonPanel4;
        private RibbonTabItem ribbonTabItem6;
        private WND_MpLargeButtonItem imagePopup;
        /// <summary>
        /// Bar placed on ribbonPanel3 by InitializeComponent.
        /// </summary>
        private RibbonBar ribbonBar3;
        private DevComponents.DotNetBar.ButtonItem popupImageMenu;
        private WND_MpItemContainer fpImagePopupDynamicContainer;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem17;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem7;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem8;
        private DevComponents.DotNetBar.ButtonItem talreDex_MpLargeButtonItem122;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem116;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem117;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem118;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem31;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem119;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem120;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem121;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem122;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem123;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem124;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem125;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem126;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem127;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem128;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem129;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem130;
        private DevComponents.DotNetBar.ButtonItem buttonItem74;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem131;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem132;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem133;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem134;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem135;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem136;
        private DevComponents.DotNetBar.ButtonItem buttonItem25;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem137;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem138;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem90;
        private WND_MpSmallButtonItem load;
        private WND_MpSmallButtonItem PMUI_SeriesPopup;
        private WND_MpSmallButtonItem PMUIStudyListPopup;
        private WND_MpSmallButtonItem Query;
        private WND_MpSmallButtonItem LoadStudy;
        private WND_MpSmallButtonItem LoadKeyImage;
        private WND_MpSmallButtonItem LoadSignSeries;
        private WND_MpSmallButtonItem PMUIStudyListHeaderPopup;
        private ButtonItem layoutGenericMyLayoutsPopup;
        private WND_MpSmallButtonItem resetMyLayoutsButton;
        private WND_MpItemContainer talreDex_MpItemContainer1;
        private ButtonItem gdaOtherPanelDropPopup;
        private WND_MpSmallButtonItem gdaOtherPanelViewAs;
        private WND_MpSmallButtonItem displayStudyONMOnitor;
        private WND_MpSmallButtonItem displayStudyOnAllMonitors;
        private WND_MpSmallButtonItem displayStudyByDP;
        private WND_MpSmallButtonItem replaceStudyHere;
        private WND_MpSmallButtonItem gdaOtherPanelDropViewasShared;
        private DevComponents.DotNetBar.ButtonItem buttonItem20;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem126;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem127;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem128;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem129;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem130;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem131;
        private WND_MpMediumButtonItem talreDex_MpMediumButtonItem99;
        private WND_MpSmallButtonItem unmarkKey;
        private WND_MpSmallButtonItem buttonItem19;
        private ButtonItem buttonItem21;
        private ButtonItem buttonItem22;
        private WND_MpLabelItem talreDex_MpLabelItem7;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem9;
        private ButtonItem buttonItem28;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem11;
        private WND_MpLabelItem DragStudyPopUpDisplayLabbel;
        private WND_MpLabelItem DragStudyPopUpReplaceLabbel;
        private WND_MpSmallButtonItem drugsStudyPopup;
        private ButtonItem buttonItem30;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem10;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem12;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem14;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem16;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem17;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem18;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem19;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem25;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem30;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem13;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem33;
        private WND_MpSmallButtonItem LoadAndSwitchDP;
        private WND_MpSmallButtonItem replaceStudySwitchDP;
        private WND_MpSmallButtonItem talreDex_MpSmallButtonItem37;

        /// <summary>
        /// Registry of shared popups: each key is a tag and each value is the item array registered
        /// for it. The default string comparer is case-sensitive, so "Cine" and "cine" are two
        /// keys. The dictionary holds a reference to each array rather than a copy, so later
        /// changes to a registered array show through here. Being protected internal, derived
        /// classes and code in the same assembly can also read or change it directly.
        /// </summary>
        protected internal Dictionary<string, BaseItem[]> m_popupElements
            = new Dictionary<string, BaseItem[]>();

        /// <summary>
        /// Builds the ribbon layout in the constructor, so the ribbon, panels and bars exist before
        /// Init or GetContainers can be called on any instance.
        /// </summary>
        public SharedPopupsContainer()
        {
            // Creates the components container and the ribbon tree in one pass; layout is
            // suspended during that pass and resumed at its end.
            InitializeComponent();

        }

        /// <summary>
        /// Second initialisation step, meant to follow construction; it passes this control, with
        /// its ribbon already built, to the inherited elements container.
        /// </summary>
        public void Init()
        {
            // Passes the whole control rather than just the ribbon, so the receiving container
            // gets the control as a whole, with access to its public members such as
            // GetContainers.
            elementsContainer.InitFrom(this);
        }


        /// <summary>
        /// Factory override that supplies the elements container type used for this control, a
        /// shared-popup variant instead of a general one.
        /// </summary>
        public override WND_ElementsContainer CreateElementsContainer()
        {
            // The variable is typed as the base class so that the value matches the override's
            // declared return type.
            WND_ElementsContainer c = new WND_SharedPopupElementsContainer();
            // A new instance is created on every call; nothing here caches it.
            return c;
        }

        /// <summary>
        /// Lists the top-level controls that hold the popup items. Only the ribbon is returned,
        /// because the panels and bars are its children and are reached through it.
        /// </summary>
        public override Control[] GetContainers()
        {
            // A fresh one-element array is built on each call, so a caller that changes the
            // returned array does not affect later calls.
            Control[] c = { m_ribbonControl};
            // Returns the single-element array holding m_ribbonControl.
            return c;
        }

        /// <summary>
        /// Registers an item array under a tag with first-one-wins semantics: after
        /// addSharedPopup("x", a) then addSharedPopup("x", b), the table still maps "x" to a and b
        /// is dropped without error. A null array is stored as given, and a null tag makes the
        /// dictionary throw ArgumentNullException.
        /// </summary>
        internal void addSharedPopup(string tag, BaseItem[] bi) 
        {
            // The existence check is needed because Dictionary.Add throws ArgumentException on a
            // duplicate key; without it a second registration of the same tag would fail instead
            // of being ignored.
            if (!m_popupElements.ContainsKey(tag))
            {
                // Stores the caller's array reference as the value for the new tag.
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
            // Reports whether a tag has been registered, going only by the key. A tag whose stored
            // array is empty or null still gives true, and the lookup is case-sensitive.
            bool ret = false;
            // The lookup uses the same comparer as addSharedPopup, so a tag that this method
            // reports as present is one that addSharedPopup would ignore.
            if (m_popupElements.ContainsKey(sharedItemTag))
                ret= true;
            // False is returned both for a tag never registered and for one removed from the
            // dictionary after registration.
            return ret;
        }


        /// <summary>
        /// Exposes the live registry, not a copy. Callers that add through this property skip the
        /// duplicate check in addSharedPopup, so calling Add on it with an existing tag throws
        /// instead of being ignored.
        /// </summary>
        public Dictionary<string, BaseItem[]> SharedPopupElements 
        {
            // Returns the same instance on every call, so changes made through one reference are
            // seen by every holder of the property and by HasSharedItems.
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
#region Component Designer generated code

        /// <summary>
        /// The ribbon that holds the shared popups: four tabs with their panels, three of them with
        /// a bar. The designer layout of the popup items is not in the sources, so the bars start
        /// empty and Init registers no popup until buttons are put on them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ribbonControl = new RibbonControl();
            this.ribbonPanel1 = new RibbonPanel();
            this.ribbonPanel2 = new RibbonPanel();
            this.ribbonPanel3 = new RibbonPanel();
            this.ribbonPanel4 = new RibbonPanel();
            this.ribbonBar1 = new RibbonBar();
            this.ribbonBar2 = new RibbonBar();
            this.ribbonBar3 = new RibbonBar();
            this.ribbonTabItem1 = new RibbonTabItem();
            this.ribbonTabItem2 = new RibbonTabItem();
            this.ribbonTabItem3 = new RibbonTabItem();
            this.ribbonTabItem4 = new RibbonTabItem();
            this.m_ribbonControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ribbonControl
            // 
            this.m_ribbonControl.Controls.Add(this.ribbonPanel1);
            this.m_ribbonControl.Controls.Add(this.ribbonPanel2);
            this.m_ribbonControl.Controls.Add(this.ribbonPanel3);
            this.m_ribbonControl.Controls.Add(this.ribbonPanel4);
            this.m_ribbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_ribbonControl.Items.AddRange(new BaseItem[] {
            this.ribbonTabItem1,
            this.ribbonTabItem2,
            this.ribbonTabItem3,
            this.ribbonTabItem4});
            this.m_ribbonControl.Name = "m_ribbonControl";
            // 
            // ribbon panels and bars
            // 
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel2.Controls.Add(this.ribbonBar2);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel3.Controls.Add(this.ribbonBar3);
            this.ribbonPanel3.Name = "ribbonPanel3";
            this.ribbonPanel4.Name = "ribbonPanel4";
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar3.Name = "ribbonBar3";
            // 
            // ribbon tabs
            // 
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem2.Name = "ribbonTabItem2";
            this.ribbonTabItem2.Panel = this.ribbonPanel2;
            this.ribbonTabItem3.Name = "ribbonTabItem3";
            this.ribbonTabItem3.Panel = this.ribbonPanel3;
            this.ribbonTabItem4.Name = "ribbonTabItem4";
            this.ribbonTabItem4.Panel = this.ribbonPanel4;
            // 
            // SharedPopupsContainer
            // 
            this.Controls.Add(this.m_ribbonControl);
            this.Name = "SharedPopupsContainer";
            this.m_ribbonControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

#region Dispose

        /// <summary>
        /// Standard dispose pattern: managed resources owned through the components container are
        /// released only when disposing is true, then the base control cleans up its own state.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Skips the components container when called from a finalizer (disposing false), since
            // managed objects may already be gone then. It is also skipped if components was never
            // assigned.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component registered in it.
                components.Dispose();
            }
            // Runs on both paths, so the base class can release the ribbon and its other child
            // controls even when the components container was skipped.
            base.Dispose(disposing);
        }
        #endregion
    }
}
