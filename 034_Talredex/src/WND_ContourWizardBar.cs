/*
 * User control that hosts a designer-built ribbon bar of large contour buttons and keeps the bar
 * stretched across the control's width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UPLib;
using DevComponents.DotNetBar;

namespace Talredex
{
    public partial class WND_ContourWizardBar : WND_UserControl
    {
        public WND_ContourWizardBar()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent so that the scan finds the bar and its button items
            // already created.
            elementsContainer.ScanControls(this);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Make the MessageBar fill out the client area
            m_contoursBar.SetBounds(0, 0, this.Size.Width, m_contoursBar.Size.Height);
        }

        private void wnD_MpLargeButtonItem5_Click(object sender, EventArgs e)
        {

        }
    }
}
