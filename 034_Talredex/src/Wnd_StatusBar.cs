/*
 * A status bar user control. One DotNetBar status bar fills the control and holds, in order, a
 * task button container, a stretching message label, a progress bar, a record indicator, and
 * labels for user, server and date-time. Each item has a Tag. The constructor builds the items
 * before the elements container is initialised from the control, and the bar height comes from
 * configuration for the current resolution.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;


using UPLib;
using DevComponents.DotNetBar;
using LNGM;


namespace Talredex
{
	public class WND_StatusBar : WND_UserControl
	{
		// Members
		private System.ComponentModel.IContainer components;
		private WND_MpStatusBar statusBar;
		private LabelItem statusLabel;
		private ProgressBarItem statusProgressBar;
		private WND_MpLabelItem recordIndicatorLabel;
		private LabelItem labelItem1;
		private LabelItem labelItem2;
		private LabelItem labelItem3;
        private WND_MpItemContainer tpbConatiner;

		// Constructor(s)
		public WND_StatusBar(MONITOR_RESOLUTION eRes, GRAPHIC_CONTEXT_TYPE eGCType):base(eRes, eGCType)
		{
			// Must run before InitFrom so the bar and its items exist when the elements container
			// is initialised from this control.
			InitializeComponent();
			elementsContainer.InitFrom(this);

		}

		#region - WND_UserControl -

		public override Control[] GetContainers()
		{
			// Only the status bar is reported as a container; its items are not returned as
			// separate containers.
			Control[] containerArray = { statusBar };
			return containerArray;
		}

		public override void SetResolutionDependantProperties()
		{
			base.SetResolutionDependantProperties();

			statusBar.Font = m_pMyAppearanceProperties.CurrFont;
            // The configured height replaces the designer sizes of 26 and 27 pixels; the current
            // width is kept.
            int statusBarHeight = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.STATUS_BAR_HEIGHT_PATH);
            this.Size = new Size(this.Width, statusBarHeight);
            statusBar.Size = new Size(this.Width, statusBarHeight);
			// The task button container follows the control's resolution instead of its designer
			// value of low.
			tpbConatiner.Resolution = Resolution;

		}




		#endregion


		//
		// Dispose of resources held by this instance.
		//
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing)
			{
				// The icons, the bar and two of its items are disposed explicitly before the base
				// class disposes the rest.
				DisposeIcons();
				statusBar.Dispose();
				statusLabel.Dispose();
				statusProgressBar.Dispose();
			}
			base.Dispose(disposing);
		}




		// Methods

		#region - InitializeComponent -

		/// <summary>
		/// Required designer method (to initialize the user-control).
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.statusBar = new Talredex.WND_MpStatusBar();
			this.statusLabel = new DevComponents.DotNetBar.LabelItem();
			this.statusProgressBar = new DevComponents.DotNetBar.ProgressBarItem();
			this.recordIndicatorLabel = new Talredex.WND_MpLabelItem();
			this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
			this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
			this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.tpbConatiner = new Talredex.WND_MpItemContainer();
			((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			this.statusBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
			this.statusBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
			this.statusBar.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
			this.statusBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tpbConatiner,
            this.statusLabel,
            this.statusProgressBar,
            this.recordIndicatorLabel,
            this.labelItem1,
            this.labelItem2,
            this.labelItem3});
			this.statusBar.Location = new System.Drawing.Point(0, 0);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(1024, 27);
			this.statusBar.Stretch = true;
			this.statusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.statusBar.TabIndex = 0;
			this.statusBar.TabStop = false;
			this.statusBar.Text = "Lanvirio Status Bar";
			// 
			// tpbConatiner
			// 
			this.tpbConatiner.BackgroundStyle.Class = "";
			this.tpbConatiner.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tpbConatiner.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.tpbConatiner.MpMultiLine = false;
			this.tpbConatiner.Name = "tpbConatiner";
            this.tpbConatiner.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.tpbConatiner.Tag = "taskpb.factory";
			// 
			// statusLabel
			// 
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Stretch = true;
			this.statusLabel.Tag = "status.msg";
			// 
			// statusProgressBar
			// 
			this.statusProgressBar.BackStyle.Class = "";
			this.statusProgressBar.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.statusProgressBar.ChunkGradientAngle = 0F;
			this.statusProgressBar.Height = 22;
			this.statusProgressBar.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.statusProgressBar.Name = "statusProgressBar";
			this.statusProgressBar.RecentlyUsed = false;
			this.statusProgressBar.Tag = "status.progress.bar";
			// 
			// recordIndicatorLabel
			// 
            this.recordIndicatorLabel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "status.record.indicator.png");
			this.recordIndicatorLabel.Name = "recordIndicatorLabel";
            this.recordIndicatorLabel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.recordIndicatorLabel.Tag = "status.record.indicator";
			this.recordIndicatorLabel.Text = LanguageSupport.Instance.GetString("status_record_indicator_text");
			this.recordIndicatorLabel.AccessibleName = "status_record_indicator";
			// 
			// labelItem1
			// 
			this.labelItem1.BeginGroup = true;
			this.labelItem1.Name = "labelItem1";
			this.labelItem1.PaddingLeft = 5;
			this.labelItem1.PaddingRight = 5;
			this.labelItem1.Tag = "status.userid";
			this.labelItem1.Text = "User ID";
			// 
			// labelItem2
			// 
			this.labelItem2.BeginGroup = true;
			this.labelItem2.Name = "labelItem2";
			this.labelItem2.PaddingLeft = 5;
			this.labelItem2.PaddingRight = 5;
			this.labelItem2.Tag = "status.servername";
			this.labelItem2.Text = "Server Name";
			// 
			// labelItem3
			// 
			this.labelItem3.BeginGroup = true;
			this.labelItem3.Name = "labelItem3";
			this.labelItem3.PaddingLeft = 5;
			this.labelItem3.PaddingRight = 5;
			this.labelItem3.Tag = "status.date.time";
			this.labelItem3.Text = "Date Time";
			this.labelItem3.Visible = false;
			// 
			// WND_StatusBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.statusBar);
			this.Name = "WND_StatusBar";
			this.Size = new System.Drawing.Size(1024, 26);
			((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion



	}
}
