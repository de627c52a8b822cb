/*
 * Shows a container of master templates in a DevExpress grid and turns grid mouse events into the
 * control's own row-click, right-click and double-click callbacks. BindDataSource has to run
 * before SelectedMasterTemplate, SetIsSelected, ClearSelection or SetFocusRow, because they all
 * loop over the container field it sets, and a foreach over null throws. It also subscribes to the
 * container's change event, so any change rereads the grid. Selection is kept in each template's
 * IsSelected flag rather than in the grid: a style condition on that column paints selected rows,
 * while the RowStyle handler bolds the focused row only when the grid has focus.
 * TemplatesControlEventArgs carries a command id, a template name and a container.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REPINFRA;
using System.Drawing;

namespace REPEDIT
{
    /// <summary>
    /// Event data that passes the command id to the base class and keeps a template name and
    /// container, both read-only after construction.
    /// </summary>
    public class TemplatesControlEventArgs : BaseEventArgs
    {
        private string m_templateName;
        private ITemplateContainerBase m_templateContainer;

        public TemplatesControlEventArgs(string cmdId, string _templateName, ITemplateContainerBase _templateContainer)
            : base(cmdId)
        {
            m_templateName = _templateName;
            m_templateContainer = _templateContainer;
        }

        public string templateName
        {
            get { return m_templateName;}
        }

        public ITemplateContainerBase templateContainer
        {
            get { return m_templateContainer;}
        }
    }

	public class MasterTemplateGridControl: UserControl
	{
		/// <summary>
		/// Receives the display text of the clicked row's name column.
		/// </summary>
		internal delegate void						OnRowClicked(MasterTemplateGridControl sender, string masterTemplateName);
		/// <summary>
		/// Receives the click point already converted to screen coordinates.
		/// </summary>
		internal delegate void						OnRightClicked(Point location);
		internal delegate void						OnRowDoubleClicked();
		/*
		 *	Master Templates operations
		 */
		internal enum							enMasterTemplateOperation
		{
			EditProperties,
			Edit,
			Rename,
			Delete,
		}

		private OnRowClicked						m_onRowClicked_delegate;
		private OnRightClicked						m_onRightClicked_delegate;
		private OnRowDoubleClicked                  m_onDoubleClicked_delegate;

		/// <summary>
		/// Created empty in the constructor and handed out by reference through
		/// MasterTemplateOperations.
		/// </summary>
		private Dictionary<enMasterTemplateOperation, string>
													m_MasterTemplate_operations;
		private ITemplateContainerBase				m_MasterTemplatecontainer;
		private System.Type							m_MasterTemplateObjectType;


		/// <summary>
		/// The explicit accessors store handlers in a private delegate, which the mouse handlers
		/// check for null before invoking.
		/// </summary>
		internal event OnRowClicked					OnRowClickHandler
		{
			add
			{
				m_onRowClicked_delegate				+= value;
			}
			remove
			{
				m_onRowClicked_delegate				-= value;
			}
		}

		internal event OnRightClicked				OnRightClickHandler
		{
			add
			{
				m_onRightClicked_delegate			+= value;
			}
			remove
			{
				m_onRightClicked_delegate			-= value;
			}
		}

		internal event OnRowDoubleClicked			OnRowDoubleClickedHandler
		{
			add
			{
				m_onDoubleClicked_delegate			+= value;
			}
			remove
			{
				m_onDoubleClicked_delegate			-= value;
			}
		}

		public														
            MasterTemplateGridControl()
		{
			InitializeComponent();
            // Has to follow InitializeComponent, because it looks up the isSelected column by name
            // and that column only exists once InitializeComponent has added it.
            AddIsSelectedCondition();
			this.m_MasterTemplate_operations			= new Dictionary<enMasterTemplateOperation, string>();
			this.mMasterTemplateView.MouseUp			+= new MouseEventHandler(MasterTemplateView_MouseUp);
			this.mMasterTemplateView.DoubleClick		+= new EventHandler(MasterTemplateView_DoubleClick);
            this.mMasterTemplateView.RowStyle           += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(MasterTemplateView_RowStyle);
		}

        /// <summary>
        /// Scans the container in order and returns the first template whose IsSelected is true, or
        /// null if none is.
        /// </summary>
        public IMasterTemplateBase SelectedMasterTemplate
        {
            get
            {
                IMasterTemplateBase selectedTemplate = null;

                foreach (IMasterTemplateBase masterTemplate in m_MasterTemplatecontainer)
                {
                    if (masterTemplate.IsSelected)
                    {
                        selectedTemplate = masterTemplate;
                        break;
                    }
                }
                return selectedTemplate;
            }
        }

		internal ITemplateContainerBase				MasterTemplateContainer
		{
			get
			{
				return m_MasterTemplatecontainer;
			}
		}

		internal Dictionary<enMasterTemplateOperation, string>
													MasterTemplateOperations
		{
			get
			{
				return m_MasterTemplate_operations;
			}
		}

		internal System.Type						MasterTemplateObjType
		{
			get
			{
				return this.m_MasterTemplateObjectType;
			}
			set
			{
				this.m_MasterTemplateObjectType		= value;
			}
		}

		private void								MasterTemplatecontainer_ContainerChanged(object sender, TemplateContainerChangedArgs e)
		{
		    this.RefreshFilter();
        }

		/// <summary>
		/// Hit-tests the release point in view coordinates. A row click is reported for any mouse
		/// button, and a right click is also reported. Clicks outside rows report nothing.
		/// </summary>
		private void								MasterTemplateView_MouseUp(object sender, MouseEventArgs e)
		{
			Point	location						= new Point(e.X, e.Y);
			bool	isRightButton					= (e.Button == MouseButtons.Right);
			DevExpress.XtraGrid.Views.Grid.GridView
					view							= sender as DevExpress.XtraGrid.Views.Grid.GridView;
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo
					hitInfo							= view.CalcHitInfo(location);

			if (hitInfo.InRow)
			{
				if (this.m_onRowClicked_delegate != null)
				{
					// The "name" here is the column's field name, so the callback gets the cell's
					// displayed text rather than the template object.
					string							MasterTemplateName		= view.GetRowCellDisplayText(hitInfo.RowHandle, "name");
					this.m_onRowClicked_delegate(this, MasterTemplateName);
				}
				// Runs after the row-click callback, so row-click listeners have already handled
				// the row before the right-click callback gets the point.
				if (isRightButton && this.m_onRightClicked_delegate != null)
				{
					this.m_onRightClicked_delegate(this.PointToScreen(location));
				}
			}

            // Right clicks focus the control even when they miss every row.
            if (isRightButton)
            {
                Focus();
            }
		}

		private void								MasterTemplateView_DoubleClick(object sender, EventArgs e)
		{
			if (this.m_onDoubleClicked_delegate != null)
			{
				this.m_onDoubleClicked_delegate();
			}
		}

		private void                                MasterTemplateView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
		{
		    // Only the focused row is changed: bold while the grid has focus, regular otherwise.
		    // Other rows keep the default font or the one from the IsSelected condition.
		    if (e.RowHandle == mMasterTemplateView.FocusedRowHandle && mMasterTemplateGrid.Focused)
		    {
                e.Appearance.Font = new Font(e.Appearance.Font.Name, e.Appearance.Font.Size, FontStyle.Bold);
			}
            else if (e.RowHandle == mMasterTemplateView.FocusedRowHandle && !mMasterTemplateGrid.Focused)
            {
                e.Appearance.Font = new Font(e.Appearance.Font.Name, e.Appearance.Font.Size, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Subscribes to the given container's change event, binds the grid to it, then clears
        /// focus so no row starts out bolded.
        /// </summary>
        public void BindDataSource(ITemplateContainerBase dataSource)
        {
            m_MasterTemplatecontainer = dataSource;
            m_MasterTemplatecontainer.ContainerChanged += new ContainerChangedEventHandler(MasterTemplatecontainer_ContainerChanged);
            mMasterTemplateGrid.DataSource = dataSource;
            RemoveFocusRow();
        }

        /// <summary>
        /// The old handle is read before it is cleared, so that row can be repainted without the
        /// focused styling. The grid treats int.MinValue as no row.
        /// </summary>
        public void RemoveFocusRow()
        {
            int rowHandle = mMasterTemplateView.FocusedRowHandle;
            mMasterTemplateView.FocusedRowHandle = int.MinValue;
            mMasterTemplateView.InvalidateRow(rowHandle);
        }

        /// <summary>
        /// Converts the container index to a row handle, because the grid's row handles need not
        /// equal data indexes. Focusing the control lets RowStyle draw the row bold.
        /// </summary>
        public void SetFocusRow(IMasterTemplateBase masterTemplate)
        {
            int index = this.MasterTemplateContainer.IndexOf(masterTemplate);
            int rowHandle = mMasterTemplateView.GetRowHandle(index);
            mMasterTemplateView.FocusedRowHandle = rowHandle;
            Focus();
        }

        /// <summary>
        /// Marks every template whose name matches, including duplicates, and clears all the
        /// others. A null or empty name changes nothing. Unlike ClearSelection, it does not refresh
        /// the grid.
        /// </summary>
        internal void SetIsSelected(string templateName)
        {
            if (!String.IsNullOrEmpty(templateName))
            {
                foreach (ITemplateBase template in this.m_MasterTemplatecontainer)
                {
                    if (template.name == templateName)
                    {
                        if (!template.IsSelected)
                        {
                            template.IsSelected = true;
                        }
                    }
                    else
                    {
                        template.IsSelected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the grid only when at least one flag was actually cleared.
        /// </summary>
        internal void ClearSelection()
        {
            bool r = false;
            foreach (ITemplateBase template in this.m_MasterTemplatecontainer)
            {
                if (template.IsSelected)
                {
                    template.IsSelected = false;
                    r = true;
                }
            }
            if (r)
            {
                RefreshFilter();
            }
        }

		/// <summary>
		/// Rereads the bound data so that the row styles and the IsSelected condition are applied
		/// again.
		/// </summary>
		public void									RefreshFilter()
		{
            this.mMasterTemplateGrid.RefreshDataSource();
        }

        /// <summary>
        /// Paints any row whose IsSelected value equals true in bold 10-point Tahoma, white on dark
        /// blue. ApplyToRow styles the whole row even though the isSelected column is never made
        /// visible.
        /// </summary>
        protected void                              AddIsSelectedCondition()
        {
            DevExpress.XtraGrid.StyleFormatCondition condition = new DevExpress.XtraGrid.StyleFormatCondition();
            condition.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            condition.Appearance.BackColor = Color.DarkBlue;
            condition.Appearance.ForeColor = Color.White;
            condition.Appearance.Options.UseBackColor = true;
            condition.Appearance.Options.UseForeColor = true;
            condition.Appearance.Options.UseFont = true;
            condition.ApplyToRow = true;
            condition.Condition = DevExpress.XtraGrid.FormatConditionEnum.None;
            condition.Column = mMasterTemplateView.Columns.ColumnByName("isSelected");
            condition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            condition.Value1 = true;
            this.mMasterTemplateView.FormatConditions.Add(condition);
        }
		#region Dispose & Initialize Component
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl mMasterTemplateGrid;
		protected DevExpress.XtraGrid.Views.Grid.GridView mMasterTemplateView;
		/// <summary>
		/// Bound to the "name" field, read-only, and the only column set to visible.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn name;
		/// <summary>
		/// Bound to "IsSelected" so the style condition has a column to test.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn isSelected;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are disposed, and only when called from Dispose rather than
			// from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mMasterTemplateGrid				= new DevExpress.XtraGrid.GridControl();
			this.mMasterTemplateView				= new DevExpress.XtraGrid.Views.Grid.GridView();
			this.name								= new DevExpress.XtraGrid.Columns.GridColumn();
			this.isSelected                     	= new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.mMasterTemplateGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mMasterTemplateView)).BeginInit();
			this.SuspendLayout();
			// 
			// mMasterTemplateGrid
			// 
            this.mMasterTemplateGrid.Dock = DockStyle.Fill;
			this.mMasterTemplateGrid.Location		= new System.Drawing.Point(0, 0);
			this.mMasterTemplateGrid.MainView		= this.mMasterTemplateView;
			this.mMasterTemplateGrid.Name			= "MasterTemplateGrid";
			this.mMasterTemplateGrid.Size			= new System.Drawing.Size(349, 328);
			this.mMasterTemplateGrid.TabIndex		= 2;
			this.mMasterTemplateGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.mMasterTemplateView});
			// 
			// mMasterTemplateView
			// 
			this.mMasterTemplateView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.White;
			this.mMasterTemplateView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
			this.mMasterTemplateView.Appearance.Empty.BackColor = System.Drawing.Color.LightGray;
			this.mMasterTemplateView.Appearance.Empty.Options.UseBackColor = true;
			this.mMasterTemplateView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(215)), ((System.Byte)(240)));
			this.mMasterTemplateView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(215)), ((System.Byte)(240)));
			this.mMasterTemplateView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.mMasterTemplateView.Appearance.EvenRow.Options.UseBackColor = true;
			this.mMasterTemplateView.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.mMasterTemplateView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.mMasterTemplateView.Appearance.FocusedRow.BackColor = Color.Transparent;
			this.mMasterTemplateView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.mMasterTemplateView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.mMasterTemplateView.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.mMasterTemplateView.Appearance.HorzLine.BackColor = System.Drawing.Color.DarkGray;
			this.mMasterTemplateView.Appearance.HorzLine.BackColor2 = System.Drawing.Color.DarkGray;
			this.mMasterTemplateView.Appearance.HorzLine.Options.UseBackColor = true;
			this.mMasterTemplateView.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(205)), ((System.Byte)(235)));
			this.mMasterTemplateView.Appearance.OddRow.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(205)), ((System.Byte)(235)));
			this.mMasterTemplateView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.mMasterTemplateView.Appearance.OddRow.Options.UseBackColor = true;
			this.mMasterTemplateView.Appearance.Row.BackColor = System.Drawing.Color.LightGray;
			this.mMasterTemplateView.Appearance.Row.BorderColor = System.Drawing.Color.Navy;
			this.mMasterTemplateView.Appearance.Row.Options.UseBackColor = true;
			this.mMasterTemplateView.Appearance.Row.Options.UseBorderColor = true;
			this.mMasterTemplateView.Appearance.RowSeparator.BackColor = System.Drawing.Color.Navy;
			this.mMasterTemplateView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.mMasterTemplateView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.mMasterTemplateView.Appearance.SelectedRow.Options.UseBackColor = true;
			this.mMasterTemplateView.Appearance.VertLine.BackColor = System.Drawing.Color.DarkGray;
			this.mMasterTemplateView.Appearance.VertLine.BackColor2 = System.Drawing.Color.DarkGray;
			this.mMasterTemplateView.Appearance.VertLine.Options.UseBackColor = true;
			this.mMasterTemplateView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.name, this.isSelected});
			this.mMasterTemplateView.GridControl	= this.mMasterTemplateGrid;
			this.mMasterTemplateView.Name			= "MasterTemplateView";
			this.mMasterTemplateView.OptionsDetail.EnableMasterViewMode = false;
			this.mMasterTemplateView.OptionsView.EnableAppearanceEvenRow = true;
			this.mMasterTemplateView.OptionsView.EnableAppearanceOddRow = true;
			this.mMasterTemplateView.OptionsView.ShowColumnHeaders = false;
			this.mMasterTemplateView.OptionsView.ShowGroupPanel = false;
			this.mMasterTemplateView.OptionsView.ShowIndicator = false;
			// 
			// name
			// 
			this.name.Caption								= "name";
            this.name.FieldName								= "name";
			this.name.Name									= "name";
			this.name.OptionsColumn.AllowEdit				= false;
			this.name.OptionsColumn.AllowMove				= false;
			this.name.OptionsColumn.ReadOnly				= true;
			this.name.Visible								= true;
			this.name.VisibleIndex							= 0;
            // 
            // isSelected
            // 
            this.isSelected.Caption                         = "Is selected";
            this.isSelected.FieldName                       = "IsSelected";
            this.isSelected.Name                            = "isSelected";
            // 
            // MT_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mMasterTemplateGrid);
            this.Name = "MT_Control";
            this.Size = new System.Drawing.Size(349, 328);
			((System.ComponentModel.ISupportInitialize)(this.mMasterTemplateGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mMasterTemplateView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
