/*
 * Binds one wizard page to a template object, editing its modality, body part, favorite flag,
 * priority, scope and default flag in place. The constructor fills the choice lists. Update copies
 * the template's values into the controls, and each change handler writes a control's value
 * straight back to the template. The shared lock_update flag mutes the handlers while code itself
 * sets control values, so loading never writes back. NewSession clears the per-field user-edit
 * flags; until then, a later Update keeps the user's modality and body part instead of reloading
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using LNGM;

using Talredex;


using TemplateMatching;

namespace REPEDIT
{
    internal class TemplateSaveDialogStep2 : WND_UserControl
    {
        /// <summary>
        /// Template being edited, assigned only by Update; every change handler writes into it, so
        /// Update must run before the user can change a control.
        /// </summary>
        private REPINFRA.ITemplate m_template;

        private SynonymTableContainer m_synonym_tables;

        private REPINFRA.ITemplateContainer m_autoTextContainer;

        private System.Boolean AllowSaveSystemDefault;
        private System.Boolean AllowSaveSystemAddendum;
        private System.Boolean AllowSaveSystemHF;
        /// <summary>
        /// Bit mask of scopes the scope combo may offer, read only by fill_scope_combo_box.
        /// </summary>
        private Int32          AllowedTemplateScope;

        /// <summary>
        /// True while this class is itself setting control values; each change handler does nothing
        /// while it is set, and the edit-value handlers also set it around their own writes so that
        /// reassigning EditValue does not re-enter them.
        /// </summary>
        private bool lock_update;

        /// <summary>
        /// Set once the user edits modality; Update then leaves the modality box alone, and only
        /// NewSession clears it.
        /// </summary>
        private bool m_modality_changed_by_user;

        /// <summary>
        /// Body-part counterpart of m_modality_changed_by_user, with the same lifetime.
        /// </summary>
        private bool m_bodypart_changed_by_user;

        /// <summary>
        /// Converts a template's body-part value into edit text through the body-part synonym
        /// table.
        /// </summary>
        private edit_value_helper m_body_part_value_helper;

        /// <summary>
        /// Maps each localized item text back to its enum value; a later value with the same text
        /// overwrites an earlier one, because the indexer is used.
        /// </summary>
        private Dictionary<string, REPINFRA.TemplateScope> m_dictComboScope;
        private Dictionary<string, REPINFRA.TemplatePriority> m_dictComboPriority;

        public TemplateSaveDialogStep2(SynonymTableContainer synonym_tables,
                                       REPINFRA.ITemplateContainer autoTextContainer,
                                       System.Boolean AllowSaveSystemDefault,
                                       System.Boolean AllowSaveSystemAddendum,
                                       System.Boolean AllowSaveSystemHF,
                                       Int32          AllowedTemplateScope,
                                       System.Boolean bSupportsMatching)
        {
            InitializeComponent();

            groupBoxGrouping.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD_GROUPING");
            groupBoxAttributes.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD_ATTRIBUTES_TITLE");
            labelBodyPart.Text = LanguageSupport.Instance.GetGeneralString("IDS_BODY_PART");
            labelModality.Text = LanguageSupport.Instance.GetGeneralString("IDS_MODALITY");
            labelFavorite.Text = LanguageSupport.Instance.GetGeneralString("IDS_FAVORITE");
            labelTag.Text = LanguageSupport.Instance.GetGeneralString("IDS_TAG");
            labelPriority.Text = LanguageSupport.Instance.GetGeneralString("IDS_PRIORITY");
            labelScope.Text = LanguageSupport.Instance.GetGeneralString("IDS_SCOPE");
            labelDefault.Text = LanguageSupport.Instance.GetGeneralString("IDS_DEFAULT");

            this.m_synonym_tables = synonym_tables;
            this.m_autoTextContainer = autoTextContainer;
            this.AllowSaveSystemDefault = AllowSaveSystemDefault;
            this.AllowSaveSystemAddendum = AllowSaveSystemAddendum;
            this.AllowSaveSystemHF = AllowSaveSystemHF;
            this.AllowedTemplateScope = AllowedTemplateScope;

            TemplateMatchingContext m_context = new TemplateMatchingContext();

            // Filling the combos can raise change events while m_template is still null; the flag
            // keeps the handlers from acting on them.
            lock_update = true;

            try
            {
                // Both checked combos are wired to comboBox_Closed, which turns the checked items
                // into the edit value when the popup closes.
                this.checkedComboBoxEditModality.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.comboBox_Closed);
                this.checkedComboBoxEditBodyPart.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.comboBox_Closed);

                // Without a modality table the modality list stays empty.
                if (tags_helper.modalities_synonym_table != null)
                {
                    fill_combo_box(this.checkedComboBoxEditModality, tags_helper.modalities_synonym_table);
                }

                SynonymTableList l = new SynonymTableList();

                // The same key is used again in update_body_part_combo_box, so the helper and the
                // tokenizer read the same table.
                l.Add(new KeyValuePair<String, SynonymTable>("EVVINEX_STUDY_BODY_PART", tags_helper.body_part_synonym_table));

                m_body_part_value_helper = new edit_value_helper(this.checkedComboBoxEditBodyPart, l, true, "EVVINEX_STUDY_BODY_PART");

                if (tags_helper.body_part_synonym_table != null)
                {
                    fill_combo_box(this.checkedComboBoxEditBodyPart, tags_helper.body_part_synonym_table);
                }

                fill_priority_combo_box();

                fill_scope_combo_box();

                // The priority list is still filled; only the combo and its label are disabled.
                if (!bSupportsMatching)
                {
                    this.comboBoxPriority.Enabled = false;
                    this.labelPriority.Enabled = false;
                }

            }
            finally
            {
                lock_update = false;
            }

        }

        /// <summary>
        /// Lists the allowed scopes in the order Enum.GetValues returns them (ascending value).
        /// Each item text is the localized string for IDS_REP_ plus the upper-cased enum name, and
        /// the same key is rebuilt in Update to select an item.
        /// </summary>
        private void fill_scope_combo_box()
        {
            int value = this.AllowedTemplateScope;
            
            this.comboBoxScope.Properties.Items.Clear();

            m_dictComboScope = new Dictionary<string, REPINFRA.TemplateScope>();

            foreach (REPINFRA.TemplateScope ts in Enum.GetValues(typeof(REPINFRA.TemplateScope)))
            {
                switch (ts)
                {
                    case REPINFRA.TemplateScope.None:
                    case REPINFRA.TemplateScope.All:
                        break;

                    default:

                        // Only scopes whose bits are all set in the allowed mask are offered; for
                        // example a mask of 6 admits a value of 2 or 4 but not 1 or 3. None and
                        // All are never listed.
                        if ((value & (int)ts) == (int)ts)
                        {
                            string s = LanguageSupport.Instance.GetGeneralString(string.Format("IDS_REP_{0}", ts.ToString().ToUpper()));
                            
                            m_dictComboScope[s] = ts;

                            this.comboBoxScope.Properties.Items.Add(s);
                        }

                        break;
                }
            }
            // With exactly one allowed scope there is nothing to choose, so the box is disabled;
            // with zero items it stays enabled and empty.
            if(this.comboBoxScope.Properties.Items.Count == 1)
            {
                this.comboBoxScope.Enabled = false;
            }
        }

        /// <summary>
        /// Unlike scope, every priority value is listed with no filtering, and each item text
        /// doubles as the lookup key in m_dictComboPriority.
        /// </summary>
        private void fill_priority_combo_box()
        {
            this.comboBoxPriority.Properties.Items.Clear();

            m_dictComboPriority = new Dictionary<string, REPINFRA.TemplatePriority>();
            foreach (REPINFRA.TemplatePriority tp in Enum.GetValues(typeof(REPINFRA.TemplatePriority)))
            {
                string s = LanguageSupport.Instance.GetGeneralString(string.Format("IDS_REP_{0}", tp.ToString().ToUpper()));
                m_dictComboPriority[s] = tp;
                this.comboBoxPriority.Properties.Items.Add(s);
            }
        }

        /// <summary>
        /// The first item is always the localized "any" entry, followed by each value key of the
        /// synonym table, in the table's own key order.
        /// </summary>
        private void fill_combo_box(DevExpress.XtraEditors.CheckedComboBoxEdit combo_box, SynonymTable table)
        {
            combo_box.Properties.Items.Clear();

            combo_box.Properties.Items.Add(LanguageSupport.Instance.GetGeneralString("IDS_ANY"));

            foreach (string value in table.ValueToSynonymTable.Keys)
            {
                combo_box.Properties.Items.Add(value);
            }

            combo_box.Properties.SelectAllItemVisible = false;
            // Checked items are joined with a space, and update_body_part_combo_box splits the
            // text on the modality box's separator, which this method also sets to a space.
            combo_box.Properties.SeparatorChar = ' ';
        }

        /// <summary>
        /// Call before Update for a fresh template so that modality and body part are reloaded from
        /// it rather than kept from the previous edit.
        /// </summary>
        public void NewSession()
        {
            m_modality_changed_by_user = false;
            m_bodypart_changed_by_user = false;
        }

        public void Update(REPINFRA.ITemplate template)
        {
            m_template = template;

            lock_update = true;

            try
            {
                checkBoxFavorite.Checked = m_template.isFavorite;

                if (!m_modality_changed_by_user)
                {
                    // Modality text is set as is, without synonym conversion.
                    checkedComboBoxEditModality.SetEditValue(m_template.Modality);
                }

                if (!m_bodypart_changed_by_user)
                {
                    // The body-part text is converted and its blanks compacted before it is set.
                    // Because the designer turns off edit-value/check syncing, the check marks are
                    // then set by hand to match.
                    string text = m_body_part_value_helper.convert_edit_value(m_template.BodyPart);
                    text = edit_value_helper.compact_blanks(text);
                    checkedComboBoxEditBodyPart.EditValue = text;
                    update_body_part_combo_box(text);
                }

                // The item is picked by rebuilding the same localized string that
                // fill_priority_combo_box used as its text.
                string priority = LanguageSupport.Instance.GetGeneralString(string.Format("IDS_REP_{0}", m_template.priority.ToString().ToUpper()));

                this.comboBoxPriority.SelectedItem = priority;

                string scope = LanguageSupport.Instance.GetGeneralString(string.Format("IDS_REP_{0}", m_template.scope.ToString().ToUpper()));

                this.comboBoxScope.SelectedItem = scope;

                // Autotext templates have no default option, so the row is hidden; for other
                // templates the box shows whether the type is Default.
                if (template_type_helper.is_autotext_template(m_template))
                {
                    checkBoxDefault.Visible = false;
                    labelDefault.Visible = false;
                }
                else
                {
                    checkBoxDefault.Checked = (m_template.type == REPINFRA.TemplateType.Default);
                }                                        
                
                // The tag row is hidden on every Update, whatever the template holds.
                textBoxTag.Visible = false;
                labelTag.Visible = false;


            }
            finally
            {
                lock_update = false;
            }
        }

        /// <summary>
        /// Splits the text into tokens, canonizes them through the body-part synonym table, then
        /// checks each list item whose text equals one canonical value, ignoring case, and unchecks
        /// every other item. For example, a canonical "CHEST" checks an item "Chest". Null or empty
        /// text leaves all check marks as they were.
        /// </summary>
        private void update_body_part_combo_box(string text)
        {
            if (text != null && text != string.Empty)
            {
                tokenizer tok = new tokenizer(text, this.checkedComboBoxEditModality.Properties.SeparatorChar.ToString(), -1);

                SynonymTableList l = new SynonymTableList();

                l.Add(new KeyValuePair<String, SynonymTable>("EVVINEX_STUDY_BODY_PART", tags_helper.body_part_synonym_table));

                tok.cannonize("EVVINEX_STUDY_BODY_PART", l);

                List<string> selected_items = tok.get_cannonic_values("EVVINEX_STUDY_BODY_PART");

                bool is_selected;

                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in this.checkedComboBoxEditBodyPart.Properties.Items)
                {
                    is_selected = false;
                    // If no canonical values come back, the loop below unchecks every item.
                    if (selected_items != null)
                    {
                        foreach (string cannonic_value in selected_items) // for each of the checked items
                        {
                            if (string.Compare(cannonic_value, item.ToString(), true) == 0)
                            {
                                item.CheckState = CheckState.Checked;
                                is_selected = true;
                                break;
                            }
                        }
                    }
                    if (!is_selected)
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                }

            }
        }

        /// <summary>
        /// Runs after a popup close or a typed edit. An empty value becomes the localized "any"
        /// entry before it is stored, and the field is marked as user-changed.
        /// </summary>
        private void checkedComboBoxEditModality_EditValueChanged(object sender, EventArgs e)
        {
            if (!lock_update)
            {
                lock_update = true;

                try
                {
                    if ((string)this.checkedComboBoxEditModality.EditValue == string.Empty)
                    {
                        // Reassigning EditValue raises this event again, and lock_update makes
                        // that nested call do nothing.
                        this.checkedComboBoxEditModality.EditValue = LanguageSupport.Instance.GetGeneralString("IDS_ANY");
                    }

                    m_template.Modality = this.checkedComboBoxEditModality.EditValue as string;

                    m_modality_changed_by_user = true;
                }
                finally
                {
                    lock_update = false;
                }
            }
        }

        /// <summary>
        /// Same steps as the modality handler, applied to the body part.
        /// </summary>
        private void checkedComboBoxEditBodyPart_EditValueChanged(object sender, EventArgs e)
        {
            if (!lock_update)
            {
                lock_update = true;

                try
                {
                    if ((string)this.checkedComboBoxEditBodyPart.EditValue == string.Empty)
                    {
                        this.checkedComboBoxEditBodyPart.EditValue = LanguageSupport.Instance.GetGeneralString("IDS_ANY");
                    }

                    m_template.BodyPart = this.checkedComboBoxEditBodyPart.EditValue as string;

                    m_bodypart_changed_by_user = true;
                }
                finally
                {
                    lock_update = false;
                }
            }
        }

        /// <summary>
        /// Copies the checked items, joined by the separator, into the edit value once the popup
        /// closes, unless it closes in Immediate mode. SetEditValue then raises EditValueChanged,
        /// and that is how the checks reach the template.
        /// </summary>
        private void comboBox_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (!lock_update && e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Immediate)
            {
                CheckedComboBoxEdit combo_box = sender as CheckedComboBoxEdit;

                string original_value = combo_box.Properties.GetCheckedItems() as string;

                original_value = edit_value_helper.compact_blanks(original_value);

                combo_box.SetEditValue(original_value);
            }
        }

        private void checkBoxFavorite_CheckedChanged(object sender, EventArgs e)
        {
            if (!lock_update)
            {
                m_template.isFavorite = this.checkBoxFavorite.Checked;
            }
        }

        private void comboBoxPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!lock_update)
            {
                // The text editor is disabled in the designer, so the selected text is always one
                // of the keys added by fill_priority_combo_box.
                m_template.priority = m_dictComboPriority[this.comboBoxPriority.SelectedItem.ToString()];
            }
        }

        private void comboBoxScope_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!lock_update)
            {
                // The key lookup relies on the items having come from fill_scope_combo_box.
                m_template.scope = (REPINFRA.TemplateScope)m_dictComboScope[this.comboBoxScope.SelectedItem.ToString()];
            }
        }

        private void checkBoxDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (!lock_update)
            {
                // Unchecking always sets Specific, whatever type the template had before
                // it was marked as default.
                if (checkBoxDefault.Checked)
                {
                    m_template.type = REPINFRA.TemplateType.Default;
                }
                else
                {
                    m_template.type = REPINFRA.TemplateType.Specific;
                }
            }
        }

        private void textBoxTag_TextChanged(object sender, EventArgs e)
        {
            if (!lock_update)
            {
                m_template.Tag = this.textBoxTag.Text;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both checked combos have SynchronizeEditValueWithCheckedItems set to
        /// false, so this class keeps the text and the check marks in step itself. The scope and
        /// priority combos disable typing, so only listed items can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxGrouping = new System.Windows.Forms.GroupBox();
            this.checkedComboBoxEditBodyPart = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.checkedComboBoxEditModality = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.labelBodyPart = new System.Windows.Forms.Label();
            this.labelModality = new System.Windows.Forms.Label();
            this.groupBoxAttributes = new System.Windows.Forms.GroupBox();
            this.textBoxTag = new System.Windows.Forms.TextBox();
            this.labelTag = new System.Windows.Forms.Label();
            this.labelFavorite = new System.Windows.Forms.Label();
            this.checkBoxFavorite = new System.Windows.Forms.CheckBox();
            this.labelScope = new System.Windows.Forms.Label();
            this.comboBoxScope = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelPriority = new System.Windows.Forms.Label();
            this.comboBoxPriority = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelDefault = new System.Windows.Forms.Label();
            this.checkBoxDefault = new System.Windows.Forms.CheckBox();
            this.groupBoxGrouping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditBodyPart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditModality.Properties)).BeginInit();
            this.groupBoxAttributes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxScope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPriority.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxGrouping
            // 
            this.groupBoxGrouping.Controls.Add(this.checkedComboBoxEditBodyPart);
            this.groupBoxGrouping.Controls.Add(this.checkedComboBoxEditModality);
            this.groupBoxGrouping.Controls.Add(this.labelBodyPart);
            this.groupBoxGrouping.Controls.Add(this.labelModality);
            this.groupBoxGrouping.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxGrouping.Location = new System.Drawing.Point(0, 0);
            this.groupBoxGrouping.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxGrouping.Name = "groupBoxGrouping";
            this.groupBoxGrouping.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxGrouping.Size = new System.Drawing.Size(631, 103);
            this.groupBoxGrouping.TabIndex = 0;
            this.groupBoxGrouping.TabStop = false;
            this.groupBoxGrouping.Text = "Template Grouping";
            // 
            // checkedComboBoxEditBodyPart
            // 
            this.checkedComboBoxEditBodyPart.Location = new System.Drawing.Point(449, 47);
            this.checkedComboBoxEditBodyPart.Margin = new System.Windows.Forms.Padding(4);
            this.checkedComboBoxEditBodyPart.Name = "checkedComboBoxEditBodyPart";
            this.checkedComboBoxEditBodyPart.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.checkedComboBoxEditBodyPart.Properties.Appearance.Options.UseFont = true;
            this.checkedComboBoxEditBodyPart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditBodyPart.Properties.SynchronizeEditValueWithCheckedItems = false;
            this.checkedComboBoxEditBodyPart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.checkedComboBoxEditBodyPart.Size = new System.Drawing.Size(170, 22);
            this.checkedComboBoxEditBodyPart.TabIndex = 43;
            this.checkedComboBoxEditBodyPart.EditValueChanged += new System.EventHandler(this.checkedComboBoxEditBodyPart_EditValueChanged);
            // 
            // checkedComboBoxEditModality
            // 
            this.checkedComboBoxEditModality.Location = new System.Drawing.Point(163, 47);
            this.checkedComboBoxEditModality.Margin = new System.Windows.Forms.Padding(4);
            this.checkedComboBoxEditModality.Name = "checkedComboBoxEditModality";
            this.checkedComboBoxEditModality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditModality.Properties.SynchronizeEditValueWithCheckedItems = false;
            this.checkedComboBoxEditModality.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.checkedComboBoxEditModality.Size = new System.Drawing.Size(149, 20);
            this.checkedComboBoxEditModality.TabIndex = 42;
            this.checkedComboBoxEditModality.EditValueChanged += new System.EventHandler(this.checkedComboBoxEditModality_EditValueChanged);
            // 
            // labelBodyPart
            // 
            this.labelBodyPart.AutoSize = true;
            this.labelBodyPart.Location = new System.Drawing.Point(334, 50);
            this.labelBodyPart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelBodyPart.Name = "labelBodyPart";
            this.labelBodyPart.Size = new System.Drawing.Size(70, 17);
            this.labelBodyPart.TabIndex = 41;
            this.labelBodyPart.Text = "Body Part";
            // 
            // labelModality
            // 
            this.labelModality.AutoSize = true;
            this.labelModality.Location = new System.Drawing.Point(21, 48);
            this.labelModality.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelModality.Name = "labelModality";
            this.labelModality.Size = new System.Drawing.Size(60, 17);
            this.labelModality.TabIndex = 40;
            this.labelModality.Text = "Modality";
            // 
            // groupBoxAttributes
            // 
            this.groupBoxAttributes.Controls.Add(this.labelDefault);
            this.groupBoxAttributes.Controls.Add(this.checkBoxDefault);
            this.groupBoxAttributes.Controls.Add(this.textBoxTag);
            this.groupBoxAttributes.Controls.Add(this.labelTag);
            this.groupBoxAttributes.Controls.Add(this.labelFavorite);
            this.groupBoxAttributes.Controls.Add(this.checkBoxFavorite);
            this.groupBoxAttributes.Controls.Add(this.labelScope);
            this.groupBoxAttributes.Controls.Add(this.comboBoxScope);
            this.groupBoxAttributes.Controls.Add(this.labelPriority);
            this.groupBoxAttributes.Controls.Add(this.comboBoxPriority);
            this.groupBoxAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxAttributes.Location = new System.Drawing.Point(0, 103);
            this.groupBoxAttributes.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxAttributes.Name = "groupBoxAttributes";
            this.groupBoxAttributes.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxAttributes.Size = new System.Drawing.Size(631, 125);
            this.groupBoxAttributes.TabIndex = 1;
            this.groupBoxAttributes.TabStop = false;
            this.groupBoxAttributes.Text = "Additional Attributes";
            // 
            // textBoxTag
            // 
            this.textBoxTag.Location = new System.Drawing.Point(449, 37);
            this.textBoxTag.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxTag.Name = "textBoxTag";
            this.textBoxTag.Size = new System.Drawing.Size(170, 23);
            this.textBoxTag.TabIndex = 52;
            // 
            // labelTag
            // 
            this.labelTag.AutoSize = true;
            this.labelTag.Location = new System.Drawing.Point(334, 42);
            this.labelTag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTag.Name = "labelTag";
            this.labelTag.Size = new System.Drawing.Size(33, 17);
            this.labelTag.TabIndex = 51;
            this.labelTag.Text = "Tag";
            // 
            // labelFavorite
            // 
            this.labelFavorite.AutoSize = true;
            this.labelFavorite.Location = new System.Drawing.Point(22, 100);
            this.labelFavorite.Name = "labelFavorite";
            this.labelFavorite.Size = new System.Drawing.Size(59, 17);
            this.labelFavorite.TabIndex = 50;
            this.labelFavorite.Text = "Favorite";
            // 
            // checkBoxFavorite
            // 
            this.checkBoxFavorite.AutoSize = true;
            this.checkBoxFavorite.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxFavorite.Location = new System.Drawing.Point(163, 103);
            this.checkBoxFavorite.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxFavorite.Name = "checkBoxFavorite";
            this.checkBoxFavorite.Size = new System.Drawing.Size(15, 14);
            this.checkBoxFavorite.TabIndex = 45;
            this.checkBoxFavorite.UseVisualStyleBackColor = true;
            this.checkBoxFavorite.CheckedChanged += new System.EventHandler(this.checkBoxFavorite_CheckedChanged);
            // 
            // labelScope
            // 
            this.labelScope.AutoSize = true;
            this.labelScope.Location = new System.Drawing.Point(22, 69);
            this.labelScope.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelScope.Name = "labelScope";
            this.labelScope.Size = new System.Drawing.Size(48, 17);
            this.labelScope.TabIndex = 44;
            this.labelScope.Text = "Scope";
            // 
            // comboBoxScope
            // 
            this.comboBoxScope.Location = new System.Drawing.Point(163, 68);
            this.comboBoxScope.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxScope.Name = "comboBoxScope";
            this.comboBoxScope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxScope.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxScope.Size = new System.Drawing.Size(149, 20);
            this.comboBoxScope.TabIndex = 43;
            this.comboBoxScope.SelectedIndexChanged += new System.EventHandler(this.comboBoxScope_SelectedIndexChanged);
            // 
            // labelPriority
            // 
            this.labelPriority.AutoSize = true;
            this.labelPriority.Location = new System.Drawing.Point(22, 35);
            this.labelPriority.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPriority.Name = "labelPriority";
            this.labelPriority.Size = new System.Drawing.Size(52, 17);
            this.labelPriority.TabIndex = 42;
            this.labelPriority.Text = "Priority";
            // 
            // comboBoxPriority
            // 
            this.comboBoxPriority.Location = new System.Drawing.Point(163, 34);
            this.comboBoxPriority.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxPriority.Name = "comboBoxPriority";
            this.comboBoxPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxPriority.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxPriority.Size = new System.Drawing.Size(149, 20);
            this.comboBoxPriority.TabIndex = 42;
            this.comboBoxPriority.SelectedIndexChanged += new System.EventHandler(this.comboBoxPriority_SelectedIndexChanged);
            // 
            // labelDefault
            // 
            this.labelDefault.Location = new System.Drawing.Point(334, 104);
            this.labelDefault.Name = "labelDefault";
            this.labelDefault.Size = new System.Drawing.Size(59, 17);
            this.labelDefault.TabIndex = 54;
            this.labelDefault.Text = "Default";
            // 
            // checkBoxDefault
            // 
            this.checkBoxDefault.AutoSize = true;
            this.checkBoxDefault.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxDefault.Location = new System.Drawing.Point(449, 106);
            this.checkBoxDefault.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxDefault.Name = "checkBoxDefault";
            this.checkBoxDefault.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDefault.TabIndex = 53;
            this.checkBoxDefault.UseVisualStyleBackColor = true;
            this.checkBoxDefault.CheckedChanged += new System.EventHandler(this.checkBoxDefault_CheckedChanged);
            // 
            // TemplateSaveDialogStep2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxAttributes);
            this.Controls.Add(this.groupBoxGrouping);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TemplateSaveDialogStep2";
            this.Size = new System.Drawing.Size(631, 228);
            this.groupBoxGrouping.ResumeLayout(false);
            this.groupBoxGrouping.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditBodyPart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditModality.Properties)).EndInit();
            this.groupBoxAttributes.ResumeLayout(false);
            this.groupBoxAttributes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxScope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPriority.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBoxGrouping;
        private System.Windows.Forms.Label labelBodyPart;
        private System.Windows.Forms.Label labelModality;
        private System.Windows.Forms.GroupBox groupBoxAttributes;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxPriority;
        private System.Windows.Forms.Label labelScope;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxScope;
        private System.Windows.Forms.Label labelPriority;
        private System.Windows.Forms.CheckBox checkBoxFavorite;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditBodyPart;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditModality;
        private System.Windows.Forms.Label labelFavorite;
        private System.Windows.Forms.TextBox textBoxTag;
        private System.Windows.Forms.Label labelTag;
        private System.Windows.Forms.Label labelDefault;
        private System.Windows.Forms.CheckBox checkBoxDefault;
    }
}
