// Stand-in for DevComponents DotNetBar (VScrollBarAdv, QatCustomizeItem), written from the callers.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    [ToolboxItem(true)]
    public class VScrollBarAdv : VScrollBar
    {
    }

    /// <summary>The customize item of a quick access toolbar.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class QatCustomizeItem : ButtonItem
    {
        public QatCustomizeItem() : this("", "") { }
        public QatCustomizeItem(string sName) : this(sName, "") { }
        public QatCustomizeItem(string sName, string ItemText) : base(sName, ItemText) { }
    }
}
