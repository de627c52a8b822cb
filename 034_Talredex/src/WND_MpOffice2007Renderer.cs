using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

namespace Talredex
{
   /// <summary>
   /// Draws submenu arrows when the monitor is small and sets the caption buttons of the main
   /// frame.
   /// </summary>
   public class WND_MpOffice2007Renderer : Office2007Renderer
   {
      private bool m_bControlBoxEnabled = true;
      public bool ControlBoxEnabled
      {
         set { m_bControlBoxEnabled = value; }
         get { return m_bControlBoxEnabled; }
      }

      public override void DrawButtonItem(ButtonItemRendererEventArgs e)
      {
         base.DrawButtonItem(e);

         bool bIsResolutionChange = false;

         // draw popup symbole of popup-item
         ButtonItem buttonItem = e.ButtonItem;
         // A null Tag is treated as an item type other than "scn.menu" at the check below.
         string strItemType = (string)buttonItem.Tag;

         ButtonItem RootItem = buttonItem;
         // Walks up to the topmost ButtonItem, because only that item's container leads to the
         // owning user control.
         while (RootItem.Parent is ButtonItem)
         {
            RootItem = RootItem.Parent as ButtonItem;
         }

         Control cnt = RootItem.ContainerControl as Control;
         while (cnt != null && !(cnt is WND_UserControl))
         {
            cnt = cnt.Parent;
         }

         if (cnt != null)
         {
            if (((WND_UserControl)cnt).Resolution == UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW)
            {
               bIsResolutionChange = true;
            }
         }
         else if (WND_BaseElementsContainer.m_bInShowPopup && Wnd_UiServices.Instance.FloatingPopupResolution == UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW)
         {
            bIsResolutionChange = true;
         }

			if (bIsResolutionChange && !"scn.menu".Equals(strItemType) && buttonItem.SubItems.Count > 0)
         {
				Graphics g = e.Graphics;
				Rectangle r = buttonItem.DisplayRectangle;
				Color c = Color.Black;

				Point[] pa = new Point[3];
				// The cast requires every ButtonItem drawn here to be a PopupItem.
				if (((PopupItem)buttonItem).PopupSide == ePopupSide.Right)
				{
					// Right-side arrow points to the right, 11 high and 5 wide, centred in the
					// expand area; an expand width of 16 puts it 11 px in from the right edge.
					pa[0].X = r.Left + (r.Width - ((buttonItem.SubItemsExpandWidth-6)/2 + 6));
					pa[0].Y = r.Top + (r.Height - 11) / 2;

					pa[1].X = pa[0].X;
					pa[1].Y = pa[0].Y + 11;
					pa[2].X = pa[0].X + 5;
					pa[2].Y = pa[0].Y + 5;
				}
				else if (buttonItem.ImagePosition == eImagePosition.Left)
				{
					pa[0].X = r.Left + (r.Width - ((buttonItem.SubItemsExpandWidth-11)/2 + 11));
					pa[0].Y = r.Top + (r.Height - 6) / 2;

					pa[1].X = pa[0].X + 10;
					pa[1].Y = pa[0].Y;
					pa[2].X = pa[0].X + 5;
					pa[2].Y = pa[0].Y + 5;
				}
				else if (buttonItem.ImagePosition == eImagePosition.Top)
				{
					pa[0].X = r.Left + (r.Width - 11) / 2;
					pa[0].Y = r.Top + (r.Height - ((buttonItem.SubItemsExpandWidth-6)/2 + 6));

					pa[1].X = pa[0].X + 10;
					pa[1].Y = pa[0].Y;
					pa[2].X = pa[0].X + 5;
					pa[2].Y = pa[0].Y + 5;
				}
				// With no popup-side or image-position match, all three points stay at 0,0 and the
				// polygon is empty.
				using (SolidBrush brush = new SolidBrush(c)) 
				{
					g.FillPolygon(brush, pa);
				}
			}
		}

		public override void DrawSystemCaptionItem(SystemCaptionItemRendererEventArgs e)
		{
			SystemCaptionItem CaptionItem = e.SystemCaptionItem;

			Control cnt = CaptionItem.ContainerControl as Control;
			
			// Handle restore and close button visibility
			if (cnt != null && cnt.FindForm() is Wnd_MDIFrameWnd)
			{
            CaptionItem.RestoreMaximizeVisible = false;
            CaptionItem.CloseVisible = m_bControlBoxEnabled;
			}

			base.DrawSystemCaptionItem (e);
		}
	}
}
