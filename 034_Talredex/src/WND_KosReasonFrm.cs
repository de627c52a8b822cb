/*
 * Modal dialog that asks the user to pick a reason from a drop-down list, type a comment and tick
 * a don't-show-again box. Callers fill the list with AddReason and may preselect an entry with
 * SelectReason. They then open the dialog through the positioning ShowDialog overload and read
 * back the index, the comment and the checkbox. Captions come from LanguageSupport and replace the
 * designer text. When the scale factor changes, the form is resized by the new factor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using LNGM;
using CFGLib;

namespace Talredex
{
    public class WND_KosReasonFrm : WND_BaseMultiMon
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.ComboBox cmbReason;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox cbDontShow;
        private System.Windows.Forms.Label label2;

        public WND_KosReasonFrm() : base(true)
        {
            InitializeComponent();
            // This must follow InitializeComponent because it overwrites the designer captions.
            // lblReason gets no caption here and keeps its empty text.
            LocalizeControls();
        }

        new public DialogResult ShowDialog(IWin32Window owner, int x, int y, AnchorStyles anchor)
        {
            // The anchor and the requested point are set before SetFormPosition is called with the
            // top-right position and the layout-area clipping type.
            AnchoredPosition = anchor;
            m_WndMultiMon.Location = new Point(x, y);
            SetFormPosition((UILib.UI_SpecialMonitors)9994, AWINLib.AWIN_ClippingType.AWIN_LAYOUT_AREA, UILib.UI_Position.UI_POSITION_TOP_RIGHT);
            
            return ShowDialog(owner);
        }

        #region IWndBase implementation
        /// <summary>
        /// Handle monitor factor changes.
        /// </summary>
        /// <param name="nFontSize"></param>
        /// <param name="sName"></param>
        /// <param name="eRes"></param>
        /// <param name="nFactor"></param>
        /// <param name="nOldFactor"></param>
        /// <param name="nMonitor"></param>
        protected override void UIFactorChanged(float nFontSize, string sName, UPLib.MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            ResizeByFactor(nFactor);
        }
        #endregion

        protected void LocalizeControls()
        {
            lblComment.Text = LanguageSupport.Instance.GetString("kos_reason_comment");
            Text = LanguageSupport.Instance.GetString("kos_reason_key_image_reason");
            btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            btnOk.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
            label2.Text = LanguageSupport.Instance.GetString("kos_reason_purpose");
            cbDontShow.Text = LanguageSupport.Instance.GetString("kos_reason_dont_show_again");
        }

        public void AddReason(string reason)
        {
            this.cmbReason.Items.Add(reason);
        }

        public int GetSelectedReasonIndex()
        {
            // Returns -1 when nothing is selected; the drop-down list style allows no typed text.
            return this.cmbReason.SelectedIndex;
        }

        public string GetComment()
        {
            return txtComment.Text;
        }

        public void SelectReason(int index)
        {
            // The index must be -1 or a valid position among the items added through AddReason;
            // any other value makes ComboBox throw.
            this.cmbReason.SelectedIndex = index;
        }

        public bool DoNotShow()
        {
            return cbDontShow.Checked;
        }

        public void CheckDoNotShow()
        {
            cbDontShow.Checked = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblReason = new System.Windows.Forms.Label();
            this.cmbReason = new System.Windows.Forms.ComboBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbDontShow = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // lblReason
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(12, 18);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(0, 13);
            this.lblReason.TabIndex = 0;
            // cmbReason
            this.cmbReason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReason.FormattingEnabled = true;
            this.cmbReason.Location = new System.Drawing.Point(15, 34);
            this.cmbReason.Name = "cmbReason";
            this.cmbReason.Size = new System.Drawing.Size(249, 21);
            this.cmbReason.TabIndex = 1;
            // lblComment
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(12, 70);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(54, 13);
            this.lblComment.TabIndex = 2;
            this.lblComment.Text = "Comment:";
            // txtComment
            this.txtComment.Location = new System.Drawing.Point(15, 86);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(249, 60);
            this.txtComment.TabIndex = 3;
            // btnOk
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(15, 194);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 33);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(174, 194);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 33);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // cbDontShow
            this.cbDontShow.AutoSize = true;
            this.cbDontShow.Location = new System.Drawing.Point(15, 171);
            this.cbDontShow.Name = "cbDontShow";
            this.cbDontShow.Size = new System.Drawing.Size(158, 17);
            this.cbDontShow.TabIndex = 6;
            this.cbDontShow.Text = "@@ Don't show this dialog again";
            this.cbDontShow.UseVisualStyleBackColor = true;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "@@ Purpose:";
            // WND_KosReasonFrm
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(282, 232);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbDontShow);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.cmbReason);
            this.Controls.Add(this.lblReason);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WND_KosReasonFrm";
            this.Text = "Key Image Reason";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
