/*
 * Edits the matching conditions of a report template through pairs of check boxes and editors, one
 * pair per condition tag, and keeps a suggested template name in step with them. Each pair is
 * wrapped in a tag_ui_item subclass and stored in controls_dictionary under its tag. User edits
 * travel up as DataChanged or DataRemoved events through the dictionary to this control, which
 * adds, updates or removes entries in the shared TemplateConditionList. When a changed tag is a
 * static tag, the matching context is rebuilt from the conditions, the weight function and synonym
 * lists are picked again, and the editors' item lists are reloaded, keeping values that are still
 * offered. NewTemplate or EditTemplate must run before user edits are handled, since they supply
 * the template, conditions and context the handlers read. Two guard flags, the control's
 * lock_update and each item's LockUpdate, stop editor events raised by programmatic loads from
 * feeding back into the conditions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using LNGM;
using Talredex;
using REPINFRA;

namespace REPEDIT
{

    /// <summary>
    /// Hosts the editors and links them to the caller's template, condition list and context; it
    /// raises TemplateNameChanged with each suggested name and SetGroupingCriteriaEvent after a
    /// static tag changes.
    /// </summary>
    class TemplateSaveDialogStep1 : WND_UserControl
    {
        /// <summary>
        /// Template whose name RecalculateName overwrites with each suggested name; set by
        /// NewTemplate or EditTemplate.
        /// </summary>
        private ITemplate m_template;
        /// <summary>
        /// Condition list passed in by the caller and changed in place: the data handlers append
        /// new conditions, replace the values of existing ones and remove conditions whose check
        /// box is cleared.
        /// </summary>
        private TemplateMatching.TemplateConditionList m_conditions;
        /// <summary>
        /// All weight functions; GetApplicableSynonyms picks the one for m_context from here,
        /// falling back to the dummy context.
        /// </summary>
        private TemplateMatching.weight_function_table m_weight_functions; 

        // data for the tag from weight function for the current site/department
        private TemplateMatching.SynonymTableContainer m_synonym_table_container;
        /// <summary>
        /// Synonym tables for the current context, or for the dummy context when the current one
        /// has none; they provide the item lists of the combo editors.
        /// </summary>
        private TemplateMatching.SynonymTableList m_applicable_synonyms;
        /// <summary>
        /// Per-tag matching properties for the current context. A tag missing here gets no
        /// condition from the data-changed handler, and set_data_source disables its editor.
        /// </summary>
        private TemplateMatching.weight_function m_weight_function;
        /// <summary>
        /// Matching context; HandleStaticTagChanged rewrites it from the conditions, and
        /// GetApplicableSynonyms reads it.
        /// </summary>
        private TemplateMatching.TemplateMatchingContext m_context;
        /// <summary>
        /// While true, RecalculateName leaves the template name alone. NewTemplate clears it,
        /// EditTemplate sets it, and callers can set it through IsNameChangedByUser.
        /// </summary>
        private bool m_name_changed_by_user;

        /// <summary>
        /// Maps each condition tag to its check box and editor wrapper; the site ID entry is
        /// present only when site synonyms exist.
        /// </summary>
        private controls_dictionary m_controls_dictionary = new controls_dictionary();

        /// <summary>
        /// Set while this control writes into the editors or processes one edit, so the data events
        /// those writes raise are ignored instead of changing m_conditions a second time.
        /// </summary>
        private bool lock_update = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox checkBoxBodyPart;
        private System.Windows.Forms.CheckBox checkBoxProcedure;
        private System.Windows.Forms.CheckBox checkBoxLaterality;
        private System.Windows.Forms.CheckBox checkBoxType;
        private System.Windows.Forms.CheckBox checkBoxContrast;
        private System.Windows.Forms.CheckBox checkBoxViews;
        private System.Windows.Forms.CheckBox checkBoxOther;
        private System.Windows.Forms.TextBox textBoxOther;
        private System.Windows.Forms.CheckBox checkBoxModality;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditModality;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditBodyPart;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditProcedure;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditLaterality;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditContrast;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditViews;
        private System.Windows.Forms.GroupBox groupBoxDescription;
        private System.Windows.Forms.GroupBox groupMultiSite;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditSiteID;
        private System.Windows.Forms.CheckBox checkBoxSiteID;

        /// <summary>
        /// Lets callers see whether the control is in the middle of a programmatic update or of
        /// handling an edit.
        /// </summary>
        public bool IsLockUpdate
        {
            get { return lock_update; }
        }

        /// <summary>
        /// Order matters: InitializeComponent creates the controls the dictionary wraps, and
        /// InitializeControlsDictionary must precede InitializeCheckboxNames because captions are
        /// looked up by tag. The localized captions assigned afterwards are what the check boxes
        /// finally show.
        /// </summary>
        public TemplateSaveDialogStep1(TemplateMatching.weight_function_table weight_functions,TemplateMatching.SynonymTableContainer synonym_table_container)
        {
            InitializeComponent();
            m_weight_functions = weight_functions;

            m_synonym_table_container = synonym_table_container;
            InitializeControlsDictionary();
            InitializeCheckboxNames();

            this.VisibleChanged += new EventHandler(TemplateSaveDialogStep1_VisibleChanged);

            // localization
            this.groupBoxDescription.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_DESCRIPTION");
            this.groupMultiSite.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_MULTI_SITE");
            this.checkBoxModality.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_MODALITY");
            this.checkBoxBodyPart.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_BODY_PART");
            this.checkBoxProcedure.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PROCEDURE");
            this.checkBoxLaterality.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_LATERALITY");
            this.checkBoxType.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_TYPE");
            this.checkBoxSiteID.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_SITE_ID");
            this.checkBoxContrast.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_CONTRAST");
            this.checkBoxViews.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_VIEWS");
            this.checkBoxOther.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_OTHER");

            // Runs last, once the dictionary holds the modality and body part items it looks up.
            InitializeFixedComboData();
        }

        private void TemplateSaveDialogStep1_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the modality and body part lists from the static tables instead of the context's
        /// synonyms. SetDataSource is called with no weight function, so
        /// is_contained_in_weight_function returns true and only the table lookup decides.
        /// fixed_combo_data is set only afterwards, because once it is true set_data_source skips
        /// the item, and later context reloads leave these lists untouched.
        /// </summary>
        private void InitializeFixedComboData()
        {
            tag_ui_item_base ui_item_base;
            if (m_controls_dictionary.TryGetValue("MODALITIES_IN_STUDY", out ui_item_base))
            {
                ui_item_base.SetDataSource("MODALITIES_IN_STUDY", tags_helper.static_tables_list);
                ((tag_ui_item_checked_combo)ui_item_base).fixed_combo_data = true;
            }

            if (m_controls_dictionary.TryGetValue("EVVINEX_STUDY_BODY_PART", out ui_item_base))
            {
                ui_item_base.SetDataSource("EVVINEX_STUDY_BODY_PART", tags_helper.static_tables_list);
                ((tag_ui_item_checked_combo)ui_item_base).fixed_combo_data = true;
            }
        }

        /// <summary>
        /// Registers one wrapper per condition tag. The fourth argument marks items of the
        /// description group, which checkBoxDescription_CheckedChanged reloads. The separator
        /// decides how several picked values are joined: modality and views use the OR separator,
        /// most others the AND separator, and site ID a comma.
        /// </summary>
        private void InitializeControlsDictionary()
        {
            m_controls_dictionary.Add(new tag_ui_item_checked_combo(checkBoxModality,
                                                                    "MODALITIES_IN_STUDY",
                                                                    checkedComboBoxEditModality,
                                                                    false,
                                                                    template_condition_name_helper.CHAR_OR_SEPARATOR_FOR_UI));

            m_controls_dictionary.Add(new tag_ui_item_checked_combo(checkBoxBodyPart,
                                                                    "EVVINEX_STUDY_BODY_PART",
                                                                    checkedComboBoxEditBodyPart,
                                                                    false,
                                                                    template_condition_name_helper.CHAR_AND_SEPARATOR_FOR_UI));

            m_controls_dictionary.Add(new tag_ui_item_checked_combo(checkBoxProcedure,
                                                                    "EVVINEX_STUDY_PROCEDURE",
                                                                    checkedComboBoxEditProcedure,
                                                                    true,
                                                                    template_condition_name_helper.CHAR_AND_SEPARATOR_FOR_UI));

            m_controls_dictionary.Add(new tag_ui_item_combo(checkBoxViews,
                                                            "EVVINEX_STUDY_VIEWS",
                                                            comboBoxEditViews,
                                                            true,
                                                            template_condition_name_helper.CHAR_OR_SEPARATOR_FOR_UI));

            m_controls_dictionary.Add(new tag_ui_item_checked_combo(checkBoxLaterality,
                                                                    "EVVINEX_STUDY_LATERALITY",
                                                                    checkedComboBoxEditLaterality,
                                                                    true,
                                                                    template_condition_name_helper.CHAR_AND_SEPARATOR_FOR_UI));

            m_controls_dictionary.Add(new tag_ui_item_checked_combo(checkBoxType,
                                                                    "EVVINEX_STUDY_PROCEDURE_TYPE",
                                                                    checkedComboBoxEditType,
                                                                    true,
                                                                    template_condition_name_helper.CHAR_AND_SEPARATOR_FOR_UI));

            m_controls_dictionary.Add(new tag_ui_item_combo(checkBoxContrast,
                                                            "EVVINEX_STUDY_CONTRAST",
                                                            comboBoxEditContrast,
                                                            true,
                                                            template_condition_name_helper.CHAR_AND_SEPARATOR_FOR_UI));

            m_controls_dictionary.Add(new tag_ui_item_text(checkBoxOther,
                                                           "STUDY_DESCRIPTION",
                                                           textBoxOther,
                                                           true,
                                                           template_condition_name_helper.CHAR_AND_SEPARATOR_FOR_UI));

            // Site availability is judged from the dummy context's synonym tables, since m_context
            // has not been set while the constructor runs.
            TemplateMatching.SynonymTableList sites = m_synonym_table_container.get_synonym_tables(tags_helper.dummy_context);
            TemplateMatching.SynonymTable synonymTable;
            // With no site table, or an empty one, the site controls are hidden and site ID never
            // enters the dictionary, so no item produces a site condition.
            if (sites.TryGetValue("EVVINEX_SITE_ID", out synonymTable) && synonymTable.Count > 0)
            {
                m_controls_dictionary.Add(new tag_ui_item_checked_combo(checkBoxSiteID,
                                                                        "EVVINEX_SITE_ID",
                                                                        checkedComboBoxEditSiteID,
                                                                        false,
                                                                        template_condition_name_helper.COMMA_SEPARATOR));
            }
            else
            {
                checkBoxSiteID.Hide();
                checkedComboBoxEditSiteID.Hide();
                groupMultiSite.Hide();
            }

            // The dictionary relays every item's events to these two handlers, so subscribing once
            // covers all registered items.
            m_controls_dictionary.DataChangedEvent += new tag_ui_item_base.DataChangedDelegate(m_controls_dictionary_DataChangedEvent);
            m_controls_dictionary.DataRemovedEvent += new tag_ui_item_base.DataRemovedDelegate(m_controls_dictionary_DataRemovedEvent);
        }

        /// <summary>
        /// Runs when a check box is cleared. Only the first condition with that tag is removed. If
        /// none matches, the list is unchanged, but the name and, for a static tag, the context are
        /// still refreshed.
        /// </summary>
        private void m_controls_dictionary_DataRemovedEvent(string tag)
        {
            if (!lock_update)
            {
                lock_update = true;
                try
                {
                    int index = -1;
                    for (int i = 0; i < m_conditions.Count; i++)
                    {
                        if (m_conditions[i].tag == tag)
                        {
                            index = i;
                            break;
                        }
                    }

                    if (index != -1)
                    {
                        m_conditions.RemoveAt(index);
                    }

                    // Called while lock_update is held, so the editor reloads it triggers do not
                    // re-enter this handler.
                    HandleStaticTagChanged(tag);
                }
                finally
                {
                    lock_update = false;
                }
            }
        }

        /// <summary>
        /// Turns the values picked in one editor into a condition. format_array merges all values
        /// into a single string using the tag's generate_operator, so the condition holds a
        /// one-element list; for example, picking two modalities gives one entry, not two. A tag
        /// unknown to the weight function is ignored, and if no condition existed for it the
        /// handler returns without refreshing the name.
        /// </summary>
        private void m_controls_dictionary_DataChangedEvent(string tag, List<string> values)
        {
            if (!lock_update)
            {
                lock_update = true;
                try
                {
                    // look for condition with same tag

                    TemplateMatching.TemplateCondition condition = null;
                    foreach (ITemplateCondition condition_entry in m_conditions)
                    {
                        if (condition_entry.tag == tag)
                        {
                            condition = condition_entry as TemplateMatching.TemplateCondition;
                            break;
                        }
                    }

                    TemplateMatching.tag_matching_properties tag_matching_properties;
                    if (m_weight_function.TryGetValue(tag, out tag_matching_properties))
                    {
                        List<string> condition_values = new List<string>();
                        condition_values.Add(TemplateMatching.helper.format_array(values, tag_matching_properties.generate_operator));

                        // A new condition takes its type and must flag from the tag's matching
                        // properties; an existing one keeps them and only gets new values.
                        if (condition == null)
                        {
                            condition = new TemplateMatching.TemplateCondition(tag_matching_properties.condition_type,
                                                                               condition_values,
                                                                               tag,
                                                                               tag_matching_properties.is_must);
                            // Appended to the caller's list, so the new condition is visible
                            // outside this control.
                            m_conditions.Add(condition);
                        }
                        else
                        {
                            condition.values = condition_values;
                        }
                    }

                    if (condition != null)
                    {
                        HandleStaticTagChanged(tag);
                    }
                }
                finally
                {
                    lock_update = false;
                }
            }
        }

        /// <summary>
        /// For a static tag, the context is rebuilt from the updated conditions before
        /// ChangeExistingContext runs, because that method chooses the weight function and synonyms
        /// from m_context. Listeners of SetGroupingCriteriaEvent are told afterwards, with null
        /// event args. The suggested name is refreshed for every tag.
        /// </summary>
        private void HandleStaticTagChanged(string tag)
        {
            // if site/department/staatus static tags changed then update our data source
            if (tags_helper.is_static_tag(tag))
            {
                context_factory.update_context_from_conditions(m_context, m_conditions);
                ChangeExistingContext();

                if (SetGroupingCriteriaEvent != null)
                {
                    SetGroupingCriteriaEvent(this, null);
                }
            }

            RecalculateName();
        }

        /// <summary>
        /// Asks the condition list for a name built from the tags that SuggestNameTagsFilter
        /// admits, stores it on the template and raises TemplateNameChanged. Does nothing once the
        /// user owns the name or before any conditions are loaded.
        /// </summary>
        private void RecalculateName()
        {
            // only suggest names if we have no name entered or if name was already suggested
            if(!m_name_changed_by_user && m_conditions != null)
            {
                try
                {
                    // Raised so that editor events caused by listeners of TemplateNameChanged are
                    // ignored.
                    lock_update = true;

                    TemplateMatching.TemplateConditionList template_condition_list = m_conditions;
                    string name = template_condition_list.suggest_name(tags_helper.SuggestNameTagsFilter);
                    m_template.name = name;
                    if (TemplateNameChanged != null)
                    {
                        TemplateNameChanged(this, (new NameChangedEventArgs(name)));
                    }
                }
                finally
                {
                    lock_update = false;
                }
            }
        }

        /// <summary>
        /// Raised after a static tag change has rebuilt the context and reloaded the editors.
        /// </summary>
        public event EventHandler SetGroupingCriteriaEvent; 

        /// <summary>
        /// Sets each registered check box's caption from the container's display names; names for
        /// tags without an item are skipped.
        /// </summary>
        private void InitializeCheckboxNames()
        {
            foreach (KeyValuePair<string, string> tag_item in m_synonym_table_container.TagDisplayNames)
            {
                tag_ui_item_base tag_ui_item;
                if (m_controls_dictionary.TryGetValue(tag_item.Key, out tag_ui_item))
                {
                    tag_ui_item.check_box.Text = tag_item.Value;
                }
            }
        }


        /// <summary>
        /// Loads a template being created. The weight function and synonyms are chosen first
        /// because ResetDataSource fills the editors from them. ResetDataSource then clears every
        /// editor and check box, and SetTemplateValues checks and fills the ones that have a
        /// condition. All of this runs under lock_update so the resulting editor events do not
        /// rewrite the conditions, and name suggestion is switched on at the end.
        /// </summary>
        public void NewTemplate(ITemplate template,
                                TemplateMatching.TemplateMatchingContext context,
                                TemplateMatching.TemplateConditionList conditions)
        {
            lock_update = true;
            try
            {
                m_template = template;
                m_conditions = conditions;
                m_context = context;

                GetApplicableSynonyms();

                ResetDataSource();
                SetTemplateValues();

                m_name_changed_by_user = false;
            }
            finally
            {
                lock_update = false;
            }
        }

        /// <summary>
        /// Loads an existing template; its arguments come in a different order from NewTemplate.
        /// The editors are rebuilt the same way through ChangeContext, but the name is treated as
        /// chosen by the user, so suggestions do not replace it.
        /// </summary>
        public void EditTemplate(ITemplate template,
                                 TemplateMatching.TemplateConditionList conditions,
                                 TemplateMatching.TemplateMatchingContext context)
        {
            lock_update = true;

            try
            {
                m_context = context;
                m_template = template;
                m_conditions = conditions;

                ChangeContext(); // quite expensive due to site/department filtering
                m_name_changed_by_user = true;
            }
            finally
            {
                lock_update = false;
            }
        }

        /// <summary>
        /// For each condition whose tag is known to the weight function and belongs to a
        /// description-group item, checks the item, reloads its list without keeping the old value,
        /// and writes the condition values back. Skipped while lock_update is set.
        /// </summary>
        private void checkBoxDescription_CheckedChanged(object sender, EventArgs e)
        {
            if (!lock_update)
            {
                foreach (ITemplateCondition template_condition in m_conditions)
                {
                    // update syncs
                    if (m_weight_function != null &&
                        m_weight_function.ContainsKey(template_condition.tag))
                    {
                        tag_ui_item_base tag_ui_item;
                        if (m_controls_dictionary.TryGetValue(template_condition.tag, out tag_ui_item))
                        {
                            if (tag_ui_item.description)
                            {
                                tag_ui_item.Enable();
                                tag_ui_item.SetDataSource(template_condition.tag,
                                                          m_applicable_synonyms,
                                                          m_weight_function);
                                tag_ui_item.SetText(template_condition.values);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the weight function and synonym tables for m_context. The weight function falls
        /// back to the dummy context when none is found for m_context; the synonyms fall back when
        /// the result is null or empty.
        /// </summary>
        private void GetApplicableSynonyms()
        {
            m_weight_function = m_weight_functions.get_weight_function(m_context);
            if (m_weight_function == null)
            {
                m_weight_function = m_weight_functions.get_weight_function(tags_helper.dummy_context);
            }

            m_applicable_synonyms = m_synonym_table_container.get_synonym_tables(m_context);
            if (m_applicable_synonyms == null || m_applicable_synonyms.Count == 0)
            {
                m_applicable_synonyms = m_synonym_table_container.get_synonym_tables(tags_helper.dummy_context);
            }
        }

        /// <summary>
        /// Reloads every editor's list without keeping current values, then empties all editors and
        /// clears their check boxes. ResetText unchecks under each item's lock, so no removals are
        /// reported.
        /// </summary>
        private void ResetDataSource()
        {
            m_controls_dictionary.SetDataSource(m_applicable_synonyms,
                                                m_weight_function,
                                                false);

            m_controls_dictionary.ResetText();
        }

        /// <summary>
        /// Reloads every list but asks each item to keep its current value when the new list still
        /// offers it; a value no longer offered is cleared.
        /// </summary>
        private void ChangeDataSource()
        {
            m_controls_dictionary.SetDataSource(m_applicable_synonyms, m_weight_function, true);
        }

        /// <summary>
        /// Writes each condition's values into the editor for its tag and checks that editor's box.
        /// Conditions whose tag is missing from the weight function or the dictionary are not
        /// displayed but stay in m_conditions.
        /// </summary>
        private void SetTemplateValues()
        {
            foreach (ITemplateCondition template_condition in m_conditions)
            {
                // update syncs
                if (m_weight_function != null &&
                    m_weight_function.ContainsKey(template_condition.tag))
                {
                    tag_ui_item_base tag_ui_item;
                    if (m_controls_dictionary.TryGetValue(template_condition.tag, out tag_ui_item))
                    {
                        tag_ui_item.Enable();
                        tag_ui_item.SetText(template_condition.values);
                    }
                }
            }
        }

        /// <summary>
        /// Full reload used by EditTemplate: reselect the lists for m_context, clear all editors,
        /// then show the conditions.
        /// </summary>
        private void ChangeContext()
        {
            GetApplicableSynonyms();
            ResetDataSource();
            SetTemplateValues();
        }

        // used e.g. when only dividers changed
        private void ChangeExistingContext()
        {
            // Unlike ChangeContext, this keeps the values already in the editors and does not
            // reapply the conditions.
            GetApplicableSynonyms();
            ChangeDataSource();
        }


        // set when user changes grouping criteria
        public bool IsNameChangedByUser
        {
            // Write-only; setting it true stops RecalculateName from replacing the template name.
            set
            {
                m_name_changed_by_user = value;
            }
        }

        /// <summary>
        /// Raised with each suggested name.
        /// </summary>
        public event TemplateNameChangedHandler TemplateNameChanged;

        /// <summary>
        /// Disposes the designer component container when managed resources are being released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The procedure, laterality and type editors sit inside
        /// groupBoxDescription, so their positions are relative to it, while their check boxes sit
        /// on the control itself. For example, the procedure editor at y 24 in a group box at y 93
        /// lands at y 117, beside its check box at y 116.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxBodyPart = new System.Windows.Forms.CheckBox();
            this.checkBoxProcedure = new System.Windows.Forms.CheckBox();
            this.checkBoxLaterality = new System.Windows.Forms.CheckBox();
            this.checkBoxType = new System.Windows.Forms.CheckBox();
            this.checkBoxContrast = new System.Windows.Forms.CheckBox();
            this.checkBoxViews = new System.Windows.Forms.CheckBox();
            this.checkBoxOther = new System.Windows.Forms.CheckBox();
            this.textBoxOther = new System.Windows.Forms.TextBox();
            this.checkBoxModality = new System.Windows.Forms.CheckBox();
            this.checkedComboBoxEditModality = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.checkedComboBoxEditBodyPart = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.checkedComboBoxEditProcedure = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.checkedComboBoxEditLaterality = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.checkedComboBoxEditType = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.comboBoxEditContrast = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditViews = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBoxDescription = new System.Windows.Forms.GroupBox();
            this.groupMultiSite = new System.Windows.Forms.GroupBox();
            this.checkedComboBoxEditSiteID = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.checkBoxSiteID = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditModality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditBodyPart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditProcedure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditLaterality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditViews.Properties)).BeginInit();
            this.groupBoxDescription.SuspendLayout();
            this.groupMultiSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditSiteID.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxBodyPart
            // 
            this.checkBoxBodyPart.AutoSize = true;
            this.checkBoxBodyPart.Location = new System.Drawing.Point(14, 55);
            this.checkBoxBodyPart.Name = "checkBoxBodyPart";
            this.checkBoxBodyPart.Size = new System.Drawing.Size(89, 21);
            this.checkBoxBodyPart.TabIndex = 5;
            this.checkBoxBodyPart.Text = "Body Part";
            this.checkBoxBodyPart.UseVisualStyleBackColor = true;
            // 
            // checkBoxProcedure
            // 
            this.checkBoxProcedure.AutoSize = true;
            this.checkBoxProcedure.Location = new System.Drawing.Point(14, 116);
            this.checkBoxProcedure.Name = "checkBoxProcedure";
            this.checkBoxProcedure.Size = new System.Drawing.Size(93, 21);
            this.checkBoxProcedure.TabIndex = 9;
            this.checkBoxProcedure.Text = "Procedure";
            this.checkBoxProcedure.UseVisualStyleBackColor = true;
            // 
            // checkBoxLaterality
            // 
            this.checkBoxLaterality.AutoSize = true;
            this.checkBoxLaterality.Location = new System.Drawing.Point(14, 152);
            this.checkBoxLaterality.Name = "checkBoxLaterality";
            this.checkBoxLaterality.Size = new System.Drawing.Size(85, 21);
            this.checkBoxLaterality.TabIndex = 12;
            this.checkBoxLaterality.Text = "Laterality";
            this.checkBoxLaterality.UseVisualStyleBackColor = true;
            // 
            // checkBoxType
            // 
            this.checkBoxType.AutoSize = true;
            this.checkBoxType.Location = new System.Drawing.Point(14, 188);
            this.checkBoxType.Name = "checkBoxType";
            this.checkBoxType.Size = new System.Drawing.Size(59, 21);
            this.checkBoxType.TabIndex = 15;
            this.checkBoxType.Text = "Type";
            this.checkBoxType.UseVisualStyleBackColor = true;
            // 
            // checkBoxContrast
            // 
            this.checkBoxContrast.AutoSize = true;
            this.checkBoxContrast.Location = new System.Drawing.Point(365, 22);
            this.checkBoxContrast.Name = "checkBoxContrast";
            this.checkBoxContrast.Size = new System.Drawing.Size(80, 21);
            this.checkBoxContrast.TabIndex = 18;
            this.checkBoxContrast.Text = "Contrast";
            this.checkBoxContrast.UseVisualStyleBackColor = true;
            // 
            // checkBoxViews
            // 
            this.checkBoxViews.AutoSize = true;
            this.checkBoxViews.Location = new System.Drawing.Point(365, 58);
            this.checkBoxViews.Name = "checkBoxViews";
            this.checkBoxViews.Size = new System.Drawing.Size(63, 21);
            this.checkBoxViews.TabIndex = 20;
            this.checkBoxViews.Text = "Views";
            this.checkBoxViews.UseVisualStyleBackColor = true;
            // 
            // checkBoxOther
            // 
            this.checkBoxOther.AutoSize = true;
            this.checkBoxOther.Location = new System.Drawing.Point(365, 95);
            this.checkBoxOther.Name = "checkBoxOther";
            this.checkBoxOther.Size = new System.Drawing.Size(63, 21);
            this.checkBoxOther.TabIndex = 28;
            this.checkBoxOther.Text = "Other";
            this.checkBoxOther.UseVisualStyleBackColor = true;
            // 
            // textBoxOther
            // 
            this.textBoxOther.Location = new System.Drawing.Point(451, 93);
            this.textBoxOther.Name = "textBoxOther";
            this.textBoxOther.Size = new System.Drawing.Size(168, 23);
            this.textBoxOther.TabIndex = 29;
            // 
            // checkBoxModality
            // 
            this.checkBoxModality.AutoSize = true;
            this.checkBoxModality.Location = new System.Drawing.Point(14, 19);
            this.checkBoxModality.Name = "checkBoxModality";
            this.checkBoxModality.Size = new System.Drawing.Size(79, 21);
            this.checkBoxModality.TabIndex = 30;
            this.checkBoxModality.Text = "Modality";
            this.checkBoxModality.UseVisualStyleBackColor = true;
            // 
            // checkedComboBoxEditModality
            // 
            this.checkedComboBoxEditModality.EditValue = "";
            this.checkedComboBoxEditModality.Location = new System.Drawing.Point(159, 19);
            this.checkedComboBoxEditModality.Name = "checkedComboBoxEditModality";
            this.checkedComboBoxEditModality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditModality.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.checkedComboBoxEditModality.Size = new System.Drawing.Size(179, 20);
            this.checkedComboBoxEditModality.TabIndex = 32;
            // 
            // checkedComboBoxEditBodyPart
            // 
            this.checkedComboBoxEditBodyPart.EditValue = "";
            this.checkedComboBoxEditBodyPart.Location = new System.Drawing.Point(159, 55);
            this.checkedComboBoxEditBodyPart.Name = "checkedComboBoxEditBodyPart";
            this.checkedComboBoxEditBodyPart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditBodyPart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.checkedComboBoxEditBodyPart.Size = new System.Drawing.Size(179, 20);
            this.checkedComboBoxEditBodyPart.TabIndex = 33;
            // 
            // checkedComboBoxEditProcedure
            // 
            this.checkedComboBoxEditProcedure.EditValue = "";
            this.checkedComboBoxEditProcedure.Location = new System.Drawing.Point(159, 24);
            this.checkedComboBoxEditProcedure.Name = "checkedComboBoxEditProcedure";
            this.checkedComboBoxEditProcedure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditProcedure.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.checkedComboBoxEditProcedure.Size = new System.Drawing.Size(179, 20);
            this.checkedComboBoxEditProcedure.TabIndex = 34;
            // 
            // checkedComboBoxEditLaterality
            // 
            this.checkedComboBoxEditLaterality.EditValue = "";
            this.checkedComboBoxEditLaterality.Location = new System.Drawing.Point(159, 58);
            this.checkedComboBoxEditLaterality.Name = "checkedComboBoxEditLaterality";
            this.checkedComboBoxEditLaterality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditLaterality.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.checkedComboBoxEditLaterality.Size = new System.Drawing.Size(179, 20);
            this.checkedComboBoxEditLaterality.TabIndex = 35;
            // 
            // checkedComboBoxEditType
            // 
            this.checkedComboBoxEditType.EditValue = "";
            this.checkedComboBoxEditType.Location = new System.Drawing.Point(159, 95);
            this.checkedComboBoxEditType.Name = "checkedComboBoxEditType";
            this.checkedComboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.checkedComboBoxEditType.Size = new System.Drawing.Size(179, 20);
            this.checkedComboBoxEditType.TabIndex = 36;
            // 
            // comboBoxEditContrast
            // 
            this.comboBoxEditContrast.Location = new System.Drawing.Point(451, 23);
            this.comboBoxEditContrast.Name = "comboBoxEditContrast";
            this.comboBoxEditContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditContrast.Size = new System.Drawing.Size(168, 20);
            this.comboBoxEditContrast.TabIndex = 37;
            // 
            // comboBoxEditViews
            // 
            this.comboBoxEditViews.Location = new System.Drawing.Point(451, 59);
            this.comboBoxEditViews.Name = "comboBoxEditViews";
            this.comboBoxEditViews.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditViews.Size = new System.Drawing.Size(168, 20);
            this.comboBoxEditViews.TabIndex = 38;
            // 
            // groupBoxDescription
            // 
            this.groupBoxDescription.Controls.Add(this.checkedComboBoxEditType);
            this.groupBoxDescription.Controls.Add(this.comboBoxEditViews);
            this.groupBoxDescription.Controls.Add(this.checkedComboBoxEditLaterality);
            this.groupBoxDescription.Controls.Add(this.comboBoxEditContrast);
            this.groupBoxDescription.Controls.Add(this.checkBoxContrast);
            this.groupBoxDescription.Controls.Add(this.checkedComboBoxEditProcedure);
            this.groupBoxDescription.Controls.Add(this.checkBoxViews);
            this.groupBoxDescription.Controls.Add(this.checkBoxOther);
            this.groupBoxDescription.Controls.Add(this.textBoxOther);
            this.groupBoxDescription.Location = new System.Drawing.Point(0, 93);
            this.groupBoxDescription.Name = "groupBoxDescription";
            this.groupBoxDescription.Size = new System.Drawing.Size(631, 133);
            this.groupBoxDescription.TabIndex = 39;
            this.groupBoxDescription.TabStop = false;
            this.groupBoxDescription.Text = "Description";
            // 
            // groupMultiSite
            // 
            this.groupMultiSite.Controls.Add(this.checkedComboBoxEditSiteID);
            this.groupMultiSite.Controls.Add(this.checkBoxSiteID);
            this.groupMultiSite.Location = new System.Drawing.Point(344, 3);
            this.groupMultiSite.Name = "groupMultiSite";
            this.groupMultiSite.Size = new System.Drawing.Size(287, 84);
            this.groupMultiSite.TabIndex = 40;
            this.groupMultiSite.TabStop = false;
            this.groupMultiSite.Text = "Site Specific Template";
            // 
            // checkedComboBoxEditSiteID
            // 
            this.checkedComboBoxEditSiteID.EditValue = "";
            this.checkedComboBoxEditSiteID.Location = new System.Drawing.Point(107, 36);
            this.checkedComboBoxEditSiteID.Name = "checkedComboBoxEditSiteID";
            this.checkedComboBoxEditSiteID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEditSiteID.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.checkedComboBoxEditSiteID.Size = new System.Drawing.Size(168, 20);
            this.checkedComboBoxEditSiteID.TabIndex = 42;
            // 
            // checkBoxSiteID
            // 
            this.checkBoxSiteID.AutoSize = true;
            this.checkBoxSiteID.Location = new System.Drawing.Point(21, 36);
            this.checkBoxSiteID.Name = "checkBoxSiteID";
            this.checkBoxSiteID.Size = new System.Drawing.Size(68, 21);
            this.checkBoxSiteID.TabIndex = 41;
            this.checkBoxSiteID.Text = "Site ID";
            this.checkBoxSiteID.UseVisualStyleBackColor = true;
            // 
            // TemplateSaveDialogStep1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupMultiSite);
            this.Controls.Add(this.checkedComboBoxEditBodyPart);
            this.Controls.Add(this.checkedComboBoxEditModality);
            this.Controls.Add(this.checkBoxModality);
            this.Controls.Add(this.checkBoxType);
            this.Controls.Add(this.checkBoxLaterality);
            this.Controls.Add(this.checkBoxProcedure);
            this.Controls.Add(this.checkBoxBodyPart);
            this.Controls.Add(this.groupBoxDescription);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TemplateSaveDialogStep1";
            this.Size = new System.Drawing.Size(631, 228);
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditModality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditBodyPart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditProcedure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditLaterality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditViews.Properties)).EndInit();
            this.groupBoxDescription.ResumeLayout(false);
            this.groupBoxDescription.PerformLayout();
            this.groupMultiSite.ResumeLayout(false);
            this.groupMultiSite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditSiteID.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Pairs a condition tag with its check box and editor. Subclasses supply enable, disable,
        /// set_text, reset_text and set_data_source, and the public wrappers run them under
        /// LockUpdate so the editor events they cause are not reported as data changes.
        /// </summary>
        private abstract class tag_ui_item_base
        {
            /// <summary>
            /// Carries the tag and the values now picked in the editor.
            /// </summary>
            public delegate void DataChangedDelegate(string tag, List<string> values);
            /// <summary>
            /// Carries the tag whose check box was cleared.
            /// </summary>
            public delegate void DataRemovedDelegate(string tag);

            public CheckBox check_box;
            public string tag;
            /// <summary>
            /// Per-item guard, separate from the control's lock_update; while it is set, the public
            /// wrappers and the fire methods do nothing.
            /// </summary>
            protected bool LockUpdate = false;
            /// <summary>
            /// Marks items in the description group, which checkBoxDescription_CheckedChanged and
            /// DisableDescription act on.
            /// </summary>
            public bool description;
            /// <summary>
            /// Character that separates several values in the editor text and in split_edit_value.
            /// </summary>
            public char separator_char;

            public tag_ui_item_base(CheckBox check_box,
                                    string tag,
                                    bool description,
                                    char separator_char)
            {
                this.check_box = check_box;
                this.tag = tag;
                // Checking or clearing the box is handled here for every subclass.
                this.check_box.CheckedChanged += new EventHandler(check_box_CheckedChanged);
                this.description = description;
                this.separator_char = separator_char;
            }

            /// <summary>
            /// Backing delegates for the two events; the fire methods invoke them directly.
            /// </summary>
            private DataChangedDelegate DataChangedEventInternal;
            private DataRemovedDelegate DataRemovedEventInternal;

            public event DataChangedDelegate DataChangedEvent
            {
                add
                {
                    DataChangedEventInternal += value;
                }
                remove
                {
                    DataChangedEventInternal -= value;
                }
            }

            public event DataRemovedDelegate DataRemovedEvent
            {
                add
                {
                    DataRemovedEventInternal += value;
                }
                remove
                {
                    DataRemovedEventInternal -= value;
                }
            }

            /// <summary>
            /// Reports the editor's values to subscribers with LockUpdate held, so calls the
            /// subscriber makes back into this item, such as SetText or SetDataSource, are skipped
            /// during the notification.
            /// </summary>
            protected void fireDataChanged(List<string> values)
            {
                if (!LockUpdate)
                {
                    if (DataChangedEventInternal != null)
                    {
                        LockUpdate = true;
                        DataChangedEventInternal(tag, values);
                        LockUpdate = false;
                    }
                }
            }

            /// <summary>
            /// Same as fireDataChanged, for a cleared check box.
            /// </summary>
            protected void fireDataRemoved(string tag)
            {
                if (!LockUpdate)
                {
                    if (DataRemovedEventInternal != null)
                    {
                        LockUpdate = true;
                        DataRemovedEventInternal(tag);
                        LockUpdate = false;
                    }
                }
            }

            /// <summary>
            /// Checking the box only enables the editor; a condition appears once a value is
            /// picked. Clearing the box empties the editor under LockUpdate, so the emptied editor
            /// reports no data change, and then reports the removal.
            /// </summary>
            private void check_box_CheckedChanged(object sender, EventArgs e)
            {
                if (check_box.Checked)
                {
                    enable();
                }
                else
                {
                    LockUpdate = true;
                    try
                    {
                        disable();
                    }
                    finally
                    {
                        LockUpdate = false;
                    }

                    // let dialog know
                    fireDataRemoved(tag);
                }
            }

            /// <summary>
            /// Checks the box and enables the editor under LockUpdate, so the CheckedChanged
            /// handler runs but nothing is reported; skipped if the item is already locked.
            /// </summary>
            public void Enable()
            {
                if (!LockUpdate)
                {
                    LockUpdate = true;
                    check_box.Checked = true;
                    enable();
                    LockUpdate = false;
                }
            }

            protected virtual void enable()
            {
            }
            
            /// <summary>
            /// Clears the box and the editor under LockUpdate, so no removal is reported.
            /// </summary>
            public virtual void Disable()
            {
                if (!LockUpdate)
                {
                    LockUpdate = true;
                    check_box.Checked = false;
                    disable();
                    LockUpdate = false;
                }
            }

            protected virtual void disable()
            {
            }

            protected abstract void set_text(List<string> values);

            /// <summary>
            /// Shows condition values in the editor without reporting them back; skipped while
            /// locked.
            /// </summary>
            public void SetText(List<string> values)
            {
                if (!LockUpdate)
                {
                    LockUpdate = true;
                    set_text(values);
                    LockUpdate = false;
                }
            }

            /// <summary>
            /// Empties the editor and clears the box under LockUpdate, reporting nothing.
            /// </summary>
            public void ResetText()
            {
                if (!LockUpdate)
                {
                    LockUpdate = true;
                    reset_text();
                    check_box.Checked = false;
                    LockUpdate = false;
                }
            }

            protected abstract void reset_text();

            /// <summary>
            /// Without a weight function every tag counts as contained, so only the synonym table
            /// decides whether the item is enabled.
            /// </summary>
            public void SetDataSource(string tag, TemplateMatching.SynonymTableList applicable_synonyms)
            {
                SetDataSource(tag, applicable_synonyms, (TemplateMatching.weight_function)null);
            }

            public void SetDataSource(string tag, TemplateMatching.SynonymTableList applicable_synonyms, TemplateMatching.weight_function wf)
            {
                SetDataSource(tag, applicable_synonyms, wf, false);
            }

            /// <summary>
            /// bMaintainValue asks the subclass to keep the current editor value when the new list
            /// still offers it.
            /// </summary>
            public void SetDataSource(string tag, TemplateMatching.SynonymTableList applicable_synonyms, TemplateMatching.weight_function wf, bool bMaintainValue)
            {
                if (!LockUpdate)
                {
                    LockUpdate = true;
                    set_data_source(tag, applicable_synonyms, wf, bMaintainValue);
                    LockUpdate = false;
                }
            }

            /// <summary>
            /// Does nothing by default; items without a list, such as the text item, keep this.
            /// </summary>
            protected virtual void set_data_source(string tag,
                                                   TemplateMatching.SynonymTableList applicable_synonyms,
                                                   TemplateMatching.weight_function wf,
                                                   bool bMaintainValue)
            {
            }

            /// <summary>
            /// A null weight function accepts every tag.
            /// </summary>
            protected bool is_contained_in_weight_function(TemplateMatching.weight_function wf, string tag)
            {
                if (wf == null)
                {
                    return true;
                }

                return wf.ContainsKey(tag);
            }
        }

        /// <summary>
        /// Multi-select combo item. Its list shows display names where a synonym has one, and
        /// m_display_value_map turns picked display names back into stored values before they are
        /// reported.
        /// </summary>
        private class tag_ui_item_checked_combo : tag_ui_item_base
        {
            /// <summary>
            /// Synonym table behind the current list, set by set_data_source and used to convert
            /// stored values into display text.
            /// </summary>
            private TemplateMatching.SynonymTable table = null;

            /// <summary>
            /// While true, set_data_source leaves the list alone.
            /// </summary>
            public bool fixed_combo_data; // for MODALITY

            public CheckedComboBoxEdit combo_box;
            /// <summary>
            /// Maps display names to the synonym keys they stand for; keys without a display name
            /// are shown as they are and are not in this map.
            /// </summary>
            private Dictionary<string, string> m_display_value_map = new Dictionary<string, string>();
            /// <summary>
            /// Created by set_data_source once a synonym table is found; until then set_text shows
            /// nothing.
            /// </summary>
            private edit_value_helper value_helper;

            public tag_ui_item_checked_combo(CheckBox check_box,
                                             string tag,
                                             CheckedComboBoxEdit combo_box,
                                             bool description,
                                             char separator_char)
                : base(check_box, tag, description, separator_char)
            {
                this.combo_box = combo_box;
                // The separator set here is also what the handlers use to split the edit value and
                // what set_text compares against the OR character.
                this.combo_box.Properties.SeparatorChar = separator_char;
                this.combo_box.Properties.EditValueChanged += new EventHandler(Properties_EditValueChanged);
                this.combo_box.Properties.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(Properties_Closed);
                // Hides the select-all entry of the popup.
                this.combo_box.Properties.SelectAllItemVisible = false;
            }

            /// <summary>
            /// When the popup closes by any mode except Cancel, the checked items with blanks
            /// removed become the edit value, and the check box follows whether anything is left.
            /// </summary>
            private void Properties_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
            {
                if (!LockUpdate && e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Cancel)
                {
                    string checked_items_in_pop_up = combo_box.Properties.GetCheckedItems() as string;
                    checked_items_in_pop_up = value_helper.remove_blanks(checked_items_in_pop_up);
                    combo_box.EditValue = checked_items_in_pop_up;

                    string edit_value = combo_box.EditValue as string;
                    if (edit_value != null && edit_value != String.Empty)
                    {
                        check_box.Checked = true;
                    }
                    else
                    {
                        check_box.Checked = false;
                    }
                }
            }

            /// <summary>
            /// Keeps the check box in step with the editor text and reports the split values,
            /// mapped back through m_display_value_map. Emptying the editor while the box was
            /// checked clears the box, which reports a removal before this handler reports the data
            /// change.
            /// </summary>
            private void Properties_EditValueChanged(object sender, EventArgs e)
            {
                if (!LockUpdate)
                {
                    string tmp_edit_value = combo_box.EditValue as string;
                    if (tmp_edit_value != null && tmp_edit_value != String.Empty)
                    {
                        check_box.Checked = true;
                    }
                    else
                    {
                        check_box.Checked = false;
                    }
                    fireDataChanged(edit_value_helper.split_edit_value(combo_box.EditValue as string,
                                                                       combo_box.Properties.SeparatorChar,
                                                                       m_display_value_map));
                }
            }

            protected override void enable()
            {
                combo_box.Enabled = true;
            }

            /// <summary>
            /// Clearing the edit value is enough; the editor stays enabled.
            /// </summary>
            protected override void disable()
            {
                combo_box.SetEditValue(String.Empty);
            }

            /// <summary>
            /// Converts stored condition values to editor text. An OR separator character selects
            /// OR_SEPARATOR as the separator of stored values, anything else AND_SEPARATOR. The
            /// joined value is then turned into display names through table, passed through
            /// value_helper and stripped of blanks before it is shown.
            /// </summary>
            protected override void set_text(List<string> values)
            {
                string multi_value_seperator;
                if (combo_box.Properties.SeparatorChar == template_condition_name_helper.CHAR_OR_SEPARATOR_FOR_UI)
                {
                    multi_value_seperator = template_condition_name_helper.OR_SEPARATOR;
                }
                else
                {
                    multi_value_seperator = template_condition_name_helper.AND_SEPARATOR;
                }
                string edit_value = template_condition_name_helper.get_edit_value(values, multi_value_seperator, combo_box.Properties.SeparatorChar.ToString());
                if (value_helper != null)
                {
                    string display_value = edit_value_helper.convert_to_display_value(edit_value, table, combo_box.Properties.SeparatorChar);
                    display_value = value_helper.convert_edit_value(display_value);
                    display_value = value_helper.remove_blanks(display_value);
                    combo_box.SetEditValue(display_value);
                }
            }

            /// <summary>
            /// Reloads the list for the tag unless the item is fixed. The current edit value is
            /// remembered first when it should be kept, because the items are cleared next. If the
            /// tag is in the weight function and has a synonym table, the item is enabled and
            /// filled; otherwise the editor and check box are emptied and disabled.
            /// </summary>
            protected override void set_data_source(string tag,
                                                    TemplateMatching.SynonymTableList applicable_synonyms,
                                                    TemplateMatching.weight_function wf,
                                                    bool bMaintainValue)
            {
                if (!fixed_combo_data)
                {
                    string edit_value = String.Empty;
                    if (bMaintainValue)
                    {
                        edit_value = combo_box.EditValue as string;
                    }
                    combo_box.Properties.Items.Clear();
                    if (is_contained_in_weight_function(wf, tag) && applicable_synonyms.TryGetValue(tag, out table))
                    {
                        check_box.Enabled = true;
                        enable(); // so that EditValueChanged is fired
                        m_display_value_map.Clear();
                        value_helper = new edit_value_helper(combo_box, applicable_synonyms, tag);

                        // Each synonym adds one entry: its display name, recorded in the map, or
                        // else its raw key.
                        foreach (KeyValuePair<string, TemplateMatching.SynonymTableItem> entry in table.ValueToSynonymTable)
                        {
                            if (entry.Value.DisplayName != null)
                            {
                                combo_box.Properties.Items.Add(entry.Value.DisplayName);
                                m_display_value_map[entry.Value.DisplayName] = entry.Key;
                            }
                            else
                            {
                                combo_box.Properties.Items.Add(entry.Key);
                            }
                        }

                        // The old value is restored, and the box checked, only if every part of it
                        // is still offered; otherwise the editor is emptied.
                        if (bMaintainValue)
                        {
                            // check if edit value only contains available strings
                            if (edit_value_helper.contains_edit_value(edit_value, table, combo_box.Properties.SeparatorChar, m_display_value_map))
                            {
                                check_box.Checked = true;
                                combo_box.SetEditValue(edit_value);
                            }
                            else
                            {
                                combo_box.SetEditValue(string.Empty);
                            }
                        }
                    }
                    else
                    {
                        combo_box.SetEditValue(string.Empty);
                        combo_box.Enabled = false;
                        check_box.Checked = false;
                        check_box.Enabled = false;
                        disable();
                    }
                }
            }
            
            protected override void reset_text()
            {
                combo_box.SetEditValue(null); 
            }
        }


        /// <summary>
        /// Single-select combo item. Only the first value of a condition is shown, and the
        /// selection is reported after its text is split on separator_char.
        /// </summary>
        private class tag_ui_item_combo : tag_ui_item_base
        {
            private TemplateMatching.SynonymTable table = null;
            
            public bool fixed_combo_data;

            public ComboBoxEdit combo_box;
            private Dictionary<string, string> m_display_value_map = new Dictionary<string, string>();

            public tag_ui_item_combo(CheckBox check_box,
                                     string tag,
                                     ComboBoxEdit combo_box,
                                     bool description,
                                     char separator_char)
                : base(check_box, tag, description, separator_char)
            {
                this.combo_box = combo_box;
                this.combo_box.EditValueChanged += new EventHandler(combo_box_EditValueChanged);
            }

            // force "manual" checking of check button
            private void combo_box_EditValueChanged(object sender, EventArgs e)
            {
                // Unlike the checked combo handler, this one does not test LockUpdate itself;
                // fireDataChanged does, so programmatic changes still update the check box but
                // report nothing.
                string tmp_edit_value = combo_box.EditValue as string;
                if (tmp_edit_value != null && tmp_edit_value != String.Empty)
                {
                    check_box.Checked = true;
                }
                else
                {
                    check_box.Checked = false;
                }
                fireDataChanged(edit_value_helper.split_edit_value(combo_box.EditValue as string,
                                                                   separator_char,
                                                                   m_display_value_map));
            }

            protected override void enable()
            {
                combo_box.Enabled = true;
            }

            protected override void disable()
            {
                // Clears the selection; the editor stays enabled.
                combo_box.SelectedItem = null;
            }

            /// <summary>
            /// Only the first token of the values is selected; an empty list leaves the current
            /// selection.
            /// </summary>
            protected override void set_text(List<string> values)
            {
                if (values.Count > 0)
                {
                    combo_box.SelectedItem = template_condition_name_helper.get_first_token(values);
                }
            }

            /// <summary>
            /// Same flow as the checked combo version, but the kept value is a single selected
            /// item, restored only when the synonym table has it as a key.
            /// </summary>
            protected override void set_data_source(string tag,
                                                    TemplateMatching.SynonymTableList applicable_synonyms,
                                                    TemplateMatching.weight_function wf,
                                                    bool bMaintainValue)
            {
                if (!fixed_combo_data)
                {
                    string selected_item = string.Empty;
                    if(bMaintainValue)
                    {
                        selected_item = combo_box.SelectedItem as string;
                    }
                    combo_box.Properties.Items.Clear();
                    if (is_contained_in_weight_function(wf, tag) && applicable_synonyms.TryGetValue(tag, out table))
                    {
                        enable(); // so that EditValueChanged is fired
                        check_box.Enabled = true;
                        m_display_value_map.Clear();
                        foreach (KeyValuePair<string, TemplateMatching.SynonymTableItem> entry in table.ValueToSynonymTable)
                        {
                            if (entry.Value.DisplayName != null)
                            {
                                combo_box.Properties.Items.Add(entry.Value.DisplayName);
                                m_display_value_map[entry.Value.DisplayName] = entry.Key;
                            }
                            else
                            {
                                combo_box.Properties.Items.Add(entry.Key);
                            }
                        }
                        if (bMaintainValue)
                        {
                            if (table != null && selected_item != null &&
                                table.ContainsKey(selected_item))
                            {
                                check_box.Checked = true;
                                combo_box.SelectedItem = selected_item;
                            }
                            else
                            {
                                combo_box.SelectedItem = null;
                            }
                        }
                    }
                    else
                    {
                        combo_box.SelectedItem = null;
                        combo_box.Enabled = false;
                        check_box.Checked = false;
                        check_box.Enabled = false;
                        disable();
                    }
                }
            }

            protected override void reset_text()
            {
                combo_box.SelectedItem = null;
            }
        }

        /// <summary>
        /// Free-text item for the study description. It has no list, so the base set_data_source
        /// leaves it untouched.
        /// </summary>
        private class tag_ui_item_text : tag_ui_item_base
        {
            public TextBox text_box;

            public tag_ui_item_text(CheckBox check_box,
                                    string tag,
                                    TextBox text_box,
                                    bool description,
                                    char separator_char)
                : base(check_box, tag, description, separator_char)
            {
                this.text_box = text_box;
                this.text_box.TextChanged += new EventHandler(text_box_TextChanged);
            }

            /// <summary>
            /// Any text checks the box and empty text clears it; the text is reported split on
            /// separator_char, with no display-name mapping.
            /// </summary>
            private void text_box_TextChanged(object sender, EventArgs e)
            {
                if (text_box.Text != null && text_box.Text != String.Empty)
                {
                    check_box.Checked = true;
                }
                else
                {
                    check_box.Checked = false;
                }

                fireDataChanged(edit_value_helper.split_edit_value(text_box.Text, this.separator_char));
            }
            
            protected override void enable()
            {
                text_box.Enabled = true;
            }

            protected override void disable()
            {
                text_box.Text = String.Empty;
            }

            /// <summary>
            /// Stored values are joined with the AND separator and shown with the AND UI separator.
            /// </summary>
            protected override void set_text(List<string> values)
            {
                text_box.Text = template_condition_name_helper.get_edit_value(values, template_condition_name_helper.AND_SEPARATOR, template_condition_name_helper.AND_SEPARATOR_FOR_UI);
            }

            protected override void reset_text()
            {
                text_box.Text = null;
            }
        }

        /// <summary>
        /// Tag-to-item map that also forwards each item's events to one subscriber list, so the
        /// control subscribes once for all items.
        /// </summary>
        private class controls_dictionary : Dictionary<string, tag_ui_item_base>
        {
            static List<string> empty_list;

            static controls_dictionary()
            {
                empty_list = new List<string>();
                empty_list.Add(String.Empty);
            }

            /// <summary>
            /// Stores the item under its own tag through the indexer, so a second item with the
            /// same tag replaces the first instead of throwing, and subscribes to the item's
            /// events.
            /// </summary>
            public void Add(tag_ui_item_base ui_item)
            {
                this[ui_item.tag] = ui_item;
                ui_item.DataChangedEvent += new tag_ui_item_base.DataChangedDelegate(ui_item_DataChangedEvent);
                ui_item.DataRemovedEvent += new tag_ui_item_base.DataRemovedDelegate(ui_item_DataRemovedEvent);
            }

            /// <summary>
            /// Forwarded only when someone has subscribed.
            /// </summary>
            private void ui_item_DataRemovedEvent(string tag)
            {
                if (DataRemovedEventInternal != null)
                {
                    DataRemovedEventInternal(tag);
                }
            }

            private tag_ui_item_base.DataChangedDelegate DataChangedEventInternal;

            public event tag_ui_item_base.DataChangedDelegate DataChangedEvent
            {
                add
                {
                    DataChangedEventInternal += value;
                }
                remove
                {
                    DataChangedEventInternal -= value;
                }
            }

            private void ui_item_DataChangedEvent(string tag, List<string> values)
            {
                if (DataChangedEventInternal != null)
                {
                    DataChangedEventInternal(tag, values);
                }
            }

            private tag_ui_item_base.DataRemovedDelegate DataRemovedEventInternal;

            public event tag_ui_item_base.DataRemovedDelegate DataRemovedEvent
            {
                add
                {
                    DataRemovedEventInternal += value;
                }
                remove
                {
                    DataRemovedEventInternal -= value;
                }
            }

            /// <summary>
            /// Clears every item's box and editor without reporting removals.
            /// </summary>
            public void Disable()
            {
                foreach (tag_ui_item_base tag_ui_item in Values)
                {
                    tag_ui_item.Disable();
                }
            }

            /// <summary>
            /// Same as Disable, limited to description-group items.
            /// </summary>
            public void DisableDescription()
            {
                foreach (tag_ui_item_base tag_ui_item in Values)
                {
                    if(tag_ui_item.description)
                    {
                        tag_ui_item.Disable();
                    }
                }
            }

            /// <summary>
            /// Each item gets its dictionary key as tag, which equals its own tag because Add
            /// stores items under that tag.
            /// </summary>
            public void SetDataSource(TemplateMatching.SynonymTableList tables, TemplateMatching.weight_function wf, bool bMaintainValue)
            {
                foreach (KeyValuePair<string, tag_ui_item_base> kv_pair in this)
                {
                    kv_pair.Value.SetDataSource(kv_pair.Key, tables, wf, bMaintainValue);
                }
            }

            /// <summary>
            /// Empties every item; ResetDataSource calls this after the lists are reloaded.
            /// </summary>
            public void ResetText()
            {
                foreach (KeyValuePair<string, tag_ui_item_base> kv_pair in this)
                {
                    kv_pair.Value.ResetText();
                }
            }
        }
    }
}
