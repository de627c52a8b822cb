/*
 * A plain mutable rectangle holding top, left, width and height as Int32 values, with no
 * validation and no change notification.
 */
using System;

namespace WNDM
{
    // Provides window Rect functionality
    public class WNDM_Rect
    {
        public WNDM_Rect(WNDM_Rect pRect) : this()
        {
            // Copies the four values of another rectangle through its properties. A null argument
            // throws NullReferenceException.
            this.m_lWidth	= pRect.Width;
            this.m_lHeight	= pRect.Height;
            this.m_lTop		= pRect.Top;
            this.m_lLeft	= pRect.Left;
        }

        /// <summary>
        /// The arguments come in top, left, width, height order.
        /// </summary>
        public WNDM_Rect(Int32 lTop, Int32 left, Int32 lWidth, Int32 lHeight)
        {
            this.m_lWidth = lWidth;
            this.m_lHeight = lHeight;
            this.m_lTop = lTop;
            this.m_lLeft = left;
        }
        private Int32 m_lWidth;
        private Int32 m_lHeight;
        private Int32 m_lTop;
        private Int32 m_lLeft;

    	/// <summary>
    	/// All four values stay at zero.
    	/// </summary>
    	public WNDM_Rect()
    	{
    	}
    	
        #region Accessor Methods
        /// <summary>
        /// The setters accept any value, negative ones included.
        /// </summary>
        public Int32 Width
        {
            get
            {
                return m_lWidth;
            }
            set
            {
                m_lWidth = value;
            }
        }
        public Int32 Height
        {
            get
            {
                return m_lHeight;
            }
            set
            {
                m_lHeight = value;
            }
        }
        public Int32 Top
        {
            get
            {
                return m_lTop;
            }
            set
            {
                m_lTop = value;
            }
        }
        public Int32 Left
        {
            get
            {
                return m_lLeft;
            }
            set
            {
                m_lLeft = value;
            }
        }
        #endregion

    }
}
