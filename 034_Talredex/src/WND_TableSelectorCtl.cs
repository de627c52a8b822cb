/*
 * Hosts a grid table-size selector drop-down inside a user control, with a title label and an
 * "apply to all monitors" check box. The selector's changed, OK and cancel events are raised again
 * with this control as sender, and the OK event also carries the check box state. Init sets the
 * grid to show at least 8 by 8 cells, sets the current selection and resizes the control around
 * the selector. Each size change from the selector runs calc_size again, so the control grows with
 * the grid. UIFactor is only read by calc_size, so set it before Init for the first layout to use
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WNDM;
using GalvaNex.Controls;
using LNGM;

namespace Talredex
{
	public class WND_TableSelectorCtl : WND_BaseUserControl
	{
		// Defines
		private const int MAX_ROWS = 12;
		private const int MAX_COLUMNS = 12;
		/// <summary>
		/// Init never shows fewer than 8 rows or 8 columns in the grid, even when the selection is
		/// smaller.
		/// </summary>
		private const int START_ROWS_COUNT = 8;
		private const int START_COLUMNS_COUNT = 8;
		/// <summary>
		/// Horizontal margin on each side of the selector at UIFactor 1; calc_size doubles it for
		/// any other factor.
		/// </summary>
		private const int WIDTH_MARGIN = 25;

		GalvaNex.Controls.TableSizeSelectorDropDown TableSizeSelectorDropDown;


		#region Events

		/// <summary>
		/// Unlike the selector's own OK event, this one adds the apply-to-all flag, read from the
		/// check box at the moment the selection is confirmed.
		/// </summary>
		public delegate void WNDTableSizeSelectedOKHandler ( object sender, TableSizeEventArgs e, bool bApplyToAllMonitors );
		public event WNDTableSizeSelectedOKHandler  WNDTableSizeSelectedOK;

		public delegate void WNDTableSizeChangedEventHandler ( object sender, TableSizeEventArgs e );
		public event WNDTableSizeChangedEventHandler  WNDTableSizeChanged;

		public delegate void WNDTableSizeSelectedCancelEventHandler ( object sender, EventArgs e );
		public event WNDTableSizeSelectedCancelEventHandler WNDTableSizeSelectedCancel;


		#endregion // Events

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox chkApplyAll;
		private System.Windows.Forms.Label lblTitle;

		/// <summary>
		/// Read by calc_size for the margins and the extra height. The value 1 gives the normal
		/// layout; any other value gives wider margins and, through UIFactor, 16-point text.
		/// </summary>
		private int m_nUIFactor = 1;
		public WND_TableSelectorCtl ()
		{
			InitializeComponent ();
			
			TableSizeSelectorDropDown = new GalvaNex.Controls.TableSizeSelectorDropDown ( this );

			TableSizeSelectorDropDown.Anchor = System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right; 

			TableSizeSelectorDropDown.Location = new System.Drawing.Point(WIDTH_MARGIN, 30);
			TableSizeSelectorDropDown.Size = new System.Drawing.Size(144, 70);

			// Turning TopLevel off lets the selector sit inside this control rather than in a
			// window of its own.
			TableSizeSelectorDropDown.TopLevel	= false;

			this.Controls.Add ( TableSizeSelectorDropDown );

			TableSizeSelectorDropDown.BackColor = System.Drawing.Color.FromArgb ( 235 , 235 , 235 );
				
			TableSizeSelectorDropDown.CanGrow = true;
			
			TableSizeSelectorDropDown.PopupControl = false;

			TableSizeSelectorDropDown.TableSizeChanged		+= new GalvaNex.Controls.TableSizeChangedEventHandler(this.TableSizeSelectorDropDown_TableSizeChanged);
			TableSizeSelectorDropDown.TableSizeSelectedOK	+= new GalvaNex.Controls.TableSizeSelectedOKEventHandler(this.TableSizeSelectorDropDown_TableSizeSelectedOK);
			TableSizeSelectorDropDown.TableSizeSelectedCancel += new GalvaNex.Controls.TableSizeSelectedCancelEventHandler(this.TableSizeSelectorDropDown_TableSizeSelectedCancel);

			// Both limits are 12, so the grid can grow to at most 12 by 12.
			TableSizeSelectorDropDown.MaxTableSize = new Size ( MAX_ROWS , MAX_COLUMNS );

			TableSizeSelectorDropDown.Show ();

			// Centres the title using the designer width; calc_size centres it again once the real
			// width is known.
			lblTitle.Left = this.Width/2 - lblTitle.Width/2;
			lblTitle.ForeColor = System.Drawing.Color.Black;
			chkApplyAll.ForeColor = System.Drawing.Color.Black;

			set_i18n ();
		}

		public override void InitUI ()
		{
		}

		public GalvaNex.Controls.TableSizeSelectorDropDown InnerSelectorCtrl
		{
			get{ return TableSizeSelectorDropDown; }
		}

		public int UIFactor
		{
			set
			{ 
				TableSizeSelectorDropDown.UIFactor = value;

				// Factor 1 uses 12-point text for the label and the check box; every other factor
				// uses 16-point text. The factor is stored last, so the next calc_size picks it
				// up.
				if ( value == 1 )
				{
					Font fnt = new Font ( WND_AppearanceObj.Instance.FontName , 12 , FontStyle.Regular );
					lblTitle.Font = fnt;
					chkApplyAll.Font = fnt;
				}
				else
				{
					Font fnt = new Font ( WND_AppearanceObj.Instance.FontName , 16 , FontStyle.Regular );
					lblTitle.Font = fnt;
					chkApplyAll.Font = fnt;
				}

				m_nUIFactor = value;
			}
		}

		private void set_i18n ()
		{
			lblTitle.Text = LanguageSupport.Instance.GetGeneralString ( "IDS_TABLE_SELECTOR_MONITOR_LAYOUT" );
			chkApplyAll.Text = LanguageSupport.Instance.GetGeneralString ( "IDS_TABLE_SELECTOR_APPLY_ALL_MONITORS" );
		}

		private void TableSizeSelectorDropDown_TableSizeChanged ( object sender, TableSizeEventArgs e )
		{
			// The control is re-laid out before listeners are notified, so they see it at its new
			// size.
			calc_size ();

			if ( WNDTableSizeChanged != null )
				WNDTableSizeChanged ( this, e );
		}

		private void TableSizeSelectorDropDown_TableSizeSelectedOK ( object sender, TableSizeEventArgs e )
		{
			if ( WNDTableSizeSelectedOK != null )
				WNDTableSizeSelectedOK ( this, e , chkApplyAll.Checked );
		}

		private void TableSizeSelectorDropDown_TableSizeSelectedCancel ( object sender, EventArgs e )
		{
			if ( WNDTableSizeSelectedCancel != null)
				WNDTableSizeSelectedCancel ( this , e );
		}

		private void calc_size ()
		{
			int width_margin = WIDTH_MARGIN;

			// Example: with a selector 144 wide, factor 1 gives 144 + 50 = 194, and any other
			// factor gives 144 + 100 = 244.
			if( m_nUIFactor == 1 )
				this.Width = TableSizeSelectorDropDown.Width + width_margin*2;
			else
				this.Width = TableSizeSelectorDropDown.Width + width_margin*4;

			// The height adds the selector, twice the title height, the title's top offset and 10
			// pixels per factor unit.
			this.Height = TableSizeSelectorDropDown.Height + lblTitle.Height*2 + lblTitle.Top + 10 * m_nUIFactor;

			// The selector's Left is set first because the check box aligns to it. The title stays
			// on top, the check box sits just below the title, and the selector goes under the
			// check box.
			TableSizeSelectorDropDown.Left = this.Width/2 - TableSizeSelectorDropDown.Width/2;
			chkApplyAll.Location = new Point ( TableSizeSelectorDropDown.Left , lblTitle.Height + lblTitle.Top );
			lblTitle.Left = this.Width/2 - lblTitle.Width/2;
			
			TableSizeSelectorDropDown.Top = chkApplyAll.Top + chkApplyAll.Height;
		}

		public void Init ( int nSelRows , int nSelColumns , bool bEnableApplyAll , bool bApplyAllChecked )
		{
			// Example: Init(3, 10, ...) keeps 8 rows because 3 is not above 8, and takes 10
			// columns. The grid shows 10 by 8 cells, with a selection of 10 columns by 3 rows.
			int nRows = START_ROWS_COUNT;
			int nCols = START_COLUMNS_COUNT;

			if ( nSelRows > START_ROWS_COUNT )
				nRows = nSelRows;

			if ( nSelColumns > START_COLUMNS_COUNT )
				nCols = nSelColumns;
			
			// In these Size values, width holds columns and height holds rows.
			TableSizeSelectorDropDown.DisplaySize = new Size ( nCols , nRows );
			
			TableSizeSelectorDropDown.TableSize = new Size ( nSelColumns , nSelRows );

			calc_size ();

			chkApplyAll.Checked = bApplyAllChecked;
			chkApplyAll.Enabled = bEnableApplyAll;
		}

		protected override void Dispose ( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			// The selector is created by hand rather than in components, so it and the designer
			// controls are disposed explicitly.
			if ( disposing )
			{
				lblTitle.Dispose ();	
				chkApplyAll.Dispose ();	
				TableSizeSelectorDropDown.Dispose ();	
			}

			base.Dispose ( disposing );
		}
		
		/// <summary>
		/// The text set here is replaced by set_i18n, and the fonts are replaced whenever UIFactor
		/// is assigned.
		/// </summary>
		private void InitializeComponent ()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.chkApplyAll = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();

			this.lblTitle.Anchor = ( System.Windows.Forms.AnchorStyles.Top
				| System.Windows.Forms.AnchorStyles.Right );
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point ( 24, 3 );
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size ( 91, 13 );
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "Monitor Layout";
			// 
			// chkApplyAll
			// 
			this.chkApplyAll.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.chkApplyAll.AutoSize = true;
			this.chkApplyAll.Location = new System.Drawing.Point(3, 19);
			this.chkApplyAll.Name = "chkApplyAll";
			this.chkApplyAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkApplyAll.Size = new System.Drawing.Size(125, 17);
			this.chkApplyAll.TabIndex = 2;
			this.chkApplyAll.Text = "Apply To All Monitors";
			this.chkApplyAll.UseVisualStyleBackColor = true;
			// 
			// WND_TableSelectorCtl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGray;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.chkApplyAll);
			this.Controls.Add(this.lblTitle);
			this.Name = "WND_TableSelectorCtl";
			this.Size = new System.Drawing.Size(139, 164);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
