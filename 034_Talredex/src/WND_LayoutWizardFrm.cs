using System;
using System.Windows.Forms;
using System.Drawing;

using WNDM;
using UILib;
using CFGLib;
using LNGM;
using UPLib;

namespace Talredex
{
    /// <summary>
    /// Wizard dialog that picks standard or tiled mode for the first desktop of the model and hosts
    /// the per-monitor layout editor; changes go to the desktop and are committed on OK or undone
    /// on Cancel.
    /// </summary>
    public class WND_LayoutWizardFrm : WND_BaseForm
    {
        private WNDM_MSModelRoot m_pModel = null;
        private WNDM_MSModelDesktop m_pCurrentDesktop = null;

        /// <summary>
        /// Set when a model is assigned so the next Paint runs init_layout a second time, once the
        /// form is on screen.
        /// </summary>
        private bool m_bSetLayout = false;
        /// <summary>
        /// Becomes true after the first time the form is shown; until then the option handlers skip
        /// UpdateTiledMonitorsLayout, and the single-monitor halving of ctlMain runs only once.
        /// </summary>
        private bool m_bInit = false;
        /// <summary>
        /// Set when the Cancel button has already undone the desktop changes.
        /// </summary>
        private bool m_bUndone = false;

        public WND_LayoutWizardFrm()
            : base()
        {
            InitializeComponent();

            InitUI();
            ctlMain.BorderStyle = BorderStyle.None;
            ctlMain.AddListener(m_pMyAppearanceProperties);
            ctlMain.InitUI();
            
            set_i18n();

            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK.DialogResult = DialogResult.OK;

            Paint                 += new PaintEventHandler(WND_LayoutWizardFrm_Paint);
            VisibleChanged        += new EventHandler(WND_LayoutWizardFrm_VisibleChanged);
        }

        private void WND_LayoutWizardFrm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                CenterForm(Control.MousePosition);

                // With one monitor the editor only needs half its width; doing this on every show
                // would halve it again each time.
                if (m_pCurrentDesktop != null && (m_pCurrentDesktop.NumOfChilds == 1) && !m_bInit)
                {
                    ctlMain.Width /= 2;
                }

                if (m_pCurrentDesktop != null && m_pCurrentDesktop.NumOfChilds == 1)
                {
                    // Centres ctlMain horizontally, e.g. a 545 wide form and a 212 wide editor
                    // give a left edge of 272 - 106 = 166.
                    int iWidth = DisplayRectangle.Width / 2 - ctlMain.DisplayRectangle.Width / 2;
                    ctlMain.Location = new Point(iWidth, ctlMain.Top);
                }

