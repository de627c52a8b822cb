/*
 * A user control that hosts a content view, created through create_content_view and filled to the
 * control, and forwards window add, remove and swap calls, layout suspension and paint suspension
 * to it. Layout suspension is counted: SuspendAllLayout and ResumeAllLayout act only on the first
 * suspend and on the last resume. SuspendPaint acts only at a count of 1 and ResumePaint only at
 * 0, so paint calls belong inside the outermost layout pair. Init must run before the other
 * members are used, because it builds both the content view and the list of dockable elements.
 * Dockable elements attached here are tracked, and their sizes can be added to the UI padding.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talredex
{
	public class Wnd_BaseContentWnd : UserControl, Wnd_BaseWnd
	{		
		public Wnd_BaseContentWnd()
		{
			Text = "Wnd_BaseContentWnd";

			SetStyle(ControlStyles.Opaque, true);
			DoubleBuffered = false;

			m_panelID = -1;
		}

		protected string m_id;
		protected bool m_bNeedsToCreateRibbon = true;

		protected Wnd_BaseContentImpl m_contentView;

		protected int m_panelID;

		protected bool m_bAddDockedToPadding;

		private System.Collections.Generic.List<Control> m_dockableElements;

		public virtual void Init(long eRes, long eGCType)
		{
			this.Text = "Wnd_BaseContentWnd";
			InitializeComponent();
		
			SetResolutionDependantProperties(eRes);

			m_dockableElements = new System.Collections.Generic.List<Control>();
		}

		public virtual void SetNeedsRibbon(bool needsRibbon)
		{
            m_bNeedsToCreateRibbon = needsRibbon;
		}
		public bool AddDockedElemntsToPadding
		{
			get { return m_bAddDockedToPadding; }
			set { m_bAddDockedToPadding = value; }
		}

		public Wnd_BaseWnd ContentView
		{
			get {return m_contentView; }
			// The cast throws if the given window is not a Wnd_BaseContentImpl.
			set { m_contentView = (Wnd_BaseContentImpl) value; }
		}

		public int PanelID
		{
			get { return m_panelID;  }
			set { m_panelID = value; }
		}

		public string ID
		{
			get { return m_id;  }
			set 
			{
				m_id = value;
				// OnIDChanged runs on every assignment, even when the value does not change.
				OnIDChanged();
			}
		}

        public virtual void OnIDChanged()
        {
        }

		uint m_suspendCount;

		public virtual void SuspendUILayout()
		{}

		public virtual void ResumeUILayout()
		{}

		public void SuspendAllLayout()
		{
			// Nested calls only count: two suspends raise the count to 2 but suspend once. The
			// first resume drops it to 1 and does nothing; the second drops it to 0 and resumes.
			++m_suspendCount;
			if (m_suspendCount == 1)
				internal_suspend_all_layout();
		}

		protected virtual
		void internal_suspend_all_layout()
		{
			this.SuspendLayout();
			m_contentView.SuspendAllLayout();
		}

		public virtual void SuspendPaint()
		{
			// This acts only at exactly one layout suspension. With no suspension, or when nested
			// two or more deep, the call does nothing.
			if (m_suspendCount == 1)
				internal_suspend_paint();
		}

		protected virtual
		void internal_suspend_paint()
		{
			Wnd_BaseWndImpl.SuspendPaint(this);
			m_contentView.SuspendPaint();
		}

		public void ResumeAllLayout()
		{
			// The guard keeps the unsigned count from wrapping. A resume made while the count is
			// already 0 still calls internal_resume_all_layout again.
			if (m_suspendCount > 0)
				--m_suspendCount;
			if (m_suspendCount == 0)
				internal_resume_all_layout();
		}

		protected virtual
		void internal_resume_all_layout()
		{
			this.ResumeLayout();
			m_contentView.ResumeAllLayout();
		}

		public void ResumePaint()
		{
			ResumePaint(true);
		}

		public void ResumePaint(bool bRefresh)
		{
			// Paint comes back only after every layout suspension is released. bRefresh also
			// forces an immediate repaint of this control.
			if (m_suspendCount == 0)
			{
				internal_resume_paint(bRefresh);
				if (bRefresh)
					this.Refresh();
			}
		}

		protected virtual
		void internal_resume_paint( bool bRefresh )
		{
			Wnd_BaseWndImpl.ResumePaint(this);
			m_contentView.ResumePaint(bRefresh);
		}

		public
		bool Suspended
		{
			get { return m_suspendCount != 0; }
		}

		public
		void AddWnd( Wnd_BaseWnd wnd, System.Drawing.RectangleF rect )
		{
			m_contentView.AddWnd(wnd, rect);
		}
		
		public
		void RemoveWnd( Wnd_BaseWnd wnd )
		{
			m_contentView.RemoveWnd(wnd);
		}

		public
		void SwapWnd( Wnd_BaseWnd origWnd, Wnd_BaseWnd newWnd )
		{
			m_contentView.SwapWnd(origWnd, newWnd);
		}

		
		public Talredex.Wnd_BaseWnd ParentBaseWnd
		{
			get
			{
				return m_contentView.GetParentBaseWnd(this);
			}
		}


		public Rectangle ClientRectangle
		{
			get
			{
				return m_contentView.ClientRectangle;
			}
		}
		
		/// <summary>
		/// Padding starts from the control's Margin. When m_bAddDockedToPadding is set, the heights
		/// of top and bottom docked elements and the widths of left and right docked elements are
		/// added. Example: a margin of 2 on every side plus a 30-pixel-high bottom element gives
		/// Bottom = 32.
		/// </summary>
		public virtual Padding GetUIPadding()
		{
			Padding result = Padding.Empty;

			result.Top += Margin.Top;
			result.Bottom += Margin.Bottom;
			result.Left += Margin.Left;
			result.Right += Margin.Right;

			if (m_bAddDockedToPadding)
			{
				foreach (Control dockableElement in m_dockableElements)
				{
					switch (dockableElement.Dock)
					{
						case DockStyle.Bottom:
							result.Bottom += dockableElement.Height;
							break;
						case DockStyle.Top:
							result.Top += dockableElement.Height;
							break;
						case DockStyle.Left:
							result.Left += dockableElement.Width;
							break;
						case DockStyle.Right:
							result.Right += dockableElement.Width;
							break;
						default :
							break;
					}
				}
			}

		    return result;			
		}

		public virtual Padding AddUIPadding(Padding padding)
		{
			return padding + GetUIPadding();
		}

		public void AttachDockableElement(Control dockableElement, int dockType, int relativeDepth)
		{
			if (dockableElement != null)
			{
				// Depth is taken relative to the content view's z-order index. If the content view
				// is not among Controls, the element is not attached at all.
				int depthIdx = this.Controls.IndexOf(m_contentView);
				if (depthIdx >= 0)
				{
					switch (relativeDepth)
					{
						// Above moves one index lower, clamped to 0, and below moves one higher,
						// clamped to Controls.Count. Top uses Controls.Count and bottom uses 0.
						// Any other relativeDepth keeps the content view's own index.
						case (int)PIXIE.WNDM_WNDCONSTANTS.WNDS_WND_RELATION_ABOVE :
							depthIdx -= 1;
							depthIdx = Math.Max(depthIdx, 0);
							break;
						case (int)PIXIE.WNDM_WNDCONSTANTS.WNDS_WND_RELATION_BELOW:
							depthIdx += 1;
							depthIdx = Math.Min(depthIdx, Controls.Count);
							break;
						case (int)PIXIE.WNDM_WNDCONSTANTS.WNDS_WND_RELATION_TOP:
							depthIdx = Controls.Count;
							break;
						case (int)PIXIE.WNDM_WNDCONSTANTS.WNDS_WND_RELATION_BOTTOM:
							depthIdx = 0;
							break;
					}
					this.Controls.Add(dockableElement);
					dockableElement.Visible = true;
					this.Controls.SetChildIndex(dockableElement, depthIdx);
					// Only the bottom and top dock types set Dock. Any other type leaves the
					// element's existing Dock, which GetUIPadding then reads.
					if (dockType == (int)PIXIE.WNDM_DOCK_TYPES.WNDS_DOCK_BOTTOM)
					{
						dockableElement.Dock = DockStyle.Bottom;
					}
					else if (dockType == (int)PIXIE.WNDM_DOCK_TYPES.WNDS_DOCK_TOP)
					{
						dockableElement.Dock = DockStyle.Top;
					}
					m_dockableElements.Add(dockableElement);					
				}
			}
		}

		public void DetachDockableElement(Control dockableElement)
		{
			if (this.Controls.Contains(dockableElement))
			{
				this.Controls.Remove(dockableElement);
				// The element is forgotten only if it is still a child control.
				m_dockableElements.Remove(dockableElement);
				dockableElement.Visible = false;
			}
		}

		public void DetachAllDockableElements()
		{
			// Every tracked element is hidden, even one already removed from Controls, and then
			// the list is cleared.
			for (int i = 0; i < m_dockableElements.Count; ++i)
			{
				Control dockableElement = m_dockableElements[i];
				if (this.Controls.Contains(dockableElement))
				{
					this.Controls.Remove(dockableElement);
				}
				dockableElement.Visible = false;
			}
			m_dockableElements.Clear();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Arrow keys are reported as input keys, so this control receives them itself.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up :
				case Keys.Down :
				case Keys.Right :
				case Keys.Left :
					return true;
				default :
					return base.IsInputKey(keyData);
			}
		}

		#region component_designer_generated_code

		/// <summary>
		/// The content view comes from the virtual factory, so subclasses decide its type.
		/// </summary>
		private void InitializeComponent()
		{
			m_contentView = create_content_view();
            this.SuspendLayout();
			this.m_contentView.SuspendLayout();
			// 
			// m_contentView
			// 
			this.m_contentView.AllowDrop = true;
			this.m_contentView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_contentView.ID = null;
			this.m_contentView.Name = "m_contentView";
			this.Controls.Add(this.m_contentView);
			// 
			// Wnd_BaseContentWnd
			//
			this.Name = "Wnd_BaseContentWnd";
			this.ResumeLayout(false);
			this.m_contentView.ResumeLayout(false);

		}
		#endregion

		public virtual void SetResolutionDependantProperties(long eRes)
		{ }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The content view is disposed explicitly only on the disposing path.
				m_contentView.Dispose();
			}

			base.Dispose(disposing);
		}

		// abstract API 
		public virtual void SetBarModel(WNDM.WNDM_IBarModel managedBarModel)
		{
		}

		public virtual void SetMonitorID(int monitorID)
		{
		}

		/// <summary>
		/// Subclasses override this to supply a different content view. It is called from
		/// InitializeComponent during Init.
		/// </summary>
		protected virtual Talredex.Wnd_BaseContentImpl create_content_view()
		{
			return new Wnd_BaseContentImpl();
		}
	}
}
