/*
 * Binds a ribbon user control to AERibbonInterface, adding no behavior of its own.
 */
using System.Windows.Forms;

using Basic.Wrappers;
using DevComponents.DotNetBar;
using LNGM;
using UILib;
using UPLib;
using Talredex;

namespace Talredex
{
	public class VDPRibbonInterface: AERibbonInterface
	{
		public VDPRibbonInterface(WND_UserControl vdpUserControl) : base(vdpUserControl){
			
		}

	}
	
}
