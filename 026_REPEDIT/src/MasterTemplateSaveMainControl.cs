/*
 * A WinForms user control for saving a master template. It edits two things: the template's
 * matching conditions and where addendum and preliminary text is placed. There are four condition
 * controls: site, patient class, patient location and group criteria. Each is keyed by its
 * RelatedTag in a hashtable, and each has a checked combo box filled from a synonym table.
 * GetTemplateConditionList turns the checked controls into pipe-joined "contains" conditions, and
 * SetTemplateConditionList reverses this after clearing every selection. Two radio pairs map to
 * TextLocationOption values, and one setter shows or hides both pairs together.
 */
using LNGM;
using REPINFRA;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using TemplateMatching;
using UPLib;
using Talredex;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

namespace REPEDIT
{
    /// <summary>
    /// save user control
    /// </summary>
    public class MasterTemplateSaveMainControl : WND_UserControl
    {
        /// <summary>
        /// Maps each control's RelatedTag string to its TemplateConditionControl. Get, Set and
        /// IsValueExists all find controls through this table. Hashtable.Add throws on a duplicate
        /// key, so the four RelatedTag values must differ.
        /// </summary>
        Hashtable m_controlsHashtable;

        private System.ComponentModel.IContainer components = null;
        internal TemplateConditionControl MTconditionControlGroupCriteria;
        internal TemplateConditionControl MTconditionControlPatientLocation;
        internal TemplateConditionControl MTconditionControlPatientClass;
        internal TemplateConditionControl MTconditionControlSiteID;
        private System.Windows.Forms.Label labelAddendumLocation;
        private System.Windows.Forms.RadioButton radioButtonAddendumBelowText;
        private System.Windows.Forms.RadioButton radioButtonaddendumAboveText;
        private System.Windows.Forms.GroupBox addendumLocationGroupBox;
        private System.Windows.Forms.GroupBox preliminaryLocationGroupBox;
        private System.Windows.Forms.RadioButton radioButtonPreliminaryBelowText;
        private System.Windows.Forms.RadioButton radioButtonPreliminaryAboveText;
        private System.Windows.Forms.Label labelPreliminaryLocation;

        /// <summary>
        /// constructor
        /// </summary>
        public MasterTemplateSaveMainControl()
        {  
            // Must run before the table is built, because it creates the controls and assigns the
            // RelatedTag values used as keys.
            this.InitializeComponent();

            // Hashtable enumeration order is unspecified, so later loops over Values do not follow
            // this insertion order.
            m_controlsHashtable = new Hashtable();
            m_controlsHashtable.Add(MTconditionControlSiteID.RelatedTag, MTconditionControlSiteID);
            m_controlsHashtable.Add(MTconditionControlPatientClass.RelatedTag, MTconditionControlPatientClass);
            m_controlsHashtable.Add(MTconditionControlPatientLocation.RelatedTag, MTconditionControlPatientLocation);
            m_controlsHashtable.Add(MTconditionControlGroupCriteria.RelatedTag, MTconditionControlGroupCriteria);

            // Each combo's items come from the matching tags_helper synonym table; FillComboBox
            // clears the combo first, so a repeat call replaces items rather than appending.
            FillComboBox(MTconditionControlPatientLocation.ComboBoxEdit, tags_helper.patient_location_synonym_table);
            FillComboBox(MTconditionControlPatientClass.ComboBoxEdit, tags_helper.patient_class_synonym_table);
            FillComboBox(MTconditionControlGroupCriteria.ComboBoxEdit, tags_helper.group_criteria_synonym_table);
            FillComboBox(MTconditionControlSiteID.ComboBoxEdit, tags_helper.site_id_synonym_table);

            // The chained assignment gives the addendum and preliminary radio buttons the same
            // localized text.
            radioButtonAddendumBelowText.Text = radioButtonPreliminaryBelowText.Text = LanguageSupport.Instance.GetGeneralString("IDS_BELOW_BODY");
            radioButtonaddendumAboveText.Text = radioButtonPreliminaryAboveText.Text = LanguageSupport.Instance.GetGeneralString("IDS_ABOVE_BODY");
            labelAddendumLocation.Text = LanguageSupport.Instance.GetGeneralString("IDS_ADDENDUM_LOCATION");
            labelPreliminaryLocation.Text = LanguageSupport.Instance.GetGeneralString("IDS_PRELIMINARY_LOCATION");

            // These localized captions replace the default English texts set in
            // InitializeComponent.
            MTconditionControlSiteID.ControlText = LanguageSupport.Instance.GetGeneralString("IDS_SITE_ID");
            MTconditionControlPatientLocation.ControlText = LanguageSupport.Instance.GetGeneralString("IDS_PATIENT_LOCATION");
            MTconditionControlGroupCriteria.ControlText = LanguageSupport.Instance.GetGeneralString("IDS_GROUP_CRETERIA");
            MTconditionControlPatientClass.ControlText = LanguageSupport.Instance.GetGeneralString("IDS_PATIENT_CLASS");
        }

