using System.Windows.Forms;

namespace REPEDIT
{
    /// <summary>
    /// Shows an addendum session: the signed report, read only, above the addendum being written.
    /// </summary>
    public class AddendumControl : Talredex.WND_BaseUserControl
    {
        private SplitContainer m_splitContainer;

        public AddendumControl()
        {
            m_splitContainer = new SplitContainer();
            m_splitContainer.Dock = DockStyle.Fill;
            m_splitContainer.Orientation = Orientation.Horizontal;
            m_splitContainer.Name = "m_splitContainer";
            Name = "AddendumControl";
            Controls.Add(m_splitContainer);
        }

        /// <summary>Docks the addendum's document in the lower part.</summary>
        public void DockEditableDocument(Control documentControl)
        {
            Dock(m_splitContainer.Panel2, documentControl);
        }

        /// <summary>Docks the signed report's document in the upper part.</summary>
        public void DockNonEditableDocument(Control documentControl)
        {
            Dock(m_splitContainer.Panel1, documentControl);
        }

        private static void Dock(Panel panel, Control documentControl)
        {
            panel.Controls.Clear();
            if (documentControl != null)
            {
                documentControl.Dock = DockStyle.Fill;
                panel.Controls.Add(documentControl);
            }
        }
    }
}
