/*
 * Shows one monitor as a frame around a TableLayoutPanel whose cells hold one GDA control per
 * child of the monitor model. init_ui discards the current cells and rebuilds the grid from the
 * model's row and column counts. InvalidateChilds instead keeps the controls and rebinds them in
 * order to a new model's children. Mouse presses on the panel, on each GDA control and on the
 * control itself are converted to this control's coordinates and raised as one button-down event.
 * The frame is painted in the padding, and its colour follows the tile-sequence state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WNDM;

namespace Talredex
{
    /// <summary>
    /// One monitor of the monitor-setup desktop: a grid of its GDA controls (model rows x columns),
    /// with a frame whose colour shows whether it is part of a tile sequence.
    /// </summary>
    public class WND_MSMonitorCtl : WND_MSBaseCtl
    {
        public enum MONITOR_TILE_SEQUENCE
        {
            NO_TILE = 0,
            OPEN_TILE_SEQUENCE,
            IN_A_TILE_SEQUENCE,
            CLOSE_TILE_SEQUENCE
        }

        /// <summary>
        /// Frame width in pixels, used as the padding, the pen width and the inset for the hit
        /// test.
        /// </summary>
        private const int MONITOR_FRAME = 6;
        private TableLayoutPanel tbl;
        private MONITOR_TILE_SEQUENCE m_eTileSequence = MONITOR_TILE_SEQUENCE.NO_TILE;

        public WND_MSMonitorCtl()
        {
            tbl = new TableLayoutPanel();
            tbl.Dock = DockStyle.Fill;
            tbl.Margin = Padding.Empty;
            Padding = new Padding(MONITOR_FRAME);
            Controls.Add(tbl);
            // The panel is given to the base class as the main container.
            m_pMainContainer = tbl;
            tbl.MouseDown += new MouseEventHandler(on_mouse_down);
            MouseDown += new MouseEventHandler(on_mouse_down);
        }

        public MONITOR_TILE_SEQUENCE TileSequence
        {
            get { return m_eTileSequence; }
            set { m_eTileSequence = value; }
        }

        public bool IsTile
        {
            get { return m_pModel != null && m_pModel.IsTile; }
        }

        public override void InitUI()
        {
            if (m_pMyAppearanceProperties != null)
            {
                tbl.BackColor = m_pMyAppearanceProperties.BackColor;
            }
        }

        /// <summary>
        /// The point, in this control's coordinates, lies inside the monitor's screen area (inside the
        /// frame).
        /// </summary>
        public bool IsInsideMonitorArea(Point pt)
        {
            Rectangle area = ClientRectangle;
            area.Inflate(-MONITOR_FRAME, -MONITOR_FRAME);
            // The frame ring counts as outside unless the point also falls within the panel's
            // bounds.
            return area.Contains(pt) || tbl.Bounds.Contains(pt);
        }

        /// <summary>
        /// Rebuilds the GDA grid from the model and repaints.
        /// </summary>
        public void DoUpdate()
        {
            init_ui();
            Invalidate();
        }

        public override void InvalidateChilds(WNDM_MSModelBaseContainer pNewModel)
        {
            base.InvalidateChilds(pNewModel);
            int index = 0;
            for (int ix = 0; ix < tbl.Controls.Count; ix++)
            {
                WND_MSBaseCtl pChild = tbl.Controls[ix] as WND_MSBaseCtl;
                // Controls are matched by position: the n-th GDA control gets the n-th child, and
                // extra controls keep their old model when the new model has fewer children.
                if (pChild != null && index < pNewModel.NumOfChilds)
                {
                    pChild.Init(pNewModel.GetChildAt(index));
                    index++;
                }
            }
            Invalidate();
        }

        protected override void init_ui()
        {
            base.init_ui();
            tbl.SuspendLayout();
            // Removing from the end keeps the remaining indices valid; each removed control is
            // disposed.
            for (int i = tbl.Controls.Count - 1; i >= 0; i--)
            {
                Control c = tbl.Controls[i];
                tbl.Controls.RemoveAt(i);
                c.Dispose();
            }
            if (m_pModel != null)
            {
                // Counts of zero or less become 1, so the percent styles never divide by zero.
                int nRows = Math.Max(1, m_pModel.Rows);
                int nCols = Math.Max(1, m_pModel.Columns);
                tbl.RowCount = nRows;
                tbl.ColumnCount = nCols;
                tbl.RowStyles.Clear();
                tbl.ColumnStyles.Clear();
                for (int r = 0; r < nRows; r++)
                    tbl.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / nRows));
                for (int c = 0; c < nCols; c++)
                    tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / nCols));
                // Children beyond rows × columns get no cell. In a 2×3 grid, child 4 goes to
                // column 4 % 3 = 1, row 4 / 3 = 1.
                for (int i = 0; i < m_pModel.NumOfChilds && i < nRows * nCols; i++)
                {
                    WND_MSGDACtl pGDA = new WND_MSGDACtl();
                    pGDA.Dock = DockStyle.Fill;
                    pGDA.Margin = new Padding(1);
                    if (m_pMyAppearanceProperties != null)
                        pGDA.AddListener(m_pMyAppearanceProperties);
                    pGDA.Init(m_pModel.GetChildAt(i));
                    pGDA.MouseDown += new MouseEventHandler(on_mouse_down);
                    tbl.Controls.Add(pGDA, i % nCols, i / nCols);
                }
            }
            tbl.ResumeLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Every tile-sequence state other than NO_TILE draws the frame orange.
            Color frame = m_eTileSequence == MONITOR_TILE_SEQUENCE.NO_TILE ? Color.DimGray : Color.Orange;
            using (Pen pen = new Pen(frame, MONITOR_FRAME))
            {
                Rectangle r = ClientRectangle;
                // A pen is centred on the rectangle's edge, so insetting by half its width (3 of 6
                // pixels) keeps the whole stroke inside the padding.
                r.Inflate(-MONITOR_FRAME / 2, -MONITOR_FRAME / 2);
                e.Graphics.DrawRectangle(pen, r);
            }
        }

        private void on_mouse_down(object sender, MouseEventArgs e)
        {
            // The conversion goes through screen coordinates because the sender may be the panel,
            // a GDA control or this control.
            Point pt = PointToClient(((Control)sender).PointToScreen(e.Location));
            RaiseMouseButtonDown(this, new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta));
        }
    }
}
