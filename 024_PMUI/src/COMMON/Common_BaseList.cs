using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace COMMON
{
	/// <summary>
	/// Base for grid lists. The base ColumnView and grid both return null, so a derived class must
	/// override them before any mouse, column or selection code here runs.
	/// </summary>
	public class Common_BaseList : Common_BaseView
	{
		#region Conctructors and initialization
		public Common_BaseList()
		{
			InitializeComponent();
		}

		public override void Init()
		{
			base.Init();
		}
		#endregion

		#region Mouse events
		protected virtual void left_mouse_down(object sender, DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo, MouseEventArgs e)
		{
		}

		protected virtual void grid_MouseDown(object sender, MouseEventArgs e)
		{
			Point p = new Point(e.X, e.Y);
			DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hit_info = grid.CalcHitInfo(p);
			// A right-click on a column header opens the header menu and stops here, because a
			// header hit has no row for the checks below.
			if (hit_info.InColumnPanel && (e.Button == MouseButtons.Right) && (hit_info.Column != null))
			{
				grid.SetBarModel(m_BarModel);
				grid.RaiseHeaderPopUp(hit_info);
				return;
			}

			// Clicks off a data cell are ignored for both buttons. A negative handle is a group or
			// invalid row.
			if ((hit_info.Column == null) || (hit_info.RowHandle < 0))
				return;
			
			if (e.Button == MouseButtons.Right)
			{
				int[] n_array = ColumnView.GetSelectedRows();

				// When nothing is selected, the right-clicked row becomes a study selection before
				// the menu opens, so the menu acts on that row.
				if ((n_array == null) || (n_array.Length <= 0))
				{
					// Row handles follow the view's sort and grouping, so the handle is turned
					// into a data source index before it is reported.
					int ns = ColumnView.GetDataSourceRowIndex(hit_info.RowHandle);

					ArrayList sel_list = new ArrayList();
					sel_list.Add(ns);

					RaiseSelectionChanged(this, sel_list, COMMON.SELECTION_TYPE.STUDY_SEL, COMMON.STUDY_ACTION_TYPE.NO_ACTION);
				}

				open_popupmenu(hit_info);
				return;
			}

			left_mouse_down(sender, hit_info, e);
		}

		protected virtual void grid_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
		{
			//if some child need to override this they can do it by implementing the on_custom_unbound_column_data
			//or they can do it here as well
			e.Value = on_custom_unbound_column_data(sender, e);
		}
		#endregion

		protected virtual void select_rows(ArrayList pList, bool bDoSelectionWithNoAction)
        {
			// The new flag stays set only if SelectRows succeeds. On failure the previous value is
			// put back.
			bool bLast = m_bDoSelectionWithNoAction; 
			m_bDoSelectionWithNoAction = bDoSelectionWithNoAction;
			bool b_res = ((Talredex.WND_BaseGridView)grid).SelectRows(pList);
			if (!b_res)
				m_bDoSelectionWithNoAction = bLast;
		}

		#region Virtuals
		protected virtual DevExpress.XtraGrid.Views.Base.ColumnView ColumnView
		{
			//DevExpress stuff
			get { return null; }
		}

		protected virtual Talredex.WND_CFGBaseGridView grid
		{
			//our stuff
			get
			{
				return null;	
			}
		}

		protected virtual void init_columns(CFGLib.CFG_ITree pTree, string sPath)
		{
			//need to clear list manualy
			//no need to unbind since we clear all
			grid.Columns.Clear();

			// The count goes to InitColumns. -1 is the default when a derived class has nothing to
			// pass.
			int n_count = before_init_columns();

			//this will init columns and new column model
			grid.InitColumns(pTree, sPath, n_count);

			after_init_columns();
		}

		//important we return the count to remove if needed!!!!
		protected virtual int before_init_columns()
		{
			return -1;
		}
		protected virtual void after_init_columns(){ }

		protected virtual object get_value(string sTag, PM.PM_BaseNodeBindingWrapper pNode, DevExpress.Data.UnboundColumnType eType)
		{
			//tag is our tag value
			//pNode to get the value from
			//eType is to filter unbound type

			//do the on_custom_unbound_column_data in your class
			//with the get_value coll
			object sVal = m_pCurrentNodeHelper.GetFormattedValue(sTag, pNode);

			// An empty DateTime value falls through to return "". An empty Integer value becomes
			// 0. Decimal and any other type get the formatted value unchanged. Text that does not
			// parse makes Convert throw.
			switch (eType)
			{
				case DevExpress.Data.UnboundColumnType.DateTime: //DateTime:
					if (!sVal.Equals(""))
						return Convert.ToDateTime(sVal);
					break;
				case DevExpress.Data.UnboundColumnType.Integer: //Integer:
					if (!sVal.Equals(""))
						return Convert.ToInt32(sVal);
					else
						return 0;
				case DevExpress.Data.UnboundColumnType.Decimal: //Decimal:
				default:
					return sVal;
			}

			return "";
		}
		protected virtual void open_popupmenu(DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo pHitInfo){ }

		protected virtual bool is_valid_node(int nListSource)
		{
			//control for nlistsource
			if (m_pCurrentDataSource == null)
			{
				Infra.Log.Debug(Infra.PackageID.PMUI, "init current model\n");
				// The model is built on first use. If that fails, no cell value is produced.
				if (init_current_model() == false)
					return false;
			}

			// The index must be in 0 to Count-1. For example, with Count 5, index 5 is rejected.
			if ((m_pCurrentDataSource == null) || (nListSource >= m_pCurrentDataSource.Count) || (nListSource < 0))
			{
				Infra.Log.Debug(Infra.PackageID.PMUI, "index out of range\n");
				return false;
			}

			return true;
		}

		protected virtual bool init_current_model()
		{
			return true;
		}

		protected virtual object on_custom_unbound_column_data(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
		{
			if (e.IsGetData){
				
				// these few lines are taken care of in the base class - for each implementing derived class - they are taken
				// in on_custom_unbound_column_data overriding
				if (is_valid_node(e.ListSourceRowIndex) == false)
					return null;
				
				PM.PM_BaseNodeBindingWrapper pNode = get_binding_node(e.ListSourceRowIndex);
				// The column's Tag is the key handed to the node helper.
				return get_value(e.Column.Tag.ToString(), pNode, e.Column.UnboundType);
			} else {
				// On a set request the current value is returned unchanged, so edits to unbound
				// columns are not stored here.
				return e.Value;
			}
		}

		protected virtual PM.PM_BaseNodeBindingWrapper get_binding_node(int nSourceIndex)
		{
			return m_pCurrentDataSource[nSourceIndex];
		}
		//end of virtuals
		#endregion

		//controls and vars
		protected PM.PM_BaseNodeBindingWrapper m_pCurrentDataSource;
		protected Common_NodeHelper m_pCurrentNodeHelper;

		protected bool m_bDoSelectionWithNoAction;

		#region Component Designer generated code 

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();
			// 
			// PMUI_BaseList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PMUI_BaseList";
			this.Size = new System.Drawing.Size(583, 518);
			this.ResumeLayout(false);
		}
		#endregion

		#endregion
	}
}
