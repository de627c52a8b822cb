using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace REPEDIT
{
    /// <summary>
    /// The document area of the reporting window: the container the docking panes dock to, with
    /// the bar manager that holds the open documents' bars.
    /// </summary>
    public class DocumentsDockControl : UserControl
    {
        private DotNetBarManager m_documentManager;

        public DocumentsDockControl()
        {
            m_documentManager = new DotNetBarManager();
            m_documentManager.ParentForm = this;
            Name = "DocumentsDockControl";
        }

        /// <summary>The bar manager of the open documents.</summary>
        public DotNetBarManager DocumentManager
        {
            get { return m_documentManager; }
        }
    }
}
