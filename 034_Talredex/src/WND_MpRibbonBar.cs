using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using UPLib;

namespace Talredex
{
    /// <summary>
    /// Ribbon bar of the Mp ribbons: its font follows the monitor resolution, and in "my tab" a
    /// button dragged onto another one is reported through MpMyTabDragDropEvent with the tag of the
    /// button it was dropped on.
    /// </summary>
    [DesignerSerializer(typeof(MpRibbonBarCodeDomSerializer), typeof(CodeDomSerializer))]
    public class WND_MpRibbonBar : RibbonBar
    {
        public delegate void MpMyTabDragDropHandler(object sender, MpMyTabDragDropEventArgs e);
        public event MpMyTabDragDropHandler MpMyTabDragDropEvent;

        private MONITOR_RESOLUTION m_resolution;
        private BaseItem m_dragItem;

        public WND_MpRibbonBar()
            : base()
        {
        }

        public MONITOR_RESOLUTION Resolution
        {
            get { return m_resolution; }
            set { m_resolution = value; }
        }

        public void SetResolutionDependantProperties(MONITOR_RESOLUTION eRes)
        {
            m_resolution = eRes;
            this.Font = WND_AppearanceObj.Instance.FontByResolution(eRes);
        }

        /// <summary>
        /// The item being dragged; the drop is reported when the mouse is released over another
        /// button of the bar.
        /// </summary>
        public void SetDragItem(BaseItem item)
        {
            m_dragItem = item;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_dragItem == null)
                return;
            BaseItem dragItem = m_dragItem;
            m_dragItem = null;
            BaseItem target = find_item(this.Items, e.X, e.Y);
            if (target != null && target != dragItem && MpMyTabDragDropEvent != null)
            {
                MpMyTabDragDropEventArgs args = new MpMyTabDragDropEventArgs();
                args.MyTabDropTag = target.Tag as string;
                args.InsertionPlace = e.X < target.DisplayRectangle.Left + target.DisplayRectangle.Width / 2 ? "before" : "after";
                MpMyTabDragDropEvent(this, args);
            }
        }

        private static BaseItem find_item(SubItemsCollection items, int x, int y)
        {
            foreach (BaseItem item in items)
            {
                if (item is ItemContainer)
                {
                    BaseItem inner = find_item(item.SubItems, x, y);
                    if (inner != null)
                        return inner;
                }
                else if (item.Visible && item.DisplayRectangle.Contains(x, y))
                {
                    return item;
                }
            }
            return null;
        }
    }
}
