/*
 * A dialog that captures a key combination to assign as a shortcut for the command identified by
 * the constructor's tag. Each key press in the read-only text box is turned into a ShortcutKey and
 * its text through Wnd_ShortcutManager. If that combination is already private, the dialog shows
 * the owning command's tooltip and image, and disables Assign when the existing binding is
 * read-only. KeyDown and KeyUp share m_bHandled, so each combination is processed once.
 * SetExistingShortcutProperties shows the tag's current shortcut and is re-run on UI factor
 * changes. The caller reads AssignedShortcutKey after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevComponents.DotNetBar;

namespace Talredex
{
    public class WND_AssignShortcutDlg : WND_BaseForm
    {
        /// <summary>
        /// The combination from the last processed non-modifier KeyDown, also returned by
        /// AssignedShortcutKey; it keeps its default until such a key is processed.
        /// </summary>
        public ShortcutKey m_shortcutKey;
        /// <summary>
        /// Set by KeyDown after processing and cleared by KeyUp, so a release processes the
        /// combination only when no KeyDown did so since the previous release.
        /// </summary>
        private bool m_bHandled;
        /// <summary>
        /// The tag of the command being assigned; SetExistingShortcutProperties uses it to look up
        /// the current shortcut, tooltip and image.
        /// </summary>
        private string m_sTag;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX assignBtn;
        private DevComponents.DotNetBar.ButtonX cancelBtn;
        private DevComponents.DotNetBar.LabelX keyLabel;
        private DevComponents.DotNetBar.Controls.TextBoxX keyTextBox;
        private DevComponents.DotNetBar.LabelX readOnlyLabel;
        private DevComponents.DotNetBar.LabelX usedTooltipLabel;
        private DevComponents.DotNetBar.LabelX usedLabel;
        private DevComponents.DotNetBar.LabelX imageLabel;
        private DevComponents.DotNetBar.LabelX shortcutListLabel;
        

        public WND_AssignShortcutDlg(string sTag)
        {
            InitializeComponent();
            
            Text = LNGM.LanguageSupport.Instance.GetString("assign_shortcut_text");
            assignBtn.Text = LNGM.LanguageSupport.Instance.GetString("assign_shortcut_btn_text");
            cancelBtn.Text = LNGM.LanguageSupport.Instance.GetString("assign_shortcut_cancel_btn_text");
            keyLabel.Text = LNGM.LanguageSupport.Instance.GetString("press_shortcut_label_text");
            usedLabel.Text = LNGM.LanguageSupport.Instance.GetString("currently_used_label_text");
            shortcutListLabel.Text = LNGM.LanguageSupport.Instance.GetString("shortcut_list_label_text");
                        
            MinimizeBox = false;

            m_sTag = sTag;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            Uninitialize();
        }

        /// <summary>
        /// Falls back to KeyDown processing on release when KeyDown did not process the
        /// combination.
        /// </summary>
        private void keyTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (!m_bHandled)
                keyTextBox_KeyDown(sender, e);
            
            // Cleared on every release so the next combination is processed afresh.
            m_bHandled = false;            
        }

        private void keyTextBox_KeyDown(object sender, KeyEventArgs e)
        {            
            // A bare Ctrl, Shift or Alt press is ignored, and m_bHandled stays unset, so the
            // dialog waits for a full combination.
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Menu)
                return;
                        
            m_shortcutKey = Wnd_ShortcutManager.Instance.GetShortcutKey(e);
            string sShortcutTxt = Wnd_ShortcutManager.Instance.GetShortcutTxt(m_shortcutKey);
            keyTextBox.Text = sShortcutTxt;
            
            // Empty text means the manager produced no displayable shortcut, so Assign is disabled
            // and the usage labels are left as they were.
            if (!sShortcutTxt.Equals(""))
            {
                if (Wnd_ShortcutManager.Instance.IsPrivateShortcut(m_shortcutKey))
                {
                    ShortcutValue val = Wnd_ShortcutManager.Instance.GetShortcutValue(m_shortcutKey);
                   
                    // A read-only binding cannot be reassigned: the reserved message is formatted
                    // with the shortcut text and Assign is disabled.
                    if (val.m_bReadOnly)
                    {
                        string sContext = LNGM.LanguageSupport.Instance.GetString("reserved_shortcut_text");
                        string sResult = string.Format(sContext, sShortcutTxt);                        
                        readOnlyLabel.Text = sResult;
                        assignBtn.Enabled = false;                        
                    }
                    else
                    {
                        readOnlyLabel.Text = "";                        
                        assignBtn.Enabled = true;
                    }

                    usedLabel.Enabled = true;
                    imageLabel.Enabled = true;
                    usedTooltipLabel.Enabled = true;
                    
                    string sTooltipKey = LNGM.LanguageSupport.Instance.GetTextKeyFromTag(val.m_tag);
                    // Shows the tooltip text of the command that currently owns the combination.
                    sTooltipKey = LNGM.LanguageSupport.Instance.GetTooltipKeyFromTag(val.m_tag);
                    usedTooltipLabel.Text = LNGM.LanguageSupport.Instance.GetString(sTooltipKey);

                    // Prefers the large image for the current monitor resolution and falls back to
                    // the medium one when none is found.
                    string sImageKey = ImageListContainer.GlobalImageListContainer.Instance.GetImageKeyFromTag(val.m_tag);
                    Image pImage = Wnd_UiServices.Instance.GetLargeImage((int)m_pMyAppearanceProperties.CurrMonitorResolution, sImageKey);
                    if (pImage == null)
                        pImage = Wnd_UiServices.Instance.GetMediumImage((int)m_pMyAppearanceProperties.CurrMonitorResolution, sImageKey);
                    imageLabel.Image = pImage;
                   
                }
                else
                {
                    
                    // The combination is unused, so the usage display is cleared and greyed out
                    // and Assign is enabled.
                    usedTooltipLabel.Text = "";
                    imageLabel.Image = null;
                    
                    usedLabel.Enabled = false;
                    imageLabel.Enabled = false;
                    usedTooltipLabel.Enabled = false;
                    readOnlyLabel.Text = "";
                    assignBtn.Enabled = true;
                }
            }
            else
            {
                assignBtn.Enabled = false;
            }
            
            // Marks the combination as processed so the matching KeyUp does not process it again.
            m_bHandled = true;
         }

        private void ShortcutListClick(object sender, EventArgs e)
        {
            Wnd_ShortcutManager.Instance.ShowViewShortcutsDlg();
        }
        
        /// <summary>
        /// Shows the tag's current shortcut with its tooltip and image. When the tag has no key, or
        /// the key's text is empty, Assign is disabled; this method never re-enables it.
        /// </summary>
        public void SetExistingShortcutProperties()
        {
            ShortcutKey key = Wnd_ShortcutManager.Instance.GetShortcutKeyFormTag(m_sTag);
            if (key != null)
            {
                string skRes = "";
                skRes += Wnd_ShortcutManager.Instance.GetShortcutTxt(key);
                keyTextBox.Text = skRes;
                if (skRes.Equals(""))
                {
                    assignBtn.Enabled = false;
                }

                string sTooltipKey = LNGM.LanguageSupport.Instance.GetTextKeyFromTag(m_sTag);
                sTooltipKey = LNGM.LanguageSupport.Instance.GetTooltipKeyFromTag(m_sTag);
                usedTooltipLabel.Text = LNGM.LanguageSupport.Instance.GetString(sTooltipKey);

                string sImageKey = ImageListContainer.GlobalImageListContainer.Instance.GetImageKeyFromTag(m_sTag);
                Image pImage = Wnd_UiServices.Instance.GetLargeImage((int)m_pMyAppearanceProperties.CurrMonitorResolution, sImageKey);
                if (pImage == null)
                    pImage = Wnd_UiServices.Instance.GetMediumImage((int)m_pMyAppearanceProperties.CurrMonitorResolution, sImageKey);
                imageLabel.Image = pImage;
                   
            }
            else
            {
                assignBtn.Enabled = false;
            }
        }
        /// <summary>
        /// Returns whatever was captured last, regardless of how the dialog closed; the dialog
        /// result tells whether Assign was pressed.
        /// </summary>
        public ShortcutKey AssignedShortcutKey
        {
            get { return m_shortcutKey; }
        }

        /// <summary>
        /// Monitor type changes need no work here; fonts and images are refreshed in
        /// UIFactorChanged.
        /// </summary>
        protected override void MonitorTypeChanged(int nMonitor, int nCurrMonitor, UPLib.GRAPHIC_CONTEXT_TYPE eNewType)
        {           
        }

        /// <summary>
        /// Applies the current font to the form and its caption. It rebuilds the underlined
        /// list-link font from it and reloads the existing shortcut's image and tooltip at the new
        /// resolution.
        /// </summary>
        protected override void UIFactorChanged(float nNewFontSize, string sFontName,
                                                    UPLib.MONITOR_RESOLUTION eNewRes,
                                                    double nNewFactor, double nCurrFactor,
                                                    int nMonitor)
        {
            Font = m_pMyAppearanceProperties.CurrFont;
            CaptionFont = m_pMyAppearanceProperties.CurrFont;

            shortcutListLabel.Font = new Font(m_pMyAppearanceProperties.CurrFont, FontStyle.Underline);
            SetExistingShortcutProperties();
        }

        //Set the focus to the text box once this window is shown
        private void WND_AssignShortcutDlg_Shown(object sender, EventArgs e)
        {
            keyTextBox.Focus();
        }

        /// <summary>
        /// Assign and Cancel carry DialogResult OK and Cancel and are also the accept and cancel
        /// buttons, so either one closes the dialog with that result. The text box is read-only, so
        /// only the KeyDown handler writes its text.
        /// </summary>
        private void InitializeComponent()
        {
            this.assignBtn = new DevComponents.DotNetBar.ButtonX();
            this.cancelBtn = new DevComponents.DotNetBar.ButtonX();
            this.keyLabel = new DevComponents.DotNetBar.LabelX();
            this.keyTextBox = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.readOnlyLabel = new DevComponents.DotNetBar.LabelX();
            this.usedTooltipLabel = new DevComponents.DotNetBar.LabelX();
            this.usedLabel = new DevComponents.DotNetBar.LabelX();
            this.imageLabel = new DevComponents.DotNetBar.LabelX();
            this.shortcutListLabel = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // assignBtn
            // 
            this.assignBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.assignBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.assignBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.assignBtn.Location = new System.Drawing.Point(374, 40);
            this.assignBtn.Margin = new System.Windows.Forms.Padding(4);
            this.assignBtn.Name = "assignBtn";
            this.assignBtn.Size = new System.Drawing.Size(100, 28);
            this.assignBtn.TabIndex = 0;
            this.assignBtn.Text = "Assign";
            // 
            // cancelBtn
            // 
            this.cancelBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cancelBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(374, 75);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(4);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(100, 28);
            this.cancelBtn.TabIndex = 1;
            this.cancelBtn.Text = "Cancel";
            // 
            // keyLabel
            // 
            this.keyLabel.BackgroundStyle.Class = "";
            this.keyLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.keyLabel.Location = new System.Drawing.Point(17, 7);
            this.keyLabel.Margin = new System.Windows.Forms.Padding(4);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Size = new System.Drawing.Size(155, 28);
            this.keyLabel.TabIndex = 2;
            this.keyLabel.Text = "Press Shortcut Keys:";
            // 
            // keyTextBox
            // 
            this.keyTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.keyTextBox.Border.Class = "TextBoxBorder";
            this.keyTextBox.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.keyTextBox.Location = new System.Drawing.Point(13, 40);
            this.keyTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.Size = new System.Drawing.Size(344, 23);
            this.keyTextBox.TabIndex = 3;
            this.keyTextBox.ReadOnly = true;
            this.keyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyTextBox_KeyDown);
            this.keyTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.keyTextBox_KeyUp);
            // 
            // readOnlyLabel
            // 
            this.readOnlyLabel.BackgroundStyle.Class = "";
            this.readOnlyLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.readOnlyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.readOnlyLabel.ForeColor = System.Drawing.Color.Red;
            this.readOnlyLabel.Location = new System.Drawing.Point(291, 10);
            this.readOnlyLabel.Name = "readOnlyLabel";
            this.readOnlyLabel.Size = new System.Drawing.Size(183, 23);
            this.readOnlyLabel.TabIndex = 10;
            // 
            // usedTooltipLabel
            // 
            this.usedTooltipLabel.BackgroundStyle.Class = "";
            this.usedTooltipLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.usedTooltipLabel.Location = new System.Drawing.Point(16, 109);
            this.usedTooltipLabel.Name = "usedTooltipLabel";
            this.usedTooltipLabel.Size = new System.Drawing.Size(285, 23);
            this.usedTooltipLabel.TabIndex = 9;
            // 
            // usedLabel
            // 
            this.usedLabel.BackgroundStyle.Class = "";
            this.usedLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.usedLabel.Enabled = false;
            this.usedLabel.Location = new System.Drawing.Point(16, 75);
            this.usedLabel.Margin = new System.Windows.Forms.Padding(4);
            this.usedLabel.Name = "usedLabel";
            this.usedLabel.Size = new System.Drawing.Size(196, 28);
            this.usedLabel.TabIndex = 4;
            this.usedLabel.Text = "Shortcut Currently used by:";
            // 
            // imageLabel
            // 
            this.imageLabel.BackgroundStyle.Class = "";
            this.imageLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageLabel.Location = new System.Drawing.Point(307, 82);
            this.imageLabel.Name = "imageLabel";
            this.imageLabel.Size = new System.Drawing.Size(50, 50);
            this.imageLabel.TabIndex = 6;
            // 
            // shortcutListLabel
            // 
            this.shortcutListLabel.BackgroundStyle.Class = "";
            this.shortcutListLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.shortcutListLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.shortcutListLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline);
            this.shortcutListLabel.Location = new System.Drawing.Point(374, 110);
            this.shortcutListLabel.Name = "shortcutListLabel";
            this.shortcutListLabel.Size = new System.Drawing.Size(100, 32);
            this.shortcutListLabel.TabIndex = 11;
            this.shortcutListLabel.Text = "Shortcut List";
            this.shortcutListLabel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.shortcutListLabel.Click += new System.EventHandler(this.ShortcutListClick);
            // 
            // WND_AssignShortcutDlg
            // 
            this.AcceptButton = this.assignBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(486, 149);
            this.Controls.Add(this.shortcutListLabel);
            this.Controls.Add(this.readOnlyLabel);
            this.Controls.Add(this.usedTooltipLabel);
            this.Controls.Add(this.imageLabel);
            this.Controls.Add(this.usedLabel);
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.assignBtn);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "WND_AssignShortcutDlg";
            this.Text = "Assign Shortcut";
            this.Shown += new System.EventHandler(this.WND_AssignShortcutDlg_Shown);
            this.ResumeLayout(false);

        }
    }
}
