namespace REPEDIT
{
    partial class ReportWithoutStudyDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.NameLabel = new System.Windows.Forms.Label();
            this.FamilyNameLabel = new System.Windows.Forms.Label();
            this.AccessionLabel = new System.Windows.Forms.Label();
            this.ModLabel = new System.Windows.Forms.Label();
            this.SiteIDLabel = new System.Windows.Forms.Label();
            this.PatientIDLabel = new System.Windows.Forms.Label();
            this.PatientFirstNameTextBox = new System.Windows.Forms.TextBox();
            this.PatientFamilyNameTextBox = new System.Windows.Forms.TextBox();
            this.AccessionTextBox = new System.Windows.Forms.TextBox();
            this.ModTextBox = new System.Windows.Forms.TextBox();
            this.SiteIDTextBox = new System.Windows.Forms.TextBox();
            this.PatientIDTextBox = new System.Windows.Forms.TextBox();
            this.CreateNewReportButton = new System.Windows.Forms.Button();
            this.CancelDialogButton = new System.Windows.Forms.Button();
            this.patientGroupBox = new System.Windows.Forms.GroupBox();
            this.patientFamilyNameValidatorLabel = new System.Windows.Forms.Label();
            this.patientFirstValidatorLabel = new System.Windows.Forms.Label();
            this.patientIdValidatorLabel = new System.Windows.Forms.Label();
            this.comboBoxGender = new System.Windows.Forms.ComboBox();
            this.birthDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.GenderLabel = new System.Windows.Forms.Label();
            this.BirthDateLabel = new System.Windows.Forms.Label();
            this.PatientMiddleNameTextBox = new System.Windows.Forms.TextBox();
            this.MiddleNamelabel = new System.Windows.Forms.Label();
            this.studyGroupBox = new System.Windows.Forms.GroupBox();
            this.accessionValidatorLabel = new System.Windows.Forms.Label();
            this.ProcedureCodelabel = new System.Windows.Forms.Label();
            this.ProcedureCodetextBox = new System.Windows.Forms.TextBox();
            this.StudyDatelabel = new System.Windows.Forms.Label();
            this.studyDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.StudyDesclabel = new System.Windows.Forms.Label();
            this.StudyDescTextBox = new System.Windows.Forms.TextBox();
            this.BodyPartLabel = new System.Windows.Forms.Label();
            this.BodyPartTextBox = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.patientGroupBox.SuspendLayout();
            this.studyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(21, 86);
            this.NameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(76, 17);
            this.NameLabel.TabIndex = 0;
            this.NameLabel.Text = "First Name";
            // 
            // FamilyNameLabel
            // 
            this.FamilyNameLabel.AutoSize = true;
            this.FamilyNameLabel.Location = new System.Drawing.Point(21, 168);
            this.FamilyNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.FamilyNameLabel.Name = "FamilyNameLabel";
            this.FamilyNameLabel.Size = new System.Drawing.Size(89, 17);
            this.FamilyNameLabel.TabIndex = 1;
            this.FamilyNameLabel.Text = "Family Name";
            // 
            // AccessionLabel
            // 
            this.AccessionLabel.AutoSize = true;
            this.AccessionLabel.Location = new System.Drawing.Point(18, 38);
            this.AccessionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.AccessionLabel.Name = "AccessionLabel";
            this.AccessionLabel.Size = new System.Drawing.Size(72, 17);
            this.AccessionLabel.TabIndex = 2;
            this.AccessionLabel.Text = "Accession";
            // 
            // ModLabel
            // 
            this.ModLabel.AutoSize = true;
            this.ModLabel.Location = new System.Drawing.Point(18, 78);
            this.ModLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ModLabel.Name = "ModLabel";
            this.ModLabel.Size = new System.Drawing.Size(60, 17);
            this.ModLabel.TabIndex = 3;
            this.ModLabel.Text = "Modality";
            // 
            // SiteIDLabel
            // 
            this.SiteIDLabel.AutoSize = true;
            this.SiteIDLabel.Location = new System.Drawing.Point(18, 238);
            this.SiteIDLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SiteIDLabel.Name = "SiteIDLabel";
            this.SiteIDLabel.Size = new System.Drawing.Size(49, 17);
            this.SiteIDLabel.TabIndex = 4;
            this.SiteIDLabel.Text = "Site ID";
            // 
            // PatientIDLabel
            // 
            this.PatientIDLabel.AutoSize = true;
            this.PatientIDLabel.Location = new System.Drawing.Point(21, 45);
            this.PatientIDLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PatientIDLabel.Name = "PatientIDLabel";
            this.PatientIDLabel.Size = new System.Drawing.Size(69, 17);
            this.PatientIDLabel.TabIndex = 5;
            this.PatientIDLabel.Text = "Patient ID";
            // 
            // PatientFirstNameTextBox
            // 
            this.PatientFirstNameTextBox.Location = new System.Drawing.Point(162, 80);
            this.PatientFirstNameTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.PatientFirstNameTextBox.Name = "PatientFirstNameTextBox";
            this.PatientFirstNameTextBox.Size = new System.Drawing.Size(160, 23);
            this.PatientFirstNameTextBox.TabIndex = 2;
            // 
            // PatientFamilyNameTextBox
            // 
            this.PatientFamilyNameTextBox.Location = new System.Drawing.Point(162, 162);
            this.PatientFamilyNameTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.PatientFamilyNameTextBox.Name = "PatientFamilyNameTextBox";
            this.PatientFamilyNameTextBox.Size = new System.Drawing.Size(160, 23);
            this.PatientFamilyNameTextBox.TabIndex = 4;
            // 
            // AccessionTextBox
            // 
            this.AccessionTextBox.Location = new System.Drawing.Point(174, 32);
            this.AccessionTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.AccessionTextBox.Name = "AccessionTextBox";
            this.AccessionTextBox.Size = new System.Drawing.Size(160, 23);
            this.AccessionTextBox.TabIndex = 7;
            // 
            // ModTextBox
            // 
            this.ModTextBox.Location = new System.Drawing.Point(174, 72);
            this.ModTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.ModTextBox.Name = "ModTextBox";
            this.ModTextBox.Size = new System.Drawing.Size(160, 23);
            this.ModTextBox.TabIndex = 8;
            // 
            // SiteIDTextBox
            // 
            this.SiteIDTextBox.Location = new System.Drawing.Point(174, 232);
            this.SiteIDTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.SiteIDTextBox.Name = "SiteIDTextBox";
            this.SiteIDTextBox.Size = new System.Drawing.Size(160, 23);
            this.SiteIDTextBox.TabIndex = 12;
            // 
            // PatientIDTextBox
            // 
            this.PatientIDTextBox.Location = new System.Drawing.Point(162, 39);
            this.PatientIDTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.PatientIDTextBox.Name = "PatientIDTextBox";
            this.PatientIDTextBox.Size = new System.Drawing.Size(160, 23);
            this.PatientIDTextBox.TabIndex = 1;
            // 
            // CreateNewReportButton
            // 
            this.CreateNewReportButton.Location = new System.Drawing.Point(290, 361);
            this.CreateNewReportButton.Margin = new System.Windows.Forms.Padding(4);
            this.CreateNewReportButton.Name = "CreateNewReportButton";
            this.CreateNewReportButton.Size = new System.Drawing.Size(196, 28);
            this.CreateNewReportButton.TabIndex = 11;
            this.CreateNewReportButton.Text = "Create New Report";
            this.CreateNewReportButton.UseVisualStyleBackColor = true;
            this.CreateNewReportButton.Click += new System.EventHandler(this.CreateNewReportButtonClick);
            // 
            // CancelDialogButton
            // 
            this.CancelDialogButton.Location = new System.Drawing.Point(549, 361);
            this.CancelDialogButton.Margin = new System.Windows.Forms.Padding(4);
            this.CancelDialogButton.Name = "CancelDialogButton";
            this.CancelDialogButton.Size = new System.Drawing.Size(100, 28);
            this.CancelDialogButton.TabIndex = 13;
            this.CancelDialogButton.Text = "Cancel";
            this.CancelDialogButton.UseVisualStyleBackColor = true;
            this.CancelDialogButton.Visible = false;
            this.CancelDialogButton.Click += new System.EventHandler(this.CancelButtonClick);
            // 
            // patientGroupBox
            // 
            this.patientGroupBox.Controls.Add(this.patientFamilyNameValidatorLabel);
            this.patientGroupBox.Controls.Add(this.patientFirstValidatorLabel);
            this.patientGroupBox.Controls.Add(this.patientIdValidatorLabel);
            this.patientGroupBox.Controls.Add(this.comboBoxGender);
            this.patientGroupBox.Controls.Add(this.birthDateTimePicker);
            this.patientGroupBox.Controls.Add(this.GenderLabel);
            this.patientGroupBox.Controls.Add(this.BirthDateLabel);
            this.patientGroupBox.Controls.Add(this.PatientMiddleNameTextBox);
            this.patientGroupBox.Controls.Add(this.MiddleNamelabel);
            this.patientGroupBox.Controls.Add(this.PatientFirstNameTextBox);
            this.patientGroupBox.Controls.Add(this.NameLabel);
            this.patientGroupBox.Controls.Add(this.FamilyNameLabel);
            this.patientGroupBox.Controls.Add(this.PatientFamilyNameTextBox);
            this.patientGroupBox.Controls.Add(this.PatientIDTextBox);
            this.patientGroupBox.Controls.Add(this.PatientIDLabel);
            this.patientGroupBox.Location = new System.Drawing.Point(12, 25);
            this.patientGroupBox.Name = "patientGroupBox";
            this.patientGroupBox.Size = new System.Drawing.Size(360, 319);
            this.patientGroupBox.TabIndex = 14;
            this.patientGroupBox.TabStop = false;
            this.patientGroupBox.Text = "Patient Info";
            // 
            // patientFamilyNameValidatorLabel
            // 
            this.patientFamilyNameValidatorLabel.AutoSize = true;
            this.patientFamilyNameValidatorLabel.ForeColor = System.Drawing.Color.Red;
            this.patientFamilyNameValidatorLabel.Location = new System.Drawing.Point(325, 162);
            this.patientFamilyNameValidatorLabel.Name = "patientFamilyNameValidatorLabel";
            this.patientFamilyNameValidatorLabel.Size = new System.Drawing.Size(13, 17);
            this.patientFamilyNameValidatorLabel.TabIndex = 15;
            this.patientFamilyNameValidatorLabel.Text = "*";
            // 
            // patientFirstValidatorLabel
            // 
            this.patientFirstValidatorLabel.AutoSize = true;
            this.patientFirstValidatorLabel.ForeColor = System.Drawing.Color.Red;
            this.patientFirstValidatorLabel.Location = new System.Drawing.Point(325, 80);
            this.patientFirstValidatorLabel.Name = "patientFirstValidatorLabel";
            this.patientFirstValidatorLabel.Size = new System.Drawing.Size(13, 17);
            this.patientFirstValidatorLabel.TabIndex = 14;
            this.patientFirstValidatorLabel.Text = "*";
            // 
            // patientIdValidatorLabel
            // 
            this.patientIdValidatorLabel.AutoSize = true;
            this.patientIdValidatorLabel.ForeColor = System.Drawing.Color.Red;
            this.patientIdValidatorLabel.Location = new System.Drawing.Point(325, 39);
            this.patientIdValidatorLabel.Name = "patientIdValidatorLabel";
            this.patientIdValidatorLabel.Size = new System.Drawing.Size(13, 17);
            this.patientIdValidatorLabel.TabIndex = 13;
            this.patientIdValidatorLabel.Text = "*";
            // 
            // comboBoxGender
            // 
            this.comboBoxGender.FormattingEnabled = true;
            this.comboBoxGender.Items.AddRange(new object[] {
            "F",
            "M",
            "O"});
            this.comboBoxGender.Location = new System.Drawing.Point(162, 203);
            this.comboBoxGender.Name = "comboBoxGender";
            this.comboBoxGender.Size = new System.Drawing.Size(160, 24);
            this.comboBoxGender.Sorted = true;
            this.comboBoxGender.TabIndex = 5;
            // 
            // birthDateTimePicker
            // 
            this.birthDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.birthDateTimePicker.Location = new System.Drawing.Point(162, 244);
            this.birthDateTimePicker.Name = "birthDateTimePicker";
            this.birthDateTimePicker.Size = new System.Drawing.Size(160, 23);
            this.birthDateTimePicker.TabIndex = 6;
            this.birthDateTimePicker.Value = new System.DateTime(2012, 7, 26, 0, 0, 0, 0);
            // 
            // GenderLabel
            // 
            this.GenderLabel.AutoSize = true;
            this.GenderLabel.Location = new System.Drawing.Point(21, 209);
            this.GenderLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.GenderLabel.Name = "GenderLabel";
            this.GenderLabel.Size = new System.Drawing.Size(56, 17);
            this.GenderLabel.TabIndex = 6;
            this.GenderLabel.Text = "Gender";
            // 
            // BirthDateLabel
            // 
            this.BirthDateLabel.AutoSize = true;
            this.BirthDateLabel.Location = new System.Drawing.Point(21, 250);
            this.BirthDateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.BirthDateLabel.Name = "BirthDateLabel";
            this.BirthDateLabel.Size = new System.Drawing.Size(71, 17);
            this.BirthDateLabel.TabIndex = 8;
            this.BirthDateLabel.Text = "Birth Date";
            // 
            // PatientMiddleNameTextBox
            // 
            this.PatientMiddleNameTextBox.Location = new System.Drawing.Point(162, 121);
            this.PatientMiddleNameTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.PatientMiddleNameTextBox.Name = "PatientMiddleNameTextBox";
            this.PatientMiddleNameTextBox.Size = new System.Drawing.Size(160, 23);
            this.PatientMiddleNameTextBox.TabIndex = 3;
            // 
            // MiddleNamelabel
            // 
            this.MiddleNamelabel.AutoSize = true;
            this.MiddleNamelabel.Location = new System.Drawing.Point(21, 127);
            this.MiddleNamelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MiddleNamelabel.Name = "MiddleNamelabel";
            this.MiddleNamelabel.Size = new System.Drawing.Size(90, 17);
            this.MiddleNamelabel.TabIndex = 11;
            this.MiddleNamelabel.Text = "Middle Name";
            // 
            // studyGroupBox
            // 
            this.studyGroupBox.Controls.Add(this.accessionValidatorLabel);
            this.studyGroupBox.Controls.Add(this.ProcedureCodelabel);
            this.studyGroupBox.Controls.Add(this.ProcedureCodetextBox);
            this.studyGroupBox.Controls.Add(this.StudyDatelabel);
            this.studyGroupBox.Controls.Add(this.studyDateTimePicker);
            this.studyGroupBox.Controls.Add(this.StudyDesclabel);
            this.studyGroupBox.Controls.Add(this.StudyDescTextBox);
            this.studyGroupBox.Controls.Add(this.BodyPartLabel);
            this.studyGroupBox.Controls.Add(this.BodyPartTextBox);
            this.studyGroupBox.Controls.Add(this.AccessionLabel);
            this.studyGroupBox.Controls.Add(this.ModLabel);
            this.studyGroupBox.Controls.Add(this.SiteIDLabel);
            this.studyGroupBox.Controls.Add(this.AccessionTextBox);
            this.studyGroupBox.Controls.Add(this.SiteIDTextBox);
            this.studyGroupBox.Controls.Add(this.ModTextBox);
            this.studyGroupBox.Location = new System.Drawing.Point(396, 25);
            this.studyGroupBox.Name = "studyGroupBox";
            this.studyGroupBox.Size = new System.Drawing.Size(360, 319);
            this.studyGroupBox.TabIndex = 15;
            this.studyGroupBox.TabStop = false;
            this.studyGroupBox.Text = "Study Details";
            // 
            // accessionValidatorLabel
            // 
            this.accessionValidatorLabel.AutoSize = true;
            this.accessionValidatorLabel.ForeColor = System.Drawing.Color.Red;
            this.accessionValidatorLabel.Location = new System.Drawing.Point(336, 32);
            this.accessionValidatorLabel.Name = "accessionValidatorLabel";
            this.accessionValidatorLabel.Size = new System.Drawing.Size(13, 17);
            this.accessionValidatorLabel.TabIndex = 19;
            this.accessionValidatorLabel.Text = "*";
            // 
            // ProcedureCodelabel
            // 
            this.ProcedureCodelabel.AutoSize = true;
            this.ProcedureCodelabel.Location = new System.Drawing.Point(18, 158);
            this.ProcedureCodelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ProcedureCodelabel.Name = "ProcedureCodelabel";
            this.ProcedureCodelabel.Size = new System.Drawing.Size(111, 17);
            this.ProcedureCodelabel.TabIndex = 18;
            this.ProcedureCodelabel.Text = "Procedure Code";
            // 
            // ProcedureCodetextBox
            // 
            this.ProcedureCodetextBox.Location = new System.Drawing.Point(174, 152);
            this.ProcedureCodetextBox.Margin = new System.Windows.Forms.Padding(4);
            this.ProcedureCodetextBox.Name = "ProcedureCodetextBox";
            this.ProcedureCodetextBox.Size = new System.Drawing.Size(160, 23);
            this.ProcedureCodetextBox.TabIndex = 10;
            // 
            // StudyDatelabel
            // 
            this.StudyDatelabel.AutoSize = true;
            this.StudyDatelabel.Location = new System.Drawing.Point(18, 278);
            this.StudyDatelabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.StudyDatelabel.Name = "StudyDatelabel";
            this.StudyDatelabel.Size = new System.Drawing.Size(78, 17);
            this.StudyDatelabel.TabIndex = 15;
            this.StudyDatelabel.Text = "Study Date";
            // 
            // studyDateTimePicker
            // 
            this.studyDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.studyDateTimePicker.Location = new System.Drawing.Point(174, 272);
            this.studyDateTimePicker.Name = "studyDateTimePicker";
            this.studyDateTimePicker.Size = new System.Drawing.Size(160, 23);
            this.studyDateTimePicker.TabIndex = 13;
            this.studyDateTimePicker.Value = new System.DateTime(2012, 6, 28, 14, 54, 8, 541);
            // 
            // StudyDesclabel
            // 
            this.StudyDesclabel.AutoSize = true;
            this.StudyDesclabel.Location = new System.Drawing.Point(18, 198);
            this.StudyDesclabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.StudyDesclabel.Name = "StudyDesclabel";
            this.StudyDesclabel.Size = new System.Drawing.Size(119, 17);
            this.StudyDesclabel.TabIndex = 13;
            this.StudyDesclabel.Text = "Study Description";
            // 
            // StudyDescTextBox
            // 
            this.StudyDescTextBox.Location = new System.Drawing.Point(174, 192);
            this.StudyDescTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.StudyDescTextBox.Name = "StudyDescTextBox";
            this.StudyDescTextBox.Size = new System.Drawing.Size(160, 23);
            this.StudyDescTextBox.TabIndex = 11;
            // 
            // BodyPartLabel
            // 
            this.BodyPartLabel.AutoSize = true;
            this.BodyPartLabel.Location = new System.Drawing.Point(18, 118);
            this.BodyPartLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.BodyPartLabel.Name = "BodyPartLabel";
            this.BodyPartLabel.Size = new System.Drawing.Size(70, 17);
            this.BodyPartLabel.TabIndex = 11;
            this.BodyPartLabel.Text = "Body Part";
            // 
            // BodyPartTextBox
            // 
            this.BodyPartTextBox.Location = new System.Drawing.Point(174, 112);
            this.BodyPartTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.BodyPartTextBox.Name = "BodyPartTextBox";
            this.BodyPartTextBox.Size = new System.Drawing.Size(160, 23);
            this.BodyPartTextBox.TabIndex = 9;
            // 
            // ReportWithoutStudyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 396);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Controls.Add(this.studyGroupBox);
            this.Controls.Add(this.patientGroupBox);
            this.Controls.Add(this.CancelDialogButton);
            this.Controls.Add(this.CreateNewReportButton);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportWithoutStudyDialog";
            this.Text = "Create Report Without Study";
            this.patientGroupBox.ResumeLayout(false);
            this.patientGroupBox.PerformLayout();
            this.studyGroupBox.ResumeLayout(false);
            this.studyGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label FamilyNameLabel;
        private System.Windows.Forms.Label AccessionLabel;
        private System.Windows.Forms.Label ModLabel;
        private System.Windows.Forms.Label SiteIDLabel;
        private System.Windows.Forms.Label PatientIDLabel;
        private System.Windows.Forms.TextBox PatientFirstNameTextBox;
        private System.Windows.Forms.TextBox PatientFamilyNameTextBox;
        private System.Windows.Forms.TextBox AccessionTextBox;
        private System.Windows.Forms.TextBox ModTextBox;
        private System.Windows.Forms.TextBox SiteIDTextBox;
        private System.Windows.Forms.TextBox PatientIDTextBox;
        private System.Windows.Forms.Button CreateNewReportButton;
        private System.Windows.Forms.Button CancelDialogButton;
        private System.Windows.Forms.GroupBox patientGroupBox;
        private System.Windows.Forms.GroupBox studyGroupBox;
        private System.Windows.Forms.Label StudyDesclabel;
        private System.Windows.Forms.TextBox StudyDescTextBox;
        private System.Windows.Forms.Label BodyPartLabel;
        private System.Windows.Forms.TextBox BodyPartTextBox;
        private System.Windows.Forms.Label StudyDatelabel;
        private System.Windows.Forms.DateTimePicker studyDateTimePicker;
        private System.Windows.Forms.Label ProcedureCodelabel;
        private System.Windows.Forms.TextBox ProcedureCodetextBox;
        private System.Windows.Forms.Label GenderLabel;
        private System.Windows.Forms.Label BirthDateLabel;
        private System.Windows.Forms.TextBox PatientMiddleNameTextBox;
        private System.Windows.Forms.Label MiddleNamelabel;
        private System.Windows.Forms.DateTimePicker birthDateTimePicker;
        private System.Windows.Forms.ComboBox comboBoxGender;
        private System.Windows.Forms.Label patientFamilyNameValidatorLabel;
        private System.Windows.Forms.Label patientFirstValidatorLabel;
        private System.Windows.Forms.Label patientIdValidatorLabel;
        private System.Windows.Forms.Label accessionValidatorLabel;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
