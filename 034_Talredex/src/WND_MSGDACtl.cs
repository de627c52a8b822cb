/*
 * Draws one cell of a grid-based model and serves as both a drag source and a drop target for it.
 * Each paint fills the cell either white with a centred icon or light grey. It then draws dashed
 * row and column dividers, a border, and an optional shadowed label with a centred caption. A left
 * mouse press starts a drag carrying "MPGHView". DragOver and DragDrop accept or route incoming
 * data by the text type they read from the data object. Fonts and the tooltip are built in
 * init_font, which only UIFactorChanged calls here, and the paint code draws text with those
 * fonts.
 */
using System.Drawing.Drawing2D;
using WNDM;

namespace Talredex
{
    public class WND_MSGDACtl : WND_MSBaseCtl
    {
        /// <summary>
        /// Set to false by ClearAll, after which every paint returns before drawing anything; only
        /// the constructor sets it to true.
        /// </summary>
        private bool m_bValid = true;
        private System.Drawing.Font m_pFont;
        private System.Drawing.Font m_pFont3DCaption;
        /// <summary>
        /// Bitmap handle that m_bmpImage was last built from, or -1 when nothing is cached;
        /// draw_image_with_padding compares against it to avoid rebuilding the Image.
        /// </summary>
        private int m_hBitmap;
        /// <summary>
        /// Both pens live for the control's lifetime and have their widths reset from the UI factor
        /// on every paint; Dispose releases them.
        /// </summary>
        private System.Drawing.Pen m_penDash;
        private System.Drawing.Pen m_penBorder;
        /// <summary>
        /// Reused for every line and text position during paint, so no new Point structs are
        /// created per draw call.
        /// </summary>
        private System.Drawing.Point m_point;
        private System.Drawing.Point m_point2;
        /// <summary>
        /// Cached icon image owned by this control: it is disposed when replaced and in Dispose,
        /// and its null state tells Init and get_Icon whether an icon has been drawn yet.
        /// </summary>
        private System.Drawing.Image m_bmpImage;
        /// <summary>
        /// The super tooltip container
        /// </summary>
        protected DevComponents.DotNetBar.SuperTooltipInfo m_pSuperToolTipInfo;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;

        public WND_MSGDACtl()
        {
            InitializeComponent();
            AllowDrop = true;

            m_penDash = new System.Drawing.Pen(System.Drawing.Color.Gray);
            m_penDash.DashStyle = DashStyle.Dash;
            m_penBorder = new System.Drawing.Pen(System.Drawing.Brushes.Gray);
            m_point = new System.Drawing.Point(0, 0);
            m_point2 = new System.Drawing.Point(0, 0);
            m_bValid = true;
            m_hBitmap = -1;

            // AllPaintingInWmPaint, UserPaint and DoubleBuffer together route all drawing through
            // the Paint handler into an off-screen buffer, so the fill-then-draw sequence does not
            // flicker.
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            // Not selectable, so clicking the cell starts a drag or raises a mouse event without
            // taking keyboard focus.
            SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);

            Text = "Wnd_MSGDACtl";
        }

        ~WND_MSGDACtl()
        {
        }
        /// <summary>
        /// The pens are created unconditionally in the constructor, so they are disposed without a
        /// null test; the fonts and image exist only after init_font or a drawn icon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_penDash.Dispose();
                m_penBorder.Dispose();
                if (m_pFont != null)
                {
                    m_pFont.Dispose();
                }

                if (m_pFont3DCaption != null)
                {
                    m_pFont3DCaption.Dispose();
                }

