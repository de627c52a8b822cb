// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.ScrollBar: HScrollBarAdv), written from the callers.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.ScrollBar
{
    [ToolboxItem(true)]
    public class HScrollBarAdv : HScrollBar
    {
    }
}
