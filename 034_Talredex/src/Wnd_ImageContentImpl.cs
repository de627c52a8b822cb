/*
 * Supplies the content view for image windows, with painting of empty areas switched off.
 */
namespace Talredex
{
    using System.Windows.Forms;

    //
    // Wnd_ImageContentImpl
    //
	public class Wnd_ImageContentImpl : Wnd_BaseContentImpl
	{
        public Wnd_ImageContentImpl()
        {
            m_bPaintEmptyAreas = false;
        }
    }
}
