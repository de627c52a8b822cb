/*
 * Lets the user pick one input channel from a list and confirm it with OK. The caller assigns
 * InputChannels, shows the dialog, and then reads SelectedInputChannel. Showing through this type
 * sets TopMost and hiding clears it. The form also centers on the mouse pointer each time it
 * becomes visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talredex;
using UPLib;
using LNGM;

namespace REPEDIT
{
   public class InputChannelsDialog : WND_BaseForm
   {
      
      public InputChannelsDialog()
      {
         InitializeComponent();
         this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_INPUT_CHANNELS_TITLE");
         button1.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
         // Single selection means SelectedItem names at most one channel.
         this.listBox1.SelectionMode = SelectionMode.One;
         VisibleChanged+= new EventHandler(InputChannelsDialog_VisibleChanged);
      
      }
      /// <summary>
      /// Hides Form.ShowDialog rather than overriding it, so the TopMost handling needs a reference
      /// of this type.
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
       private void InputChannelsDialog_VisibleChanged(object sender, EventArgs e)
       {
           if (this.Visible)
           {
               CenterForm(Control.MousePosition);
           }
       }


        public List<string> InputChannels
        {
           set
           {
              // Binding replaces the list contents and the first channel is preselected; the list
              // must not be empty, since selecting index 0 of an empty ListBox throws.
              listBox1.DataSource = value;
              listBox1.SelectedIndex = 0;
           }
        }

       private void button1_Click(object sender, EventArgs e)
       {
         // OK ends the modal loop with DialogResult.OK, and the selection can still be read after
         // the dialog hides.
         DialogResult = DialogResult.OK;
         this.Hide();
       }

        protected override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {            
            base.UIFactorChanged(nFontSize, sName, eRes, nFactor, nOldFactor, nMonitor);            
            button1.Font = m_pMyAppearanceProperties.CurrFont;
            listBox1.Font = m_pMyAppearanceProperties.CurrFont;
        }

        public string SelectedInputChannel
        {
          get
          {
             // Returns null when nothing is selected or the selected item is not a string.
             return listBox1.SelectedItem as string;
          }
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(109, 231);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(0, 0);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(293, 212);
            this.listBox1.TabIndex = 1;
            // 
            // InputChannelsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 266);
            this.ControlBox = false;
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputChannelsDialog";
            this.ShowInTaskbar = false;
            this.Text = "Select Input Channel For Dictation";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Button button1;
        private ListBox listBox1;
       
    }
}
