/*
 * A borderless popup form that lets the user pick a table size (rows by columns) by moving the
 * mouse over a grid of cells or by using the arrow keys. The constructor records the parent
 * control's screen rectangle. CalcLocation then places the form below or above that parent and
 * flips the DrawLeftToRight/DrawTopToBottom flags when it has to mirror the grid to stay on
 * screen. Mouse moves, arrow keys and the TableSize setter all go through
 * UpdateDisplayAndSelectedSize. It can grow the grid up to the limit computed by CalcMaxSize,
 * stores the selection, raises TableSizeChanged and repaints. Mouse release, Enter, Escape and,
 * for popups, deactivation set DialogResult and raise the OK or Cancel event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LNGM;

namespace GalvaNex.Controls
{
	/// <summary>
	/// Event signatures: the changed and OK events carry the selected size in TableSizeEventArgs,
	/// and cancel carries only plain EventArgs.
	/// </summary>
	public delegate void TableSizeChangedEventHandler(object Sender, TableSizeEventArgs e);
	public delegate void TableSizeSelectedOKEventHandler(object Sender, TableSizeEventArgs e);
	public delegate void TableSizeSelectedCancelEventHandler(object Sender, EventArgs e);
	
	/// <summary>
	/// Summary description for TableSizeSelectorDropDown.
	/// </summary>
	public class TableSizeSelectorDropDown : System.Windows.Forms.Form
	{
        public event TableSizeChangedEventHandler TableSizeChanged;
        public event TableSizeSelectedOKEventHandler TableSizeSelectedOK;
        public event TableSizeSelectedCancelEventHandler TableSizeSelectedCancel;

        #region variables
        /// <summary>
        /// Base cell edge in pixels; the UIFactor setter multiplies it into displayCellSize, so a
        /// factor of 2 gives 40-pixel cells.
        /// </summary>
        private const int DISPLAY_SIZE = 20;
        /// <summary>
        /// Pixels the pointer must travel from m_dragAnchor, on either axis, before a drag may add
        /// rows or columns.
        /// </summary>
        private const int DRAG_TOLERANCE = 4;
        private int m_nUIFactor = 1;
        #endregion

        #region class properties

        //direction of drawing the grid
        private bool DrawLeftToRight = true;
        /// <summary>
        /// CalcLocation clears these when the form must open to the left of or above the parent.
        /// Mouse hit-testing, painting and the arrow keys then mirror their coordinates so the
        /// selection grows from the corner nearest the parent.
        /// </summary>
        private bool DrawTopToBottom = true;

        //selection smarts
        private bool SelectingByKeyboard = false;

        //mouse smarts
    	
        private Point StartLocation = new Point(0,0);
        /// <summary>
        /// Height of the text band that shows the size or the cancel text; 0 means not yet
        /// measured, which CalcHeight treats as a cue to call UpdateSizingInfo.
        /// </summary>
        private int TextDisplayHeight = 0;
        /// <summary>
        /// Largest grid, in cells, that fits on screen. Until CalcMaxSize runs, -1 makes
        /// CheckDisplaySizeIs reject every size, so the grid cannot be resized before then.
        /// </summary>
        private Size maxDisplaySize = new Size(-1, -1);
        /// <summary>
        /// Screen coordinates of the parent's client area, captured once in the constructor; later
        /// moves of the parent are not followed.
        /// </summary>
        private Rectangle ParentRectangle;

        #endregion

        #region constructor
        public TableSizeSelectorDropDown(Control ParentControl)
        {
            // The parent's screen rectangle is taken first because all later placement and size
            // limits are measured from it.
            ParentRectangle = ParentControl.RectangleToScreen(ParentControl.ClientRectangle);

            InitializeComponent();

            // ResizeRedraw repaints on every size change. The other styles route all drawing
            // through OnPaint with double buffering.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            FormBorderStyle = FormBorderStyle.None;
        }
        #endregion

        #region public properties properties
        private int cellSpacing = 4;
        private int displayCellSize = 20;

        /// <summary>
        /// Grid dimensions in cells: Width is columns, Height is rows.
        /// </summary>
        private Size displaySize = new Size(4, 4);
        public Size DisplaySize 
        {
            get
            {
                return displaySize;
            }
            set
            {
                // Assigns directly, without resizing the form or checking maxDisplaySize; only
                // UpdateDisplayAndSelectedSize does those.
                displaySize = value;
            }
        }

        /// <summary>
        /// Write-only. A value of 1 selects the 8-point font and any other value selects the
        /// 16-point font; each is created once and cached. The setter also rescales the cell size.
        /// TextDisplayHeight is remeasured only on the next UpdateSizingInfo.
        /// </summary>
        public int UIFactor
        {
            set
            {
                m_nUIFactor = value;
                if(m_nUIFactor == 1)
                {
                    if(m_RegularFont == null)
                    {
                        m_RegularFont = new Font(Talredex.WND_AppearanceObj.Instance.FontName,8.0f,FontStyle.Regular);
                    }
                    Font = m_RegularFont;
                }
                else
                {
                    if(m_HighFont == null)
                    {
                        m_HighFont = new Font(Talredex.WND_AppearanceObj.Instance.FontName,16.0f,FontStyle.Regular);
                    }
                    Font = m_HighFont;
                }
                displayCellSize = DISPLAY_SIZE * m_nUIFactor;
            }
        }

        private Size tableSize = new Size(0, 0);
        public Size TableSize
        {
            get
            {
                return tableSize;
            }
            set
            {
                // Goes through the shared update, so setting this can repaint.
                tableSize = value;
                // Because tableSize is assigned before the shared update, that update sees no
                // selection change, so this setter raises no TableSizeChanged. Only the
                // display-size part (resize and repaint when displaySize fits) takes effect.
                UpdateDisplayAndSelectedSize(displaySize, tableSize);
            }
        }

        private Size maxTableSize = new Size(0,0);
        public Size MaxTableSize
        {
            get
            {
                return maxTableSize;
            }
            set
            {
                // Recomputes the on-screen limit so it is capped by this size; an empty (0,0) size
                // leaves only the screen as the limit.
                maxTableSize = value;
                CalcMaxSize();
            }
        }

        /// <summary>
        /// When false, mouse drags cannot enlarge the grid; ProcessCmdKey does not check this flag,
        /// so the arrow keys still can.
        /// </summary>
        public bool CanGrow
        {
            get
            {
                return canGrow;
            }
            set
            {
                canGrow = value;
            }
        }

        /// <summary>
        /// Pixel gap between cells and around the grid edge; it enters every geometry formula, so
        /// changing it shifts both hit-testing and painting.
        /// </summary>
        public int CellSpacing
        {
            get
            {
                return cellSpacing;
            }
            set
            {
                cellSpacing = value;
            }
        }

        private Color selectedRectColor = SystemColors.Highlight;
        public Color SelectedRectColor
        {
            get
            {
                return selectedRectColor;
            }
            set
            {
                selectedRectColor = value;
            }
        }

        private Color textColor = SystemColors.WindowText;
        public Color TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                textColor = value;
            }
        }

        /// <summary>
        /// Maps to the form's BackColor, which OnPaint uses to clear the off-screen bitmap.
        /// </summary>
        public Color ControlBackColor
        {
            get
            {
                return BackColor;
            }
            set
            {
                BackColor = value;
            }
        }

        private Color outlineRectColor = SystemColors.WindowText;
        public Color OutlineRectColor
        {
            get
            {
                return outlineRectColor;
            }
            set
            {
                outlineRectColor = value;
            }
        }

        /// <summary>
        /// When true, losing activation closes the form and raises the result, and leaving with the
        /// mouse clears the selection. When false, the form stays open and mouse release raises the
        /// events directly.
        /// </summary>
        private bool popupControl = true;
        public bool PopupControl
        {
            get
            {
                return popupControl;
            }
            set
            {
                popupControl = value;
            }
        }

        private bool canGrow = true;

        /// <summary>
        /// Client position of the last mouse-down, reset to (0,0) on mouse-up; OnMouseMove compares
        /// against it to detect a drag.
        /// </summary>
        private Point m_dragAnchor = new Point(0,0);

        public int DisplayCellSize
        {
            get
            {
                return displayCellSize;
            }
            set
            {
                displayCellSize = value;
            }
        }

		#endregion

		#region private methods
		
		/// <summary>
		/// Rows times (spacing + cell), plus a trailing gap, plus the text band. With 4 rows,
		/// 20-pixel cells and spacing 4, that is 24*4+4 = 100 pixels plus the band height.
		/// </summary>
		private int CalcHeight()
		{
            // ieerorr on the first time through...
            if (TextDisplayHeight == 0)
            {
                // UpdateSizingInfo sets TextDisplayHeight before it calls CalcLocation. That
                // nested CalcHeight call therefore finds a nonzero height and does not come back
                // here.
                UpdateSizingInfo();
            }

            return ((CellSpacing + DisplayCellSize) * displaySize.Height + CellSpacing + TextDisplayHeight);
		}

		private int CalcWidth()
		{
            // With 4 columns, 20-pixel cells and spacing 4: 24*4+4+1 = 101. The extra pixel leaves
            // room for the right border line, which OnPaint draws at Width - 1.
            return (CellSpacing + DisplayCellSize) * displaySize.Width + CellSpacing + 1;
        }

		/// <summary>
		/// Uses the screen under the parent's bottom-left corner. If the form fits to the right, it
		/// aligns with the parent's left edge, clamped to the screen's left edge. Otherwise it
		/// mirrors horizontally and right-aligns to the parent's right edge, or to the screen's
		/// right edge when that parent edge lies on another screen. Vertically, it opens below the
		/// parent if it fits, else above, and mirrors the grid.
		/// </summary>
		private void CalcLocation()
		{
            Screen IScreen = Screen.FromPoint(new Point(this.ParentRectangle.X,this.ParentRectangle.Bottom));
            int curScreenLeft = IScreen.Bounds.X;
            int curScreenTop = IScreen.Bounds.Y;
            int curScreenRight = IScreen.Bounds.X + IScreen.Bounds.Width;
            int curScreenBottom = IScreen.Bounds.Y + IScreen.Bounds.Height;

            int nWidth = CalcWidth();
            int nHeight = CalcHeight();

			if(this.ParentRectangle.X + nWidth <= curScreenRight)
			{
                if (this.ParentRectangle.X < curScreenLeft)
                {
                    this.StartLocation.X = curScreenLeft;
                }
                else
                {
					this.StartLocation.X = this.ParentRectangle.X;
				}
			}
			else
			{
				this.DrawLeftToRight = false;

				Screen otherScreen = Screen.FromPoint(new Point(this.ParentRectangle.X + this.ParentRectangle.Width, 0));

                // make sure that our screens are different appear to the right
                if (otherScreen == IScreen)
				{
					this.StartLocation.X = this.ParentRectangle.Right - nWidth;
				}
				else
				{
					this.StartLocation.X = curScreenRight - nWidth;
				}
			}

            // Example: screen bottom 1080, parent bottom 1000 and form height 121 gives 1121 >
            // 1080, so the form opens above at parent.Y - 121.
            if (this.ParentRectangle.Bottom + nHeight <= curScreenBottom)
            {
                this.StartLocation.Y = this.ParentRectangle.Bottom;
			}
			else
			{
				this.DrawTopToBottom = false;
				this.StartLocation.Y = this.ParentRectangle.Y - nHeight;
			}

            this.Location = this.StartLocation;
		}

		/// <summary>
		/// Counts how many whole cells fit between the form's current screen edge and the
		/// working-area edge in the drawing direction. With 900 pixels of room, spacing 4 and
		/// 20-pixel cells: (900-4)/24 = 37 columns. It reads the form's current bounds, so
		/// CalcLocation must already have placed it.
		/// </summary>
		private void CalcMaxSize()
		{
            Screen curScreen = Screen.FromPoint(new Point(ParentRectangle.X, ParentRectangle.Bottom));
            Rectangle IRect = RectangleToScreen(ClientRectangle);
            int nWidthToEdge;
            int nHeightToEdge;

            nWidthToEdge = DrawLeftToRight ?
            Math.Abs(curScreen.WorkingArea.Right - IRect.Left) :
            Math.Abs((IRect.Left + IRect.Width) - curScreen.WorkingArea.X);
            maxDisplaySize.Width = (nWidthToEdge - CellSpacing) / (DisplayCellSize + CellSpacing);

            nHeightToEdge = DrawTopToBottom ?
                Math.Abs(curScreen.WorkingArea.Bottom - IRect.Top) :
                Math.Abs(IRect.Bottom - curScreen.WorkingArea.Y);
            // Vertically, the text band is subtracted instead of a spacing gap, since the band
            // shares the height.
            maxDisplaySize.Height = (nHeightToEdge- TextDisplayHeight) / (DisplayCellSize + CellSpacing);

            if(!maxTableSize.IsEmpty)
            {
                if(maxDisplaySize.Width > maxTableSize.Width)
                    maxDisplaySize.Width = MaxTableSize.Width;

                if(maxDisplaySize.Height > maxTableSize.Height)
                    maxDisplaySize.Height = MaxTableSize.Height;
            }
		}

		/// <summary>
		/// True only when both dimensions are within maxDisplaySize.
		/// </summary>
		private bool CheckDisplaySizeIs(Size sizeToCheck)
		{
			return sizeToCheck.Width <= maxDisplaySize.Width && sizeToCheck.Height <= maxDisplaySize.Height;
		}
		
		/// <summary>
		/// Shared path for growing the grid and changing the selection. An accepted display size
		/// resizes the form (SetBoundsCore derives the real bounds from the grid) and repaints even
		/// if it is unchanged. For a mirrored grid, the form is also moved so that it grows away
		/// from the parent.
		/// </summary>
		private void UpdateDisplayAndSelectedSize(Size newDisplaySize, Size newTableSize)
		{
            bool repaint = false;
            if (CheckDisplaySizeIs(newDisplaySize))
			{
				repaint = true;
				this.displaySize = newDisplaySize;

				this.Size = new Size(CalcWidth(), CalcHeight());

				if ((!DrawLeftToRight) || (!DrawTopToBottom))
				{
					CalcLocation();
				}
			}

            // The selection is stored and TableSizeChanged raised only when the size differs and
            // it fits inside the grid.
            if (newTableSize != TableSize &&
                newTableSize.Width <= displaySize.Width &&
                newTableSize.Height <= displaySize.Height)
			{
				repaint = true;

				this.tableSize = newTableSize;
				OnTableSizeChanged();
			}

            if (repaint)
            {
                Invalidate();
            }
        }
		
		/// <summary>
		/// Selection-only variant: the grid is never resized, so a size beyond the current grid is
		/// ignored.
		/// </summary>
		private void UpdateTableSize(Size newTableSize)
		{
            if (newTableSize != TableSize &&
                newTableSize.Width <= displaySize.Width &&
                newTableSize.Height <= displaySize.Height)
			{
				this.tableSize = newTableSize;
				OnTableSizeChanged();
                Invalidate();
            }
		}
		
		/// <summary>
		/// The band height comes first because CalcLocation needs it through CalcHeight and
		/// CalcMaxSize subtracts it. Location comes before the limit because CalcMaxSize measures
		/// from where the form now sits.
		/// </summary>
		private void UpdateSizingInfo()
		{
			TextDisplayHeight = (int) Font.GetHeight() + CellSpacing*2;
			CalcLocation();
            CalcMaxSize();
        }

		/// <summary>
		/// Hit-tests the text band. Top-to-bottom, the band lies under the grid: with 4 rows of 24
		/// pixels, y &gt;= 96+4+1 = 101 is over it. Mirrored, the band is on top, so y &lt;=
		/// TextDisplayHeight.
		/// </summary>
		private bool OverCancelRect(int MousePosY)
		{
			if (DrawTopToBottom)
				return MousePosY >= ((CellSpacing + DisplayCellSize) * (displaySize.Height)) + CellSpacing + 1;
			else
				return MousePosY <= TextDisplayHeight;
		}
		

		/// <summary>
		/// Shows the selection, rows first, followed by the localized table word, when keys are
		/// driving the selection or the pointer is horizontally inside the form and off the band,
		/// and only if both dimensions are nonzero; otherwise it shows the localized cancel text.
		/// </summary>
		private string GetTablePropText()
		{
			string DefaultString = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
			Point MousePos = Cursor.Position;
            MousePos = PointToClient(MousePos);

   			if ((SelectingByKeyboard == true) ||
				((MousePos.X >= ClientRectangle.Left) && (MousePos.X <= ClientRectangle.Right) && (OverCancelRect(MousePos.Y) == false)))
			{
				if ((TableSize.Width > 0) && (TableSize.Height > 0))
				{
					DefaultString = string.Format("{0:d} x {1:d} {2}",
						TableSize.Height,
						TableSize.Width,LanguageSupport.Instance.GetGeneralString("IDS_TABLEDROPDOWN_TABLE") );
				}
			}
			return (DefaultString);
		}
		#endregion

		#region protected methods
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region event handlers

		/// <summary>
		/// Remeasures the band, position and limit on every activation, so font or UIFactor changes
		/// made before showing take effect.
		/// </summary>
		protected override void OnActivated(EventArgs e) 
		{
			UpdateSizingInfo();

			base.OnActivated (e);
		}
		
		/// <summary>
		/// The form is closed before either event is raised. A result still at None is turned into
		/// Cancel, so handlers reading DialogResult see it.
		/// </summary>
		protected override void OnDeactivate(EventArgs e) 
		{
			// if we don't exist as a popup window, we stay visible
			if (PopupControl == false)
				return;

			//close the drop down
			Close();

			//fire off the eevnt handler
			if (this.DialogResult == DialogResult.OK)
				OnTableSizeSelectedOK();
			else
			{
				if (this.DialogResult == DialogResult.None)
					this.DialogResult = DialogResult.Cancel;

				OnTableSizeSelectedCancel();
			}
			
			base.OnDeactivate (e);
		}


		/// <summary>
		/// Mouse-driven popups reset to (0,0) on leaving, which raises TableSizeChanged if the
		/// selection was non-empty.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e) 
		{
			//0.0 is default setting for the selection in the DropDown without using Cursor == null
			if ((SelectingByKeyboard == false) && (PopupControl == true))
			{
				UpdateTableSize(new Size(0,0));
			}

			base.OnMouseLeave(e);
		}



		/// <summary>
		/// Does nothing while SelectingByKeyboard is set. The grid grows by at most one row and one
		/// column per move, and only while the left or right button is held past the drag tolerance
		/// and the pointer is at or beyond the far edge: with 4 columns of 24 pixels, that means
		/// e.X &gt;= 96.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e) 
		{
			if (!SelectingByKeyboard && !doneSelecting)
			{
				//if the mouse pointer has moved past our dragenter threshold, allow for the grid to grow
				bool dragOut = System.Math.Abs(e.X-m_dragAnchor.X) > DRAG_TOLERANCE ||
				System.Math.Abs(e.Y-m_dragAnchor.Y) > DRAG_TOLERANCE;

				Size newDisplaySize = displaySize;

				//check sizing, if we hit the boundary, grow the box
				if (CanGrow)
				{
                    // make the grid grow only when dragging
                    if (dragOut)
                    {
						if ((e.Button == MouseButtons.Left) || (e.Button == MouseButtons.Right))
						{
							//cheking horizontal sizing
							if (DrawLeftToRight == true)
							{
								if (e.X >= displaySize.Width  * (DisplayCellSize + CellSpacing ))
									newDisplaySize.Width++;
							}
							else if (e.X <= CellSpacing)
								newDisplaySize.Width++;

							//cheking vertical sizing
							if (DrawTopToBottom == true)
							{
								if (e.Y >= displaySize.Height * (DisplayCellSize + CellSpacing))
									newDisplaySize.Height++;
							}
							else if (!OverCancelRect(e.Y) && e.Y <= TextDisplayHeight + CellSpacing)
								newDisplaySize.Height++;
						}
					}
				}
				
				// A pointer over the band gives (0,0).
				Size newTableSize = new Size(0,0);
				if(!OverCancelRect(e.Y))
				{
					//set table horizontal size
					if (DrawLeftToRight == true)
						newTableSize.Width = (e.X / ((CellSpacing + DisplayCellSize) )) + ((e.X % (CellSpacing + DisplayCellSize) ) - CellSpacing > 0 ? 1 : 0);
					else
						newTableSize.Width = ((ClientRectangle.Width - e.X) / (CellSpacing + DisplayCellSize)) + (((ClientRectangle.Width - e.X) % (CellSpacing + DisplayCellSize) ) - CellSpacing > 0 ? 1 : 0);

					//set table vertical size
					if (DrawTopToBottom == true)
						newTableSize.Height = (e.Y / ( (CellSpacing + DisplayCellSize)) ) + (e.Y % (CellSpacing + DisplayCellSize) - CellSpacing > 0 ? 1 : 0);
					else
					{
						// Measured up from the client bottom; unlike the other three axes, any
						// remainder counts here, without subtracting CellSpacing.
						int temp = (ClientRectangle.Bottom - e.Y) / (CellSpacing + DisplayCellSize);
						int TEMP2 = (ClientRectangle.Bottom - e.Y) % (CellSpacing + DisplayCellSize) > 0 ? 1 : 0;
						newTableSize.Height =  temp + TEMP2;
					}
									
				}
				// Growth and selection go through one call, so the new selection is checked
				// against the grown grid.
				UpdateDisplayAndSelectedSize(newDisplaySize, newTableSize);
			}
		}


		/// <summary>
		/// Records where a possible drag starts.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) 
		{
			base.OnMouseDown (e);
			m_dragAnchor.X = e.X;
			m_dragAnchor.Y = e.Y;
		}


		/// <summary>
		/// A release over the band commits OK only for a non-empty selection. A right-button
		/// release over the grid does nothing, so a right drag can grow the grid without
		/// committing. Popups only close here and leave the event to OnDeactivate.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e) 
		{
			base.OnMouseUp (e);

			//reset anchor point
			m_dragAnchor.X = m_dragAnchor.Y = 0;

			if (this.OverCancelRect(e.Y) == true)
			{
				this.DialogResult = TableSize.Height > 0 && TableSize.Width > 0 ? DialogResult.OK : DialogResult.Cancel;

				if (PopupControl == true)
				{
					//close before we fire off the event handler so we don't fire off when they click cancel
					Close();
				}
				else
				{
					//0.0 is default setting for the selection in the DropDown without using Cursor == null
					if ((TableSize.Height == 0) || (TableSize.Width == 0))
						OnTableSizeSelectedCancel();
					else
						OnTableSizeSelectedOK();
				}
			}
			else if (e.Button != MouseButtons.Right)
			{
				this.DialogResult = DialogResult.OK;

				if (PopupControl == true)
				{
					//close before we fire off the event handler so we don't fire off when they click cancel
					Close();
				}
				else
				{
					//0.0 is default setting for the selection in the DropDown without using Cursor == null
					if ((TableSize.Height == 0) || (TableSize.Width == 0))
						OnTableSizeSelectedCancel();
					else
						OnTableSizeSelectedOK();
				}
			}
		}

		
		/// <summary>
		/// Draws the border, cells, selection fill and band into an off-screen bitmap, then copies
		/// it to the screen once; it skips all drawing when the grid has no cells.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) 
		{
			if ((displaySize.Width > 0) && (displaySize.Height > 0))
			{
				Pen outlinePen = new Pen(OutlineRectColor);
				Brush selectBrush = new SolidBrush(SelectedRectColor);
				Brush textBrush = new SolidBrush(textColor);

				Graphics ParentGraphics = e.Graphics;

				//initalize backing store
				Bitmap backingBmp = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
				Graphics backingStore = Graphics.FromImage(backingBmp);
				backingStore.Clear(BackColor);

				//draw border
				Rectangle borderRect = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
				backingStore.DrawRectangle(outlinePen, borderRect);

				//initalize graphics on the backing store
				borderRect.X = 0;
				borderRect.Y = 0;
				borderRect.Height = borderRect.Width = DisplayCellSize;
				RectangleToClient(borderRect);

				// Mirrored, the filled range sits at the far end: with 5 columns and 2 selected
				// drawing right-to-left, columns 3 and 4 are filled.
				int curLeftX = DrawLeftToRight ? 0 : displaySize.Width - TableSize.Width;	//left horizontal drawing boundry
				int curRightX = DrawLeftToRight ? TableSize.Width : displaySize.Width;		//right horizontal drawing boundry
				int curTopY = DrawTopToBottom ? 0 : displaySize.Height - TableSize.Height;	//top vertical drawing boundry
				int curBottomY = DrawTopToBottom ? TableSize.Height : displaySize.Height;	//bottom vertical drawing boundry

				//draw the boxes inside of the dropdown
				borderRect.X = CellSpacing;
				// When mirrored vertically, the band occupies the top, so the first row starts
				// below it.
				borderRect.Y = CellSpacing + (DrawTopToBottom ? 0 : TextDisplayHeight);

				for (int curY = 0; curY < DisplaySize.Height; curY++ )
				{
					for (int curX = 0; curX < displaySize.Width; curX++)
					{
						// draw an actual filled selection box
						if ((curY >= curTopY) &&
							(curY < curBottomY) &&
							(curX >= curLeftX) &&
							(curX < curRightX))
						{
							backingStore.FillRectangle(selectBrush, borderRect);
						}

						backingStore.DrawRectangle(outlinePen, borderRect);
						borderRect.Offset(DisplayCellSize + CellSpacing, 0);
					}

					borderRect.X = CellSpacing;
					borderRect.Y += CellSpacing + DisplayCellSize;
				}

				//draw the size under the dropdown
				borderRect.X = 0;
				borderRect.Width = this.ClientRectangle.Width;
				if (DrawTopToBottom)
				{
					borderRect.Y = ((CellSpacing + DisplayCellSize) * displaySize.Height) + CellSpacing;
					borderRect.Height = TextDisplayHeight;
					backingStore.DrawLine(outlinePen, 0, borderRect.Top, borderRect.Width, borderRect.Top);
					// Starts the text one pixel below the separator line drawn at the band's top.
					borderRect.Y += 1;
				}
				else
				{
					borderRect.Y = 0;
					borderRect.Height = TextDisplayHeight;
					backingStore.DrawLine(outlinePen, 0, TextDisplayHeight, this.ClientRectangle.Width, TextDisplayHeight);
				}
				
				StringFormat centerStringVertCenterDrawing = new StringFormat();
				centerStringVertCenterDrawing.LineAlignment = StringAlignment.Center;
				centerStringVertCenterDrawing.Alignment = StringAlignment.Center;

				string tableSizeString = GetTablePropText();
				backingStore.DrawString(tableSizeString, Font, textBrush, borderRect, centerStringVertCenterDrawing);
					
				//blit to screen
				ParentGraphics.DrawImage(backingBmp, 0, 0);
				// The GDI objects are created on every paint, so each is disposed here.
				backingStore.Dispose();
				outlinePen.Dispose();
				selectBrush.Dispose();
				textBrush.Dispose();
				backingBmp.Dispose();
			}
		}


		/// <summary>
		/// Arrow keys act in table coordinates: the forward key depends on the drawing direction.
		/// Extending at the grid edge also grows the grid, subject to maxDisplaySize, and extending
		/// from empty makes the other dimension 1, so Down from 0x0 gives 1x1. Shrinking either
		/// dimension to 0 clears both. The key always passes on to the base.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			Size newTableSize = TableSize;
			Size newDisplaySize = displaySize;
			
			switch (keyData)
			{
				//cursor movment is in table coords, so we need to change the direction in which we 
				//change the up and down keys based on the drawing direction
				case  Keys.Up:
				case  Keys.Down:
					if (((keyData == Keys.Down) && (DrawTopToBottom == true)) ||
						((keyData == Keys.Up) && (DrawTopToBottom == false)))
					{
						if (newTableSize.Height == newDisplaySize.Height)
						{
							newDisplaySize.Height++;
							newTableSize.Height++;
							
							if (newTableSize.Width == 0)
								newTableSize.Width = 1;
							
							UpdateDisplayAndSelectedSize(newDisplaySize, newTableSize);
						}
						else
						{
							newTableSize.Height++;
							
							if (newTableSize.Width == 0)
								newTableSize.Width = 1;

							UpdateTableSize(newTableSize);
						}
					}
					else
					{
						if (newTableSize.Height > 0)
						{
							newTableSize.Height--;
							if (newTableSize.Height == 0)
								newTableSize.Width = 0;

							UpdateTableSize(newTableSize);
						}
					}

					SelectingByKeyboard = true;
					break;
				
				case  Keys.Left:
				case  Keys.Right:
					if (((keyData == Keys.Right) && (DrawLeftToRight == true)) ||
						((keyData == Keys.Left) && (DrawLeftToRight == false)))
					{
						if (newTableSize.Width == newDisplaySize.Width)
						{
							newDisplaySize.Width++;
						}

						newTableSize.Width++;
						
						if (newTableSize.Height == 0)
							newTableSize.Height = 1;

						// Called even when the width stays within the grid; the unchanged
						// displaySize still passes the check, so the form is resized and
						// repainted.
						UpdateDisplayAndSelectedSize(newDisplaySize, newTableSize);
					}
					else
					{
						if (newTableSize.Width > 0)
						{
							newTableSize.Width--;

							if (newTableSize.Width == 0)
								newTableSize.Height = 0;

							UpdateTableSize(newTableSize);
						}
					}

					SelectingByKeyboard = true;
					break;
				
				case  Keys.Return:
					// Enter gives OK only with both dimensions nonzero.
					DialogResult = TableSize.Height > 0 && TableSize.Width > 0 ? DialogResult.OK : DialogResult.Cancel;

					if (DialogResult == DialogResult.Cancel)
						OnTableSizeSelectedCancel();
					else
						OnTableSizeSelectedOK();
					break;
				
				case  Keys.Escape:
					DialogResult = DialogResult.Cancel;
					OnTableSizeSelectedCancel();
					break;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}


		/// <summary>
		/// Width and height always come from the grid, so any other requested size is replaced; the
		/// position passes through unchanged.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int w, int h, BoundsSpecified bs) 
		{
			base.SetBoundsCore (x, y, CalcWidth(), CalcHeight(), bs);
		}

		#region public methodsx
		/// <summary>
		/// The argument carries the stored tableSize at the moment of raising.
		/// </summary>
		protected virtual void OnTableSizeChanged()
		{
			if (TableSizeChanged != null)
				TableSizeChanged(this, new TableSizeEventArgs(tableSize));
		}


		protected virtual void OnTableSizeSelectedOK()
		{
			if (TableSizeSelectedOK != null)
			    TableSizeSelectedOK(this, new TableSizeEventArgs(tableSize));
		}

		/// <summary>
		/// Cancel passes no size.
		/// </summary>
		protected virtual void OnTableSizeSelectedCancel()
		{
			if (TableSizeSelectedCancel != null)
			    TableSizeSelectedCancel(this, new System.EventArgs());
        }

        #endregion
        #endregion

        private bool doneSelecting = false;



		#region windows form designer declarations

        private IContainer components;
        /// <summary>
        /// Fonts cached by the UIFactor setter, one per scale.
        /// </summary>
        private Font m_HighFont;
        private Font m_RegularFont;

        /// <summary>
        /// Manual start position lets CalcLocation's Location stand, and with no border the client
        /// area is the whole form.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TableSizeSelectorDropDown
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(50, 47);
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TableSizeSelectorDropDown";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
        #endregion
    }
	
	/// <summary>
	/// Carries the selected size: Width is columns, Height is rows; read-only after construction.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class TableSizeEventArgs : System.EventArgs
	{
		private Size newTableSize;

		public TableSizeEventArgs(Size newTableSize)
		{
			this.newTableSize = newTableSize;
		}

		public Size NewTableSize
		{
			get {return newTableSize;}
		}
	}
}
