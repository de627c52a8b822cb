namespace Talredex
{
	using System;
	using System.Windows.Forms;
	using LNGM;
	using UPLib;
	using CFGLib;
	using DevComponents.DotNetBar;
	using WNDM;


	public class WND_ImageElementsContainer : WND_ElementsContainer
	{
		//the image tool bar ctrl
		private WND_ImageBar m_imageBarCtrl;

		//implements ElementsContainer.InitFrom
		public override void InitFrom(WND_UserControl control)
		{
			base.InitFrom(control);
            // The cast throws if the control is not a WND_ImageUiElements. A null ImageBarCtrl
            // here makes SyncUI throw once dirty elements exist.
            m_imageBarCtrl = ((WND_ImageUiElements)control).ImageBarCtrl;
		}

		//overrides ElementsContainer.SyncUI so in case of dirtyElements were updated - the control will
		//be invalidated to repaint the screen
		public override void SyncUI()
		{
            // While all image bar changes are disabled, the base sync is skipped and nothing is
            // repainted.
            if (WNDM_ContainersRegistry.GetInstance().BlockUIMode != eBlockUIMode.DISABLE_ALL_IMAGE_BAR_CHANGES)
            {
                // The count is taken before base.SyncUI so the repaint decision reflects the
                // elements that were dirty on entry.
                int count = dirtyElements.Count;

                base.SyncUI();

                if (count != 0)
                {
                    m_imageBarCtrl.Invalidate();
                }
            }
		}

		//override WND_BaseElementsContainer.ClickHandler
        internal override void ClickHandler(Object sender, EventArgs e)
        {
            // Clicks are dropped only in DISABLE_CLICK_AND_DBLCLICK mode. Other block modes still
            // pass them on.
            if (WNDM_ContainersRegistry.GetInstance().BlockUIMode != eBlockUIMode.DISABLE_CLICK_AND_DBLCLICK)
            {
                base.ClickHandler(sender, e);
            }
        }

		//implements the virtual function of the base class
		public override void SetPopupAuditLocation() 
		{
            // The location is replaced when it is a single space or no popup is showing or open.
            if (m_auditLocation.Equals(" ") || (!m_bInShowPopup && m_iOpenPopupsCounter == 0))
            {
                m_auditLocation = "ImageBarPopup";
            }
		}

		//implements the virtual function of the base class
		public override void SetAuditLocation() 
		{
            if (m_auditLocation.Equals(" "))
            {
                m_auditLocation = "ImageBar";
            }
		}
	}
}
