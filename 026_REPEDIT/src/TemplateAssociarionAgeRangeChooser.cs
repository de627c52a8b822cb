/*
 * Modal dialog that lets the user pick a lower and an upper age bound, each between 0 and 1000,
 * and exposes them through two internal properties. The constructor localizes every caption
 * through LanguageSupport and clamps the incoming bounds into the spin boxes' range before
 * assigning them. OK closes with DialogResult.OK only when the lower bound does not exceed the
 * upper one; otherwise it shows a localized message and keeps the dialog open. Callers read
 * AgeRangeGreaterThan and AgeRangeSmallerThan after checking the dialog result.
 */
using System;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
	/// <summary>
	/// Summary description for TemplateAssociarionAgeRangeChooser.
	/// </summary>
	public class TemplateAssociarionAgeRangeChooser : ReportingBaseDialog
	{
        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private Label SmallerThanLabel;
        private Label greaterthanLabel;
        private NumericUpDown smallerThanNumericUpDown;
        private NumericUpDown greaterThanNumericUpDown;
        
        // ctor
        public TemplateAssociarionAgeRangeChooser(Form owner, int ageGreaterThan, int ageSmallerThan)
            : base(owner)
		{
            
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            /*Sets Textes in label according to languages support**/
            Text = LanguageSupport.Instance.GetGeneralString("IDS_CHOOSE_AGE_RANGE");
            greaterthanLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_AGE_GREATER_THAN");
            SmallerThanLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_AGE_SMALLER_THAN");
            btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            btnOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");

            
           

            
            // If the value is in de range 
            if (ageGreaterThan <= greaterThanNumericUpDown.Maximum && ageGreaterThan >= greaterThanNumericUpDown.Minimum)
            {
                // NumericUpDown throws ArgumentOutOfRangeException when Value is set outside
                // Minimum..Maximum, which is why values are clamped here; for example, 1500
                // becomes 1000 and -5 becomes 0.
                greaterThanNumericUpDown.Value = ageGreaterThan;
            }
            //if the value is greater than the max 
            else if (ageGreaterThan > greaterThanNumericUpDown.Maximum)
            {
                greaterThanNumericUpDown.Value = greaterThanNumericUpDown.Maximum;
            }
            //if the value is less than the min
            else 
            {
                greaterThanNumericUpDown.Value = greaterThanNumericUpDown.Minimum;
            }
            
            // If the value is in de range 
           if (ageSmallerThan <= smallerThanNumericUpDown.Maximum && ageSmallerThan >= smallerThanNumericUpDown.Minimum)
            {
                // The upper bound is clamped the same way; the two bounds are not compared with
                // each other here, so an inverted pair can appear until OK is pressed.
                smallerThanNumericUpDown.Value = ageSmallerThan;
            }
            //if the value is greater than the max 
            else if (ageSmallerThan > smallerThanNumericUpDown.Maximum)
            {
                smallerThanNumericUpDown.Value = smallerThanNumericUpDown.Maximum;
            }
            //if the value is less than the min
            else 
            {
                smallerThanNumericUpDown.Value = smallerThanNumericUpDown.Minimum;
            }

		}

        // getters
        internal int AgeRangeGreaterThan
        {
            // The decimal value is cast to int; these properties are meant to be read after the
            // dialog returns OK.
            get { return (int)greaterThanNumericUpDown.Value; }
        }
        internal int AgeRangeSmallerThan
        {
            get { return (int)smallerThanNumericUpDown.Value; }
        }

        // events
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Equal bounds are accepted; only a lower bound strictly above the upper one is
            // rejected, for example 30 and 20.
            if (greaterThanNumericUpDown.Value > smallerThanNumericUpDown.Value)
            {
                try
                {
                    string message = LanguageSupport.Instance.GetGeneralString("IDS_REP_INVALID_AGE_RANGE"); ;

                    int idResult = 0;
                    // Any failure while showing the message is swallowed, so the dialog simply
                    // stays open without a result; idResult is not read afterwards.
                    UIHelper.Instance.MessageBoxWithParent(string.Empty, 0, message, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, this.Handle, ref idResult);
                }
                catch { }
                
             
            }
            else
            {
                // Setting DialogResult ends a modal ShowDialog; the Close call also covers the
                // case where the form was shown modelessly.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, and the base class is
			// always called last.
			if( disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        /// <summary>
        /// Both spin boxes get a Maximum of 1000, a default Minimum of 0 and no decimal places,
        /// which is the range the constructor clamps against; OK is the accept button, so pressing
        /// Enter runs the same validation.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SmallerThanLabel = new System.Windows.Forms.Label();
            this.greaterthanLabel = new System.Windows.Forms.Label();
            this.smallerThanNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.greaterThanNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.smallerThanNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greaterThanNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(40, 87);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(163, 87);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SmallerThanLabel
            // 
            this.SmallerThanLabel.AutoSize = true;
            this.SmallerThanLabel.Location = new System.Drawing.Point(25, 53);
            this.SmallerThanLabel.Name = "SmallerThanLabel";
            this.SmallerThanLabel.Size = new System.Drawing.Size(106, 13);
            this.SmallerThanLabel.TabIndex = 10;
            this.SmallerThanLabel.Text = "Age Smaller Than:$$";
            // 
            // greaterthanLabel
            // 
            this.greaterthanLabel.AutoSize = true;
            this.greaterthanLabel.Location = new System.Drawing.Point(25, 20);
            this.greaterthanLabel.Name = "greaterthanLabel";
            this.greaterthanLabel.Size = new System.Drawing.Size(107, 13);
            this.greaterthanLabel.TabIndex = 8;
            this.greaterthanLabel.Text = "Age Greater Than:$$";
            // 
            // smallerThanNumericUpDown
            // 
            this.smallerThanNumericUpDown.Location = new System.Drawing.Point(147, 51);
            this.smallerThanNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.smallerThanNumericUpDown.Name = "smallerThanNumericUpDown";
            this.smallerThanNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this.smallerThanNumericUpDown.TabIndex = 2;
            this.smallerThanNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // greaterThanNumericUpDown
            // 
            this.greaterThanNumericUpDown.Location = new System.Drawing.Point(147, 18);
            this.greaterThanNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.greaterThanNumericUpDown.Name = "greaterThanNumericUpDown";
            this.greaterThanNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this.greaterThanNumericUpDown.TabIndex = 1;
            this.greaterThanNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TemplateAssociarionAgeRangeChooser
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 125);
            this.Controls.Add(this.greaterThanNumericUpDown);
            this.Controls.Add(this.smallerThanNumericUpDown);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.SmallerThanLabel);
            this.Controls.Add(this.greaterthanLabel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemplateAssociarionAgeRangeChooser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose Range Of Ages $$";
            ((System.ComponentModel.ISupportInitialize)(this.smallerThanNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greaterThanNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
