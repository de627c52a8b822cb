/*
 * Base for series views: it holds a view mode and an icon size and raises events when a series
 * group or a study header is clicked. The two setters only store the new value. IconSizeChanged is
 * an empty hook that nothing here calls, so subclasses decide when to react.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace PMUI
{
	/// <summary>
	/// Summary description for PMUI_SeriesBaseView.
	/// </summary>
	public class PMUI_SeriesBaseView : PMUI_BaseView
	{
		protected COMMON.VIEW_TYPE m_eViewMode;
		protected COMMON.ICON_SIZE m_eIconSize = COMMON.ICON_SIZE.STANDARD_ICON;
		public delegate void SeriesGroupClickedHandler(object parent, object selectedObject, 
			bool bCtrlDown,MouseButtons button);
		public event SeriesGroupClickedHandler SeriesGroupClicked;
		public delegate void StudyHeaderClickedHandler(object source, int nModelId);
		public event StudyHeaderClickedHandler StudyHeaderClicked;
		public PMUI_SeriesBaseView() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		protected void RaiseStudyHeaderClicked()
		{
			// Passes the inherited ModelIndex as the model id.
			if(StudyHeaderClicked != null)
				StudyHeaderClicked(this, ModelIndex);
		}
		protected void RaiseSeriesGroupClicked(object pClickedCtl, 
			MouseButtons button)
		{
			bool bCtrl = false;
			// The Ctrl state is read from the keyboard when the event is raised, not taken from
			// the original mouse event.
			if((Control.ModifierKeys & Keys.Control) == Keys.Control)
				bCtrl = true;

			if(this.SeriesGroupClicked != null)
				this.SeriesGroupClicked(this, pClickedCtl, bCtrl , button);
		}
		public virtual COMMON.ICON_SIZE IconSize
		{
			get
			{
				return m_eIconSize;
			}
			set
			{
				if(m_eIconSize != value)
				{
					m_eIconSize = value;
				}
			}
		}
		public virtual void IconSizeChanged()
		{
		}

		private System.ComponentModel.IContainer components;

		public virtual COMMON.VIEW_TYPE ViewMode
		{
			get
			{
				return m_eViewMode;
			}
			set
			{
				if(m_eViewMode != value)
				{
					m_eViewMode = value;
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			components = new System.ComponentModel.Container();
			AutoScaleMode = AutoScaleMode.Font;
		}
		#endregion
	}
}
