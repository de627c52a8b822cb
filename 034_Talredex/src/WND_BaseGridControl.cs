/*
 * Grid control whose default view is created by the name WND_BaseGridView. It makes that name
 * available by adding WND_BaseGridViewInfoRegistrator alongside the built-in views.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace Talredex
{
    public class WND_BaseGridControl : GridControl
    {
        protected override BaseView CreateDefaultView()
        {
            return CreateView("WND_BaseGridView");
        }

        protected override void RegisterAvailableViewsCore(DevExpress.XtraGrid.Registrator.InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new WND_BaseGridViewInfoRegistrator());
        }
    }
}
