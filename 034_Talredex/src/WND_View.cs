/*
 * Pairs a view control with its tab item under an ID that is a new GUID string, assigned once at
 * construction.
 */
using System;
using DevComponents.DotNetBar;

namespace Talredex
{
	/// <summary>
	/// Summary description for WND_View.
	/// </summary>
	public class WND_View
	{
		#region Constructor
		public WND_View()
		{
			ViewID = Guid.NewGuid().ToString();
		}
		#endregion 

		#region Properties
		public WND_UserControl View
		{
			get;set;
		}
		
		public TabItem TabItem
		{
			get;set;
		}
		public string ViewID
		{
			get;set;
		}
		#endregion
	}
}
