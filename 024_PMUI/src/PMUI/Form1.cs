/*
 * Builds a 667 by 694 window whose left side is a 138-pixel-wide panel. The panel holds a 25-pixel
 * toolbar strip with a PMUI_ReportView filling the space below it. A splitter sits at the panel's
 * right edge, and three buttons are placed by fixed coordinates. The form adds no behaviour beyond
 * creating and disposing these controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PMUI
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private PMUI_ReportView pmuI_ReportView1;
		private SplitterControl splitterControl1;
		private SimpleButton simpleButton1;
		private SimpleButton simpleButton2;
		private SimpleButton simpleButton3;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.pmuI_ReportView1 = new PMUI.PMUI_ReportView();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.panel1.Controls.Add(this.pmuI_ReportView1);
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(138, 694);
			this.panel1.TabIndex = 0;
			// 
			// pmuI_ReportView1
			// 
			this.pmuI_ReportView1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.pmuI_ReportView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pmuI_ReportView1.Location = new System.Drawing.Point(0, 25);
			this.pmuI_ReportView1.Name = "pmuI_ReportView1";
			this.pmuI_ReportView1.Size = new System.Drawing.Size(138, 669);
			this.pmuI_ReportView1.TabIndex = 1;
			this.pmuI_ReportView1.ViewID = (int)COMMON.VIEW_TYPE.Report;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(138, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// splitterControl1
			// 
			this.splitterControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitterControl1.Location = new System.Drawing.Point(138, 0);
			this.splitterControl1.Name = "splitterControl1";
			this.splitterControl1.Size = new System.Drawing.Size(6, 694);
			this.splitterControl1.TabIndex = 2;
			this.splitterControl1.TabStop = false;
			// 
			// simpleButton1
			// 
			this.simpleButton1.Location = new System.Drawing.Point(143, 307);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(75, 23);
			this.simpleButton1.TabIndex = 3;
			this.simpleButton1.Text = "simpleButton1";
			// 
			// simpleButton2
			// 
			this.simpleButton2.Location = new System.Drawing.Point(146, 302);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new System.Drawing.Size(75, 23);
			this.simpleButton2.TabIndex = 4;
			this.simpleButton2.Text = "simpleButton2";
			// 
			// simpleButton3
			// 
			this.simpleButton3.Location = new System.Drawing.Point(138, 88);
			this.simpleButton3.Name = "simpleButton3";
			this.simpleButton3.Size = new System.Drawing.Size(75, 23);
			this.simpleButton3.TabIndex = 5;
			this.simpleButton3.Text = "simpleButton3";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(667, 694);
			this.Controls.Add(this.simpleButton3);
			this.Controls.Add(this.simpleButton2);
			this.Controls.Add(this.simpleButton1);
			this.Controls.Add(this.splitterControl1);
			this.Controls.Add(this.panel1);
			this.Name = "Form1";
			this.Text = "Form1";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