        /// <summary>
        /// <see cref="MasterTemplateSaveMainControl.m_controlsHashtable"/>
        /// </summary>
        internal Hashtable ConditionControlsTable
        {
            // Returns the live table, not a copy, so a caller that adds or removes entries changes
            // what Get, Set and IsValueExists see.
            get { return m_controlsHashtable; }
        }

        /// <summary>
        /// set addendum ans preliminary location options visible or not
        /// </summary>
        internal bool ShowAddendumPreliminaryLocationOptions
        {
            set
            {
                // Both location groups always share one visibility; no setter exists to show only
                // one.
                addendumLocationGroupBox.Visible = value;
                preliminaryLocationGroupBox.Visible = value;
            }
        }

        /// <summary>
        /// getter/setter for addendum text location
        /// </summary>
        internal TextLocationOption AddendumLocation
        {
            get
            {
                // Any state other than "above" checked reads as BelowBody, including neither
                // button checked.
                return radioButtonaddendumAboveText.Checked ? TextLocationOption.AboveBody : TextLocationOption.BelowBody;
            }
            set
            {
                // Any value other than AboveBody selects the "below" button, and exactly one
                // button ends up checked.
                radioButtonaddendumAboveText.Checked = (value == TextLocationOption.AboveBody);
                radioButtonAddendumBelowText.Checked = !radioButtonaddendumAboveText.Checked;
            }
        }

        /// <summary>
        /// getter/setter for preliminary text location
        /// </summary>
        internal TextLocationOption PreliminaryLocation
        {
            get
            {
                // Same rule as AddendumLocation: anything but a checked "above" button reads as
                // BelowBody.
                return radioButtonPreliminaryAboveText.Checked ? TextLocationOption.AboveBody : TextLocationOption.BelowBody ;
            }
            set
            {
                radioButtonPreliminaryAboveText.Checked = (value == TextLocationOption.AboveBody);
                radioButtonPreliminaryBelowText.Checked = !radioButtonPreliminaryAboveText.Checked;
            }
        }


        /// <summary>
        /// Each synonym entry becomes one item whose value is the table key. Its display is the
        /// DisplayName if non-empty, otherwise the key again. For example, key "ER" with
        /// DisplayName "Emergency" stores "ER" and shows "Emergency", while an empty DisplayName
        /// shows "ER". Item values, not display names, are what conditions store and compare.
        /// </summary>
        private void FillComboBox(CheckedComboBoxEdit comboBox, SynonymTable table)
        {
            // clean combo
            comboBox.Properties.Items.Clear();
            string valueToAdd, displayToAdd;
            foreach (KeyValuePair<string, SynonymTableItem> kvp in table.ValueToSynonymTable)
            {
                valueToAdd = string.Empty;
                displayToAdd = string.Empty;

                if (!string.IsNullOrEmpty(kvp.Value.DisplayName))
                {
                    displayToAdd = kvp.Value.DisplayName;
                    valueToAdd = kvp.Key;
                }
                else
                {
                    string keyToAdd = kvp.Key;
                    displayToAdd = keyToAdd;
                    valueToAdd = keyToAdd;
                }

                comboBox.Properties.Items.Add(
                      valueToAdd,  
                      displayToAdd.ToString() );
            }

            // Hiding the select-all entry means only individually checked items count.
            comboBox.Properties.SelectAllItemVisible = false;
        }

