/*
 * A ButtonX that is drawn only while the mouse is over it. The WS_EX_TRANSPARENT style and the
 * empty background painting leave the parent visible underneath. Mouse enter turns painting on and
 * draws at once. Mouse leave turns painting off and has the parent repaint the button's area,
 * which erases the button.
 */
using System;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Drawing;

namespace Talredex
{
	public class Wnd_TransparentButton : ButtonX
	{
		private Icon m_icon;
		private bool m_bHandlingPaint;

		public Wnd_TransparentButton()
		{
			DoubleBuffered = false;
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x20;
				return cp;
			}
		}

		public Icon Icon
		{
			get { return m_icon; }
			set { m_icon = value; }
		}

		public void PaintButton()
		{
			Graphics grahicsObj = this.CreateGraphics();

			PaintEventArgs p = new PaintEventArgs( grahicsObj , new Rectangle(0,0,Width,Height));

			OnPaint(p);

			grahicsObj.Dispose();

		}


		protected void InvalidateEx()
		{
			if(Parent == null)
				return;

			Rectangle rc = new Rectangle(Location, Size);
			// The parent is invalidated with its children included, so whatever lies under the
			// button is drawn again.
			Parent.Invalidate(rc, true);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			m_bHandlingPaint = true;
			base.OnMouseEnter(e);
			PaintButton();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			m_bHandlingPaint = false;
			base.OnMouseLeave(e);
			InvalidateEx();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			
			if(!m_bHandlingPaint)
				return;

			base.OnPaint(e);

			if (m_icon != null)
			{
				// The icon is drawn at the top-left corner, over the base button drawing.
				e.Graphics.DrawIcon(m_icon, 0, 0);
			} 
		}
	}
}
