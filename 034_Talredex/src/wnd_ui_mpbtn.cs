using System;
using DevComponents.DotNetBar;
using UPLib;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Talredex;

namespace Talredex
{
    /// <summary>
    /// designer friendly MpBtn type - allows putting it in the designer
    /// </summary>
    public class WND_MpButtonItem : ButtonItem
    {
    	protected UPLib.MONITOR_RESOLUTION m_resolution;
    	
    	public UPLib.MONITOR_RESOLUTION m_lastMonitorResolutionOfPopupAppearance;
        private WND_MpCoreBaseItemPrperties m_mpCoreBaseItemProperties = new WND_MpCoreBaseItemPrperties();

        public WND_MpButtonItem() 
        {
            this.ToolTipVisibleChanged += new EventHandler(MpBtnToolTipVisibleChanged);
        }
        
        /// <summary>
        /// On 8 bits per pixel monitors the tooltip is switched to a plain, non-antialiased white
        /// style with the resolution font.
        /// </summary>
        private void MpBtnToolTipVisibleChanged(object sender, EventArgs e)
        {
            Point p=Control.MousePosition;
            BaseItem item=sender as BaseItem;
            if(item!=null)
            {
                DevComponents.DotNetBar.ToolTip tb=item.ToolTipControl;
                if(tb!=null)
                {
                    // p is already a screen position from Control.MousePosition and is converted
                    // again with PointToScreen before the monitor lookup.
                    Point p1=tb.PointToScreen(p);
                    int fn=Wnd_UiServices.Instance.GetMonitorBitsPerPixelAccordingToPoint(p1);
                    if(fn==8)
                    {
                        tb.Style=eDotNetBarStyle.Office2000;
                        tb.AntiAlias=false;
                        tb.BackColor=Color.White;
                        tb.Font=WND_AppearanceObj.Instance.FontByResolution(this.Resolution);
                    }
                    else
                        tb.BackColor=Color.FromArgb(221, 232, 240);
                }
            }
        }

        public WND_MpCoreBaseItemPrperties CoreProperties
        {
        	get
        	{
        		return m_mpCoreBaseItemProperties;
			}
		}
		
		/// <summary>
    	/// global control for Resolution properties
    	/// </summary>
        public void SetResolutionDependantProperties(UPLib.MONITOR_RESOLUTION eRes)
		{
			// the if is in use for testing with samples of controls (samples_interface.gui_components.test classes) - it takes care about
			// the actual MpButton size - disregarding its parents properties - see ticket:#3155:   tab v4.1 - UP MR_640_800 - classic theme - UI bug - the Tabs menus are too pped to the left - cause and next action plans
			if (CoreProperties.GetProperty("no.expand.area"))
				return;

        	// The lookup uses the Resolution property, not the eRes argument, so Resolution must
        	// be set beforehand; -1 means no configured width.
        	int nVal = 	Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.MP_BUTTON_EXPAND_WIDTH_PATH);
			if (nVal != -1)
			{
				SubItemsExpandWidth = nVal;
			}
		}
        
        public UPLib.MONITOR_RESOLUTION Resolution 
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
		
		public UPLib.MONITOR_RESOLUTION LastMonitorResolutionOfPopupAppearance 
        {
			get
			{
				return m_lastMonitorResolutionOfPopupAppearance; 
			} 
			
			set
			{
				m_lastMonitorResolutionOfPopupAppearance = value;
			}
		}
		/// <summary>
		/// expanded overrided because bug 4630
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),DefaultValue(false),Browsable(false)]
		public override bool Expanded 
		{
			get
			{
				return m_Expanded;
			}     
			set
			{
				// While the mouse is down on a button whose Tag ends with "imgmytab" or "fpmytab",
				// expansion only changes when the pointer is over the expand part.
				if (IsMouseDown)
				{
					if ((this.Tag is string) &&
					    ((((string)this.Tag).EndsWith("imgmytab")) || 
					    (((string)this.Tag).EndsWith("fpmytab"))))
					{ //this is image switch button
						if (IsMouseOverExpand)
						{
							base.Expanded = value;
						}
					}
					else
					{
						base.Expanded = value;
					}
				}
				else
				{
					base.Expanded = value;
				}
			}  
		}        
    }

    /// <summary>
    /// designer friendly class
    /// </summary>
   [DesignerSerializer(typeof(MpComboBoxItemCodeDomSerializer), typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
   public class WND_MpComboBoxItem: ComboBoxItem
   {
   		protected UPLib.MONITOR_RESOLUTION m_resolution;
   	   	private WND_MpCoreBaseItemPrperties m_mpCoreBaseItemProperties = new WND_MpCoreBaseItemPrperties();
        public WND_MpComboBoxItem()
        {
           // Internal drawing is turned off and normal draw mode is used so the combo box draws in
           // the default themed style.
           this.ComboBoxEx.DisableInternalDrawing = true;
           this.ComboBoxEx.DrawMode =DrawMode.Normal;
           this.ComboBoxEx.DefaultStyle=true;
           this.ComboBoxEx.ThemeAware=true;
        }
        
        public WND_MpCoreBaseItemPrperties CoreProperties
        {
        	get
        	{
        		return m_mpCoreBaseItemProperties;
			}
		}
		
		/// <summary>
    	/// global control for Resolution properties
    	/// </summary>
        public void SetResolutionDependantProperties(UPLib.MONITOR_RESOLUTION eRes)
		{
			// Only the resolution is stored here; the property read on the next line has no effect
			// on layout.
			this.Resolution = eRes;
			
			this.CoreProperties.GetProperty("no.expand.area");
		}
		
        public UPLib.MONITOR_RESOLUTION Resolution 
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
   }
}
