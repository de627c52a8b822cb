/*
 * A WND_MpButtonItem that uses large images and is designed and serialized through the MP
 * large-button designer and serializer.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using DevComponents.DotNetBar.Design;
using DevComponents.DotNetBar;
using UPLib;
namespace Talredex
{
    #region new item definition
    /// <summary>
    /// This code defines the MpLargeButtonItem.
    /// </summary>
    /// 
    
    [Designer(typeof(MpLargeButtonItemDesigner))]
    [DesignerSerializer(typeof(MpLargeButtonItemCodeDomSerializer), typeof(CodeDomSerializer))]
    public class WND_MpLargeButtonItem : WND_MpButtonItem
    {
        /// <summary>
        /// Initiate the Mp Large Button Item
        /// </summary>
        public WND_MpLargeButtonItem()
            : base()
        {
            // Set at construction, so large images apply even outside design mode, where the
            // designer's Initialize does not set them.
            this.ImageListSizeSelection = eButtonImageListSelection.Large;
            

        }
    }
    #endregion
}
