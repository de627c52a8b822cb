/*
 * Small button item that the designer writes through MpSmallButtonItemCodeDomSerializer and edits
 * with MpSmallButtonItemDesigner; each new instance uses the default image list size selection.
 */
namespace Talredex
{
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using System.ComponentModel.Design.Serialization;


    [DesignerSerializer(typeof(MpSmallButtonItemCodeDomSerializer), typeof(CodeDomSerializer))]
    [global::System.ComponentModel.Designer(typeof(MpSmallButtonItemDesigner))]
    public class WND_MpSmallButtonItem : WND_MpButtonItem
    {
        public WND_MpSmallButtonItem()
        {
            ImageListSizeSelection = eButtonImageListSelection.Default;
        }
    }
}
