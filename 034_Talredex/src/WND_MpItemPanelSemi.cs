/*
 * Item panel subclass that adds no behaviour of its own; its attributes attach the semi serializer
 * for generated code and the semi designer for design-time editing.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;
using DevComponents.DotNetBar.Design;
using UPLib;
using AWINLib;

namespace Talredex
{
   [DesignerSerializer(typeof(MpItemPanelSemiCodeDomSerializer), typeof(CodeDomSerializer))]
   [Designer(typeof(MpItemPanelSemiDesigner))]
   public class WND_MpItemPanelSemi : DevComponents.DotNetBar.ItemPanel
   {
      public WND_MpItemPanelSemi() : base() { }
   }
}
