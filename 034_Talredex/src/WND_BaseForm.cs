/*
 * Common base for the application's forms. At run time each instance registers itself as an
 * appearance listener and forwards the listener callbacks to virtual hooks that derived forms
 * override. It also routes key presses to the shared shortcut manager: ProcessKeyPreview sets
 * flags for each key-down, and the form's KeyDown handler uses them to decide whether to run a
 * shortcut. That decision becomes the preview's return value. Design-time instances skip the
 * appearance setup.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talredex
{
    public class WND_BaseForm : DevComponents.DotNetBar.Office2007Form, WND_IAppearanceListener
    {
        public WND_BaseForm()
        {
            InitializeComponent();

            // In the designer no appearance object is created, so members that use
            // m_pMyAppearanceProperties must check the mode or null first.
            if (is_runtime_mode())
            {
                m_pMyAppearanceProperties = new WND_AppearanceProperties(this);
                m_pMyAppearanceProperties.AddListener(this);
            }
            KeyDown += new KeyEventHandler(MDIFrameWndKeyDown);


        }

        protected WND_AppearanceProperties m_pMyAppearanceProperties;

        /// <summary>
        /// A modal dialog that its own buttons hide ends with a Cancel result instead, which ends
        /// it the same way on .NET; Mono leaves the forms beneath a hidden dialog disabled.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!value && Modal && DialogResult == DialogResult.None)
                DialogResult = DialogResult.Cancel;
            else
                base.SetVisibleCore(value);
        }

        /// <summary>
        /// Created once when the type is first used and shared by every form.
        /// </summary>
        protected static UPLib.UP_IManager m_pUP = new UPLib.UP_ManagerClass();
        protected static UILib.UI_IUI m_pUI = new UILib.UI_UIClass();

        /// <summary>
        /// Cached LicenseManager answer: -1 until first asked, then 0 in the designer and 1 at run
        /// time.
        /// </summary>
        private static int is_runtime = -1;
        
        private static bool is_runtime_mode()
        {
            if (is_runtime == -1)
            {
                is_runtime = LicenseManager.UsageMode == LicenseUsageMode.Designtime ? 0 : 1;
            }
            return is_runtime == 1;
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WND_BaseForm));
            this.SuspendLayout();
            // 
            // WND_BaseForm
            // 
            this.ClientSize = new System.Drawing.Size(293, 266);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "WND_BaseForm";
            this.ResumeLayout(false);
        }

        #region IAppearanceListener Members

        void WND_IAppearanceListener.MonitorTypeChanged(int nMonitor, int nCurrMonitor, UPLib.GRAPHIC_CONTEXT_TYPE eNewType)
        {
            MonitorTypeChanged(nMonitor, nCurrMonitor, eNewType);
        }

        void WND_IAppearanceListener.UIFactorChanged(float nNewFontSize, string sFontName, UPLib.MONITOR_RESOLUTION eNewRes, double nNewFactor, double nCurrFactor, int nMonitor)
        {
            // The font name passed on comes from the shared appearance object rather than from the
            // sFontName argument.
            UIFactorChanged(nNewFontSize, WND_AppearanceObj.Instance.FontName, eNewRes, nNewFactor, nCurrFactor, nMonitor);
        }
        #endregion

        /// <summary>
        /// Centers the form on the screen containing pt, using the full screen bounds: on a
        /// 1920-pixel-wide screen at x 0, a 400-pixel form lands at x 760.
        /// </summary>
        public void CenterForm(System.Drawing.Point pt)
        {
            // Find this point's screen
            Screen scr = Screen.FromPoint(pt);
            Rectangle rc = scr.Bounds;
            // Center the dialog
            int dx = (rc.Width - Width) / 2;
            int dy = (rc.Height - Height) / 2;
            Location = new Point(rc.X + dx, rc.Y + dy);
        }

        #region interface definition

        /// <summary>
        /// Return value of ProcessKeyPreview for the key being processed; it is reset to true for
        /// each key-down and then overwritten by the KeyDown handler or the ancestor's result.
        /// </summary>
        protected bool m_bPrivateHandle = true;

        public virtual bool UseRootWnd()
        {
            return true;
        }


        /// <summary>
        /// Detaches from appearance notifications and does nothing when no appearance object
        /// exists, as in the designer.
        /// </summary>
        public virtual void Uninitialize()
        {
            if (this.m_pMyAppearanceProperties != null)
            {
                m_pMyAppearanceProperties.ForceRemoveListener(this);
            }
        }


        public virtual bool Init()
        {

            return true;
        }

        #endregion

        protected virtual void InitUI()
        {
            if (is_runtime_mode())
            {
                BackColor = m_pMyAppearanceProperties.BackColor;
            }
        }


        /// <summary>
        /// Runs from the form's KeyDown event during ProcessKeyPreview. Keys claimed by a ribbon
        /// ancestor are left alone, and modal forms report them unhandled. A focused control that
        /// activates itself by shortcut also makes the key unhandled here; otherwise the shortcut
        /// manager's answer decides.
        /// </summary>
        protected virtual void MDIFrameWndKeyDown(object sender, KeyEventArgs e)
        {
            // check to see if a child window has handled the incoming key.
            if (!m_bHandledByParent)
            {
                // modal windows must not process shortcuts until they are closed
                if (!this.Modal)
                {
                    if (m_keyPressedControl != null &&
                        Wnd_ShortcutManager.Instance.IsSelfActivateShortcut(m_keyPressedControl))
                    {
                        m_bPrivateHandle = false;
                        return;
                    }
                    // hook CTRL and ALT as well to maintain uniform code.
                    m_bPrivateHandle = Wnd_ShortcutManager.Instance.ProcessShortcutEvent((int)e.KeyCode, e.Shift, e.Control, e.Alt);
                }
                else
                {
                    this.m_bPrivateHandle = false;
                }
            }
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            const int WM_KEYDOWN = 0x100;
            const int WM_SYSKEYDOWN = 0x0104;

            // Only key-down messages are previewed here; everything else returns false without
            // reaching the base preview or the KeyDown handler.
            if ((m.Msg == WM_KEYDOWN) || (m.Msg == WM_SYSKEYDOWN))
            {
                m_bHandledByParent = false;
                // An enclosing WND_RibbonBaseForm anywhere up the parent chain takes over the
                // decision for this key.
                for (Control par = base.Parent; par != null; par = par.Parent)
                {
                    if (par is WND_RibbonBaseForm)
                    {
                        m_bHandledByParent = true;
                        break;
                    }
                }

                m_bPrivateHandle = true;
                m_keyPressedControl = Control.FromChildHandle(m.HWnd);

                // With KeyPreview on, the base preview raises KeyDown, so MDIFrameWndKeyDown runs
                // inside this call while m_keyPressedControl is set.
                bool parentHandle = base.ProcessKeyPreview(ref m);

                if (m_bHandledByParent) m_bPrivateHandle = parentHandle;
                // Cleared after each key so that a later KeyDown outside this path sees no
                // control.
                m_keyPressedControl = null;
                return (m_bPrivateHandle);
            }

            return (false);
        }

        protected Control m_keyPressedControl;
        protected bool m_bHandledByParent = false;

        public virtual WND_AppearanceProperties MyAppearanceProperties
        {
            get { return m_pMyAppearanceProperties; }
            set { m_pMyAppearanceProperties = value; }
        }
        #region UI Update functions

        protected virtual void set_ui_i18n()
        {
        }

        #endregion

        /// <summary>
        /// Updates both the shared appearance properties and this form; it needs the appearance
        /// object, so it only works at run time.
        /// </summary>
        protected Color FormBackColor
        {
            set
            {
                m_pMyAppearanceProperties.BackColor = value;
                BackColor = value;
            }
        }

        protected virtual void UIFactorChanged(float nFontSize, string sName,
            UPLib.MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
        }

        protected virtual void MonitorTypeChanged(int nNewMonitor, int nOldMonitor,
            UPLib.GRAPHIC_CONTEXT_TYPE nNewType)
        {
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0011) // WM_QUERYENDSESSION
            {
                m.Result = new IntPtr(1); // announce handling of this message ourselves...
                return; // ...and skip further processing
            }

            base.WndProc(ref m);
        }
    }
}
