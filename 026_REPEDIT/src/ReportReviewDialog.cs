/*
 * Collects a rating from 1 to 5 and a free comment; the caller reads Rating and Comment after the
 * dialog closes.
 */
using System;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
    /// <summary>
    /// Lets the reviewer rate the report and leave a comment. OK keeps the rating and comment.
    /// </summary>
    public class ReportReviewDialog : ReportingBaseDialog
    {
        private Label labelRating;
        private NumericUpDown numericRating;
        private Label labelComment;
        private TextBox textComment;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Uses the base constructor without an owner, so ShowDialog(true) shows the dialog without
        /// an owner form.
        /// </summary>
        public ReportReviewDialog()
        {
            InitializeComponent();
            Text = LanguageSupport.Instance.GetString("reporting_review_rate_and_comment_text");
            btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
        }

        /// <summary>The rating given, 1 to 5.</summary>
        public int Rating
        {
            // The range and the starting value of 3 are set in InitializeComponent; the control
            // keeps Value within 1 to 5.
            get { return (int)numericRating.Value; }
        }

        /// <summary>The reviewer's comment.</summary>
        public string Comment
        {
            get { return textComment.Text; }
        }

        /// <summary>
        /// Rating and Comment can be read whatever the result, so callers check for OK before using
        /// them.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            labelRating = new Label();
            numericRating = new NumericUpDown();
            labelComment = new Label();
            textComment = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            labelRating.AutoSize = true;
            labelRating.Location = new System.Drawing.Point(20, 20);
            labelRating.Text = "Rating";
            numericRating.Location = new System.Drawing.Point(100, 18);
            numericRating.Minimum = 1;
            numericRating.Maximum = 5;
            numericRating.Value = 3;
            numericRating.Name = "numericRating";
            labelComment.AutoSize = true;
            labelComment.Location = new System.Drawing.Point(20, 52);
            labelComment.Text = "Comment";
            textComment.Location = new System.Drawing.Point(20, 72);
            textComment.Multiline = true;
            textComment.Name = "textComment";
            textComment.Size = new System.Drawing.Size(320, 80);
            btnOK.Location = new System.Drawing.Point(184, 164);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new System.Drawing.Point(265, 164);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(360, 204);
            Controls.Add(labelRating);
            Controls.Add(numericRating);
            Controls.Add(labelComment);
            Controls.Add(textComment);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "ReportReviewDialog";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
