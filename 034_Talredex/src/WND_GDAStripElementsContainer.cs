/*
 * Specializes WND_ElementsContainer for the strip. After the base click handling, it may report
 * the strip's mouse-leave through OnStripMouseLeave. It also subscribes or unsubscribes the strip
 * panel's enter and leave events on m_gdaStripDelayedEvents according to the waving mode, and it
 * fills the audit location with strip-specific names.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WNDM;

namespace Talredex
{
    public class WND_GDAStripElementsContainer : WND_ElementsContainer
    {
        #region prototypes

        //To FireGDAStripMouseLeaveEvent! Also helpful to distinguish between 
        //normal button(s) and gda pin button.
        internal override void ClickHandler(object sender, EventArgs e)
        {
            // The base handling runs first, before the leave decision.
            base.ClickHandler(sender, e);

            ButtonItem buttonItem = sender as ButtonItem;
            if (buttonItem != null)
            {
                FireGDAStripMouseLeaveEvent(buttonItem);
            }
        }
        
        //This click handler is for toggling of the strip items group.
        internal override void BarBuilderElementsContainerClickHandler(object sender, WNDM_UiEventArgs eventArgs)
        {
            base.BarBuilderElementsContainerClickHandler(sender, eventArgs);

            // The clicked tool ID is stored before the test. A click on "gda.strip.group.clear"
            // does not fire the leave notice.
            this.m_clickedModelID = eventArgs.ToolID;

            ButtonItem buttonItem = sender as ButtonItem;
            if ((buttonItem != null) && (!m_clickedModelID.Equals("gda.strip.group.clear")))
            {
                FireGDAStripMouseLeaveEvent(buttonItem);
            }
        }

        /// <summary>
        /// Fires OnStripMouseLeave unless the button still sits on an ItemPanel or has been
        /// disposed. A null button, or a button whose ContainerControl is not an ItemPanel, fires.
        /// FireMouseLeaveEnabled must also be true.
        /// </summary>
        public void FireGDAStripMouseLeaveEvent(ButtonItem buttonItem)
        {
            bool bFireGDAStripLeaveEvent = true;

            if (buttonItem != null)
            {
                ItemPanel itemPanel = buttonItem.ContainerControl as ItemPanel;

                //Don't fire while the button still sits on a panel or is gone.
                if (itemPanel != null || buttonItem.IsDisposed)
                {
                    bFireGDAStripLeaveEvent = false;
                }
            }

            if (bFireGDAStripLeaveEvent && this.FireMouseLeaveEnabled)
            {
                OnStripMouseLeave();
            }
        }

        public void HandleStripEventsRegistration(int iGDAStripWavingMode, ItemPanel stripItemPanel)
        {
            // Mode 0 detaches both handlers and mode 1 attaches them; any other value changes
            // nothing. Removing through a new delegate works because delegates are equal when
            // their target and method match. Calling mode 1 twice attaches each handler twice.
            if (iGDAStripWavingMode == 0)
            {
                stripItemPanel.MouseEnter -=
                    new EventHandler(m_gdaStripDelayedEvents.GDAStripItemPanelMouseEnterHandler);
                stripItemPanel.MouseLeave -=
                    new EventHandler(m_gdaStripDelayedEvents.GDAStripItemPanelMouseLeaveHandler);
            }
            else if (iGDAStripWavingMode == 1)
            {
                stripItemPanel.MouseEnter +=
                    new EventHandler(m_gdaStripDelayedEvents.GDAStripItemPanelMouseEnterHandler);
                stripItemPanel.MouseLeave +=
                    new EventHandler(m_gdaStripDelayedEvents.GDAStripItemPanelMouseLeaveHandler);
            }
        }
        #endregion //prototypes

        #region Audit functionality

        public override void SetPopupAuditLocation()
        {
            // The location is replaced when it still holds a single space, or when no popup is
            // being shown and none is counted as open.
            if (m_auditLocation.Equals(" ") || ((!m_bInShowPopup) && (m_iOpenPopupsCounter == 0)))
            {
                m_auditLocation = "GDAStripPopup";
            }
        }

        public override void SetAuditLocation()
        {
            // Called when UI action not involving a popup

            if (m_auditLocation.Equals(" "))
            {
                // Only a location that still holds a single space is replaced, so a location set
                // earlier in the action is kept.
                m_auditLocation = "GDAStrip";
            }
        }

        #endregion
    }
}
