/*
 * A DotNetBar LabelItem subclass bound to its own designer and to MpLabelItemCodeDomSerializer. It
 * carries a monitor resolution and a property object. When its tooltip visibility changes, it
 * checks the colour depth of the monitor under the cursor. On an 8-bit display it switches the
 * tooltip to a plain Office2000 look with a white background, no anti-aliasing and a
 * resolution-based font.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using UPLib;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Design;
using LNGM;
namespace Talredex
{
    #region new item definition
    

    [Designer(typeof(MpLabelItemDesigner))]
    [DesignerSerializer(typeof(MpLabelItemCodeDomSerializer), typeof(CodeDomSerializer))]
    public class WND_MpLabelItem : LabelItem
    {
        protected MONITOR_RESOLUTION m_resolution;
        private WND_MpCoreBaseItemPrperties m_mpCoreBaseItemProperties = new WND_MpCoreBaseItemPrperties();  
      
        public WND_MpLabelItem()
            : base()
        {
           
            // The handler is hooked in the constructor, so every instance restyles its tooltip
            // when the tooltip appears or hides.
            this.ToolTipVisibleChanged += new EventHandler(MpLblToolTipVisibleChanged);
        }

        private void MpLblToolTipVisibleChanged(object sender, EventArgs e)
        {
           

            Point mousePosition = System.Windows.Forms.Control.MousePosition;
            BaseItem item = sender as BaseItem;
            if (item != null)
            {
                DevComponents.DotNetBar.ToolTip tt = item.ToolTipControl;
                if (tt != null)
                {
                    Point tmpPosition = tt.PointToScreen(mousePosition);
                    // Only a depth of exactly 8 bits triggers the restyle; any other depth keeps
                    // the default look.
                    int bitsPerPixel = Wnd_UiServices.Instance.GetMonitorBitsPerPixelAccordingToPoint(tmpPosition);
                    if (bitsPerPixel == 8)
                    {
                        tt.Style = eDotNetBarStyle.Office2000;
                        tt.AntiAlias = false;
                        tt.BackColor = Color.White;
                        tt.Font = WND_AppearanceObj.Instance.FontByResolution(Resolution);
                    }
                }
            }
           
        }
        #region Public Property
        public WND_MpCoreBaseItemPrperties CoreProperties
        {
            get {
                return m_mpCoreBaseItemProperties; 
            }
        }
        #region Resolution
        /// <summary>
        /// Resolution is a plain stored value. It chooses the tooltip font used on 8-bit displays.
        /// </summary>
        public MONITOR_RESOLUTION Resolution
        {
            get
            {
                return m_resolution;
            }
            set
            {
                m_resolution = value;
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
