/*
 * Holds back a left press on an already selected row, without Ctrl or Shift, until release, so a
 * press that starts a drag keeps the selection. The held press reaches the grid only if released
 * over the same row, and its own mouse events fire after the grid's handling.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace DictionaryToolControl
{
    public class CustomDataGridView: DataGridViewX
    {
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;

        private bool m_bAllowLMBMultiSelect = false;
        public bool AllowLMBMultiSelect
        {
            get { return m_bAllowLMBMultiSelect; }
            set { m_bAllowLMBMultiSelect = value; }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Left-button moves skip the grid's handling so drags don't act on the grid, yet the
            // event still fires.
            if (e.Button != MouseButtons.Left)
            {
                base.OnMouseMove(e);
            }

            if (MouseMove != null)
            {
                MouseMove(this, e);
            }
        }

        /// <summary>
        /// Row of a held-back press, or -1 when none is pending.
        /// </summary>
        private int delayedClickIndex = -1;
        protected override void OnMouseDown(MouseEventArgs e){

            delayedClickIndex = -1;
            int rowIndex = HitTest(e.X, e.Y).RowIndex;
            if (e.Button != MouseButtons.Left || rowIndex < 0 ||
                ((ModifierKeys & (Keys.Control | Keys.Shift)) > 0) ||
                !SelectedRows.Contains(Rows[rowIndex]))
            {
                base.OnMouseDown(e);
            }
            else
            {
                delayedClickIndex = rowIndex;
            }

            if (MouseDown != null)
            {
                MouseDown(this, e);
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Press and release on row 3 replays the held press before the release; release on row
            // 5 drops it.
            if (e.Button == MouseButtons.Left && delayedClickIndex >= 0 && HitTest(e.X, e.Y).RowIndex == delayedClickIndex)
            {
                base.OnMouseDown(e);
            }
            delayedClickIndex = -1;
            base.OnMouseUp(e);
            if (MouseUp != null)
            {
                MouseUp(this, e);
            }
        }
    }
}
