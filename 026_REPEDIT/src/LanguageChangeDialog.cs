/*
 * Borderless popup that lists the given language configurations, sizes itself to fit the longest
 * entry, and reports the one the user picks. The constructor fills the list and selects the
 * current language before it subscribes to SelectedIndexChanged, so that initial selection raises
 * no event. ShowDialogFromCursor places the window so its lower-right corner sits at the mouse
 * pointer and shows it modelessly. Picking an entry closes the popup and then invokes
 * OnSelectedLanguage, while losing focus closes it without notifying anyone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talredex;
using REPINFRA;
using Infra;
using UILib;

namespace REPEDIT
{
    public class LanguageChangeDialog : WND_BaseForm
    {
        public EventHandler<LanguageConfig> OnSelectedLanguage;
        private System.ComponentModel.IContainer components;
        private ListBox listBox1;

        public LanguageChangeDialog(List<LanguageConfig> allLanguages, LanguageConfig selected)
        {
            InitializeComponent();
            allLanguages.ForEach(item => { listBox1.Items.Add(item); });
            listBox1.SelectedItem = selected;
            listBox1.SelectedIndexChanged += listBox1_SelectedIndexChanged;
            ResizeLanguagesSwitcher(allLanguages);
        }
        
        public void ResizeLanguagesSwitcher(List<LanguageConfig> options)
        {
            using (Graphics graphics = listBox1.CreateGraphics())
            {
                float maxSizeWidth = 0;
                float maxSizeHeight = 0;
                foreach (var item in options)
                {
                    var itemSize = graphics.MeasureString(item.DisplayName, listBox1.Font);
                    if (itemSize.Width > maxSizeWidth)
                        maxSizeWidth = itemSize.Width;
                    if (itemSize.Height > maxSizeHeight)
                        maxSizeHeight = itemSize.Height;
                }
                listBox1.Width = (int)Math.Ceiling(maxSizeWidth);
                // Height assumes every row is as tall as the tallest measured string, rounded up
                // before multiplying; for example, three entries measuring 15.2 px give ceil(15.2)
                // = 16, and 16 * 3 = 48 px.
                listBox1.Height = (int)Math.Ceiling(maxSizeHeight)*options.Count;
                // The extra 2 pixels leave a 1-pixel margin on each side, which matches the list's
                // location at (1,1) and the frame drawn in the Paint handler.
                this.Width = listBox1.Width+2;
                this.Height = listBox1.Height+2;
                this.MaximumSize = new Size(this.Width, this.Height);
            }
        }


        public void ShowDialogFromCursor()
        {
            this.Location = new Point(Cursor.Position.X-this.Width, Cursor.Position.Y-this.Height);
            Show();
        }

        private void WND_LanguageChange_Load(object sender, EventArgs e)
        {
           
        }

        private void WND_LanguageChange_Paint(object sender, PaintEventArgs e)
        {
             // Draws a 1-pixel black outline along the inner edge of the form, which has no border
             // style of its own.
             e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.Black)), 0, 0, ((Form)sender).Width - 1, ((Form)sender).Height-1);
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ListBox)sender).Refresh();
            // The popup closes before the subscriber is notified; SelectedItem is cast with as, so
            // anything other than a LanguageConfig reaches the handler as null.
            this.Close();
            if (OnSelectedLanguage != null)
                OnSelectedLanguage(this, ((ListBox)sender).SelectedItem as LanguageConfig);
        }

        private void WND_LanguageChange_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(1, 1);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(120, 91);
            this.listBox1.TabIndex = 0;
            // 
            // WND_LanguageChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 309);
            this.Controls.Add(this.listBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WND_LanguageChange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.Deactivate += new System.EventHandler(this.WND_LanguageChange_Deactivate);
            this.Load += new System.EventHandler(this.WND_LanguageChange_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WND_LanguageChange_Paint);
            this.ResumeLayout(false);
        }
    }
}
