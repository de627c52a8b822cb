using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using DevComponents.DotNetBar;

namespace Talredex
{
    /// <summary>
    /// Mp button drawn from the medium image list. Designer code is written by the small-button
    /// serializer, which turns texts, tooltips and the image index into resource lookups.
    /// </summary>
    [DesignerSerializer(typeof(MpSmallButtonItemCodeDomSerializer), typeof(CodeDomSerializer))]
    [Designer(typeof(MpMediumButtonItemDesigner))]
    public class WND_MpMediumButtonItem : WND_MpButtonItem
    {
        public WND_MpMediumButtonItem()
            : base()
        {
            this.ImageListSizeSelection = eButtonImageListSelection.Medium;
        }
    }
}
