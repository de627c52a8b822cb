/*
 * Item panel whose design-time behaviour comes from MpItemPanelDesigner and whose generated code
 * comes from MpItemPanelCodeDomSerializer.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using DevComponents.DotNetBar;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar.Design;

namespace Talredex
{
    [Designer(typeof(MpItemPanelDesigner))]
    [DesignerSerializer(typeof(MpItemPanelCodeDomSerializer), typeof(CodeDomSerializer))]
    public class WND_MpItemPanel : ItemPanel
    {
        public WND_MpItemPanel()
            : base()
        {
            
        }
        
        /// <summary>
        /// On explicit disposal, the large, medium and default image lists are set to null before
        /// the base panel is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
           
            if (disposing)
            {
                this.ImagesLarge = null;
                this.ImagesMedium = null;
                this.Images = null;

            }
            base.Dispose(disposing);
        }
    }
}
