/*
 * Puts a WinForms NumericUpDown on a ToolStrip. The host is built around a new NumericUpDown, and
 * NumericUpDownControl hands back that same instance so callers can set range, value and events.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace REPEDIT
{
    public class ToolStripNumericUpDown : ToolStripControlHost
    {
        public ToolStripNumericUpDown()
            : base(new NumericUpDown())
        {
            InitializeComponent();
        }

        public NumericUpDown NumericUpDownControl
        {
            get
            {
                // The as cast yields null rather than throwing if the hosted control is ever not a
                // NumericUpDown.
                return Control as NumericUpDown;
            }
        }

        #region Component Designer generated code
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
