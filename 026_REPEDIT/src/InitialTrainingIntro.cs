/*
 * Shows a localized introduction to initial training in a read-only, borderless text box with a
 * single OK button. The dialog stays topmost while shown through its own ShowDialog and centers
 * itself on the mouse pointer whenever it becomes visible. On OK it returns DialogResult.OK and
 * hides.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talredex;
using UPLib;
using LNGM;
using UILib;

namespace REPEDIT
{
   public class InitialTrainingIntro : ReportingBaseDialog
   {

       public InitialTrainingIntro() : base()
      {
         // Designer placeholder texts are replaced with localized ones after InitializeComponent
         // creates the controls.
         InitializeComponent();          
         this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_INITIAL_TRAINING_INTRO");         
         this.textBox1.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_INITIAL_TRAINING");
         button1.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
         VisibleChanged+= new EventHandler(InitialTrainingIntro_VisibleChanged);
      }
       protected override void Dialog_Load(object sender, EventArgs e)
       {
           base.Dialog_Load(sender, e);
           // Matching the form's background makes the borderless text box look like plain text on
           // the dialog.
           this.textBox1.BackColor = this.BackColor;
       }
      /// <summary>
      /// Hides Form.ShowDialog rather than overriding it, so the TopMost handling applies only when
      /// called through a reference of this type.
      /// </summary>
      public void ShowDialog()
      {         
         this.TopMost = true;
         base.ShowDialog();
      }
      public void Hide()
      {
         this.TopMost = false;
         base.Hide();
      }

        private void InitialTrainingIntro_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
               // Runs each time the dialog is shown and places it around the current mouse
               // position.
               CenterForm(Control.MousePosition);
            }
        }        
        
        private void button1_Click(object sender, EventArgs e)
        {
          // Setting DialogResult ends a modal ShowDialog; the Hide call also clears TopMost.
          DialogResult = DialogResult.OK;
          this.Hide();
        }

        protected override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
           base.UIFactorChanged(nFontSize, sName, eRes, nFactor, nOldFactor, nMonitor);
           // After the base class rescales, both controls take the current appearance font.
           this.textBox1.Font = m_pMyAppearanceProperties.CurrFont;
           button1.Font = m_pMyAppearanceProperties.CurrFont;
        }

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
           this.button1 = new System.Windows.Forms.Button();
           this.textBox1 = new System.Windows.Forms.TextBox();
           this.SuspendLayout();
           // 
           // button1
           // 
           this.button1.Location = new System.Drawing.Point(255, 225);
           this.button1.Name = "button1";
           this.button1.Size = new System.Drawing.Size(75, 23);
           this.button1.TabIndex = 5;
           this.button1.Text = "button1";
           this.button1.UseVisualStyleBackColor = true;
           this.button1.Click += new System.EventHandler(this.button1_Click);
           // 
           // textBox1
           // 
           this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
           this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
           this.textBox1.Location = new System.Drawing.Point(13, 13);
           this.textBox1.Multiline = true;
           this.textBox1.Name = "textBox1";
           this.textBox1.ReadOnly = true;
           this.textBox1.Size = new System.Drawing.Size(560, 171);
           this.textBox1.TabIndex = 6;
           // 
           // InitialTrainingIntro
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.ClientSize = new System.Drawing.Size(585, 276);
           this.ControlBox = false;
           this.Controls.Add(this.textBox1);
           this.Controls.Add(this.button1);
           this.MaximizeBox = false;
           this.MinimizeBox = false;
           this.Name = "InitialTrainingIntro";
           this.ShowInTaskbar = false;
           this.Text = "InitialTrainingIntro";
           this.ResumeLayout(false);
           this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Button button1;
        private TextBox textBox1;
       
    }
}
