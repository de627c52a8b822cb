/*
 * Extends the grid list base with the public surface shared by the views: events, and protected
 * Raise methods that fire each event only when a handler is attached. It also has empty virtual
 * hooks for session, patient and loading notifications, which derived views override, and settable
 * properties for the anonymous string, filter, sort order, drag state and orders with no study.
 * Setting the anonymous string also pushes it into each non-null node helper in m_pNodeHelpers.
 * AmIFocused walks up the parent chain from the focused window to tell whether focus lies inside
 * this view.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infra;

namespace PMUI
{
	public class PMUI_BaseView : COMMON.Common_BaseList
	{
		public event AllContextChangedHandler AllContextChanged;
		public event PatientChangedHandler PatientChanged;
		public event StudyLoadHandler StudyLoad;
		public event IconCreationFinishedHandler IconCreationFinished;
		public event SeriesLoadHandler SeriesLoad;
		public event GroupDisplayHandler GroupDisplay;
		public event ScrollHandler DoScroll;

		public delegate void AllContextChangedHandler(object source, ArrayList pList);
		public delegate void PatientChangedHandler(int nIndex);
		public delegate void StudyLoadHandler(int nLoadKeyImage, int nLoadSigSeries);
		public delegate void IconCreationFinishedHandler();
		public delegate void SeriesLoadHandler(int nPtIndex, int nStIndex, ArrayList pList, bool bExplicitRequest);
		public delegate void GroupDisplayHandler(int nPtIndex, int nStIndex, ArrayList pList);
		public delegate void ScrollHandler(object sender, MouseEventArgs e);

		private System.ComponentModel.IContainer components = null;

		#region Conctructors and initialization
		public PMUI_BaseView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// These hooks do nothing here; a derived view overrides only the ones it needs, so calling
		/// the rest is harmless.
		/// </summary>
		public virtual void BeforeDestroingModel(){ }
		public virtual void ClearAll(){ }

		public virtual void OnAllContextChanged(ArrayList value){ }
		public virtual void OnPatientChanged(int nIndex)
		{ }

		public virtual void StartSession(long lResetFilter) { }
		public virtual void OnAttachNewPatient(int nIndex){ }
		public virtual void OnLoadingstarted(int nPTIndex, int nIndex){ }
		public virtual void OnAddStudyToExistingPatient(int nIndex){ }
		#endregion

		#region Properties
		protected string m_sAnnonString = "";

		protected string m_sActiveFilter = "";
		/// <summary>
		/// Starts at 1 and is only stored and returned through ShowOrdersWithNoStudy; this class
		/// never reads it.
		/// </summary>
		protected long m_lShowOrdersWithNoStudy = 1;

		public virtual string AnonymousString
		{
			//so I can replace names in national lang. and in reshat format
			get { return m_sAnnonString; }
			set
			{
				m_sAnnonString = value; 
				// Helpers are indexed by view type from 0 up to Num_Views_Types exclusive, and
				// null slots are skipped. A helper created after this setter runs does not receive
				// the value from here.
				for (int i = 0; i < (int)COMMON.VIEW_TYPE.Num_Views_Types; i++)
				{
					if (m_pNodeHelpers[i] != null)
						m_pNodeHelpers[i].AnonymousString = m_sAnnonString;
				}
			}
		}

		public virtual string ActiveFilter
		{
			//so I can replace names in national lang. and in reshat format
			get { return m_sActiveFilter; }
			set { m_sActiveFilter = value; }
		}
		#endregion

		#region Protected Methods
		protected void RaiseSeriesLoad(int nPTIndex, int nStudyIndex, ArrayList pList, bool bExplicitRequest)
		{
			// Each Raise method checks for a subscriber first, so firing an event nothing listens
			// to does nothing instead of throwing a NullReferenceException.
			if (SeriesLoad != null)
			{
				SeriesLoad.Invoke(nPTIndex, nStudyIndex, pList, bExplicitRequest);
			}
		}
		protected void RaiseGroupDisplay(int nPTIndex, int nStudyIndex, ArrayList pList)
		{
			if (GroupDisplay != null)
				GroupDisplay.Invoke(nPTIndex, nStudyIndex, pList);
		}

		protected void RaiseStudyLoad(int nLoadKeyImageOnly, int nLoadSigSeries)
		{
			if (StudyLoad != null)
				StudyLoad.Invoke(nLoadKeyImageOnly, nLoadSigSeries);
		}
		protected void RaiseIconCreationFinished()
		{
			if (IconCreationFinished != null)
				IconCreationFinished.Invoke();
		}
		protected void RaisePatientChanged(int pPTIndex)
		{
			if (PatientChanged != null)
				PatientChanged.Invoke(pPTIndex);
		}
		protected void RaiseAllContextChanged(object source, ArrayList pList)
		{
			if (AllContextChanged != null) 
				AllContextChanged.Invoke(source, pList);
		}

		protected void RaiseScroll(object sender, MouseEventArgs e)
		{
			// Forwards the sender and mouse arguments unchanged; the mini monitors view uses this
			// to pass on wheel events from its inner control.
			if (DoScroll != null) DoScroll(sender, e);
		}
		#endregion

		protected bool m_bDragAcceptted;
		/// <summary>
		/// The drag and sorting values are only stored here; acting on them is left to derived
		/// views.
		/// </summary>
		public virtual bool DragAcceptted
		{
			get { return m_bDragAcceptted; }
			set { m_bDragAcceptted = value; }
		}

		protected COMMON.SORTING_ORDER m_eSortingOrder;
		public virtual COMMON.SORTING_ORDER SortingOrder
		{
			get { return m_eSortingOrder; }
			set { m_eSortingOrder = value; }
		}

		public virtual long ShowOrdersWithNoStudy
		{
			get { return m_lShowOrdersWithNoStudy; }
			set { m_lShowOrdersWithNoStudy = value; }
		}

		public virtual bool HaveVScroll()
		{
			// Returns false by default; a view that shows a vertical scroll bar overrides this.
			return false;
		}

		public virtual void SetFocus()
		{
			base.Focus();
		}

		public virtual void ScrollDelta(int Delta) { }

		//this is on pageLayout - just to support HaveFocus
		public virtual bool AmIFocused()
		{
			bool b_res = false;
			IntPtr hWnd = Talredex.Wnd_Win32NativeServices.GetFocus();
			// Control.FromHandle returns null when the handle does not belong to a managed
			// control. In that case the loop below never starts and the result stays false.
			Control pCtrl = Control.FromHandle(hWnd);

			if (pCtrl == this)
				b_res = true;
			else
			{
				Control pParent;
				// For example, an editor inside a grid inside this view has the view as its
				// grandparent, so the loop finds it on the second step and returns true.
				for (pParent = (pCtrl != null) ? pCtrl.Parent : null; pParent != null; pParent = pParent.Parent)
					if (pParent == this)
					{
						b_res = true;
						break;
					}
			}
			return b_res;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PMUI_BaseView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(211)), ((System.Byte)(224)));
			this.Name = "PMUI_BaseView";
			this.Size = new System.Drawing.Size(539, 343);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
