/*
 * Hosts a designer-built editor layout: a values grid with a hits slider and filter box, an
 * active-group grid, and a list view of synonym groups, each inside its own titled panel. The
 * constructor builds the controls, swaps their designer texts for localized strings, and sets the
 * list view's icon spacing through a Win32 message. Internal properties give code in the same
 * assembly access to the inner grids, list, combos, slider and filter box, while this class only
 * keeps labels, menus and panel positions in sync.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevComponents.DotNetBar.Controls;

namespace DictionaryToolControl
{
    public partial class DictionaryTool : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first, because both localization and icon spacing touch
        /// controls that it creates.
        /// </summary>
        public DictionaryTool()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // String localization
            LocalizeComponent();

            // set icon spacing
            set_icon_spacing(10, 26);

            // ValueChanged fires only on a change, so the caption is set once here; the designer
            // sets Value to 0, giving "0%".
            sliderHits.Text = sliderHits.Value.ToString() + "%";
        }

        #region Private methods

        /// <summary>
        /// Localize all user string in component
        /// </summary>
        private void LocalizeComponent()
        {
            // Every text the designer set is replaced by a string fetched by key from the shared
            // LanguageSupport instance.
            LNGM.LanguageSupport lang = LNGM.LanguageSupport.Instance;

            mnuValuesAdd2Active.Text = lang.GetGeneralString("IDS_DICTOOL_ADD_TO_ACTIVE_GROUP");
            mnuValuesAdd2Active.ToolTipText = lang.GetGeneralString("IDS_DICTOOL_ADD_TO_ACTIVE_GROUP_TOOLTIP");
            mnuValuesAdd2New.Text = lang.GetGeneralString("IDS_DICTOOL_ADD_TO_NEW_GROUP");
            mnuValuesAdd2New.ToolTipText = lang.GetGeneralString("IDS_DICTOOL_ADD_TO_NEW_GROUP_TOOLTIP");
            mnuGroupsDeleteGroup.Text = lang.GetGeneralString("IDS_DICTOOL_DELETE");
            mnuGroupsDeleteGroup.ToolTipText = lang.GetGeneralString("IDS_DICTOOL_DELETE_TOOLTIP");
            mnuGroupsBreakGroup.Text = lang.GetGeneralString("IDS_DICTOOL_SPLIT");
            mnuGroupsBreakGroup.ToolTipText = lang.GetGeneralString("IDS_DICTOOL_SPLIT_TOOLTIP");

            // The colon is appended in code, so the looked-up label strings are used without one.
            lblTag.Text = lang.GetGeneralString("IDS_DICTOOL_DICOM_TAG") + ":";
            lblModality.Text = lang.GetGeneralString("IDS_DICTOOL_MODALITY") + ":";

            txtTextFilter.WatermarkText = lang.GetGeneralString("IDS_DICTOOL_FILTER_VALUES");

            btnExit.Text = lang.GetGeneralString("IDS_DICTOOL_EXIT");
            btnSave.Text = lang.GetGeneralString("IDS_DICTOOL_SAVE");
            btnImport.Text = lang.GetGeneralString("IDS_DICTOOL_SCAN_DB");
            btnImport.Tooltip = lang.GetGeneralString("IDS_DICTOOL_SCAN_DB_TOOLTIP");

            mnuActiveGroupRemoveValues.Text = lang.GetGeneralString("IDS_DICTOOL_REMOVE");
            mnuActiveGroupRemoveValues.Tooltip = lang.GetGeneralString("IDS_DICTOOL_REMOVE_TOOLTIP");
            mnuActiveGroupExtractValues.Text = lang.GetGeneralString("IDS_DICTOOL_EXTRACT");
            mnuActiveGroupExtractValues.Tooltip = lang.GetGeneralString("IDS_DICTOOL_EXTRACT_TOOLTIP");

            txtSearch.WatermarkText = lang.GetGeneralString("IDS_DICTOOL_SEARCH_IN_GROUPS");

            expandablePanel1.TitleText = lang.GetGeneralString("IDS_DICTOOL_DICTIONARY_SELECTION");
            expandableGroups.TitleText = lang.GetGeneralString("IDS_DICTOOL_SYNONYM_GROUPS");
            expandableActiveGroup.TitleText = lang.GetGeneralString("IDS_DICTOOL_ACTIVE_GROUP_VALUES");
            txtAddValue.WatermarkText = lang.GetGeneralString("IDS_DICTOOL_ADD_NEW_VALUE");
            expandableValues.TitleText = lang.GetGeneralString("IDS_DICTOOL_VALUES_IN_DATA");

            Value.HeaderText = lang.GetGeneralString("IDS_DICTOOL_VALUE");
            Hits.HeaderText = lang.GetGeneralString("IDS_DICTOOL_HITS");

            // The new-value menu reuses the same keys as the values menu, so both menus show
            // identical captions.
            mnuNewValueAddToActive.Text = lang.GetGeneralString("IDS_DICTOOL_ADD_TO_ACTIVE_GROUP");
            mnuNewValueAddToActive.ToolTipText = lang.GetGeneralString("IDS_DICTOOL_ADD_TO_ACTIVE_GROUP_TOOLTIP");
            mnuNewValueAddToNew.Text = lang.GetGeneralString("IDS_DICTOOL_ADD_TO_NEW_GROUP");
            mnuNewValueAddToNew.ToolTipText = lang.GetGeneralString("IDS_DICTOOL_ADD_TO_NEW_GROUP_TOOLTIP");
        }

        #region Windows API declarations

        [DllImport("User32.dll")]
        static extern int SendMessage(int Handle, int wMsg, int wParam, int lParam);

        /// <summary>
        /// LVM_SETICONSPACING is the list-view message base 0x1000 plus 53, i.e. 0x1035.
        /// </summary>
        const int LVM_FIRST = 0x1000;
        const int LVM_SETICONSPACING = LVM_FIRST + 53;

        #endregion
        #endregion

        #region Public methods

        /// <summary>
        /// These read-only accessors return the designer fields directly, so callers act on the
        /// live controls rather than on copies.
        /// </summary>
        internal CustomListView GroupsControl
        {
            get { return listViewEx1; }
        }

        internal CustomDataGridView ValuesControl
        {
            get { return dataGridViewX1; }
        }

        internal DevComponents.DotNetBar.Controls.DataGridViewX ActiveGroupControl
        {
            get { return gridActiveGroup; }
        }

        internal ComboBoxEx TagControl
        {
            get { return comboTag; }
        }

        internal ComboBoxEx ModalityControl
        {
            get { return comboModality; }
        }

        internal Slider HitsControl
        {
            get { return sliderHits; }
        }

        internal DevComponents.DotNetBar.Controls.TextBoxX TextFilterControl
        {
            get { return txtTextFilter; }
        }
        #endregion

        private void listViewEx1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void listViewEx1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The group menu is attached only while an item is selected, so right-clicking an
            // empty list shows no menu.
            listViewEx1.ContextMenuStrip = (listViewEx1.SelectedIndices.Count > 0) ? mnuGroups : null;
        }

        private void set_icon_spacing(int x, int y)
        {
            // lParam packs horizontal spacing in the low word and vertical spacing in the high
            // word, each offset by 64; for (10, 26) it is 90 * 65536 + 74 = 5898314, i.e. 74 by 90
            // pixels. Reading Handle forces the list view's window to be created.
            SendMessage(listViewEx1.Handle.ToInt32(), LVM_SETICONSPACING, 0, (y + 64) * 65536 + (x + 64));
        }

        private void sliderHits_ValueChanged(object sender, System.EventArgs e)
        {
            sliderHits.Text = sliderHits.Value.ToString() + "%";
        }

        private void expandablePanel2_SizeChanged(object sender, System.EventArgs e)
        {
            expandableGroups.SuspendLayout();
            // The groups panel's right edge is read before anything moves so it can be kept fixed.
            // With the designer sizes it is 1027; if the values panel shrinks to end at 35, the
            // active panel moves to 35..314, and the groups panel becomes 713 wide starting at
            // 314, still ending at 1027.
            int holder = expandableGroups.Right;
            expandableActiveGroup.Left = expandableValues.Right;
            int x = expandableActiveGroup.Right;
            expandableGroups.Size = new System.Drawing.Size(holder - x, expandableGroups.Size.Height);
            expandableGroups.Left = x;
            expandableGroups.ResumeLayout();
        }

    }
}