        /// <summary>
        /// Only controls whose own Checked flag is set contribute. For each one, the values of its
        /// checked items are joined with '|', for example "ER|ICU", into one "contains" condition
        /// on the control's RelatedTag. A checked control with no checked items gives an empty
        /// value and is left out, so the list can be empty.
        /// </summary>
        internal TemplateConditionList GetTemplateConditionList()
        {
            TemplateConditionList lst = new TemplateConditionList();
            foreach (TemplateConditionControl ctrl in m_controlsHashtable.Values)
            {
                if (ctrl.Checked)
                {
                    TemplateCondition cond = new TemplateCondition("contains", new List<string>(), ctrl.RelatedTag, true);
                    StringBuilder values = new StringBuilder();
                    foreach (CheckedListBoxItem item in ctrl.ComboBoxEdit.Properties.Items)
                    {
                        if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                        {
                            // The separator goes only between values, so the string never has a
                            // leading or trailing pipe.
                            if(values.Length > 0)
                            {
                                values.Append('|');
                            }
                            values.Append(item.Value.ToString());
                        }
                    }

                    cond.value = values.ToString();

                    if (!string.IsNullOrEmpty(cond.value))
                    {
                        lst.Add(cond);
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// Clears every selection first, so choices from a previously loaded template do not carry
        /// over. Conditions whose tag has no control are skipped. A condition with an empty value
        /// leaves its control unchecked.
        /// </summary>
        internal void SetTemplateConditionList(ITemplateConditionList condList)
        {
            ResetConditions();
            TemplateConditionControl condControl;
            foreach (TemplateCondition cond in condList)
            {
                if (m_controlsHashtable.ContainsKey(cond.tag))
                {
                    condControl = (TemplateConditionControl)m_controlsHashtable[cond.tag];
                    if (!string.IsNullOrEmpty(cond.value))
                    {
                        UpdateConditionControl(condControl, cond);
                        condControl.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Unchecks both the control flag and every combo item, the state GetTemplateConditionList
        /// reads as "no conditions".
        /// </summary>
        private void ResetConditions()
        {
            // first of all, uncheck all conditions and controls 
            foreach (TemplateConditionControl crlControl in m_controlsHashtable.Values)
            {
                crlControl.Checked = false;
                foreach (CheckedListBoxItem item in crlControl.ComboBoxEdit.Properties.Items)
                {
                    item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                } 
            }
        }

        /// <summary>
        /// An item is checked only when its value exactly equals one of the pipe-separated parts.
        /// With value "ER|ICU" and items ER, OR and ICU, ER and ICU end up checked and OR
        /// unchecked. Parts that match no item are dropped silently.
        /// </summary>
        private void UpdateConditionControl(TemplateConditionControl condControl, TemplateCondition cond)
        {
            foreach (CheckedListBoxItem item in condControl.ComboBoxEdit.Properties.Items)
            {
                item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                string[] values = cond.value.Split('|');
                foreach (string val in values)
                {
                    if (val == item.Value.ToString())
                    {
                        item.CheckState = System.Windows.Forms.CheckState.Checked;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// return true in case value exist in corresponding tag combo box or false otherwise
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        internal bool IsValueExists(string tag, string value)
        {
            bool retVal = false;
            // The Hashtable indexer returns null for a missing key, so an unknown tag gives false
            // instead of throwing.
            TemplateConditionControl condControl = (TemplateConditionControl)m_controlsHashtable[tag];
            if (condControl != null)
            {
                foreach (CheckedListBoxItem item in condControl.ComboBoxEdit.Properties.Items)
                {
                    // Comparison uses the stored item value, not the display text, with
                    // case-sensitive string equality.
                    if (value == item.Value.ToString())
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only on an explicit dispose, then lets the base
            // class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout and sets each condition control's RelatedTag. Those tag strings become
        /// the hashtable keys and the tags written into saved conditions, so stored conditions stop
        /// matching if one is renamed.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAddendumLocation = new System.Windows.Forms.Label();
            this.radioButtonAddendumBelowText = new System.Windows.Forms.RadioButton();
            this.radioButtonaddendumAboveText = new System.Windows.Forms.RadioButton();
            this.addendumLocationGroupBox = new System.Windows.Forms.GroupBox();
            this.preliminaryLocationGroupBox = new System.Windows.Forms.GroupBox();
            this.radioButtonPreliminaryBelowText = new System.Windows.Forms.RadioButton();
            this.radioButtonPreliminaryAboveText = new System.Windows.Forms.RadioButton();
            this.labelPreliminaryLocation = new System.Windows.Forms.Label();
            this.MTconditionControlGroupCriteria = new TemplateConditionControl();
            this.MTconditionControlPatientLocation = new TemplateConditionControl();
            this.MTconditionControlPatientClass = new TemplateConditionControl();
            this.MTconditionControlSiteID = new TemplateConditionControl();
            this.addendumLocationGroupBox.SuspendLayout();
            this.preliminaryLocationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAddendumLocation
            // 
            this.labelAddendumLocation.AutoSize = true;
            this.labelAddendumLocation.Location = new System.Drawing.Point(17, 14);
            this.labelAddendumLocation.Name = "labelAddendumLocation";
            this.labelAddendumLocation.Size = new System.Drawing.Size(102, 13);
            this.labelAddendumLocation.TabIndex = 58;
            this.labelAddendumLocation.Text = "Addendum Location";
            // 
            // radioButtonAddendumBelowText
            // 
            this.radioButtonAddendumBelowText.AutoSize = true;
            this.radioButtonAddendumBelowText.Location = new System.Drawing.Point(300, 12);
            this.radioButtonAddendumBelowText.Name = "radioButtonAddendumBelowText";
            this.radioButtonAddendumBelowText.Size = new System.Drawing.Size(81, 17);
            this.radioButtonAddendumBelowText.TabIndex = 57;
            this.radioButtonAddendumBelowText.TabStop = true;
            this.radioButtonAddendumBelowText.Text = "Below Body";
            this.radioButtonAddendumBelowText.UseVisualStyleBackColor = true;
            // 
            // radioButtonaddendumAboveText
            // 
            this.radioButtonaddendumAboveText.AutoSize = true;
            this.radioButtonaddendumAboveText.Location = new System.Drawing.Point(170, 12);
            this.radioButtonaddendumAboveText.Name = "radioButtonaddendumAboveText";
            this.radioButtonaddendumAboveText.Size = new System.Drawing.Size(83, 17);
            this.radioButtonaddendumAboveText.TabIndex = 56;
            this.radioButtonaddendumAboveText.TabStop = true;
            this.radioButtonaddendumAboveText.Text = "Above Body";
            this.radioButtonaddendumAboveText.UseVisualStyleBackColor = true;
            // 
            // addendumLocationGroupBox
            // 
            this.addendumLocationGroupBox.Controls.Add(this.radioButtonAddendumBelowText);
            this.addendumLocationGroupBox.Controls.Add(this.radioButtonaddendumAboveText);
            this.addendumLocationGroupBox.Controls.Add(this.labelAddendumLocation);
            this.addendumLocationGroupBox.Location = new System.Drawing.Point(15, 168);
            this.addendumLocationGroupBox.Name = "addendumLocationGroupBox";
            this.addendumLocationGroupBox.Size = new System.Drawing.Size(418, 34);
            this.addendumLocationGroupBox.TabIndex = 63;
            this.addendumLocationGroupBox.TabStop = false;
            // 
            // preliminaryLocationGroupBox
            // 
            this.preliminaryLocationGroupBox.Controls.Add(this.radioButtonPreliminaryBelowText);
            this.preliminaryLocationGroupBox.Controls.Add(this.radioButtonPreliminaryAboveText);
            this.preliminaryLocationGroupBox.Controls.Add(this.labelPreliminaryLocation);
            this.preliminaryLocationGroupBox.Location = new System.Drawing.Point(15, 203);
            this.preliminaryLocationGroupBox.Name = "preliminaryLocationGroupBox";
            this.preliminaryLocationGroupBox.Size = new System.Drawing.Size(418, 34);
            this.preliminaryLocationGroupBox.TabIndex = 64;
            this.preliminaryLocationGroupBox.TabStop = false;
            // 
            // radioButtonPreliminaryBelowText
            // 
            this.radioButtonPreliminaryBelowText.AutoSize = true;
            this.radioButtonPreliminaryBelowText.Location = new System.Drawing.Point(300, 12);
            this.radioButtonPreliminaryBelowText.Name = "radioButtonPreliminaryBelowText";
            this.radioButtonPreliminaryBelowText.Size = new System.Drawing.Size(81, 17);
            this.radioButtonPreliminaryBelowText.TabIndex = 57;
            this.radioButtonPreliminaryBelowText.TabStop = true;
            this.radioButtonPreliminaryBelowText.Text = "Below Body";
            this.radioButtonPreliminaryBelowText.UseVisualStyleBackColor = true;
            // 
            // radioButtonPreliminaryAboveText
            // 
            this.radioButtonPreliminaryAboveText.AutoSize = true;
            this.radioButtonPreliminaryAboveText.Location = new System.Drawing.Point(170, 12);
            this.radioButtonPreliminaryAboveText.Name = "radioButtonPreliminaryAboveText";
            this.radioButtonPreliminaryAboveText.Size = new System.Drawing.Size(83, 17);
            this.radioButtonPreliminaryAboveText.TabIndex = 56;
            this.radioButtonPreliminaryAboveText.TabStop = true;
            this.radioButtonPreliminaryAboveText.Text = "Above Body";
            this.radioButtonPreliminaryAboveText.UseVisualStyleBackColor = true;
            // 
            // labelPreliminaryLocation
            // 
            this.labelPreliminaryLocation.AutoSize = true;
            this.labelPreliminaryLocation.Location = new System.Drawing.Point(17, 14);
            this.labelPreliminaryLocation.Name = "labelPreliminaryLocation";
            this.labelPreliminaryLocation.Size = new System.Drawing.Size(101, 13);
            this.labelPreliminaryLocation.TabIndex = 58;
            this.labelPreliminaryLocation.Text = "Preliminary Location";
            // 
            // MTconditionControlGroupCriteria
            // 
            this.MTconditionControlGroupCriteria.BarModel = null;
            this.MTconditionControlGroupCriteria.Checked = false;
            this.MTconditionControlGroupCriteria.ControlText = "Group Criteria";
            this.MTconditionControlGroupCriteria.GraphicContextType = (GRAPHIC_CONTEXT_TYPE)3;
            this.MTconditionControlGroupCriteria.Location = new System.Drawing.Point(15, 132);
            this.MTconditionControlGroupCriteria.Name = "MTconditionControlGroupCriteria";
            this.MTconditionControlGroupCriteria.RelatedTag = "TAMAR_REPORT_CURRENT_USER_GROUP";
            this.MTconditionControlGroupCriteria.Resolution = (MONITOR_RESOLUTION)2;
            this.MTconditionControlGroupCriteria.Size = new System.Drawing.Size(429, 30);
            this.MTconditionControlGroupCriteria.TabIndex = 62;
            // 
            // MTconditionControlPatientLocation
            // 
            this.MTconditionControlPatientLocation.BarModel = null;
            this.MTconditionControlPatientLocation.Checked = false;
            this.MTconditionControlPatientLocation.ControlText = "Patient Location";
            this.MTconditionControlPatientLocation.GraphicContextType = (GRAPHIC_CONTEXT_TYPE)3;
            this.MTconditionControlPatientLocation.Location = new System.Drawing.Point(15, 96);
            this.MTconditionControlPatientLocation.Name = "MTconditionControlPatientLocation";
            this.MTconditionControlPatientLocation.RelatedTag = "TAMAR_PATIENT_LOCATION";
            this.MTconditionControlPatientLocation.Resolution = (MONITOR_RESOLUTION)2;
            this.MTconditionControlPatientLocation.Size = new System.Drawing.Size(429, 30);
            this.MTconditionControlPatientLocation.TabIndex = 61;
            // 
            // MTconditionControlPatientClass
            // 
            this.MTconditionControlPatientClass.BarModel = null;
            this.MTconditionControlPatientClass.Checked = false;
            this.MTconditionControlPatientClass.ControlText = "Patient Class";
            this.MTconditionControlPatientClass.GraphicContextType = (GRAPHIC_CONTEXT_TYPE)3;
            this.MTconditionControlPatientClass.Location = new System.Drawing.Point(15, 60);
            this.MTconditionControlPatientClass.Name = "MTconditionControlPatientClass";
            this.MTconditionControlPatientClass.RelatedTag = "TAMAR_PATIENT_CLASS";
            this.MTconditionControlPatientClass.Resolution = (MONITOR_RESOLUTION)2;
            this.MTconditionControlPatientClass.Size = new System.Drawing.Size(429, 30);
            this.MTconditionControlPatientClass.TabIndex = 60;
            // 
            // MTconditionControlSiteID
            // 
            this.MTconditionControlSiteID.BarModel = null;
            this.MTconditionControlSiteID.Checked = false;
            this.MTconditionControlSiteID.ControlText = "Site ID";
            this.MTconditionControlSiteID.GraphicContextType = (GRAPHIC_CONTEXT_TYPE)3;
            this.MTconditionControlSiteID.Location = new System.Drawing.Point(15, 24);
            this.MTconditionControlSiteID.Name = "MTconditionControlSiteID";
            this.MTconditionControlSiteID.RelatedTag = "TAMAR_SITE_ID";
            this.MTconditionControlSiteID.Resolution = (MONITOR_RESOLUTION)2;
            this.MTconditionControlSiteID.Size = new System.Drawing.Size(429, 30);
            this.MTconditionControlSiteID.TabIndex = 59;
            // 
            // MasterTemplateSaveMainControl
            // 
            this.Controls.Add(this.preliminaryLocationGroupBox);
            this.Controls.Add(this.addendumLocationGroupBox);
            this.Controls.Add(this.MTconditionControlGroupCriteria);
            this.Controls.Add(this.MTconditionControlPatientLocation);
            this.Controls.Add(this.MTconditionControlPatientClass);
            this.Controls.Add(this.MTconditionControlSiteID);
            this.Name = "MasterTemplateSaveMainControl";
            this.Size = new System.Drawing.Size(454, 242);
            this.addendumLocationGroupBox.ResumeLayout(false);
            this.addendumLocationGroupBox.PerformLayout();
            this.preliminaryLocationGroupBox.ResumeLayout(false);
            this.preliminaryLocationGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
