/*
 * Builds a ribbon strip of six large note buttons inside one item panel that fills the control,
 * and exposes that panel to the base control. InitFrom(this) runs only after InitializeComponent
 * has created the panel and its buttons. GetContainers returns that single panel.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using UPLib;
using UILib;
using LNGM;

namespace Talredex
{
	// --------------------------------------------------------------
	public class SNRibbonContainer : WND_UserControl
	{
		private System.ComponentModel.IContainer components;
		private WND_MpLargeButtonItem notesNew;
		private WND_MpItemPanel m_snItemPanel;
		private WND_MpLargeButtonItem notesDelete;
		private WND_MpLargeButtonItem notesSave;
		private WND_MpLargeButtonItem notesCrnNotification;
		private WND_MpLargeButtonItem notesCrnInprogress;
		private WND_MpLargeButtonItem notesCrnDelivered;

		public SNRibbonContainer()
		{
			InitializeComponent();
			elementsContainer.InitFrom(this);
		}

		public override System.Windows.Forms.Control[] GetContainers()
		{
			Control[] ctrls = new Control[1];
			// The array has one slot because this control holds a single panel. It returns the
			// same object that PanelControl returns.
			ctrls[0] = PanelControl;

			return ctrls;
		}

		public DevComponents.DotNetBar.ItemPanel PanelControl
		{
			get { return m_snItemPanel; }
		}

		protected override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes,
												double nFactor, double nOldFactor, int nMonitor)
		{
			// Only the stored resolution is updated here. This class ignores the font size, name,
			// factors and monitor index it is passed.
			Resolution = eRes;
		}

		protected override void MonitorTypeChanged(int nNewMonitor, int nOldMonitor, GRAPHIC_CONTEXT_TYPE nNewType)
		{
			// Records the new graphic context type. Neither monitor number is used.
			GraphicContextType = nNewType;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.m_snItemPanel = new Talredex.WND_MpItemPanel();
            this.notesNew = new Talredex.WND_MpLargeButtonItem();
            this.notesDelete = new Talredex.WND_MpLargeButtonItem();
            this.notesCrnNotification = new Talredex.WND_MpLargeButtonItem();
            this.notesCrnInprogress = new Talredex.WND_MpLargeButtonItem();
            this.notesSave = new Talredex.WND_MpLargeButtonItem();
            this.notesCrnDelivered = new Talredex.WND_MpLargeButtonItem();
            this.SuspendLayout();
            // 
            // m_snItemPanel
            // 
            // 
            // 
            // 
            this.m_snItemPanel.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_snItemPanel.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.m_snItemPanel.BackgroundStyle.Class = "ItemPanel";
            this.m_snItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_snItemPanel.ContainerControlProcessDialogKey = true;
            this.m_snItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_snItemPanel.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.m_snItemPanel.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.m_snItemPanel.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.m_snItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.notesNew,
            this.notesDelete,
            this.notesCrnNotification,
            this.notesCrnInprogress,
            this.notesCrnDelivered,
            this.notesSave});
            this.m_snItemPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.m_snItemPanel.Location = new System.Drawing.Point(0, 0);
            this.m_snItemPanel.Name = "m_snItemPanel";
            this.m_snItemPanel.Size = new System.Drawing.Size(350, 59);
            this.m_snItemPanel.TabIndex = 0;
            this.m_snItemPanel.AccessibleName = "SNItemPanel";
            this.m_snItemPanel.BackColor = System.Drawing.Color.Transparent;
            // 
            // notesNew
            // 
            this.notesNew.AccessibleName = "notes_new";
            this.notesNew.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( this.Resolution, "notes.new.png");
            this.notesNew.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.notesNew.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.notesNew.Name = "notesNew";
            this.notesNew.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.notesNew.Tag = "notes.new";
            this.notesNew.Text = LNGM.LanguageSupport.Instance.GetString("notes_new_text");
            this.notesNew.Tooltip = LNGM.LanguageSupport.Instance.GetString("notes_new_tooltip");
            // 
            // notesDelete
            // 
            this.notesDelete.AccessibleName = "notes_delete";
            this.notesDelete.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( this.Resolution, "notes.delete.png");
            this.notesDelete.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.notesDelete.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.notesDelete.Name = "notesDelete";
            this.notesDelete.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.notesDelete.Tag = "notes.delete";
            this.notesDelete.Text = LNGM.LanguageSupport.Instance.GetString("notes_delete_text");
            this.notesDelete.Tooltip = LNGM.LanguageSupport.Instance.GetString("notes_delete_tooltip");
            // 
            // notesCrnNotification
            // 
            this.notesCrnNotification.AccessibleName = "notes_crn_notification";
            this.notesCrnNotification.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( this.Resolution, "notes.crn.notification.png");
            this.notesCrnNotification.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.notesCrnNotification.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.notesCrnNotification.Name = "notesCrnNotification";
            this.notesCrnNotification.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.notesCrnNotification.Tag = "notes.crn.notification";
            this.notesCrnNotification.Text = LNGM.LanguageSupport.Instance.GetString("notes_crn_notification_text");
            this.notesCrnNotification.Tooltip = LNGM.LanguageSupport.Instance.GetString("notes_crn_notification_tooltip");
            // 
            // notesCrnInprogress
            // 
            this.notesCrnInprogress.AccessibleName = "notes_crn_inprogress";
            this.notesCrnInprogress.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( this.Resolution, "notes.crn.inprogress.png");
            this.notesCrnInprogress.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.notesCrnInprogress.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.notesCrnInprogress.Name = "notesCrnInprogress";
            this.notesCrnInprogress.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.notesCrnInprogress.Tag = "notes.crn.inprogress";
            this.notesCrnInprogress.Text = LNGM.LanguageSupport.Instance.GetString("notes_crn_inprogress_text");
            this.notesCrnInprogress.Tooltip = LNGM.LanguageSupport.Instance.GetString("notes_crn_inprogress_tooltip");
            // 
            // notesSave
            // 
            this.notesSave.AccessibleName = "notes_save";
            this.notesSave.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( this.Resolution, "notes.save.png");
            this.notesSave.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.notesSave.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.notesSave.Name = "notesSave";
            this.notesSave.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.notesSave.Tag = "notes.save";
            this.notesSave.Text = LNGM.LanguageSupport.Instance.GetString("notes_save_text");
            this.notesSave.Tooltip = LNGM.LanguageSupport.Instance.GetString("notes_save_tooltip");
            // 
            // notesCrnDelivered
            // 
            this.notesCrnDelivered.AccessibleName = "notes_crn_delivered";
            this.notesCrnDelivered.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( this.Resolution, "notes.crn.delivered.png");
            this.notesCrnDelivered.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.notesCrnDelivered.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.notesCrnDelivered.Name = "notesCrnDelivered";
            this.notesCrnDelivered.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.notesCrnDelivered.Tag = "notes.crn.delivered";
            this.notesCrnDelivered.Text = LNGM.LanguageSupport.Instance.GetString("notes_crn_delivered_text");
            this.notesCrnDelivered.Tooltip = LNGM.LanguageSupport.Instance.GetString("notes_crn_delivered_tooltip");
            // 
            // SNRibbonContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_snItemPanel);
            this.Name = "SNRibbonContainer";
            this.Size = new System.Drawing.Size(350, 59);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
