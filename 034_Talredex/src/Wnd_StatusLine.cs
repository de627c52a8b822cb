/*
 * Toolbar control whose buttons raise NewApplicationEvent with an EventNewApplicationArgs giving
 * the panel type, monitor count and form flag. Other buttons raise SwapGDAEvent, show the frame's
 * alt-tab dialog, or close the entry selected in the combo box. The combo box holds strings that
 * callers add and remove, and Close passes the selected string to ClosePanel as a panel key.
 * Handlers that reach the frame cast Parent to Wnd_MDIFrameWnd, so the control must sit directly
 * on that frame.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



using CFGLib;

namespace Talredex
{
    /// <summary>
    /// Summary description for Wnd_StatusLine.
    /// </summary>
    public class Wnd_StatusLine : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private int m_monitors;

        /// <summary>
        /// Monitor count placed into viewer requests; the film-type buttons use 1 instead.
        /// </summary>
        public int Monitors
        {
            get { return m_monitors; }
            set { m_monitors = value; }
        }

        public event System.EventHandler NewApplicationEvent;
        public event System.EventHandler SwapGDAEvent;

        private System.Windows.Forms.Button newViewer;
        private System.Windows.Forms.Button newMPR;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button newFilm;
        private System.Windows.Forms.Button mClose;
        private System.Windows.Forms.Button m_ShowApplications;
        private System.Windows.Forms.Button mSwap;

        public Wnd_StatusLine()
        {
            InitializeComponent();
        }

        public void AddApplicationDesc( string applicationDesc )
        {
            comboBox1.Items.Add( applicationDesc );
        }

        public void RemoveApplicationDesc(string applicationDesc)
        {
            comboBox1.Items.Remove(applicationDesc);
            // After a removal the first remaining entry is selected, so Close has a target while
            // any entries remain; an empty list leaves no selection.
            if (comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
        }
        
        private void button1_Click(object sender, System.EventArgs e)
        {
            Wnd_MDIFrameWnd parent = (Wnd_MDIFrameWnd)this.Parent;
            EventNewApplicationArgs args = new EventNewApplicationArgs();
            // Viewer requests span m_monitors monitors and leave the form flag off.
            args.type = (int)PanelTypes.VP;
            args.monitors = m_monitors;
            args.form = false;
            NewApplicationEvent( this, args );
            
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            Wnd_MDIFrameWnd parent = (Wnd_MDIFrameWnd)this.Parent;
            EventNewApplicationArgs args = new EventNewApplicationArgs();
            args.type = (int)PanelTypes.FP; /* FP : 1 */
            // Requests a single-monitor panel with the form flag off.
            args.monitors = 1; /* only 1 monitor */
            args.form = false;
            NewApplicationEvent( this, args );
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void newFilm_Click(object sender, System.EventArgs e)
        {
            Wnd_MDIFrameWnd parent = (Wnd_MDIFrameWnd)this.Parent;
            EventNewApplicationArgs args = new EventNewApplicationArgs();
            args.type = (int)PanelTypes.FP; /* FP : 1 */
            args.monitors = 1; /* only 1 monitor */
            // Same request as the film-type button beside it, except that the form flag is set.
            args.form = true;
            NewApplicationEvent( this, args );	
        }

        private void mClose_Click(object sender, System.EventArgs e)
        {
            // The selected text is used as the panel key; with nothing selected the click does
            // nothing.
            string appId = (string)comboBox1.SelectedItem;

            if (appId != null)
            {
                Wnd_MDIFrameWnd parent = (Wnd_MDIFrameWnd)this.Parent;

                parent.ClosePanel(appId);
            }
        }

        private void Wnd_StatusLine_KeyDown(object sender, KeyEventArgs e)
        {
        }

		private void m_ShowApplications_Click(object sender, System.EventArgs e)
		{
            Wnd_MDIFrameWnd parent = (Wnd_MDIFrameWnd)this.Parent;

            // Shows the frame's shared alt-tab dialog, with the frame passed to Show.
            parent.AltTabDialog.Show(parent);
		}

        private void mSwap_Click(object sender, EventArgs e)
        {
            // Raised with null event arguments.
            SwapGDAEvent(this, null);
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.newViewer = new System.Windows.Forms.Button();
            this.newMPR = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.newFilm = new System.Windows.Forms.Button();
            this.mClose = new System.Windows.Forms.Button();
            this.m_ShowApplications = new System.Windows.Forms.Button();
            this.mSwap = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // newViewer
            // 
            this.newViewer.Location = new System.Drawing.Point(5, 5);
            this.newViewer.Name = "newViewer";
            this.newViewer.Size = new System.Drawing.Size(84, 26);
            this.newViewer.TabIndex = 0;
            this.newViewer.Text = "new Viewer";
            this.newViewer.UseVisualStyleBackColor = true;
            this.newViewer.Click += new System.EventHandler(this.button1_Click);
            // 
            // newMPR
            // 
            this.newMPR.Location = new System.Drawing.Point(95, 6);
            this.newMPR.Name = "newMPR";
            this.newMPR.Size = new System.Drawing.Size(82, 25);
            this.newMPR.TabIndex = 1;
            this.newMPR.Text = "new MPR";
            this.newMPR.UseVisualStyleBackColor = true;
            this.newMPR.Click += new System.EventHandler(this.button2_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(624, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(89, 21);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // newFilm
            // 
            this.newFilm.Location = new System.Drawing.Point(183, 6);
            this.newFilm.Name = "newFilm";
            this.newFilm.Size = new System.Drawing.Size(82, 25);
            this.newFilm.TabIndex = 1;
            this.newFilm.Text = "Film";
            this.newFilm.UseVisualStyleBackColor = true;
            this.newFilm.Click += new System.EventHandler(this.newFilm_Click);
            // 
            // mClose
            // 
            this.mClose.Location = new System.Drawing.Point(271, 6);
            this.mClose.Name = "mClose";
            this.mClose.Size = new System.Drawing.Size(82, 25);
            this.mClose.TabIndex = 1;
            this.mClose.Text = "Close";
            this.mClose.UseVisualStyleBackColor = true;
            this.mClose.Click += new System.EventHandler(this.mClose_Click);
            // 
            // m_ShowApplications
            // 
            this.m_ShowApplications.Location = new System.Drawing.Point(531, 6);
            this.m_ShowApplications.Name = "m_ShowApplications";
            this.m_ShowApplications.Size = new System.Drawing.Size(82, 25);
            this.m_ShowApplications.TabIndex = 1;
            this.m_ShowApplications.Text = "Show";
            this.m_ShowApplications.UseVisualStyleBackColor = true;
            this.m_ShowApplications.Click += new System.EventHandler(this.m_ShowApplications_Click);
            // 
            // mSwap
            // 
            this.mSwap.Location = new System.Drawing.Point(359, 6);
            this.mSwap.Name = "mSwap";
            this.mSwap.Size = new System.Drawing.Size(82, 25);
            this.mSwap.TabIndex = 1;
            this.mSwap.Text = "SwapGDA";
            this.mSwap.UseVisualStyleBackColor = true;
            this.mSwap.Click += new System.EventHandler(this.mSwap_Click);
            // 
            // Wnd_StatusLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.newViewer);
            this.Controls.Add(this.m_ShowApplications);
            this.Controls.Add(this.mSwap);
            this.Controls.Add(this.mClose);
            this.Controls.Add(this.newFilm);
            this.Controls.Add(this.newMPR);
            this.Controls.Add(this.comboBox1);
            this.Name = "Wnd_StatusLine";
            this.Size = new System.Drawing.Size(720, 34);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Wnd_StatusLine_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion
    }//Wnd_StatusLine

    /// <summary>
    /// Request data for NewApplicationEvent: type holds a PanelTypes value cast to int, monitors
    /// the span and form the form flag.
    /// </summary>
    public class EventNewApplicationArgs : EventArgs
    {
        public int type;
        public int monitors;
        public bool form;
        public EventNewApplicationArgs() {}
    }
}//Wnd
