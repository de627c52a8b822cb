namespace Talredex
{
    partial class WND_SUVDataForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblDose;
        private System.Windows.Forms.Label lblGender;
        private System.Windows.Forms.Label lblAcquisitionTimeTitle;
        private System.Windows.Forms.Label lblAcquisitionTime;
        private System.Windows.Forms.Label lblPatientName;
        private System.Windows.Forms.ComboBox comboBoxGender;
        private System.Windows.Forms.ComboBox comboBoxWeight;
        private System.Windows.Forms.ComboBox comboBoxHeight;
        private System.Windows.Forms.ComboBox comboBoxDoes;
        private System.Windows.Forms.NumericUpDown numericUpDownWeight;
        private System.Windows.Forms.NumericUpDown numericUpDownHeight;
        private System.Windows.Forms.NumericUpDown numericUpDownDose;
        private System.Windows.Forms.NumericUpDown numericUpDownWeightOz;
        private System.Windows.Forms.NumericUpDown numericUpDownHeightInch;
        private System.Windows.Forms.Label lblWeightKgOrLb;
        private System.Windows.Forms.Label lblWeightOz;
        private System.Windows.Forms.Label lblHeightCmOrFt;
        private System.Windows.Forms.Label lblHeightInch;
        private System.Windows.Forms.Label lblDoseBqOrMci;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblInjectionTime;
        private System.Windows.Forms.DateTimePicker datePickerInjectionDate;
        private System.Windows.Forms.DateTimePicker timePickerInjectionTime;
        private System.Windows.Forms.Label lblUptakeTime;
        private System.Windows.Forms.Label lblDeltaTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNoGender;
        private System.Windows.Forms.Label lblDecayCorrectionTitle;
        private System.Windows.Forms.Label lblDecayCorrectionValue;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPatientName = new System.Windows.Forms.Label();
            this.lblAcquisitionTimeTitle = new System.Windows.Forms.Label();
            this.lblAcquisitionTime = new System.Windows.Forms.Label();
            this.lblGender = new System.Windows.Forms.Label();
            this.comboBoxGender = new System.Windows.Forms.ComboBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.comboBoxWeight = new System.Windows.Forms.ComboBox();
            this.numericUpDownWeight = new System.Windows.Forms.NumericUpDown();
            this.lblWeightKgOrLb = new System.Windows.Forms.Label();
            this.numericUpDownWeightOz = new System.Windows.Forms.NumericUpDown();
            this.lblWeightOz = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.comboBoxHeight = new System.Windows.Forms.ComboBox();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.lblHeightCmOrFt = new System.Windows.Forms.Label();
            this.numericUpDownHeightInch = new System.Windows.Forms.NumericUpDown();
            this.lblHeightInch = new System.Windows.Forms.Label();
            this.lblDose = new System.Windows.Forms.Label();
            this.comboBoxDoes = new System.Windows.Forms.ComboBox();
            this.numericUpDownDose = new System.Windows.Forms.NumericUpDown();
            this.lblDoseBqOrMci = new System.Windows.Forms.Label();
            this.lblInjectionTime = new System.Windows.Forms.Label();
            this.datePickerInjectionDate = new System.Windows.Forms.DateTimePicker();
            this.timePickerInjectionTime = new System.Windows.Forms.DateTimePicker();
            this.lblDecayCorrectionTitle = new System.Windows.Forms.Label();
            this.lblDecayCorrectionValue = new System.Windows.Forms.Label();
            this.lblUptakeTime = new System.Windows.Forms.Label();
            this.lblDeltaTime = new System.Windows.Forms.Label();
            this.lblNoGender = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeightOz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeightInch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDose)).BeginInit();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.lblName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPatientName, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAcquisitionTimeTitle, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAcquisitionTime, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblGender, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxGender, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblWeight, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxWeight, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownWeight, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblWeightKgOrLb, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownWeightOz, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblWeightOz, 6, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblHeight, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxHeight, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownHeight, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblHeightCmOrFt, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownHeightInch, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblHeightInch, 6, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblDose, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxDoes, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownDose, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblDoseBqOrMci, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblInjectionTime, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.datePickerInjectionDate, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.timePickerInjectionTime, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblDecayCorrectionTitle, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblDecayCorrectionValue, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblUptakeTime, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblDeltaTime, 2, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(409, 289);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AccessibleName = "";
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblName.Location = new System.Drawing.Point(16, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 18);
            this.lblName.TabIndex = 0;
            this.lblName.Tag = "";
            // 
            // lblPatientName
            // 
            this.lblPatientName.AccessibleName = "";
            this.lblPatientName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPatientName.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblPatientName, 4);
            this.lblPatientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblPatientName.Location = new System.Drawing.Point(106, 20);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Size = new System.Drawing.Size(0, 17);
            this.lblPatientName.TabIndex = 1;
            this.lblPatientName.Tag = "";
            // 
            // lblAcquisitionTimeTitle
            // 
            this.lblAcquisitionTimeTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAcquisitionTimeTitle.AutoSize = true;
            this.lblAcquisitionTimeTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblAcquisitionTimeTitle.Location = new System.Drawing.Point(16, 50);
            this.lblAcquisitionTimeTitle.Name = "lblAcquisitionTimeTitle";
            this.lblAcquisitionTimeTitle.Size = new System.Drawing.Size(0, 18);
            this.lblAcquisitionTimeTitle.TabIndex = 0;
            // 
            // lblAcquisitionTime
            // 
            this.lblAcquisitionTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAcquisitionTime.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblAcquisitionTime, 4);
            this.lblAcquisitionTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblAcquisitionTime.Location = new System.Drawing.Point(106, 50);
            this.lblAcquisitionTime.Name = "lblAcquisitionTime";
            this.lblAcquisitionTime.Size = new System.Drawing.Size(0, 18);
            this.lblAcquisitionTime.TabIndex = 0;
            // 
            // lblGender
            // 
            this.lblGender.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGender.AutoSize = true;
            this.lblGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblGender.Location = new System.Drawing.Point(16, 170);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new System.Drawing.Size(0, 18);
            this.lblGender.TabIndex = 6;
            // 
            // comboBoxGender
            // 
            this.comboBoxGender.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGender.FormattingEnabled = true;
            this.comboBoxGender.Location = new System.Drawing.Point(106, 168);
            this.comboBoxGender.Name = "comboBoxGender";
            this.comboBoxGender.Size = new System.Drawing.Size(80, 21);
            this.comboBoxGender.TabIndex = 7;
            this.comboBoxGender.SelectedIndexChanged += new System.EventHandler(this.comboBoxGender_SelectedIndexChanged);
            // 
            // lblWeight
            // 
            this.lblWeight.AccessibleName = "";
            this.lblWeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWeight.AutoSize = true;
            this.lblWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblWeight.Location = new System.Drawing.Point(16, 200);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(0, 18);
            this.lblWeight.TabIndex = 8;
            this.lblWeight.Tag = "";
            // 
            // comboBoxWeight
            // 
            this.comboBoxWeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeight.FormattingEnabled = true;
            this.comboBoxWeight.Location = new System.Drawing.Point(106, 198);
            this.comboBoxWeight.Name = "comboBoxWeight";
            this.comboBoxWeight.Size = new System.Drawing.Size(80, 21);
            this.comboBoxWeight.TabIndex = 8;
            this.comboBoxWeight.SelectedIndexChanged += new System.EventHandler(this.comboBoxWeight_TextChanged);
            // 
            // numericUpDownWeight
            // 
            this.numericUpDownWeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownWeight.DecimalPlaces = 1;
            this.numericUpDownWeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownWeight.Location = new System.Drawing.Point(196, 199);
            this.numericUpDownWeight.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.numericUpDownWeight.Name = "numericUpDownWeight";
            this.numericUpDownWeight.Size = new System.Drawing.Size(69, 20);
            this.numericUpDownWeight.TabIndex = 11;
            // 
            // lblWeightKgOrLb
            // 
            this.lblWeightKgOrLb.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWeightKgOrLb.AutoSize = true;
            this.lblWeightKgOrLb.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblWeightKgOrLb.Location = new System.Drawing.Point(271, 200);
            this.lblWeightKgOrLb.Name = "lblWeightKgOrLb";
            this.lblWeightKgOrLb.Size = new System.Drawing.Size(0, 18);
            this.lblWeightKgOrLb.TabIndex = 16;
            // 
            // numericUpDownWeightOz
            // 
            this.numericUpDownWeightOz.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownWeightOz.Location = new System.Drawing.Point(301, 199);
            this.numericUpDownWeightOz.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.numericUpDownWeightOz.Name = "numericUpDownWeightOz";
            this.numericUpDownWeightOz.Size = new System.Drawing.Size(69, 20);
            this.numericUpDownWeightOz.TabIndex = 14;
            this.numericUpDownWeightOz.Visible = false;
            // 
            // lblWeightOz
            // 
            this.lblWeightOz.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWeightOz.AutoSize = true;
            this.lblWeightOz.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblWeightOz.Location = new System.Drawing.Point(376, 200);
            this.lblWeightOz.Name = "lblWeightOz";
            this.lblWeightOz.Size = new System.Drawing.Size(0, 18);
            this.lblWeightOz.TabIndex = 17;
            this.lblWeightOz.Visible = false;
            // 
            // lblHeight
            // 
            this.lblHeight.AccessibleName = "";
            this.lblHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHeight.AutoSize = true;
            this.lblHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblHeight.Location = new System.Drawing.Point(16, 230);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(0, 18);
            this.lblHeight.TabIndex = 18;
            this.lblHeight.Tag = "";
            // 
            // comboBoxHeight
            // 
            this.comboBoxHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHeight.FormattingEnabled = true;
            this.comboBoxHeight.Location = new System.Drawing.Point(106, 228);
            this.comboBoxHeight.Name = "comboBoxHeight";
            this.comboBoxHeight.Size = new System.Drawing.Size(80, 21);
            this.comboBoxHeight.TabIndex = 10;
            this.comboBoxHeight.SelectedIndexChanged += new System.EventHandler(this.comboBoxHeight_TextChanged);
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownHeight.Location = new System.Drawing.Point(196, 229);
            this.numericUpDownHeight.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.numericUpDownHeight.Size = new System.Drawing.Size(69, 20);
            this.numericUpDownHeight.TabIndex = 12;
            // 
            // lblHeightCmOrFt
            // 
            this.lblHeightCmOrFt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHeightCmOrFt.AutoSize = true;
            this.lblHeightCmOrFt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblHeightCmOrFt.Location = new System.Drawing.Point(271, 230);
            this.lblHeightCmOrFt.Name = "lblHeightCmOrFt";
            this.lblHeightCmOrFt.Size = new System.Drawing.Size(0, 18);
            this.lblHeightCmOrFt.TabIndex = 18;
            // 
            // numericUpDownHeightInch
            // 
            this.numericUpDownHeightInch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownHeightInch.Location = new System.Drawing.Point(301, 229);
            this.numericUpDownHeightInch.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.numericUpDownHeightInch.Name = "numericUpDownHeightInch";
            this.numericUpDownHeightInch.Size = new System.Drawing.Size(69, 20);
            this.numericUpDownHeightInch.TabIndex = 15;
            this.numericUpDownHeightInch.Visible = false;
            // 
            // lblHeightInch
            // 
            this.lblHeightInch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHeightInch.AutoSize = true;
            this.lblHeightInch.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblHeightInch.Location = new System.Drawing.Point(376, 230);
            this.lblHeightInch.Name = "lblHeightInch";
            this.lblHeightInch.Size = new System.Drawing.Size(0, 18);
            this.lblHeightInch.TabIndex = 19;
            this.lblHeightInch.Visible = false;
            // 
            // lblDose
            // 
            this.lblDose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDose.AutoSize = true;
            this.lblDose.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDose.Location = new System.Drawing.Point(16, 262);
            this.lblDose.Name = "lblDose";
            this.lblDose.Size = new System.Drawing.Size(0, 18);
            this.lblDose.TabIndex = 5;
            // 
            // comboBoxDoes
            // 
            this.comboBoxDoes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBoxDoes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDoes.FormattingEnabled = true;
            this.comboBoxDoes.Location = new System.Drawing.Point(106, 261);
            this.comboBoxDoes.Name = "comboBoxDoes";
            this.comboBoxDoes.Size = new System.Drawing.Size(80, 21);
            this.comboBoxDoes.TabIndex = 9;
            this.comboBoxDoes.SelectedIndexChanged += new System.EventHandler(this.comboBoxDose_TextChanged);
            // 
            // numericUpDownDose
            // 
            this.numericUpDownDose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownDose.Location = new System.Drawing.Point(196, 261);
            this.numericUpDownDose.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.numericUpDownDose.Name = "numericUpDownDose";
            this.numericUpDownDose.Size = new System.Drawing.Size(69, 20);
            this.numericUpDownDose.TabIndex = 13;
            // 
            // lblDoseBqOrMci
            // 
            this.lblDoseBqOrMci.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDoseBqOrMci.AutoSize = true;
            this.lblDoseBqOrMci.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDoseBqOrMci.Location = new System.Drawing.Point(271, 262);
            this.lblDoseBqOrMci.Name = "lblDoseBqOrMci";
            this.lblDoseBqOrMci.Size = new System.Drawing.Size(0, 18);
            this.lblDoseBqOrMci.TabIndex = 20;
            // 
            // lblInjectionTime
            // 
            this.lblInjectionTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInjectionTime.AutoSize = true;
            this.lblInjectionTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblInjectionTime.Location = new System.Drawing.Point(16, 80);
            this.lblInjectionTime.Name = "lblInjectionTime";
            this.lblInjectionTime.Size = new System.Drawing.Size(0, 18);
            this.lblInjectionTime.TabIndex = 23;
            // 
            // datePickerInjectionDate
            // 
            this.datePickerInjectionDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.datePickerInjectionDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datePickerInjectionDate.Location = new System.Drawing.Point(106, 79);
            this.datePickerInjectionDate.Name = "datePickerInjectionDate";
            this.datePickerInjectionDate.ShowUpDown = true;
            this.datePickerInjectionDate.Size = new System.Drawing.Size(80, 20);
            this.datePickerInjectionDate.TabIndex = 24;
            this.datePickerInjectionDate.ValueChanged += new System.EventHandler(this.timePickerInjectionTime_ValueChanged);
            // 
            // timePickerInjectionTime
            // 
            this.timePickerInjectionTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.timePickerInjectionTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timePickerInjectionTime.Location = new System.Drawing.Point(196, 79);
            this.timePickerInjectionTime.Name = "timePickerInjectionTime";
            this.timePickerInjectionTime.ShowUpDown = true;
            this.timePickerInjectionTime.Size = new System.Drawing.Size(69, 20);
            this.timePickerInjectionTime.TabIndex = 24;
            this.timePickerInjectionTime.ValueChanged += new System.EventHandler(this.timePickerInjectionTime_ValueChanged);
            // 
            // lblDecayCorrectionTitle
            // 
            this.lblDecayCorrectionTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDecayCorrectionTitle.AutoSize = true;
            this.lblDecayCorrectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDecayCorrectionTitle.Location = new System.Drawing.Point(16, 110);
            this.lblDecayCorrectionTitle.Name = "lblDecayCorrectionTitle";
            this.lblDecayCorrectionTitle.Size = new System.Drawing.Size(0, 18);
            this.lblDecayCorrectionTitle.TabIndex = 30;
            // 
            // lblDecayCorrectionValue
            // 
            this.lblDecayCorrectionValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDecayCorrectionValue.AutoSize = true;
            this.lblDecayCorrectionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDecayCorrectionValue.Location = new System.Drawing.Point(106, 110);
            this.lblDecayCorrectionValue.Name = "lblDecayCorrectionValue";
            this.lblDecayCorrectionValue.Size = new System.Drawing.Size(0, 18);
            this.lblDecayCorrectionValue.TabIndex = 31;
            // 
            // lblUptakeTime
            // 
            this.lblUptakeTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUptakeTime.AutoSize = true;
            this.lblUptakeTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblUptakeTime.Location = new System.Drawing.Point(16, 140);
            this.lblUptakeTime.Name = "lblUptakeTime";
            this.lblUptakeTime.Size = new System.Drawing.Size(0, 18);
            this.lblUptakeTime.TabIndex = 25;
            // 
            // lblDeltaTime
            // 
            this.lblDeltaTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDeltaTime.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblDeltaTime, 4);
            this.lblDeltaTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDeltaTime.Location = new System.Drawing.Point(106, 140);
            this.lblDeltaTime.Name = "lblDeltaTime";
            this.lblDeltaTime.Size = new System.Drawing.Size(0, 18);
            this.lblDeltaTime.TabIndex = 26;
            // 
            // lblNoGender
            // 
            this.lblNoGender.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNoGender.AutoSize = true;
            this.lblNoGender.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblNoGender.ForeColor = System.Drawing.Color.Red;
            this.lblNoGender.Location = new System.Drawing.Point(16, 301);
            this.lblNoGender.Name = "lblNoGender";
            this.lblNoGender.Size = new System.Drawing.Size(0, 18);
            this.lblNoGender.TabIndex = 29;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(125, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(215, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(0, 347);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(410, 28);
            this.panel1.TabIndex = 30;
            // 
            // WND_SUVDataForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 377);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblNoGender);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WND_SUVDataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeightOz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeightInch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDose)).EndInit();
            panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
