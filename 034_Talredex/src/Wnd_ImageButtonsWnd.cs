/*
 * Borderless form whose constructor builds its buttons and trigger panel through
 * InitializeComponent.
 */
using DevComponents.DotNetBar;

namespace Talredex
{
	partial class Wnd_ImageButtonsWnd : System.Windows.Forms.Form
	{
		public Wnd_ImageButtonsWnd()
		{

			InitializeComponent();
			
		}
	}
}