                if (m_bmpImage != null)
                {
                    m_bmpImage.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        protected override void init_ui()
        {
            base.init_ui();
            Invalidate();
        }
        /// <summary>
        /// Repaints only for a non-3D model with a valid layout whose icon changed or was never
        /// cached; the null test covers an absent model, while the cast requires m_pModel to be a
        /// WNDM_MSModelGDA.
        /// </summary>
        public override void Init(WNDM.WNDM_MSModelBaseContainer pModel)
        {
            base.Init(pModel);
            WNDM.WNDM_MSModelGDA pGDAModel = (WNDM.WNDM_MSModelGDA)m_pModel;
            if (pGDAModel != null)
            {
                if (!pGDAModel.Is3DApplicationGDA() && (pGDAModel.ValidLayout))
                {
                    if (pGDAModel.IsIconChanged || (m_bmpImage == null))
                    {
                        Invalidate();
                    }
                }
            }
        }
        public override void ClearAll()
        {
            // Cleared before the base clears the model, so no paint can run against a half-cleared
            // model.
            m_bValid = false;
            base.ClearAll();
        }
        /// <summary>
        /// Disposes the old fonts before replacing them, so repeated UI-factor changes do not leak
        /// GDI font handles.
        /// </summary>
        private void init_font()
        {
            if (m_pFont != null)
            {
                m_pFont.Dispose();
            }
            if (m_pFont3DCaption != null)
            {
                m_pFont3DCaption.Dispose();
            }
            // Exact comparison: any factor other than 1.0, such as 1.5 or 0.8, selects the larger
            // 20/14 point sizes instead of 12/8.
            if (m_pMyAppearanceProperties.CurrUIFactor == 1.0)
            {
                m_pFont3DCaption = new System.Drawing.Font(WND_AppearanceObj.Instance.FontName, 12, System.Drawing.FontStyle.Bold);
                m_pFont = new System.Drawing.Font(WND_AppearanceObj.Instance.FontName, 8, System.Drawing.FontStyle.Regular);
            }
            else
            {
                m_pFont3DCaption = new System.Drawing.Font(WND_AppearanceObj.Instance.FontName, 20, System.Drawing.FontStyle.Bold);
                m_pFont = new System.Drawing.Font(WND_AppearanceObj.Instance.FontName, 14, System.Drawing.FontStyle.Regular);
            }
            // Re-registers the tooltip with the new regular font each time the fonts are rebuilt.
            create_tooltip(m_pFont);
        }
        private void WND_MSGDACtl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            Infra.PerfLog.Log("PMUI", 1, "WND_MSGDACtl ===> WND_MSGDACtl_Paint");
            string sCaption = "";
			// Also guards the divisions below: zero rows or columns would otherwise divide by
			// zero.
			if (m_bValid == false || m_pModel == null || m_pModel.Rows == 0 || m_pModel.Columns == 0)
			{
				return;
			}
            WNDM.WNDM_MSModelGDA pGDAModel = (WNDM.WNDM_MSModelGDA)m_pModel;

            int hBitmap;
            bool bDisplayIcon = pGDAModel.DisplayIcon;
            System.Drawing.Graphics graph = e.Graphics;
            int nH = Height;
            int nW = Width;
            // Integer division leaves the remainder in the last cell; for example, a width of 101
            // with 3 columns gives a step of 33, so dividers fall at x=33 and x=66.
            int nHStep = nW / m_pModel.Columns;
            int nVStep = nH / m_pModel.Rows;
            System.IntPtr hWhiteBrush, hWhitePen;
            int pen;
            System.IntPtr lf, lf2;

            // Icon path: a non-3D model with an invalid layout shows AppDisplayName as its caption
            // and has no bitmap, a valid layout asks get_Icon for a handle (passing true when
            // nothing is cached), and the 3D case only fills in a caption.
            if (bDisplayIcon)
            {
                hBitmap = -1;
                if (!pGDAModel.Is3DApplicationGDA())
                {
                    if (!pGDAModel.ValidLayout)
                    {
                        sCaption = pGDAModel.AppDisplayName;
                    }
                    else
                    {
                        hBitmap = pGDAModel.get_Icon(m_bmpImage == null);
                    }
                }
				else
				{
					get_3D_application_bitmap_and_caption(ref sCaption, ref hBitmap);
				}
				// The null pen paired with the white stock brush fills the clip rectangle without
				// an outline.
				hWhiteBrush = Wnd_Win32NativeServices.GetStockObject(Wnd_Win32NativeServices.GDI_STOCK_WHITE_BRUSH);
				hWhitePen = Wnd_Win32NativeServices.GetStockObject(Wnd_Win32NativeServices.GDI_STOCK_NULL_PEN);
				Wnd_Win32NativeServices.DrawGdiRectangle(graph, hWhitePen, hWhiteBrush, e.ClipRectangle);
				// Both -1 and 0 mean no bitmap. The handle is deleted right after drawing, so
				// draw_image_with_padding works from the Image copy that Image.FromHbitmap makes.
				if (hBitmap != -1 && hBitmap != 0)
				{
					draw_image_with_padding(graph, hBitmap);
					Wnd_Win32NativeServices.DeleteObject(new System.IntPtr(hBitmap));
				}
			}
			else
            {
                // The GDI pen and brush for the grey (220,220,220) fill are created per paint and
                // deleted immediately after use.
                pen = Wnd_Win32NativeServices.GDI_RGB(220, 220, 220);
                lf = Wnd_Win32NativeServices.CreatePen(Wnd_Win32NativeServices.PenStyles.PS_SOLID, 1, pen);
                lf2 = Wnd_Win32NativeServices.CreateSolidBrush(pen);
                Wnd_Win32NativeServices.DrawGdiRectangle(graph, lf, lf2, e.ClipRectangle);
                Wnd_Win32NativeServices.DeleteObject(lf);
                Wnd_Win32NativeServices.DeleteObject(lf2);
            }
            // The 3D application case gets no grid. Otherwise Rows-1 horizontal and Columns-1
            // vertical dashed lines are drawn, so a 2x3 grid gets one horizontal line and two
            // vertical lines.
            if (!pGDAModel.Is3DApplicationGDA())
			{
				// Convert.ToInt32 rounds the factor to the nearest even integer on ties, so 1.5
				// gives width 2 and 2.5 also gives 2.
				m_penDash.Width = System.Convert.ToInt32(m_pMyAppearanceProperties.CurrUIFactor);
				for (int nV = 0; nV < m_pModel.Rows - 1; nV++)
				{
					m_point.X = 0;
					m_point.Y = nVStep * (nV + 1);
					m_point2.X = nW;
					m_point2.Y = nVStep * (nV + 1);
					e.Graphics.DrawLine(m_penDash, m_point, m_point2);
				}
				for (int nH2 = 0; nH2 < (m_pModel.Columns - 1); nH2++)
				{
					m_point.X = nHStep * (nH2 + 1);
					m_point.Y = 0;
					m_point2.X = nHStep * (nH2 + 1);
					m_point2.Y = nH;
					e.Graphics.DrawLine(m_penDash, m_point, m_point2);
				}
			}
            // The border is twice the rounded factor wide and drawn on the full client rectangle,
            // so part of the stroke falls outside the visible area.
            m_penBorder.Width = 2 * System.Convert.ToInt32(m_pMyAppearanceProperties.CurrUIFactor);
            graph.DrawRectangle(m_penBorder, new System.Drawing.Rectangle(0, 0, ClientRectangle.Width, ClientRectangle.Height));

            // The label is drawn in white at (3,3) and again in grey at (4,4), producing a
            // one-pixel shadow effect.
            if (pGDAModel.DisplayLabel)
            {
                string sTitle = m_pModel.Label;

                System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText(sTitle, m_pFont);
                m_point.X = this.ClientRectangle.Left + 3;
                m_point.Y = this.ClientRectangle.Top + 3;
                System.Windows.Forms.TextRenderer.DrawText(graph, sTitle, m_pFont, m_point, System.Drawing.Color.White);
                m_point.X = m_point.X + 1;
                m_point.Y = m_point.Y + 1;
                System.Windows.Forms.TextRenderer.DrawText(graph, sTitle, m_pFont, m_point, System.Drawing.Color.Gray);

                // The caption appears only when DisplayLabel is set and a caption was produced;
                // for a 200x100 cell and 80x20 text it is drawn at (60,40).
                if (!sCaption.Equals(""))
                {
                    size = System.Windows.Forms.TextRenderer.MeasureText(sCaption, m_pFont3DCaption);
                    m_point.X = this.ClientRectangle.Width / 2 - size.Width / 2;
                    m_point.Y = this.ClientRectangle.Height / 2 - size.Height / 2;
                    System.Windows.Forms.TextRenderer.DrawText(graph, sCaption, m_pFont3DCaption, m_point, System.Drawing.Color.White);
                }
            }
            Infra.PerfLog.Log("PMUI", -1, "WND_MSGDACtl ===> WND_MSGDACtl_Paint");
        }
        /// <summary>
        /// Fills in only the caption; hBitmap keeps the -1 set by the caller, so the 3D case never
        /// draws an icon.
        /// </summary>
        private void get_3D_application_bitmap_and_caption(ref string sCaption, ref int hBitmap)
        {
            WNDM.WNDM_MSModelGDA pGDAModel = (WNDM.WNDM_MSModelGDA)m_pModel;
            sCaption = pGDAModel.AppDisplayName;
            return;
        }
        /// <summary>
        /// The scale factor is min(width, height)/64, so the icon side always equals the smaller
        /// client dimension; a 120x80 cell gets an 80x80 icon at (20,0).
        /// </summary>
        private void draw_image_with_padding(System.Drawing.Graphics graph, int hBitmap)
        {
            float boundWidth = 64;
            float boundHeight = 64;
            float scaleFactor = 1;
            int iconsize = System.Convert.ToInt32(boundWidth);
            float minimum;
            int x, y;
            minimum = System.Math.Min(ClientRectangle.Width, ClientRectangle.Height);
            scaleFactor = minimum / boundHeight;
            iconsize = System.Convert.ToInt32(boundHeight * scaleFactor);
            x = 0;
            y = 0;

            y = ClientRectangle.Height / 2 - iconsize / 2;
            x = ClientRectangle.Width / 2 - iconsize / 2;
            if (hBitmap != -1 && hBitmap != 0)
            {
                // Rebuilds the cached Image only when the handle differs from the last one,
                // disposing the previous image first.
                if (hBitmap != m_hBitmap)
                {
                    if (m_bmpImage != null)
                    {
                        m_bmpImage.Dispose();
                    }
                    m_bmpImage = System.Drawing.Image.FromHbitmap(new System.IntPtr(hBitmap));
                    m_hBitmap = hBitmap;
                }
                if (m_bmpImage != null)
                {
                    graph.DrawImage(m_bmpImage, new System.Drawing.Rectangle(new System.Drawing.Point(x, y), new System.Drawing.Size(iconsize, iconsize)));
                }else
				{
                    Infra.Log.Error(Infra.PackageID.WND, "Problem to draw bitmap to mini monitors\n");
				}
			}
        }
		/// <summary>
		/// Decides the drag cursor. An invalid layout refuses everything, "MPFormat" defers to the
		/// model with the numeric ID parsed from the text, the three view/study/series types are
		/// always accepted as Move, and anything else is refused.
		/// </summary>
		private void WND_MSGDACtl_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            WNDM.WNDM_MSModelGDA pGDAModel = (WNDM.WNDM_MSModelGDA)m_pModel;

