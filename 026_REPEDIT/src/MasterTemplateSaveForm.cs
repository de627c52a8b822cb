/*
 * Edits the conditions and name of a master template, and also the addendum and preliminary
 * locations for templates implementing IMasterTemplate. ShowDialog stores the template, fills the
 * controls from a clone of its conditions and opens the dialog. Conditions appear in a main
 * control or, when it cannot express them, in an advanced control, and the Advanced button
 * switches between the two while carrying the current conditions across. Only OK writes values
 * back into the template through UpdateFromUI. The name can be edited only for a new template, and
 * an empty name disables OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using REPINFRA;
using TemplateMatching;
using LNGM;

namespace REPEDIT
{
   public class MasterTemplateSaveForm : ReportingBaseDialog
   {
      /// <summary>
      /// Template being edited; it must be set before UpdateUI or UpdateFromUI run, since both read
      /// this field.
      /// </summary>
      private IMasterTemplateBase m_masterTemplate;
      /// <summary>
      /// Working list of conditions, handed to whichever control becomes active when the stage
      /// changes.
      /// </summary>
      private ITemplateConditionList m_conditions;
      private MasterTemplateSaveMainControl m_mainControl;
      private MasterTemplateSaveAdvancedControl m_advancedControl;
      private bool m_isNewMasterTemplate;
      /// <summary>
      /// True when the conditions go beyond what the main control can show; the main control is
      /// then given an empty list.
      /// </summary>
      private bool m_isAdvancedConditions;
      /// <summary>
      /// Tells which control is active; GetConditions and SetConditions route by it.
      /// </summary>
      private bool m_isAdvancedMode;

      public MasterTemplateSaveForm() 
         : base()
      {
         InitializeComponent();
         m_mainControl = new MasterTemplateSaveMainControl();
         m_mainControl.Dock = DockStyle.Fill;
         // Both controls fill the same panel, and only one is visible at a time, starting with the
         // main control.
         m_mainControl.Parent = panelUserControl;

         m_advancedControl = new MasterTemplateSaveAdvancedControl();
         m_advancedControl.Dock = DockStyle.Fill;
         m_advancedControl.Parent = panelUserControl;
         m_advancedControl.Hide();

         m_isAdvancedMode = false;

         this.btnOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
         this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");

         this.textBoxMasterTemplateName.TextChanged += new EventHandler(textBoxMasterTemplateName_TextChanged);
      }

      private void textBoxMasterTemplateName_TextChanged(object sender, EventArgs e)
      {
         if (String.IsNullOrEmpty(textBoxMasterTemplateName.Text))
         {
            this.btnOK.Enabled = false;
         }
         else
         {
            this.btnOK.Enabled = true;
         }
      }

      private bool IsMasterTemplate
      {
         get
         {
            // Checks for the interface by name on the runtime type, so the casts to
            // IMasterTemplate run only for templates that implement it.
            return (m_masterTemplate != null) && ((m_masterTemplate.GetType().GetInterface("IMasterTemplate")) != null);
         }
      }

      /// <summary>
      /// Retrieve the values saved in the controls as a TemplateContitionList
      /// </summary>
      internal ITemplateConditionList GetConditions()
      {
         if (IsAdvancedMode())
         {
            return m_advancedControl.GetTemplateConditionList();
         }
         else
         {
            return m_mainControl.GetTemplateConditionList();
         }
      }

      /// <summary>
      /// Set the values retrieved from the conditions
      /// </summary>
      internal void SetConditions(ITemplateConditionList conditionList)
      {
         if (IsAdvancedMode())
         {
            m_advancedControl.SetTemplateConditionList(conditionList);
         }
         else
         {
            // The main control cannot show advanced conditions, so the list object itself is
            // emptied before it is passed; from SetStage this is m_conditions.
            if (m_isAdvancedConditions)
            {
               //In case of advanced conditions, we don't want to set any conditions when going back to the main screen.
               conditionList.Clear();
            }
            m_mainControl.SetTemplateConditionList(conditionList);
         }
      }

      /// <summary>
      /// Update the conditions from the UI
      /// </summary>
      private void UpdateFromUI()
      {
         // Conditions come from the active control, while the addendum and preliminary locations
         // always come from the main control.
         m_masterTemplate.Conditions = GetConditions();
         if (IsMasterTemplate)
         {
            ((IMasterTemplate)m_masterTemplate).AddendumLocation = m_mainControl.AddendumLocation;
            ((IMasterTemplate)m_masterTemplate).PreliminaryLocation = m_mainControl.PreliminaryLocation;
         }

         m_masterTemplate.name = textBoxMasterTemplateName.Text;
      }

      /// <summary>
      /// Update the UI from the Ms
      /// </summary>
      private void UpdateUI(IMasterTemplateBase masterTemplate, string objectType)
      {

         //Update controls
         m_conditions = (ITemplateConditionList)masterTemplate.Conditions.Clone();
         // The conditions were cloned just above, so clearing them in SetConditions leaves the
         // template's own list intact; the stage opens in advanced mode when the main control
         // cannot show them.
         m_isAdvancedConditions = IsAdvancedConditions(m_conditions);
         SetStage(m_isAdvancedConditions);
         
         // IsMasterTemplate reads m_masterTemplate, not the parameter, so both must refer to the
         // same template, as they do when called from ShowDialog.
         if (IsMasterTemplate)
         {
            m_mainControl.AddendumLocation = ((IMasterTemplate)masterTemplate).AddendumLocation;
            m_mainControl.PreliminaryLocation = ((IMasterTemplate)masterTemplate).PreliminaryLocation;
            m_mainControl.ShowAddendumPreliminaryLocationOptions = true;
         }
         else
         {
            m_mainControl.ShowAddendumPreliminaryLocationOptions = false;
         }

         this.Text = LanguageSupport.Instance.GetGeneralString("IDS_SAVE") + " " + objectType;
         this.labelMasterTemplateName.Text = objectType + " " + LanguageSupport.Instance.GetGeneralString("IDS_NAME") + ":";
         // Setting a different name raises TextChanged, which updates the OK button.
         this.textBoxMasterTemplateName.Text = m_masterTemplate.name;
      } 

      private bool IsAdvancedMode()
      {
         return m_isAdvancedMode;
      }

      /// <summary>
      /// Returns true as soon as a condition has a tag the main control lacks, more than one entry
      /// in values, or a |-separated part of value the main control does not offer; an empty list
      /// gives false.
      /// </summary>
      private bool IsAdvancedConditions(ITemplateConditionList conditionList)
      {
         bool isAdvancedConditions = false;
         foreach (TemplateCondition condition in conditionList)
         {
            if (m_mainControl.ConditionControlsTable.ContainsKey(condition.tag))
            {
               if (condition.values.Count > 1)
               {
                  isAdvancedConditions = true;
                  break;
               }
               // Example: value a|b with both parts known leaves the flag false and the outer loop
               // continues; if b is unknown, the flag is set and the break below ends the outer
               // loop.
               string[] values = condition.value.Split('|');
               foreach (string value in values)
               {
                  if (!m_mainControl.IsValueExists(condition.tag, value))
                  {
                     isAdvancedConditions = true;
                     break;
                  }
               }
               if (!isAdvancedConditions)
               {
                  continue;
               }
               break;
            }
            // Reached only for a tag that the main control does not have.
            isAdvancedConditions = true;
            break;
         }
         return isAdvancedConditions;
      }

      /// <summary>
      /// Change stage between advanced and main
      /// </summary>
      /// <param name="isAdvancedMode"></param>
      private void SetStage(bool isAdvancedMode)
      {
         if (isAdvancedMode)
         {
            m_advancedControl.Show();
            m_mainControl.Hide();

            this.btnAdvanced.Text = LanguageSupport.Instance.GetGeneralString("IDS_RESET");
            m_isAdvancedMode = true;
         }
         else
         {
            m_advancedControl.Hide();
            m_mainControl.Show();
            this.btnAdvanced.Text = LanguageSupport.Instance.GetGeneralString("IDS_ADVANCED");
            m_isAdvancedMode = false;
         }
         // Runs after the mode flag changes, so the conditions go to the control that was just
         // shown.
         SetConditions(m_conditions);

      } 

      public DialogResult ShowDialog(IMasterTemplateBase masterTemplate, string objectType, bool isNewMasterTemplate)
      {
         m_masterTemplate = masterTemplate;
         // UpdateUI replaces this with a clone.
         m_conditions = masterTemplate.Conditions;
         m_isNewMasterTemplate = isNewMasterTemplate;
         UpdateUI(m_masterTemplate, objectType);
         // Existing templates keep their name; only a new one can be renamed.
         textBoxMasterTemplateName.Enabled = isNewMasterTemplate;


         // Only an OK result means UpdateFromUI has written the controls' values into the
         // template.
         return ShowDialog();
      }

      private void btnOK_Click(object sender, EventArgs e)
      {
         // Values are written back before the dialog closes; Cancel closes through the designer's
         // DialogResult without this step.
         UpdateFromUI();
         this.DialogResult = DialogResult.OK;
         this.Hide();
      }

      private void btnAdvanced_Click(object sender, EventArgs e)
      {
         //Need to retrieve the conditions we have now before switching
         m_conditions = GetConditions();
         // The flag is recomputed from the controls' current values so SetStage knows whether the
         // main control gets an empty list.
         m_isAdvancedConditions = IsAdvancedConditions(m_conditions);

         // Toggles from the main control to the advanced one, or from advanced back to main.
         SetStage(!m_advancedControl.Visible);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.btnOK = new System.Windows.Forms.Button();
         this.labelMasterTemplateName = new System.Windows.Forms.Label();
         this.textBoxMasterTemplateName = new System.Windows.Forms.TextBox();
         this.btnCancel = new System.Windows.Forms.Button();
         this.panelUserControl = new System.Windows.Forms.Panel();
         this.btnAdvanced = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // btnOK
         // 
         this.btnOK.Location = new System.Drawing.Point(264, 294);
         this.btnOK.Name = "btnOK";
         this.btnOK.Size = new System.Drawing.Size(75, 31);
         this.btnOK.TabIndex = 0;
         this.btnOK.Text = "OK";
         this.btnOK.UseVisualStyleBackColor = true;
         this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
         // 
         // labelMasterTemplateName
         // 
         this.labelMasterTemplateName.AutoSize = true;
         this.labelMasterTemplateName.Location = new System.Drawing.Point(13, 256);
         this.labelMasterTemplateName.Name = "labelMasterTemplateName";
         this.labelMasterTemplateName.Size = new System.Drawing.Size(117, 13);
         this.labelMasterTemplateName.TabIndex = 47;
         this.labelMasterTemplateName.Text = "Master Template Name";
         // 
         // textBoxMasterTemplateName
         // 
         this.textBoxMasterTemplateName.Location = new System.Drawing.Point(158, 252);
         this.textBoxMasterTemplateName.Name = "textBoxMasterTemplateName";
         this.textBoxMasterTemplateName.Size = new System.Drawing.Size(276, 20);
         this.textBoxMasterTemplateName.TabIndex = 48;
         // 
         // btnCancel
         // 
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Location = new System.Drawing.Point(359, 294);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(75, 31);
         this.btnCancel.TabIndex = 51;
         this.btnCancel.Text = "Cancel";
         this.btnCancel.UseVisualStyleBackColor = true;
         // 
         // panelUserControl
         // 
         this.panelUserControl.Dock = System.Windows.Forms.DockStyle.Top;
         this.panelUserControl.Location = new System.Drawing.Point(0, 0);
         this.panelUserControl.Name = "panelUserControl";
         this.panelUserControl.Size = new System.Drawing.Size(456, 242);
         this.panelUserControl.TabIndex = 0;
         // 
         // btnAdvanced
         // 
         this.btnAdvanced.Location = new System.Drawing.Point(16, 294);
         this.btnAdvanced.Name = "btnAdvanced";
         this.btnAdvanced.Size = new System.Drawing.Size(75, 31);
         this.btnAdvanced.TabIndex = 52;
         this.btnAdvanced.Text = "Advanced";
         this.btnAdvanced.UseVisualStyleBackColor = true;
         this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
         // 
         // MasterTemplateSaveForm
         // 
         this.AcceptButton = this.btnOK;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.btnCancel;
         this.ClientSize = new System.Drawing.Size(456, 342);
         this.ControlBox = false;
         this.Controls.Add(this.btnAdvanced);
         this.Controls.Add(this.panelUserControl);
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.textBoxMasterTemplateName);
         this.Controls.Add(this.labelMasterTemplateName);
         this.Controls.Add(this.btnOK);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.Name = "MasterTemplateSaveForm";
         this.ShowIcon = false;
         this.Text = "Save Master Template";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.ComponentModel.IContainer components;
      private Button btnOK;
      private Label labelMasterTemplateName;
      private TextBox textBoxMasterTemplateName;
      private Button btnCancel;
      private Panel panelUserControl;
      private Button btnAdvanced;

   }
}
