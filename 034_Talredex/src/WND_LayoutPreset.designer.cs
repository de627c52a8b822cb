using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;

using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Design;

namespace Talredex
{
    public class WND_LayoutPreset : WND_UserControl
    {
        public WND_LayoutPreset(string tag,UPLib.MONITOR_RESOLUTION eRes, UPLib.GRAPHIC_CONTEXT_TYPE eGCType) : base(eRes,eGCType)
        {
            InitializeComponent();
            
            DynamicContianer.Tag = tag;
            elementsContainer.InitFrom(this);
        }
                  
        public override void SetResolutionDependantProperties()
        {
            base.SetResolutionDependantProperties();
            int width  = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution,Wnd_UiServices.FP_LAYOUT_PRESET_WIDTH_PATH);
            int height = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution,Wnd_UiServices.FP_LAYOUT_PRESET_HEIGHT_PATH);
            width +=4;
            if(width != -1 && height != -1)
                this.Size = new System.Drawing.Size(width,height);
        }

        override public System.Windows.Forms.Control[] GetContainers()
        {
            Control [] ctls = {verticalItemPanel};
            return ctls;
        }

        public ItemContainer DynamicContianer
        {
            get
            {
                return this.layoutPresetsContainer;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            DisposeIcons();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.verticalItemPanel = new Talredex.WND_MpItemPanel();
            this.layoutPresetsContainer = new Talredex.WND_MpItemContainer();
            this.SuspendLayout();
            // 
            // verticalItemPanel
            // 
            this.verticalItemPanel.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.verticalItemPanel.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.verticalItemPanel.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.verticalItemPanel.BackColor = System.Drawing.Color.Transparent;
            this.verticalItemPanel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.verticalItemPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.verticalItemPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.verticalItemPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.verticalItemPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.verticalItemPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.verticalItemPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.verticalItemPanel.BackgroundStyle.BorderRightWidth = 1;
            this.verticalItemPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.verticalItemPanel.BackgroundStyle.BorderTopWidth = 1;
            this.verticalItemPanel.BackgroundStyle.PaddingBottom = 1;
            this.verticalItemPanel.BackgroundStyle.PaddingLeft = 1;
            this.verticalItemPanel.BackgroundStyle.PaddingRight = 1;
            this.verticalItemPanel.BackgroundStyle.PaddingTop = 1;
            this.verticalItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verticalItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.layoutPresetsContainer});
            this.verticalItemPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.verticalItemPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.verticalItemPanel.Location = new System.Drawing.Point(0, 0);
            this.verticalItemPanel.Name = "verticalItemPanel";
            this.verticalItemPanel.Size = new System.Drawing.Size(60, 249);
            this.verticalItemPanel.TabIndex = 0;
            this.verticalItemPanel.Text = "itemPanel";
            this.verticalItemPanel.AutoScroll = true;
            // 
            // layoutPresetsContainer
            // 
            this.layoutPresetsContainer.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.layoutPresetsContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.layoutPresetsContainer.Name = "layoutPresetsContainer";
            this.layoutPresetsContainer.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            // 
            // WND_LayoutPreset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.verticalItemPanel);
            this.Name = "WND_LayoutPreset";
            this.Size = new System.Drawing.Size(60, 249);
            this.ResumeLayout(false);

        }

        #region Private members

	private System.ComponentModel.IContainer components;
	private WND_MpItemPanel verticalItemPanel;
    private WND_MpItemContainer layoutPresetsContainer;
        
        #endregion;
    }
}
