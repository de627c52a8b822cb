/*
 * An empty user control on WND_BaseUserControl: its designer setup only creates the component
 * container and sets font scaling, and Dispose later releases that container.
 */
using System.Windows.Forms;
using Talredex;

namespace REPEDIT
{
    /// <summary>
    /// Context Pane Control
    /// </summary>
    public class ContextPaneControl : WND_BaseUserControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public ContextPaneControl(): base()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
