/*
 * Registers the WND_BaseGridView view name and builds its view info, copying the view's
 * ShowFilterButton flag into a WND_BaseGridViewInfo. During column layout, that info forces every
 * column header's filter button to match the flag and then recomputes the header bounds. When the
 * flag is true the button is shown and marked filtered; when it is false the button is hidden.
 */
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace Talredex
{
    public class WND_BaseGridViewInfoRegistrator : GridInfoRegistrator
    {
        public override string ViewName
        {
            get { return "WND_BaseGridView"; }
        }

        public override BaseViewInfo CreateViewInfo(DevExpress.XtraGrid.Views.Base.BaseView view)
        {
            WND_BaseGridViewInfo info = new WND_BaseGridViewInfo(view as GridView);
            // Views of other types still get a WND_BaseGridViewInfo, but their flag stays false,
            // so their filter buttons are hidden.
            if (view is WND_BaseGridView)
            {
                info.ShowFilterButton = (view as WND_BaseGridView).ShowFilterButton;
            }
            return info;
        }
    }
    

    public class WND_BaseGridViewInfo : GridViewInfo
    {
        private bool _showFilterButton = false;

        public bool ShowFilterButton
        {
            get { return _showFilterButton; }
            set { _showFilterButton = value; }
        }

        public WND_BaseGridViewInfo(GridView view) : base(view) { }

        protected override void CalcColumnInfoState(DevExpress.XtraGrid.Drawing.GridColumnInfoArgs ci)
        {
            base.CalcColumnInfoState(ci);

            foreach (DevExpress.Utils.Drawing.DrawElementInfo info in ci.InnerElements)
            {
                DevExpress.XtraEditors.Drawing.GridFilterButtonInfoArgs args = info.ElementInfo as DevExpress.XtraEditors.Drawing.GridFilterButtonInfoArgs;
                if (args != null)
                {
                    args.Filtered = ShowFilterButton;
                    info.Visible = ShowFilterButton;

                    // The column's element bounds are laid out again because the filter button's
                    // visibility has just changed.
                    this.Painter.ElementsPainter.Column.CalcObjectBounds(ci);
                }
            }
        }
    }
}
