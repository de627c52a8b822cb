/*
 * Image toolbar user control that holds a trigger item panel, the image bar panel and the image
 * bar control, and supplies a WND_ImageElementsContainer from CreateElementsContainer. Its
 * properties are plain get/set wrappers with no checks, so the panels and control must be assigned
 * from outside before use.
 */
namespace Talredex
{
	using System.Windows.Forms;
	using DevComponents.DotNetBar;
	using DevComponents.DotNetBar.Design;
	using DevComponents.DotNetBar.Controls;
	using DevComponents.Editors;
	using LNGM;
	using UPLib;
	using CFGLib;
	using WNDM;

	public class WND_ImageUiElements : WND_UserControl
	{
		protected DevComponents.DotNetBar.ItemPanel		 m_gdaTriggerPanel;
		protected DevComponents.DotNetBar.ItemPanel      m_imageBarPanel;
		protected WND_ImageBar							 m_imageBarCtrl;

		public WND_ImageUiElements(UPLib.MONITOR_RESOLUTION eRes, UPLib.GRAPHIC_CONTEXT_TYPE eGCType)
			: base(eRes, eGCType)
		{
		}

		public void Init()
		{
			// The image container's InitFrom casts this control and caches ImageBarCtrl, so assign
			// that property before calling Init; later reassignment is not seen by the container.
			ElementsContainer.InitFrom(this);
		}

		//creates a new WND_ImageElementsContainer object
		public override WND_ElementsContainer CreateElementsContainer()
		{
			WND_ElementsContainer container = new WND_ImageElementsContainer();
			return container;
		}

		//implements the abstract function Wnd.WND_UserControl.GetContainers
		public override System.Windows.Forms.Control[] GetContainers()
		{
			// Order is trigger panel, then image bar; entries are null if those properties were
			// never set.
			System.Windows.Forms.Control[] containers = new System.Windows.Forms.ContainerControl[]
				{
					 this.GDATriggerPanel,
					 this.ImageBar
				};
			return containers;
		}

		public DevComponents.DotNetBar.ItemPanel GDATriggerPanel
		{
			get
			{
				return m_gdaTriggerPanel;
			}
			set
			{
				m_gdaTriggerPanel = value;
			}
		}

		public DevComponents.DotNetBar.ItemPanel ImageBar
		{
			get
			{
				return m_imageBarPanel;
			}
			set
			{
				m_imageBarPanel = value;
			}
		}

		public WND_ImageBar ImageBarCtrl
		{
			get
			{
				return m_imageBarCtrl;
			}
			set
			{
				m_imageBarCtrl = value;
			}
		}
	}
}