            if (!pGDAModel.ValidLayout)
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                Infra.Log.Error(Infra.PackageID.WND, "WND_MSGDACtl_DragOver: monitor containing GDA node has invalid layout, aborting drag operation");
                return;
            }

            // The cast requires e.Data to be a DataObject, and Convert.ToInt32 below throws on
            // non-numeric text.
            System.Windows.Forms.DataObject obj = (System.Windows.Forms.DataObject)(e.Data);

            string sType = System.Convert.ToString(obj.GetData(System.Windows.Forms.DataFormats.Text));

            if (sType == "MPFormat")
            {
                int nFormatID = System.Convert.ToInt32(obj.GetText());
                if (m_pModel.IsDragOverAccepted(nFormatID))
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.Move;
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                }
            }
            else if (sType == "MPGHView" ||
                sType == "MPStudyFormat" ||
                sType == "MPSeriesFormat")
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Move;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
        }
        /// <summary>
        /// A left press starts dragging this cell. Other buttons are reported to listeners through
        /// RaiseMouseButtonDown, except for the 3D application case, where they are ignored.
        /// </summary>
        private void WND_MSGDACtl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                StartDragAndDrop();
            }
            else
            {
                WNDM.WNDM_MSModelGDA pGDAModel = (WNDM.WNDM_MSModelGDA)m_pModel;

                if (!pGDAModel.Is3DApplicationGDA())
                {
                    RaiseMouseButtonDown(sender, e);
                }
            }
        }
        /// <summary>
        /// Notifies the model before DoDragDrop, which blocks until the drag finishes. The data is
        /// the string "MPGHView", which DragOver accepts and DragDrop hands to m_pModel.Drop.
        /// </summary>
        protected void StartDragAndDrop()
        {
            WNDM.WNDM_MSModelGDA pGDAModel = (WNDM.WNDM_MSModelGDA)m_pModel;

            if (!pGDAModel.ValidLayout)
            {
                Infra.Log.Error(Infra.PackageID.WND, "StartDragDrop: monitor containing GDA node has invalid layout, aborting d&d");
                return;
            }

            (m_pModel).StartDragAndDrop();
            System.Windows.Forms.DataObject obj = new System.Windows.Forms.DataObject();
            string type = "MPGHView";

            // Keyed by the string's own type, so the format name is that of System.String.
            obj.SetData(type.GetType(), type);
            DoDragDrop(obj, System.Windows.Forms.DragDropEffects.Move);
        }
        /// <summary>
        /// The parameters are ignored; only the fonts and tooltip are rebuilt from the current
        /// appearance properties.
        /// </summary>
        public override void UIFactorChanged(float nFontSize, string sName, UPLib.MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            init_font();
        }
        /// <summary>
        /// Routes the drop by the same type strings as DragOver. Format and study/series drops go
        /// to the matching DropTarget overload and then repaint, "MPGHView" calls Drop with no
        /// repaint here, and unknown types are ignored.
        /// </summary>
        private void WND_MSGDACtl_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            WNDM.WNDM_MSModelGDA pGDAModel = (WNDM.WNDM_MSModelGDA)m_pModel;

            if (!pGDAModel.ValidLayout)
            {
                Infra.Log.Error(Infra.PackageID.WND, "WND_MSGDACtl_DragDrop: target monitor containing the receiving GDA node has invalid layout");
                return;
            }

            System.Windows.Forms.DataObject obj = (System.Windows.Forms.DataObject)(e.Data);
            string sType = System.Convert.ToString(obj.GetData(System.Windows.Forms.DataFormats.Text));

            if (sType == "MPFormat")
            {
                int nFormatID = System.Convert.ToInt32(obj.GetText());

                m_pModel.DropTarget(nFormatID);
                Invalidate();
            }
            else if (sType == "MPStudyFormat" ||
                sType == "MPSeriesFormat")
            {
                m_pModel.DropTarget(obj.GetText(), sType);
                Invalidate();
            }
            else if (sType == "MPGHView")
            {
                m_pModel.Drop();
            }
        }
        /// <summary>
        /// The tooltip info is built only once, sized to the localized label measured with the
        /// first font plus 5 pixels of height. Later calls only swap the default font and re-attach
        /// it.
        /// </summary>
        private void create_tooltip(System.Drawing.Font pFont)
        {
            if (m_pSuperToolTipInfo == null)
            {
                string strLabel;
                System.Drawing.Size sz;
                strLabel = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_CHANGE_LAYOUT_LABEL");
                sz = System.Windows.Forms.TextRenderer.MeasureText(strLabel, pFont);
                sz.Height += 5;
                m_pSuperToolTipInfo = new DevComponents.DotNetBar.SuperTooltipInfo("", "", strLabel, null, null, DevComponents.DotNetBar.eTooltipColor.Default, false, false, sz);
            }
            superTooltip1.DefaultFont = pFont;
            superTooltip1.SetSuperTooltip(this, m_pSuperToolTipInfo);
        }

        /// <summary>
        /// Creates the tooltip component and wires the four event handlers that drive painting,
        /// dragging and mouse input.
        /// </summary>
        private void InitializeComponent()
        {
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.SuspendLayout();
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // WND_MSGDACtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WND_MSGDACtl";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WND_MSGDACtl_MouseDown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.WND_MSGDACtl_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.WND_MSGDACtl_DragOver);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WND_MSGDACtl_Paint);
            this.ResumeLayout(false);

        }
    }
}
