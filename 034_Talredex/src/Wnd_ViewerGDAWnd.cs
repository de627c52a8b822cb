namespace Talredex
{
    using System.Windows.Forms;

    //
    // Wnd_ViewerGDAWnd
    //
    // the GDA window in viewer mode.
    //
    public class Wnd_ViewerGDAWnd : Wnd_ContainerWnd
    {
        public Wnd_ViewerGDAWnd()
        {
            this.Text = "Wnd_ViewerGDAWnd";

            // supress background erase. This is done instead in each WM_PAINT handler.
            // this will minimize gda window's flickering.
            SetStyle(ControlStyles.Opaque, true);
        }

        protected override void OnPaint(PaintEventArgs e) 
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Left empty on purpose, so no black rectangles are drawn in viewer mode.
        /// </summary>
        protected override void paint_black_rects(PaintEventArgs e)
        {
        }
    }
}
