using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using UPLib;
using System.Drawing;

namespace  Talredex
{    
    public class WND_RibbonBaseForm : Office2007RibbonForm
    {
        /// <summary>
        /// This field is static, so one UI object is shared by every ribbon form.
        /// </summary>
        protected static UILib.UI_IUI m_pUI = new UILib.UI_UIClass();
        protected bool m_bPrivateHandle = true;
        protected Control m_keyPressedControl = null;
        private System.ComponentModel.IContainer components;

        public WND_RibbonBaseForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The handlers are attached here and not in the constructor. A derived form that never
        /// calls Init gets no shortcut routing and no owner tracking.
        /// </summary>
        protected void Init()
        {
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(MDIFrameWndKeyDown);
            Move += new System.EventHandler(WND_RibbonBaseForm_Move);
        }
        void WND_RibbonBaseForm_Move(object sender, System.EventArgs e)
        {
            if(m_pUI.DesktopsNum>1)
            {
               int nDelta = (Width - ClientSize.Width)/2;
               int nLeft = Left +nDelta;
               if (WindowState == FormWindowState.Maximized)
               {
                  nLeft = Left + Width/2;
               }
               int nNewHWND = m_pUI.HFrameFromLongitude(nLeft);
               Infra.Log.Error((Infra.PackageID)4790000, "HWND=" + nNewHWND + " Left=" + nLeft);
               Wnd_Win32NativeServices.SetWindowLong(Handle,  /* WindowLong.GWL_HWNDPARENT*/ -8, nNewHWND);
            }
        }
        private void MDIFrameWndKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!Modal)
            {
                // A control that activates itself on this shortcut keeps the key. The flag goes
                // false, so the preview returns false and the message reaches that control.
                if (m_keyPressedControl != null && Wnd_ShortcutManager.Instance.IsSelfActivateShortcut(m_keyPressedControl))
                {
                    m_bPrivateHandle = false;
                    return;
                }
                
                // True means the shortcut manager consumed the key.
                m_bPrivateHandle = Wnd_ShortcutManager.Instance.ProcessShortcutEvent((int)e.KeyCode, e.Shift, e.Control, e.Alt);
            }
            else
            {
                // A modal form processes no shortcuts; its keys go to its controls.
                m_bPrivateHandle = false;
            }
        }
        /// <summary>
        /// For key-down messages the flag is reset to false and the focused child is recorded. A
        /// KeyDown handler raised during base.ProcessKeyPreview can then read both. The control is
        /// cleared afterwards. Returning true tells WinForms the key was handled here.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == Wnd_Win32NativeServices.WM_SYSKEYDOWN || m.Msg == Wnd_Win32NativeServices.WM_KEYDOWN)
            {
                m_bPrivateHandle = false;

                m_keyPressedControl = Control.FromChildHandle(m.HWnd);
                base.ProcessKeyPreview(ref m);
                m_keyPressedControl = null;
                return m_bPrivateHandle;
            }
            return false;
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.ControlBox = false; //This is done here so no control box will be drawn for the form and it won't interfere with RibbonForm drawing 
            this.Name = "WND_RibbonBaseForm";
            this.ResumeLayout(false);
        }
    }
}
