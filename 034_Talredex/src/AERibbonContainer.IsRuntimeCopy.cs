namespace Talredex 
{
	using System.Windows.Forms;

	using UILib;
	using WNDM;
	using Customization;


	public partial class AERibbonContainer : WND_UserControl
	{
		/// <summary>
		/// Static, so one value is shared by every ribbon container instance.
		/// </summary>
		private static int is_runtime = -1;
		

	}
}
