/*
 * Builds a toolbar strip: an outer rounded, translucent item panel fills the control and holds the
 * layout, studies, series, sort and tile-mode buttons, while an inner panel docked to its right
 * holds the pin and group-clear buttons. The constructor runs the designer setup, passes the built
 * control to the elements container, then hides those five outer buttons. Configuration can
 * override the size per monitor resolution. Only the outer panel is reported as a container, and
 * ClosePopups closes popups of its top-level buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using UPLib;
using UILib;
using LNGM;
using CFGLib;

namespace Talredex
{
	public class WND_GDAStrip : WND_UserControl
	{
		#region Ctor - Dtor

		public WND_GDAStrip(UPLib.MONITOR_RESOLUTION eRes, UPLib.GRAPHIC_CONTEXT_TYPE eGCType):base(eRes, eGCType)
		{
			InitializeComponent();
			// Runs after InitializeComponent so the container receives a control whose panels and
			// items already exist.
			elementsContainer.InitFrom(this);
			this.layout.Visible = false;
			this.tileModeToggleButton.Visible = false;
			this.studies.Visible = false;
			this.series.Visible = false;
			this.sort.Visible = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}

			// Delete any allocated icon
			this.DisposeIcons();

			base.Dispose( disposing );
		}

		public override void SetResolutionDependantProperties()
		{
			base.SetResolutionDependantProperties();

			int iWidth  = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.GDA_STRIP_WIDTH_PATH);
			int iHeight = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.GDA_STRIP_HEIGHT_PATH);
			// A -1 from either lookup keeps the designer size of 394 by 24; width and height are
			// applied together or not at all.
			if(iWidth != -1 && iHeight != -1)
			{
				this.Size = new Size(iWidth, iHeight);
				this.itemPanel.Size = new Size(iWidth, iHeight);
			}
		}

		#endregion

		#region Methods

		public override WND_ElementsContainer CreateElementsContainer()
		{
			WND_ElementsContainer container = new WND_GDAStripElementsContainer();

			return container;
		}


		public override Control[] GetContainers()
		{
			// Only the outer panel is returned; the right-docked pin panel inside it is not listed
			// separately.
			Control[] arrCtrls = new ContainerControl[1]{this.PanelControl};

			return arrCtrls;
		}

		#endregion

		#region Properties

		public ItemPanel PanelControl
		{
			get
			{
				return this.itemPanel;
			}
		}

		#endregion

		#region Public methods

		public void ClosePopups()
		{
			SubItemsCollection subItemsCollection = this.itemPanel.Items;
			if(subItemsCollection.Count>0)
			{
				// Every top-level item is cast to ButtonItem, hidden ones included, so anything
				// added to the outer panel must be a button item.
				foreach (ButtonItem item in subItemsCollection) 
				{
					item.ClosePopup();
				}
			}
		}

		#endregion

		#region Private area

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.itemPanel = new WND_MpItemPanel();
			this.itemPanel1 = new WND_MpItemPanel();
			this.wnD_MpSmallButtonItem1 = new WND_MpSmallButtonItem();
			this.pin = new WND_MpSmallButtonItem();
			this.layout = new WND_MpSmallButtonItem();
			this.buttonItem1 = new WND_MpLargeButtonItem();
			this.buttonItem2 = new WND_MpLargeButtonItem();
			this.buttonItem3 = new WND_MpLargeButtonItem();
			this.buttonItem4 = new WND_MpLargeButtonItem();
			this.buttonItem5 = new WND_MpLargeButtonItem();
			this.studies = new WND_MpSmallButtonItem();
			this.labelItem2 = new WND_MpLabelItem();
			this.series = new WND_MpSmallButtonItem();
			this.labelItem1 = new WND_MpLabelItem();
			this.sort = new WND_MpSmallButtonItem();
			this.labelItem3 = new WND_MpLabelItem();
			this.reverseSortBtn = new WND_MpSmallButtonItem();
			this.tileModeToggleButton = new WND_MpSmallButtonItem();
			this.itemPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// itemPanel
			// 
			// 
			// 
			// 
			this.itemPanel.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(116)), ((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.itemPanel.BackgroundStyle.BorderBottomWidth = 1;
			this.itemPanel.BackgroundStyle.BorderColor = System.Drawing.Color.White;
			this.itemPanel.BackgroundStyle.BorderLeftWidth = 1;
			this.itemPanel.BackgroundStyle.BorderRightWidth = 1;
			this.itemPanel.BackgroundStyle.BorderTopWidth = 1;
			this.itemPanel.BackgroundStyle.Class = "";
			this.itemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.itemPanel.BackgroundStyle.PaddingBottom = 1;
			this.itemPanel.BackgroundStyle.PaddingLeft = 1;
			this.itemPanel.BackgroundStyle.PaddingRight = 1;
			this.itemPanel.BackgroundStyle.PaddingTop = 1;
			this.itemPanel.Controls.Add(this.itemPanel1);
			this.itemPanel.ContainerControlProcessDialogKey = true;
			this.itemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.itemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.layout, this.studies, this.series, this.sort, this.tileModeToggleButton });
			this.itemPanel.Location = new System.Drawing.Point(0, 0);
			this.itemPanel.Margin = new System.Windows.Forms.Padding(0);
			this.itemPanel.Name = "itemPanel";
			this.itemPanel.Size = new System.Drawing.Size(394, 24);
			this.itemPanel.TabIndex = 0;
			this.itemPanel.Tag = "gda.strip.item.panel";
			this.itemPanel.Text = "itemPanel1";
			this.itemPanel.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			this.itemPanel.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
			this.itemPanel.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);

			this.itemPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.itemPanel.BackColor = System.Drawing.Color.Transparent;
			// 
			// itemPanel1
			// 
			// 
			// 
			// 
			this.itemPanel1.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
			this.itemPanel1.BackgroundStyle.BorderBottomWidth = 1;
			this.itemPanel1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(157)), ((System.Byte)(185)));
			this.itemPanel1.BackgroundStyle.BorderLeftWidth = 1;
			this.itemPanel1.BackgroundStyle.BorderRightWidth = 1;
			this.itemPanel1.BackgroundStyle.BorderTopWidth = 1;
			this.itemPanel1.BackgroundStyle.Class = "";
			this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.itemPanel1.BackgroundStyle.PaddingBottom = 1;
			this.itemPanel1.BackgroundStyle.PaddingLeft = 1;
			this.itemPanel1.BackgroundStyle.PaddingRight = 1;
			this.itemPanel1.BackgroundStyle.PaddingTop = 1;
			this.itemPanel1.ContainerControlProcessDialogKey = true;
			this.itemPanel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.pin, this.wnD_MpSmallButtonItem1 });
			this.itemPanel1.ItemSpacing = 8;
			this.itemPanel1.Location = new System.Drawing.Point(265, 0);
			this.itemPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.itemPanel1.MinimumSize = new System.Drawing.Size(20, 23);
			this.itemPanel1.Name = "itemPanel1";
			this.itemPanel1.ResizeItemsToFit = false;
			this.itemPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.itemPanel1.Size = new System.Drawing.Size(86, 24);
			this.itemPanel1.TabIndex = 0;
			this.itemPanel1.Tag = "gdastrip.pin.panel";
			this.itemPanel1.Text = "itemPanel1";
			this.itemPanel1.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			this.itemPanel1.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
			this.itemPanel1.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
			this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			// 
			// wnD_MpSmallButtonItem1
			// 
			this.wnD_MpSmallButtonItem1.Name = "wnD_MpSmallButtonItem1";
			this.wnD_MpSmallButtonItem1.Text = LanguageSupport.Instance.GetString("gda_strip_group_clear_text");
			this.wnD_MpSmallButtonItem1.AccessibleName = "gda_strip_group_clear";
			this.wnD_MpSmallButtonItem1.Tag = "gda.strip.group.clear&no.model";
			this.wnD_MpSmallButtonItem1.ForeColor = System.Drawing.Color.White;
			this.wnD_MpSmallButtonItem1.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.wnD_MpSmallButtonItem1.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "gda.strip.group.clear.png");
			this.wnD_MpSmallButtonItem1.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.wnD_MpSmallButtonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
			// 
			// pin
			// 
			this.pin.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "gdastrip.pin.png");
			this.pin.Name = "pin";
			this.pin.Text = LanguageSupport.Instance.GetString("gdastrip_pin_text");
			this.pin.AccessibleName = "gdastrip_pin";
			this.pin.Tag = "gdastrip.pin";
            this.pin.ImagePaddingHorizontal = 0;
			this.pin.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.pin.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
			this.pin.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// layout
			// 
			this.layout.AutoExpandOnClick = true;
			this.layout.BeginGroup = true;
			this.layout.ForeColor = System.Drawing.Color.White;
			this.layout.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "gda.strip.layout.png");
			this.layout.Name = "layout";
			this.layout.PopupType = DevComponents.DotNetBar.ePopupType.ToolBar;
			this.layout.PopupWidth = 48;
			this.layout.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
					this.buttonItem1,
					this.buttonItem2,
					this.buttonItem3,
					this.buttonItem4,
					this.buttonItem5});
			this.layout.Text = LanguageSupport.Instance.GetString("gda_strip_layout_text");
			this.layout.AccessibleName = "gda_strip_layout";
			this.layout.Tag = "gda.strip.layout&no.model";
			this.layout.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.layout.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.layout.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;			
			// 
			// buttonItem1
			// 
			this.buttonItem1.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "layout.viewer.gda.11.png");
			this.buttonItem1.Name = "buttonItem1";
			this.buttonItem1.Text = LanguageSupport.Instance.GetString("layout_viewer_gda_11_text");
			this.buttonItem1.AccessibleName = "layout_viewer_gda_11";
			this.buttonItem1.Tag = "layout.viewer.gda.11";
			this.buttonItem1.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem1.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			// 
			// buttonItem2
			// 
			this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItem2.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "layout.viewer.gda.12.png");
			this.buttonItem2.Name = "buttonItem2";
			this.buttonItem2.Text = LanguageSupport.Instance.GetString("layout_viewer_gda_12_text");
			this.buttonItem2.AccessibleName = "layout_viewer_gda_12";
			this.buttonItem2.Tag = "layout.viewer.gda.12";
			this.buttonItem2.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem2.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			// 
			// buttonItem3
			// 
			this.buttonItem3.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "layout.viewer.gda.22.png");
			this.buttonItem3.Name = "buttonItem3";
			this.buttonItem3.Text = LanguageSupport.Instance.GetString("layout_viewer_gda_22_text");
			this.buttonItem3.AccessibleName = "layout_viewer_gda_22";
			this.buttonItem3.Tag = "layout.viewer.gda.22";
			this.buttonItem3.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem3.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;			
			// 
			// buttonItem4
			// 
			this.buttonItem4.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "layout.viewer.gda.23.png");
			this.buttonItem4.Name = "buttonItem4";
			this.buttonItem4.Text = LanguageSupport.Instance.GetString("layout_viewer_gda_23_text");
			this.buttonItem4.AccessibleName = "layout_viewer_gda_23";
			this.buttonItem4.Tag = "layout.viewer.gda.23";
			this.buttonItem4.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem4.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem4.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			// 
			// buttonItem5
			// 
			this.buttonItem5.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "layout.viewer.gda.custom.png");
			this.buttonItem5.Name = "buttonItem5";
			this.buttonItem5.Text = LanguageSupport.Instance.GetString("layout_viewer_gda_custom_text");
			this.buttonItem5.AccessibleName = "layout_viewer_gda_custom";
			this.buttonItem5.Tag = "layout.viewer.gda.custom";
			this.buttonItem5.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem5.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem5.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;

			// 
			// studies
			// 
			this.studies.AutoExpandOnClick = true;
			this.studies.ForeColor = System.Drawing.Color.White;
			this.studies.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "gda.strip.rw.study.png");
			this.studies.Name = "studies";
			this.studies.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.labelItem2 });
			this.studies.Text = LanguageSupport.Instance.GetString("gda_strip_rw_study_text");
			this.studies.AccessibleName = "gda_strip_rw_study";
			this.studies.Tag = "gda.strip.rw.study";
			this.studies.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.studies.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.studies.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
			// 
			// labelItem2
			// 
			this.labelItem2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(221)), ((System.Byte)(231)), ((System.Byte)(238)));
			this.labelItem2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelItem2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.labelItem2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(21)), ((System.Byte)(110)));
			this.labelItem2.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "gda.strip.group.study.list.png");
			this.labelItem2.Name = "labelItem2";
			this.labelItem2.PaddingBottom = 1;
			this.labelItem2.PaddingLeft = 10;
			this.labelItem2.PaddingTop = 1;
			this.labelItem2.SingleLineColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
			this.labelItem2.Text = LanguageSupport.Instance.GetString("gda_strip_group_study_list_text");
			this.labelItem2.AccessibleName = "gda_strip_group_study_list";
			this.labelItem2.Tag = "gda.strip.group.study.list";
			this.labelItem2.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// series
			// 
			this.series.AutoExpandOnClick = true;
			this.series.ForeColor = System.Drawing.Color.White;
			this.series.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "gda.strip.rw.series.png");
			this.series.Name = "series";
			this.series.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.labelItem1 });
			this.series.Text = LanguageSupport.Instance.GetString("gda_strip_rw_series_text");
			this.series.AccessibleName = "gda_strip_rw_series";
			this.series.Tag = "gda.strip.rw.series";
			this.series.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.series.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.series.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
			// 
			// labelItem1
			// 
			this.labelItem1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(221)), ((System.Byte)(231)), ((System.Byte)(238)));
			this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.labelItem1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(21)), ((System.Byte)(110)));
			this.labelItem1.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "gda.strip.group.series.list.label.png");
			this.labelItem1.Name = "labelItem1";
			this.labelItem1.PaddingBottom = 1;
			this.labelItem1.PaddingLeft = 10;
			this.labelItem1.PaddingTop = 1;
			this.labelItem1.SingleLineColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
			this.labelItem1.Text = LanguageSupport.Instance.GetString("gda_strip_group_series_list_label_text");
			this.labelItem1.AccessibleName = "gda_strip_group_series_list_label";
			this.labelItem1.Tag = "gda.strip.group.series.list.label";
			this.labelItem1.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// sort
			// 
			this.sort.AutoExpandOnClick = true;
			this.sort.ForeColor = System.Drawing.Color.White;
			this.sort.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "gda.strip.group.sort.png");
			this.sort.Name = "sort";
			this.sort.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
					this.labelItem3,
					this.reverseSortBtn});
			this.sort.Text = LanguageSupport.Instance.GetString("gda_strip_group_sort_text");
			this.sort.AccessibleName = "gda_strip_group_sort";
			this.sort.Tag = "gda.strip.group.sort";
			this.sort.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.sort.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.sort.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
			// 
			// labelItem3
			// 
			this.labelItem3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(221)), ((System.Byte)(231)), ((System.Byte)(238)));
			this.labelItem3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelItem3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.labelItem3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(21)), ((System.Byte)(110)));
			this.labelItem3.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "gda.strip.group.sort.list.png");
			this.labelItem3.Name = "labelItem3";
			this.labelItem3.PaddingBottom = 1;
			this.labelItem3.PaddingLeft = 10;
			this.labelItem3.PaddingTop = 1;
			this.labelItem3.SingleLineColor = System.Drawing.Color.FromArgb(((System.Byte)(197)), ((System.Byte)(197)), ((System.Byte)(197)));
			this.labelItem3.Text = LanguageSupport.Instance.GetString("gda_strip_group_sort_list_text");
			this.labelItem3.AccessibleName = "gda_strip_group_sort_list";
			this.labelItem3.Tag = "gda.strip.group.sort.list";
			this.labelItem3.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// reverseSortBtn
			// 
			this.reverseSortBtn.BeginGroup = true;
			this.reverseSortBtn.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "gda.strip.group.sort.reverse.png");
			this.reverseSortBtn.Name = "reverseSortBtn";
			this.reverseSortBtn.Text = LanguageSupport.Instance.GetString("gda_strip_group_sort_reverse_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.reverseSortBtn, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("gda_strip_group_sort_reverse_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("gda_strip_group_sort_reverse_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("gda_strip_group_sort_reverse_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.reverseSortBtn.AccessibleName = "gda_strip_group_sort_reverse";
			this.reverseSortBtn.Tag = "gda.strip.group.sort.reverse";
			this.reverseSortBtn.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.reverseSortBtn.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.reverseSortBtn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
			// 
			// tileModeToggleButton
			// 
			this.tileModeToggleButton.ForeColor = System.Drawing.Color.White;
			this.tileModeToggleButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "layout.viewer.tileMode.png");
			this.tileModeToggleButton.Name = "tileModeToggleButton";
			this.tileModeToggleButton.Text = LanguageSupport.Instance.GetString("layout_viewer_tileMode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.tileModeToggleButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("layout_viewer_tileMode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("layout_viewer_tileMode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("layout_viewer_tileMode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.tileModeToggleButton.AccessibleName = "layout_viewer_tileMode";
			this.tileModeToggleButton.Tag = "layout.viewer.tileMode";
			this.tileModeToggleButton.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.tileModeToggleButton.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.tileModeToggleButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
			// 
			// WND_GDAStrip
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.itemPanel);
			this.Name = "WND_GDAStrip";
			this.Size = new System.Drawing.Size(394, 24);
			this.BackColor = System.Drawing.Color.Transparent;
			this.itemPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The outer panel, also exposed through PanelControl.
		/// </summary>
		private WND_MpItemPanel itemPanel;
        private WND_MpSmallButtonItem layout;
		private WND_MpSmallButtonItem studies;
        private WND_MpSmallButtonItem series;
		private WND_MpSmallButtonItem sort;
		private WND_MpLargeButtonItem buttonItem1;
		private WND_MpLargeButtonItem buttonItem2;
		private WND_MpLargeButtonItem buttonItem3;
		private WND_MpLargeButtonItem buttonItem4;
		private WND_MpLargeButtonItem buttonItem5;
		private WND_MpItemPanel itemPanel1;
		private WND_MpSmallButtonItem pin;
		private WND_MpLabelItem labelItem2;
		private WND_MpLabelItem labelItem1;
		private WND_MpLabelItem labelItem3;
		private WND_MpSmallButtonItem reverseSortBtn;
		private WND_MpSmallButtonItem tileModeToggleButton;
		private WND_MpSmallButtonItem wnD_MpSmallButtonItem1;

		#endregion

	}
}
