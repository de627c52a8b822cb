/*
 * Hosts previewer panels inside a borderless top-level frame: panels are created in an opaque
 * content panel, placed by monitor slice or by explicit bounds, and tracked under generated "AppN"
 * ids in a visible and a hidden dictionary. Minimize, restore and z-order requests first compare
 * the caller's handle with a write-once owner handle, and restore reads its depth from the
 * attached z-order engine, so that engine must be set before panels are restored. Layout and
 * painting can be suspended in nested pairs through a counter. Ctrl+Tab keys drive the switcher
 * dialog, and WndProc forwards selected messages to WndMessage, swallows close commands and raises
 * ActivateHandler on activation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using UPLib;
using CFGLib;



namespace Talredex
{
	public class Wnd_MDIFrameWnd : WND_RibbonBaseForm, Wnd_BaseWnd  
	{
        /// <summary>
        /// Nesting depth for SuspendAllLayout/ResumeAllLayout; only the 0→1 and 1→0 transitions
        /// actually suspend or resume layout and painting.
        /// </summary>
        private int m_suspendCount = 0;
        /// <summary>
        /// Shown panels keyed by their "AppN" id; MinimizePanel and RestorePanel move entries
        /// between this map and the hidden one.
        /// </summary>
        private Dictionary<string, Wnd_FrameChild> m_panels;
        private Dictionary<string, Wnd_FrameChild> m_HiddenPanels;
        /// <summary>
        /// Increments on every CreatePanel call and is never decremented, so ids stay unique even
        /// after panels are closed.
        /// </summary>
        private int m_panels_id_seq;
        /// <summary>
        /// Number of monitor slices the content width is divided into; CreatePanel and OnResize
        /// divide by it, so it must be non-zero.
        /// </summary>
        private int m_monitors;

        private Wnd_AltTabDialog m_AltTabDialog;
        private Wnd_KeyEventsRegister m_KeyEventsRegister;

        public event System.EventHandler WndMessage;
        public event ActivateApplicationHandler ActivateHandler;

        private Wnd_IZOrderEngine m_ZOrderEngine;
        /// <summary>
        /// Window state seen at the previous OnResize. It starts at Normal, the enum's default, so
        /// panel resizing only happens after the frame has actually been minimized once.
        /// </summary>
        private FormWindowState m_mdiWindowState;

        //0 : not activate when minimized, 1 : activate even minimized.
        private int mActivateMinimized = 1;

        //owner authenticated for panel operations
        private IntPtr m_authenticatedOwner = IntPtr.Zero;
        

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds every panel frame and wrapper form; unlike the frame, it is what CreatePanel,
        /// z-order changes and paint suspension act on.
        /// </summary>
        private OpaquePanel m_ContentView;

        public Wnd_MDIFrameWnd(int monitors, System.Drawing.Size size)
        {
            this.Init( monitors, size );
        }

        private void Init(int monitors, System.Drawing.Size size)
        {
            // The parameterless Init runs before the dictionaries and InitializeComponent, so
            // m_ContentView does not exist yet at that point.
            this.Init();

            m_panels = new Dictionary<string,Wnd_FrameChild>();
            m_HiddenPanels = new Dictionary<string, Wnd_FrameChild>();


            this.InitializeComponent();

            // The same handlers are attached to the frame and, below, to the switcher dialog, so
            // Ctrl+Tab and the Ctrl release work whichever of the two has focus.
            m_KeyEventsRegister = new Wnd_KeyEventsRegister(
                new KeyEventHandler(Wnd_MDIFrameWnd_KeyDown),
                new KeyEventHandler(Wnd_MDIFrameWnd_KeyUp));
            m_KeyEventsRegister.RegisterKeyEvents(this);


            this.DoubleBuffered = false;

            this.AllowDrop = true;

            this.m_monitors = monitors;

            this.Size = size;

            m_panels_id_seq = 0;

            m_AltTabDialog = new Wnd_AltTabDialog();
            m_KeyEventsRegister.RegisterKeyEvents(m_AltTabDialog);


            this.TopLevel = true;
            // With Opaque set the background is not erased; OnPaint fills the uncovered area
            // itself.
            this.SetStyle(System.Windows.Forms.ControlStyles.Opaque, true);

            //check manager settings
            CFG_ITree manager = (new UP_ManagerClass() as CFG_ITree);
            // When the "settings" subtree is missing, mActivateMinimized keeps its default of 1;
            // otherwise the stored value, or 1 if the key is absent, is used.
            CFG_ITree settings = (manager.get_SubTree("settings"));
            if (settings != null)
            {
                this.mActivateMinimized = settings.get_DefaultIntValue("activate_minimized_obveza", this.mActivateMinimized);
            }//if
        }//Init

        public void SetLocation(Point pos)
        {
            this.Location = pos;
        }
        public Point GetLocation()
        {
            return Location;
        }

        /// <summary>
        /// Sizes the panel to a whole number of monitor slices, for example a content width of 1600
        /// with m_monitors 2 and monitors 1 gives 800 wide, placed at x = 800 when startMon is 1.
        /// Integer division drops remainders: width 1599 gives 799-pixel slices.
        /// </summary>
        public Wnd_PanelFrameWnd CreatePanel(PanelTypes panel, int monitors, int startMon, bool newForm, bool show)
        {
            // Both the frame and the content view are suspended so the child additions below cause
            // a single layout pass when resumed.
            base.SuspendLayout();
            m_ContentView.SuspendLayout();
            
            ++m_panels_id_seq;
            string appId = String.Format("App{0}", m_panels_id_seq);
            Wnd_PanelFrameWnd fwnd = new Wnd_PanelFrameWnd(appId, panel, monitors);
            fwnd.Size = new System.Drawing.Size(
                        (m_ContentView.Size.Width / m_monitors) * monitors,
                        m_ContentView.Size.Height );

            // The panel is wrapped in a non-top-level Form that can be moved inside the content
            // view; the form, not the panel, is what is stored, and it goes into the hidden map
            // whatever show says.
            if (newForm)
            {
                Wnd_PanelFrameWndForm f = new Wnd_PanelFrameWndForm();
                f.SetBounds(100, 100, (m_ContentView.Size.Width / m_monitors) * monitors,
                                        m_ContentView.Size.Height);
                f.Controls.Add(fwnd);
                f.TopLevel = false;
                f.MinimizeBox = false;
                f.MaximizeBox = false;
                m_ContentView.Controls.Add(f);
                fwnd.Dock = DockStyle.Fill;
                if (panel == PanelTypes.FP) f.Text = "Film Previewer";
                else if (panel == PanelTypes.KP) f.Text = "Key Previewer";

                // Dictionary.Add throws on a duplicate key, which cannot happen here because appId
                // comes from the incremented sequence.
                m_HiddenPanels.Add(appId, f);
            }
            else
            {
                m_ContentView.Controls.Add(fwnd);
                fwnd.Location = new System.Drawing.Point(
                    (m_ContentView.Size.Width / m_monitors) * startMon, 0);
                if (show)
                {
                    m_panels.Add(appId, fwnd);
                }
                else
                {
                    m_HiddenPanels.Add(appId, fwnd);
                    fwnd.Hide();
                }
            }

            m_ContentView.ResumeLayout();
            base.ResumeLayout();

            return fwnd;
        }

        /// <summary>
        /// Same registration rules as the monitor-based overload, but the panel gets the exact
        /// bounds and its monitor count is fixed at 1.
        /// </summary>
        public Wnd_PanelFrameWnd CreatePanel(PanelTypes panel, Rectangle bounds, bool newForm, bool show)
        {
            base.SuspendLayout();
            m_ContentView.SuspendLayout();

            ++m_panels_id_seq;
            string appId = String.Format("App{0}", m_panels_id_seq);
            Wnd_PanelFrameWnd fwnd = new Wnd_PanelFrameWnd(appId, panel, 1);
            fwnd.Size = new System.Drawing.Size(bounds.Width, bounds.Height);

            if (newForm)
            {
                Wnd_PanelFrameWndForm f = new Wnd_PanelFrameWndForm();
			    // Setting ClientSize rather than Size makes the inner area match bounds, with
			    // borders and caption added outside it.
			    f.ClientSize = new System.Drawing.Size(bounds.Width, bounds.Height);

                //center
                int dx = (f.Size.Width - f.ClientSize.Width) / 2;
                // dx is one side's border width; for example, an outer width of 816 with a client
                // width of 800 gives dx 8, so the form starts at bounds.X - 8 and its client area
                // lines up with bounds.X, while the caption sits at bounds.Y.
                f.Location = new System.Drawing.Point(bounds.X - dx, bounds.Y);
                
                f.Controls.Add(fwnd);
                f.TopLevel = false;
                f.MinimizeBox = false;
                f.MaximizeBox = false;
                m_ContentView.Controls.Add(f);
                fwnd.Dock = DockStyle.Fill;
                if (panel == PanelTypes.FP) f.Text = "Film Previewer";
                else if (panel == PanelTypes.KP) f.Text = "Key Previewer";

                m_HiddenPanels.Add(appId, f);
            }
            else
            {
                m_ContentView.Controls.Add(fwnd);
                fwnd.Location = new System.Drawing.Point( bounds.X, bounds.Y );

                if (show)
                {
                    m_panels.Add(appId, fwnd);
                }
                else
                {
                    m_HiddenPanels.Add(appId, fwnd);
                    fwnd.Hide();
                }
            }

            m_ContentView.ResumeLayout();
            base.ResumeLayout();

            return fwnd;
        }

		/// <summary>
		/// Looks in the visible map first and then the hidden one; an unknown id leaves fwnd null
		/// and returns without doing anything. A found entry is unregistered, dropped from the
		/// switcher list if it is a panel frame, and disposed.
		/// </summary>
		public void ClosePanel(string appID ) 
		{
            Wnd_FrameChild fwnd;

            if( m_panels.TryGetValue(appID, out fwnd) == true ) 
            {
                Controls.Remove((Control)fwnd);
                m_panels.Remove(appID);
            }
            else if ( m_HiddenPanels.TryGetValue(appID, out fwnd) == true )
            {
                Controls.Remove((Control)fwnd);
                m_HiddenPanels.Remove(appID);
            }//if

            if (fwnd == null)
                return;

            Control c = (Control)fwnd;
            if (fwnd is Wnd_PanelFrameWnd)
            {
                //remove from active applications list
                m_AltTabDialog.RemoveApplication((Wnd_PanelFrameWnd)fwnd);
            }

            //close panel window
            c.Dispose();
		}

        /// <summary>
        /// ID property
        /// </summary>
        public string ID
        {
            // Fixed id for the frame itself; the setter ignores assignments.
            get { return "MDI"; }
            set { }
        }

        /// <summary>
        /// ParentBaseWnd property
        /// </summary>
        public Wnd_BaseWnd ParentBaseWnd
        {
            get { return null; }
        }

        /// <summary>
        /// Suspends all layout logic for the <see cref="Wnd_MDIFrameWnd"/>.
        /// </summary>
        public void SuspendAllLayout()
        {
            m_suspendCount++;
            // Only the outermost call suspends, so nested callers can pair Suspend/Resume freely.
            if (m_suspendCount == 1)
            {
                base.SuspendLayout();
                m_ContentView.SuspendLayout();
                this.SuspendPaint();
            }
        }
        public void SuspendPaint()
        {
            // Acts only while exactly one suspension is active, so calling this outside
            // SuspendAllLayout (count 0) does nothing.
            if (m_suspendCount == 1)
                Wnd_BaseWndImpl.SuspendPaint(m_ContentView);
        }

        /// <summary>
        /// Resumes usual layout logic for the <see cref="Wnd_MDIFrameWnd"/> and performs layout.
        /// </summary>
        public void ResumeAllLayout()
        {
            // Extra resumes are clamped at zero rather than going negative, so an unmatched call
            // still triggers the final resume path.
            if (m_suspendCount > 0)
                m_suspendCount--;
            if (m_suspendCount == 0)
            {
                m_ContentView.ResumeLayout();
                base.ResumeLayout();
                this.ResumePaint();
                // Update forces an immediate repaint of invalidated regions once the last
                // suspension ends.
                this.Update();
            }
        }
        public void ResumePaint()
        {
            this.ResumePaint(true);
        }
        public void ResumePaint(bool bRefresh)
        {
            // Only resumes painting when no suspension remains.
            if (m_suspendCount == 0)
                Wnd_BaseWndImpl.ResumePaint(m_ContentView);
        }

        public bool Suspended { get { return (m_suspendCount > 0); } }

        public void AddWnd(Wnd_BaseWnd wnd, RectangleF rect)
        {
        }

        public void RemoveWnd(Wnd_BaseWnd wnd)
        {
            // The window's ID is used as the dictionary key, so this only closes windows
            // registered under their "AppN" id.
            String appId = wnd.ID;
            this.ClosePanel(appId);
        }

        /// <summary>
        /// SwapWnd method.  Swaps two wnds
        /// </summary>
        /// <param name="origWnd"></param>
        /// <param name="newWnd"></param>
        public void SwapWnd(Wnd_BaseWnd origWnd, Wnd_BaseWnd newWnd)
        {
        }



        /// <summary>
        /// Copies the form's Margin on all four sides into a Padding, starting from Padding.Empty.
        /// </summary>
        public Padding GetUIPadding()
        {
            Padding uiPadding = Padding.Empty;

            uiPadding.Top += this.Margin.Top;
            uiPadding.Bottom += this.Margin.Bottom;
            uiPadding.Left += this.Margin.Left;
            uiPadding.Right += this.Margin.Right;

            return uiPadding;
        }

        /// <summary>
        /// AddUIPadding method
        /// </summary>
        /// <param name="padding"></param>
        /// <returns></returns>
        public Padding AddUIPadding(Padding padding)
        {
            return padding + this.GetUIPadding();
        }

        public void AttachDockableElement(Control dockableElement, int dockType, int relativeDepth)
        {
        }
        public void DetachDockableElement(Control dockableElement)
        {
        }
        public void DetachAllDockableElements()
        {
        }


        public Wnd_BaseWnd ContentView { get { return this; } }
        public Control MDIContentView { get { return this.m_ContentView; } }

        public Wnd_AltTabDialog AltTabDialog
        {
            get
            {
                return m_AltTabDialog;
            }
        }


        public Wnd_IZOrderEngine ZOrderEngine
        {
            get { return m_ZOrderEngine; }
            set { m_ZOrderEngine = value; }
        }


        /// <summary>
        /// Write-once: after the first non-zero value, later assignments are ignored. Until then,
        /// only a zero context passes the owner checks in the panel methods.
        /// </summary>
        public IntPtr AuthenticatedOwner
        {
            set
            {
                //1회에 한에하여 set 가능(처음 요청한 app가 소유자)
                if (m_authenticatedOwner.Equals( IntPtr.Zero ) )
                {
                    m_authenticatedOwner = value;
                }
            }//set
        }//AuthenticatedOwner

        //
        // Private Methods.
        //
        private void Wnd_MDIFrameWnd_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Tab steps forward in the switcher and Ctrl+Shift+Tab steps back; exact modifier
            // matching means other combinations such as Alt+Ctrl+Tab are ignored.
            if (e.KeyCode.Equals(Keys.Tab))
            {
                Keys key = e.Modifiers;

                if (key.Equals(Keys.Control))
                {
                    m_AltTabDialog.ShowNext(this);
                }
                else if (key.Equals((Keys.Shift | Keys.Control)))
                {
                    m_AltTabDialog.ShowPrev(this);
                }
            }
        }
        private void Wnd_MDIFrameWnd_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing Ctrl itself (KeyCode ControlKey) tells the dialog the cycling gesture has
            // ended.
            if (e.KeyCode.Equals(Keys.ControlKey))
            {
                m_AltTabDialog.ControlReleased();
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            MessageEventArgs ea;

            //check message range
            if ((m.Msg > 0x828A
                    && m.Msg < 0x82BC)
                || (m.Msg == 0x040C)
                || (m.Msg == 0x040A)
                || (m.Msg == 0x040B)
                || (m.Msg == 0x0113) //WM_TIMER
                )
            {
                // Messages in this set, timer messages included, go only to WndMessage subscribers
                // and are never passed to the base WndProc.
                ea = new MessageEventArgs(m.Msg, m.WParam, m.LParam);
                System.EventHandler handler = WndMessage;
                if (handler != null)
                    handler(this, ea);
                return;
            }//if

            if (m.Msg == (int)0x0112) //WM_SYSCOMMAND
            {
                // The low four bits of a WM_SYSCOMMAND wParam are used internally by the system,
                // so they are masked off before comparing.
                int sysCommand = m.WParam.ToInt32() & 0xFFF0;

                if (sysCommand == (int)0xF060) //SC_CLOSE
                {
                    // Returning without calling base drops the close command, so the system menu
                    // and Alt+F4 cannot close the frame.
                    return;
                }//if
            }

            if (m.Msg == 0x6) //WM_ACTIVATE
            {
                int lowState = m.WParam.ToInt32() & 0xFFFF;
                // The low word of wParam is the activation kind (1 active, 2 click-active) and a
                // non-zero high word means the window is minimized. For example, wParam 0x00010001
                // is an activation while minimized, which is forwarded only when
                // mActivateMinimized is 1; deactivation (low word 0) is never forwarded.
                bool hiState = ((m.WParam.ToInt32() & 0xFFFF0000L) >> 16) != 0;

                if ((lowState == 2) || ((this.mActivateMinimized == 1) && (hiState != false) && (lowState == 1)) )
                {
                    if (this.ActivateHandler != null)
                    {
                        bool activated = ((lowState == 2) || (lowState == 1));
                        ActivateHandler(this, new EventArgs(), activated);
                    }//if
                }//if
            }
            else if (m.Msg == 0x800) //WM_APP
            {
                if (this.ActivateHandler != null)
                {
                    ActivateHandler(this, new EventArgs(), true);
                }//if
            }

            if (m.Msg == 0x11)
            {
                //https://support.microsoft.com/en-ca/help/157303/info-wm-queryopen-message-is-sent-to-minimized-windows-before-they-are
                m.Result = new IntPtr(1);
                return;
            }

            base.WndProc(ref m);
        }//WndProc

        /// <summary>
        /// FindPanel method
        /// </summary>
        /// <param name="panelID"></param>
        /// <returns></returns>
        public Wnd_FrameChild FindPanelByID( int panelID, Dictionary < String, Wnd_FrameChild > dict )
        {
            // Returns the first entry whose FrameWnd carries the panel ID, or null; the order
            // among several matches follows dictionary enumeration.
            Wnd_PanelFrameWnd fwnd;

            foreach ( Wnd_FrameChild f in dict.Values)
            {
                fwnd = f.FrameWnd;

                if (fwnd != null && fwnd.PanelID == panelID)
                {
                    return f;
                }
            }

            return null;
        }//FindPanel

        /// <summary>
        /// Matches the child's FrameWnd against each entry's FrameWnd by reference and returns that
        /// frame's PanelID, or -1 when nothing matches.
        /// </summary>
        public int FindPanelByChildFrame(Wnd_FrameChild child, Dictionary<String, Wnd_FrameChild> dict)
        {
            Wnd_FrameChild parent = child.FrameWnd;
            Wnd_FrameChild f;
            Wnd_PanelFrameWnd fwnd;

            foreach (Wnd_FrameChild item in dict.Values)
            {
                fwnd = item.FrameWnd;
                f = fwnd;

                if (parent == f)
                {
                    return fwnd.PanelID;
                }
            }

            return -1;
        }//FindPanel
        /// <summary>
        /// 해당 panel id z order를 얻음
        /// </summary>
        /// <param name="panelID"></param>
        /// <returns></returns>
        protected int GetPanelZOrder(int panelID)
        {
            // Throws if ZOrderEngine has not been assigned.
            return m_ZOrderEngine.GetPanelZOrder(panelID);
        }//GetPanelZOrder

        /// <summary>
        /// 지정 depth z order로 위치 이동.
        /// </summary>
        /// <param name="panelID"></param>
        /// <param name="OwnershipContext">함수 호출자의 owenr context, 현재는 patient data id</param>
        /// <returns></returns>
        public bool SetPanelZOrder(int panelID, int depth, IntPtr OwnershipContext)
        {
            // Returns false only when the owner check fails; a matching owner returns true even if
            // the panel is not found.
            bool bResult = false;

            //1) validate owner context
            if (OwnershipContext.Equals(m_authenticatedOwner))
            {
                Wnd_FrameChild f = FindPanelByID(panelID, m_panels);
                Wnd_FrameChild fparent;
                // Falls back to the hidden map so hidden panels and wrapper forms can be reordered
                // too.
                fparent = (f == null) ? FindPanelByID(panelID, m_HiddenPanels) : f;

                // Index 0 is the front of the content view's z-order; SetChildIndex with -1 moves
                // the control to the end, i.e. the back, which MoveToBack relies on.
                if (m_ContentView.Contains((Control)fparent))
                    m_ContentView.Controls.SetChildIndex((Control)fparent, depth);
                bResult = true;
            }

            return bResult;
        }//SetPanelZOrder

        /// <summary>
        /// 해당 panel 을 맨 앞으로 보냄.
        /// </summary>
        /// <param name="panelID"></param>
        /// <param name="OwnershipContext"></param>
        /// <returns></returns>
        public bool MoveToFront(int panelID, IntPtr OwnershipContext)
        {
            return this.SetPanelZOrder(panelID, 0, OwnershipContext);
        }//MoveToFront

        public bool MoveToBack(int panelID, IntPtr OwnershipContext)
        {
            return this.SetPanelZOrder(panelID, -1, OwnershipContext);
        }//MoveToBack

        /// <summary>
        /// Only visible panels are searched. The entry is moved under its own ID to the hidden map,
        /// the control is hidden, and a wrapper form is additionally set to Minimized.
        /// </summary>
        public bool MinimizePanel(int panelID, IntPtr OwnershipContext)
        {
            bool bResult = false;

            if (OwnershipContext.Equals(m_authenticatedOwner))
            {
                Wnd_FrameChild f = FindPanelByID(panelID, m_panels);

                if(f != null)
                {
                    // Added before removal from the visible map; if the ID already exists in the
                    // hidden map, Add throws and the panel stays visible.
                    m_HiddenPanels.Add(f.ID, f);
                    m_panels.Remove(f.ID);

                    Control fc = f as Control;
                    fc.Hide();

                    Wnd_PanelFrameWndForm pf = f as Wnd_PanelFrameWndForm;
                    if (pf != null) ((Form)pf).WindowState = FormWindowState.Minimized;
                }
                bResult = true;
            }

            return bResult;
        }//MinimizePanel

        public bool RestorePanel(int panelID, IntPtr OwnershipContext)
        {
            bool bResult = false;

            if (OwnershipContext.Equals(m_authenticatedOwner))
            {
                // The panel is found by PanelID, then looked up again by its ID key to get the
                // stored entry before it is moved back to the visible map.
                Wnd_FrameChild f = FindPanelByID(panelID, m_HiddenPanels);

                if (f != null)
                {
                    Wnd_FrameChild parent;

                    if (m_HiddenPanels.TryGetValue(f.ID, out parent))
                    {
                        m_HiddenPanels.Remove(f.ID);
                        m_panels.Add(parent.ID, parent);

                        Control c = f as Control;
                        c.Show();

                        Wnd_PanelFrameWndForm pf = f as Wnd_PanelFrameWndForm;
                        if (pf != null) ((Form)pf).WindowState = FormWindowState.Normal;

                        // Restored panels return to the depth the z-order engine reports rather
                        // than the front, so ZOrderEngine must be set before calling this.
                        int zOrder = m_ZOrderEngine.GetPanelZOrder(parent.PanelID);

                        m_ContentView.Controls.SetChildIndex((Control)parent, zOrder);
                    }//if
                }
                bResult = true;
            }

            return bResult;
        }

        public bool IsPanelVisible(int panelID)
        {
            // Visibility comes from the z-order engine, not from the two dictionaries.
            return m_ZOrderEngine.IsPanelVisible(panelID);
        }//IsPanelVisible

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Only a transition from Minimized to Normal or Maximized refits the panels, using the
            // same slice formula as CreatePanel with each panel's own monitor count; wrapper forms
            // are skipped because the cast fails for them.
            if (WindowState == FormWindowState.Normal || WindowState == FormWindowState.Maximized)
            {
                if (m_mdiWindowState == FormWindowState.Minimized)
                {
                    for (int n = m_ContentView.Controls.Count, i = 0; i < n; i++)
                    {
                        Wnd_PanelFrameWnd fwnd = m_ContentView.Controls[i] as Wnd_PanelFrameWnd;

                        if (fwnd != null)
                        {
                            fwnd.Size = new System.Drawing.Size(
                                                (m_ContentView.Size.Width / m_monitors) * fwnd.Monitors,
                                                m_ContentView.Size.Height);
                        }
                    }//for
                }//if
            }//if

            // Recorded on every resize so the next call can detect leaving the minimized state.
            m_mdiWindowState = WindowState;
        }//OnResize

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            if (this.Controls.Count > 0)
            {
                for (int i = 0; i < this.Controls.Count; ++i)
                {
                    // Each child's bounds are clipped out so the black fill below paints only
                    // uncovered frame area and does not flicker over children.
                    g.ExcludeClip(this.Controls[i].Bounds);
                }
            }

            g.FillRectangle(Brushes.Black, base.ClientRectangle);
        }

        public bool ControlBoxEnabled
        {
            get { return Wnd_UiServices.Instance.ControlBoxEnabled; }
            // The value lives in a shared singleton; Refresh redraws this frame so the change
            // shows immediately.
            set { Wnd_UiServices.Instance.ControlBoxEnabled = value; this.Refresh(); }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // The frame's icon is disposed and cleared on every Dispose call, whatever disposing
            // says, before components and the base class are released.
            base.Icon.Dispose();
            base.Icon = null;

			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wnd_MDIFrameWnd));
            this.m_ContentView = new Talredex.OpaquePanel();
            this.SuspendLayout();
            // 
            // m_ContentView
            // 
            this.m_ContentView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ContentView.Location = new System.Drawing.Point(4, 1);
            this.m_ContentView.Name = "m_ContentView";
            this.m_ContentView.Size = new System.Drawing.Size(798, 449);
            this.m_ContentView.TabIndex = 1;
            // 
            // Wnd_MDIFrameWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 452);
            this.Controls.Add(this.m_ContentView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            // The frame's own icon art is absent: a copy of the application icon stands in, so that
            // Dispose releases only the frame's own icon.
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon"))) ?? new System.Drawing.Icon(System.Drawing.SystemIcons.Application, 16, 16);
            this.KeyPreview = true;
            this.Name = "Wnd_MDIFrameWnd";
            this.Text = "Lanvirio Vue PACS";
            this.ResumeLayout(false);

		}
		#endregion
	}//Wnd_MDIFrameWnd

    /// <summary>
    /// Panel used as the content view: with Opaque set no background is erased, so uncovered areas
    /// keep whatever the children or the frame drew. Selectable is off, so the panel itself never
    /// takes focus.
    /// </summary>
    public class OpaquePanel : System.Windows.Forms.Panel
    {

        public OpaquePanel() : base()
        {
            this.SetStyle(System.Windows.Forms.ControlStyles.Opaque, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
            DoubleBuffered = false;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            return;

        }
    }
}//Wnd