                m_bInit = true;
            }
        }

        private void WND_LayoutWizardFrm_Paint(object sender, PaintEventArgs e)
        {
            if (m_bSetLayout)
            {
                init_layout();
                m_bSetLayout = false;
            }
        }

        private void set_i18n()
        {
            lblStep1.Text = LanguageSupport.Instance.GetGeneralString("IDS_LAYOUT_WIZARD_SELECT_MONITOR_CFG");
            optVirtualLink.Text = LanguageSupport.Instance.GetGeneralString("IDS_LAYOUT_WIZARD_VIRTUALLY_LINK");
            optStandard.Text = LanguageSupport.Instance.GetGeneralString("IDS_LAYOUT_WIZARD_DIFFERENT_MONITORS_SEQUENCE");
            label1.Text = LanguageSupport.Instance.GetGeneralString("IDS_LAYOUT_WIZARD_MODIFY_LAYOUT");
            btnOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
            btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            this.Text = LanguageSupport.Instance.GetGeneralString("IDS_LAYOUT_WIZARD_TITLE");
        }

        /// <summary>
        /// Setting the model lays out the form at once and also flags a second layout on the next
        /// Paint.
        /// </summary>
        public WNDM_MSModelRoot Model
        {
            set 
            {
                // Window redrawing is locked while the layout is rebuilt and released at the end,
                // so intermediate sizes are not drawn.
                Wnd_Win32NativeServices.LockWindowUpdate(Handle);

                m_pModel = value; 
                ctlMain.MainContainer = this;

                init_layout();
                m_bSetLayout = true;

                Wnd_Win32NativeServices.LockWindowUpdate(IntPtr.Zero);
            }
        }

        

        /// <summary>
        /// Requires a model to be set. If the model has no desktops, m_pCurrentDesktop stays as it
        /// was, and the calls below dereference it.
        /// </summary>
        private void init_layout()
        {
            Wnd_Win32NativeServices.LockWindowUpdate(Handle);

            if (m_pModel.NumOfChilds > 0)
            {
                m_pCurrentDesktop = (WNDM_MSModelDesktop)m_pModel.GetChildAt(0);

                // With more than two monitors both the editor and the form grow by 160 pixels;
                // this is added each time the method runs.
                if ((m_pModel != null) && (m_pCurrentDesktop.NumOfChilds > 2))
                {
                    ctlMain.Width   += 160;
                    this.Width      += 160;
                }

                // Places OK and Cancel 5 pixels either side of the form's centre.
                btnOK.Left      = DisplayRectangle.Width / 2 - btnOK.DisplayRectangle.Width - 5;
                btnCancel.Left  = DisplayRectangle.Width / 2 + 5;
            }

            ctlMain.Init(m_pModel);
            ctlTileEngine.Init(m_pCurrentDesktop);
            
            // Fewer than two tiled monitors means no tiling is in effect, so the standard option
            // starts selected.
            if (m_pCurrentDesktop.NumOfTiledMonitors < 2)
            {
                optStandard.Checked = true;
            }
            else
            {
                optVirtualLink.Checked = true;
            }

            // Tiling needs at least two monitors, so with one monitor the tile option and the tile
            // editor are switched off.
            if (m_pCurrentDesktop.NumOfChilds == 1)
            {
                optVirtualLink.Checked  = false;
                optVirtualLink.Enabled  = false;
                ctlTileEngine.Visible   = false;
            }
            else
            {
                optVirtualLink.Enabled  = true;
                ctlTileEngine.Visible   = true;
            }

            Wnd_Win32NativeServices.LockWindowUpdate(IntPtr.Zero);
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK; the editor is cleared and
        /// uninitialized whatever the result.
        /// </summary>
        public bool OpenLayoutWizard()
        {
            m_bUndone = false;
            DialogResult res = ShowDialog();
            if (res != DialogResult.OK && !m_bUndone)
            {
                m_pCurrentDesktop.Undo();
            }
            ctlMain.ClearAll();
            ctlMain.Uninitialize();

            if (res == DialogResult.OK)
            {
                return true;
            }

            return false;
        }

        private void btnCancel_Click(Object sender, System.EventArgs e)
        {   
            m_pCurrentDesktop.Undo();
            m_bUndone = true;
            Hide();
         }

        private void btnOK_Click(Object sender, System.EventArgs e)
        {   
            m_pCurrentDesktop.Commit();
            Hide();
        }

        /// <summary>
        /// Standard mode unties every monitor of the current desktop.
        /// </summary>
        private void optStandard_CheckedChanged(object sender, EventArgs e)
        {
            ctlTileEngine.DisableAll();
            for (int i=0;i < m_pCurrentDesktop.NumOfChilds;i++)
            {
                m_pCurrentDesktop.MonitorUnTiled(i);
            }
            if (m_bInit)
            {
                ctlTileEngine.UpdateTiledMonitorsLayout();
            }
        }

        private void optVirtualLink_CheckedChanged(object sender, EventArgs e)
        {
            ctlTileEngine.Activate();  
            if (m_bInit)
            {
                ctlTileEngine.UpdateTiledMonitorsLayout();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblStep1 = new System.Windows.Forms.Label();
            this.optVirtualLink = new System.Windows.Forms.RadioButton();
            this.optStandard = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ctlTileEngine = new Talredex.WND_TileEngineCtl();
            this.ctlMain = new Talredex.WND_MSMainCtl();
            this.SuspendLayout();
            // 
            // lblStep1
            // 
            this.lblStep1.AutoSize = true;
            this.lblStep1.Location = new System.Drawing.Point(43, 18);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(373, 13);
            this.lblStep1.TabIndex = 1;
            this.lblStep1.Text = "Step 1: Select the monitor configuration you would like to apply:";
            // 
            // optVirtualLink
            // 
            this.optVirtualLink.AutoSize = true;
            this.optVirtualLink.Location = new System.Drawing.Point(76, 86);
            this.optVirtualLink.Name = "optVirtualLink";
            this.optVirtualLink.Size = new System.Drawing.Size(377, 17);
            this.optVirtualLink.TabIndex = 3;
            this.optVirtualLink.TabStop = true;
            this.optVirtualLink.Text = "Tile Mode - Two or more monitors show the same sequence";
            this.optVirtualLink.UseVisualStyleBackColor = true;
            this.optVirtualLink.CheckedChanged += new System.EventHandler(this.optVirtualLink_CheckedChanged);
            // 
            // optStandard
            // 
            this.optStandard.AutoSize = true;
            this.optStandard.Location = new System.Drawing.Point(76, 45);
            this.optStandard.Name = "optStandard";
            this.optStandard.Size = new System.Drawing.Size(267, 17);
            this.optStandard.TabIndex = 2;
            this.optStandard.TabStop = true;
            this.optStandard.Text = "Standard - Each monitor shows different sequence";
            this.optStandard.UseVisualStyleBackColor = true;
            this.optStandard.CheckedChanged += new System.EventHandler(this.optStandard_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 168);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(247, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Step 2: Click a monitor to modify its layout:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(144, 432);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(113, 29);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(275, 432);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(113, 29);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ctlTileEngine
            // 
            this.ctlTileEngine.Location = new System.Drawing.Point(102, 109);
            this.ctlTileEngine.Name = "ctlTileEngine";
            this.ctlTileEngine.Size = new System.Drawing.Size(314, 28);
            this.ctlTileEngine.TabIndex = 5;
            // 
            // ctlMain
            // 
            this.ctlMain.BackColor = System.Drawing.SystemColors.Control;
            this.ctlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlMain.Location = new System.Drawing.Point(46, 186);
            this.ctlMain.MainContainer = null;
            this.ctlMain.Name = "ctlMain";
            this.ctlMain.Size = new System.Drawing.Size(424, 218);
            this.ctlMain.TabIndex = 0;
            // 
            // WND_LayoutWizardFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 473);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ctlTileEngine);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.optVirtualLink);
            this.Controls.Add(this.optStandard);
            this.Controls.Add(this.lblStep1);
            this.Controls.Add(this.ctlMain);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WND_LayoutWizardFrm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Viewer Layout Wizard";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Private members

        private System.ComponentModel.IContainer components = null;
        private WND_MSMainCtl ctlMain;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.RadioButton optVirtualLink;
        private System.Windows.Forms.RadioButton optStandard;
        private System.Windows.Forms.Label label1;
        private WND_TileEngineCtl ctlTileEngine;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        #endregion
    }
}
