/*
 * Button item that uses the horizontal designer and serializer, and starts with its image list
 * size set to the default.
 */
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Talredex
{
    [Designer(typeof(MpHorizontalButtonItemDesigner))]
    [DesignerSerializer(typeof(MpHorizontalButtonItemCodeDomSerializer), typeof(CodeDomSerializer))]
    public class WND_MpHorizontalButtonItem : WND_MpButtonItem
    {
         
        public WND_MpHorizontalButtonItem()
        {
          
            this.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
        }
    }
}
