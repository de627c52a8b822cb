/*
 * Asks how to close with unsaved report and study (RIS) changes and reports the choice through
 * DialogResult. Yes comes from the save-all or save-draft button, Ignore from save study data, No
 * from discard, and Cancel from cancel. The constructor localizes the texts and settles the Cancel
 * button. The caller then calls SetDialogView with what changed, so the message, the visible
 * buttons and their positions match, and reads DialogResult after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LNGM;


namespace REPEDIT
{
    public class ConfirmDismissDialogWithRIS1 : ReportingBaseDialog
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button btnSaveRis;
        private System.Windows.Forms.Button btnDiscard;
        private System.Windows.Forms.Label labelQ;
        #endregion

        #region Construction
        /// <summary>
        /// Constructer
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="onClientDisconnection">true - when the dialog is shown because of a client disconnection event, false - otherwise</param>
        public ConfirmDismissDialogWithRIS1(System.Windows.Forms.Form owner, bool onClientDisconnection)
            : base(owner)
        {
            InitializeComponent();
            
            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_DISMISS_WITH_RIS_TITLE");
            this.labelQ.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_DISMISS_WITH_RIS_QWHAT");
            this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            this.btnYes.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_DISMISS_WITH_RIS_SAVE_ALL");
            this.btnDiscard.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_DISMISS_WITH_RIS_DISCARD");;
            this.btnSaveRis.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_DISMISS_WITH_RIS_SAVE_DATA");


            // Under URL login Cancel is hidden; the context string must equal "URL" exactly.
            string userLoginApp = new UTL2Lib.UTL2_ContextClass().GetStrValue("user_login_application");
            if (!string.IsNullOrEmpty(userLoginApp) && userLoginApp == "URL")
            {
                //in case of user access by URL hide Cancel button
                this.btnCancel.Enabled = false;
                this.btnCancel.Visible = false;
            }
            else
            {
                //By default we show Cancel button
                this.btnCancel.Enabled = true;
                this.btnCancel.Visible = true;
            }
            // Runs after the URL branch and overrides only Enabled, so a disconnection disables
            // Cancel even where it is shown, and a hidden Cancel stays hidden.
            this.btnCancel.Enabled = !onClientDisconnection; //when onClientDisconnection is true Cancel button is disabled

			this.IsBringDesktopToFront = true;
        }
        #endregion

        #region Dialog content
        /// <summary>
        /// Sets the dialog content
        /// </summary>
        /// <param name="bRisHasChanged">
        /// True if the RIS fields data has changed (and not saved), false otherwise.
        /// </param>
        /// <param name="bReportHasChanged">
        /// True if the report has changed (and not saved), false otherwise.
        /// </param>
        public void SetDialogView(bool bRisHasChanged, bool bReportHasChanged)
        {
            
            // With neither flag set no branch runs, so the buttons keep their designer layout and
            // the label is only made visible.
            labelMessage.Visible = true;
            if (bRisHasChanged & bReportHasChanged)
            {
                labelMessage.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_DISMISS_WITH_RIS_QBOTH");
                btnYes.Visible = true;
                btnSaveRis.Visible = true;
                btnYes.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_DISMISS_WITH_RIS_SAVE_ALL");
            }
            else if (bReportHasChanged)
            {
                labelMessage.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_DISMISS_WITH_RIS_QREPORT");
                btnYes.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_DISMISS_WITH_RIS_SAVE_DRAFT");
                btnYes.Visible = true;
                btnSaveRis.Visible = false;
                // With study data unchanged its button is hidden and the others slide right to
                // fill the gap: Cancel moves from designer x 32 to Discard's 137, and Discard
                // moves to the save-study slot at 241, leaving Yes at 345. Each move reads a slot
                // before it is overwritten, so the order matters.
                btnCancel.Location = btnDiscard.Location;
                btnDiscard.Location = btnSaveRis.Location;
            }
            else if (bRisHasChanged)
            {
                labelMessage.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_DISMISS_WITH_RIS_QSTUDY");
                btnYes.Visible = false;
                btnSaveRis.Visible = true;
                // Here Yes is hidden, so all three shift: Cancel to 137, Discard to 241, and save
                // study data into Yes's slot at 345.
                btnCancel.Location = btnDiscard.Location;
                btnDiscard.Location = btnSaveRis.Location;
                btnSaveRis.Location = btnYes.Location;
            }
        }
        #endregion

        #region Event Handlers
        private void btnYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnDiscard_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Ignore is used to mean save study data only.
        /// </summary>
        private void btnSaveRis_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
            this.Close();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Releases the designer container, if any, before the base dialog cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and texts; the constructor replaces the title and button texts with
        /// localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnYes = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.btnSaveRis = new System.Windows.Forms.Button();
            this.btnDiscard = new System.Windows.Forms.Button();
            this.labelQ = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(345, 83);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(98, 34);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Save all changes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(32, 83);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 34);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(29, 29);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(230, 13);
            this.labelMessage.TabIndex = 5;
            this.labelMessage.Text = "Changes were made - what do you want to do?";
            // 
            // btnSaveRis
            // 
            this.btnSaveRis.Location = new System.Drawing.Point(241, 83);
            this.btnSaveRis.Name = "btnSaveRis";
            this.btnSaveRis.Size = new System.Drawing.Size(98, 34);
            this.btnSaveRis.TabIndex = 1;
            this.btnSaveRis.Text = "Save study data";
            this.btnSaveRis.UseVisualStyleBackColor = true;
            this.btnSaveRis.Click += new System.EventHandler(this.btnSaveRis_Click);
            // 
            // btnDiscard
            // 
            this.btnDiscard.Location = new System.Drawing.Point(137, 83);
            this.btnDiscard.Name = "btnDiscard";
            this.btnDiscard.Size = new System.Drawing.Size(98, 34);
            this.btnDiscard.TabIndex = 2;
            this.btnDiscard.Text = "Discard changes";
            this.btnDiscard.UseVisualStyleBackColor = true;
            this.btnDiscard.Click += new System.EventHandler(this.btnDiscard_Click);
            // 
            // labelQ
            // 
            this.labelQ.AutoSize = true;
            this.labelQ.Location = new System.Drawing.Point(29, 46);
            this.labelQ.Name = "labelQ";
            this.labelQ.Size = new System.Drawing.Size(16, 13);
            this.labelQ.TabIndex = 6;
            this.labelQ.Text = "[ ]";
            // 
            // ConfirmDismissDialogWithRIS1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 142);
            this.Controls.Add(this.labelQ);
            this.Controls.Add(this.btnDiscard);
            this.Controls.Add(this.btnSaveRis);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmDismissDialogWithRIS1";
            this.Text = "Save Changes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
