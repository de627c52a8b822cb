using System;

namespace Talredex
{
	/// <summary>
	/// Summary description for MpMyTabDragDropEventArgs.
	/// </summary>
	public class MpMyTabDragDropEventArgs : EventArgs
	{
		#region Constructor
		public MpMyTabDragDropEventArgs ()
		{
		}
		#endregion Constructor
		#region Properties
		// this property hold the drop tag - in case that the drop happened at tab
		private string m_myTabDropTag;
		/// <summary>
		/// Holds the Tag of the tab the drop landed on; stays null when the drop was not on a tab.
		/// </summary>
		public string MyTabDropTag
		{
			get
			{
				return m_myTabDropTag;
			}
			set
			{
				m_myTabDropTag = value;
			}
		}
		private string m_insertionPlace;
		/// <summary>
		/// Where the dragged item goes, passed on as plain text.
		/// </summary>
		public string InsertionPlace
		{
			get
			{
				return m_insertionPlace;
			}
			set
			{
				m_insertionPlace = value;
			}
		}

		#endregion Properties
	}
}
