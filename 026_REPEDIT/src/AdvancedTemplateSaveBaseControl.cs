/*
 * Shows a list of template conditions in an editable DevExpress grid, where each row binds by
 * field name to a condition's tag, operator, value and must flag. SetTemplateConditionList hands
 * the list to the grid as its data source; until it runs, m_conditions is null. While a cell is
 * edited, CustomRowCellEdit puts combo box editors on the operator and tag cells. After a row is
 * committed, RowUpdated looks up the edited condition and raises SetGroupingCriteriaEvent when its
 * tag is MODALITIES_IN_STUDY or TAMAR_STUDY_BODY_PART. This class never assigns m_tags_editor; the
 * empty virtual init_tags_repository is where a subclass can build it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LNGM;
using SECMCOMLib;
using REPSTOR;
using REPUI;
using TemplateMatching;
using Talredex;
using System.Drawing.Imaging;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using REPINFRA;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace REPEDIT
{
	class AdvancedTemplateSaveBaseControl : WND_UserControl
	{
		#region members
		/// <summary>
		/// The bound list shown in the grid. It is null until SetTemplateConditionList runs, and
		/// RowUpdated reads from it by data-source row index.
		/// </summary>
		protected ITemplateConditionList m_conditions;
		protected RepositoryItemComboBox m_condition_type_editor;
		protected RepositoryItemComboBox m_tags_editor;
		/// <summary>
		/// Raised with null event args, so listeners learn only that a matching row changed, not
		/// which row.
		/// </summary>
		public event EventHandler SetGroupingCriteriaEvent;       
		#endregion
		#region controls
		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.GroupBox groupBox1;
		protected DevExpress.XtraGrid.GridControl conditionsGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView conditionsGridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnTag;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnOp;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnMust;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnValue;
		private System.Windows.Forms.Panel panel1;
		#endregion
		#region c stuff				
		public AdvancedTemplateSaveBaseControl()
		{
			// Must run first, because it creates the grid, the view and the columns that every
			// following line touches.
			InitializeComponent();		
			init_condition_repository();
			conditionsGridView.CustomRowCellEdit+= new CustomRowCellEditEventHandler(conditionsGridView_CustomRowCellEdit);
			conditionsGridView.RowUpdated+= new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(conditionsGridView_RowUpdated);
			// Replaces the designer's fixed texts with localized strings; each column caption is
			// found through that column's Name.
			conditionsGridControl.EmbeddedNavigator.TextStringFormat = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONDITION_NAVIGATOR");
			conditionsGridControl.EmbeddedNavigator.Buttons.Next.Visible = false;
			conditionsGridControl.EmbeddedNavigator.Buttons.Prev.Visible = false;
			conditionsGridControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
			conditionsGridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.groupBox1.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_CONDITIONS");
			this.conditionsGridView.Columns.ColumnByName(this.gridColumnTag.Name).Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_CONDITION_TAG");
			this.conditionsGridView.Columns.ColumnByName(this.gridColumnOp.Name).Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_CONDITION_OP");
			this.conditionsGridView.Columns.ColumnByName(this.gridColumnValue.Name).Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_CONDITION_VALUE");
			this.conditionsGridView.Columns.ColumnByName(this.gridColumnMust.Name).Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_CONDITION_MUST");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		private void conditionsGridView_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
		{
			// Int32.MinValue is the grid's invalid row handle, so updates that have no real row
			// are ignored.
			if (e.RowHandle != System.Int32.MinValue)
			{
				// Converts the view's row handle to the position in m_conditions, which can differ
				// once the grid is sorted or filtered. The range check drops anything outside the
				// list, for example index 3 when there are only 3 conditions.
				int index= conditionsGridView.GetDataSourceRowIndex(e.RowHandle);				
				if(index>=0 && index < m_conditions.Count)
				{
					TemplateCondition condition = (TemplateCondition)m_conditions[index];
					if(condition!= null)
					{
						if (condition.tag == "MODALITIES_IN_STUDY" || condition.tag == "TAMAR_STUDY_BODY_PART")
						{
							// A condition about modalities added, update the grouping criteria in the second step of the save dialog
							if (SetGroupingCriteriaEvent != null)
							{
								SetGroupingCriteriaEvent(this, null);
							}
						}
					}
				}
			}
		}		
		
		#region event handling
		private void conditionsGridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{			
			// Only the operator and tag columns get custom editors; the value and must cells keep
			// the column's own editor.
			switch (e.Column.FieldName)
			{
				case "condition_type":
					e.RepositoryItem= m_condition_type_editor;
					break;
				case "tag":
					// This is null unless a subclass has assigned m_tags_editor.
					e.RepositoryItem= m_tags_editor;
					break;
			}
		}		
		#endregion
		#region init
		private void init_condition_repository()
		{
			// The four operator strings offered in the condition_type column.
			m_condition_type_editor = new RepositoryItemComboBox();
			m_condition_type_editor.Items.AddRange(new object[] {"contains",
																	  "equal",
																	  "not_contains",
																	  "not_equal"});
		}
		protected virtual void init_tags_repository()
		{
		}
		#endregion

		#region external interface		

		internal void SetTemplateConditionList(ITemplateConditionList conditionList)
		{
			m_conditions = conditionList;
			//Refresh the gridControl
			conditionsGridControl.DataSource= null;
			conditionsGridControl.DataSource	= m_conditions;
		}
		#endregion

		#region designer
		/// <summary>
		/// Builds the layout: a group box docked at the top of a fill panel holds the grid. The
		/// view allows deleting rows and adding them through a new-item row at the bottom, and the
		/// columns bind to the fields tag, condition_type, value and must.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.conditionsGridControl = new DevExpress.XtraGrid.GridControl();
			this.conditionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnTag = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnOp = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnValue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnMust = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.conditionsGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.conditionsGridView)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.conditionsGridControl);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox1.Size = new System.Drawing.Size(631, 226);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Template Conditions";
			// 
			// conditionsGridControl
			// 
			this.conditionsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.conditionsGridControl.EmbeddedNavigator.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.conditionsGridControl.EmbeddedNavigator.Appearance.Options.UseFont = true;
			this.conditionsGridControl.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
			this.conditionsGridControl.Location = new System.Drawing.Point(4, 20);
			this.conditionsGridControl.MainView = this.conditionsGridView;
			this.conditionsGridControl.Name = "conditionsGridControl";
			this.conditionsGridControl.ShowOnlyPredefinedDetails = true;
			this.conditionsGridControl.Size = new System.Drawing.Size(623, 202);
			this.conditionsGridControl.TabIndex = 0;
			this.conditionsGridControl.UseEmbeddedNavigator = true;
			this.conditionsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.conditionsGridView});
			// 
			// conditionsGridView
			// 
			this.conditionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumnTag,
			this.gridColumnOp,
			this.gridColumnValue,
			this.gridColumnMust});
			this.conditionsGridView.GridControl = this.conditionsGridControl;
			this.conditionsGridView.Name = "conditionsGridView";
			this.conditionsGridView.NewItemRowText = "Enter Data";
			this.conditionsGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.conditionsGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			this.conditionsGridView.OptionsView.EnableAppearanceEvenRow = true;
			this.conditionsGridView.OptionsView.EnableAppearanceOddRow = true;
			this.conditionsGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.conditionsGridView.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumnTag
			// 
			this.gridColumnTag.Caption = "Tag";
			this.gridColumnTag.FieldName = "tag";
			this.gridColumnTag.Name = "gridColumnTag";
			this.gridColumnTag.Visible = true;
			this.gridColumnTag.VisibleIndex = 0;
			this.gridColumnTag.Width = 347;
			// 
			// gridColumnOp
			// 
			this.gridColumnOp.Caption = "Operator";
			this.gridColumnOp.FieldName = "condition_type";
			this.gridColumnOp.Name = "gridColumnOp";
			this.gridColumnOp.Visible = true;
			this.gridColumnOp.VisibleIndex = 1;
			this.gridColumnOp.Width = 203;
			// 
			// gridColumnValue
			// 
			this.gridColumnValue.Caption = "Value";
			this.gridColumnValue.FieldName = "value";
			this.gridColumnValue.Name = "gridColumnValue";
			this.gridColumnValue.Visible = true;
			this.gridColumnValue.VisibleIndex = 2;
			this.gridColumnValue.Width = 456;
			// 
			// gridColumnMust
			// 
			this.gridColumnMust.Caption = "Must";
			this.gridColumnMust.FieldName = "must";
			this.gridColumnMust.Name = "gridColumnMust";
			this.gridColumnMust.Visible = true;
			this.gridColumnMust.VisibleIndex = 3;
			this.gridColumnMust.Width = 84;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(631, 228);
			this.panel1.TabIndex = 1;
			// 
			// AdvancedTemplateSaveBaseControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "TemplateSaveDialogStep3";
			this.Size = new System.Drawing.Size(631, 228);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.conditionsGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.conditionsGridView)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
