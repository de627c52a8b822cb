/*
 * Holds a button's image, image index and auto-expand flag, with each setter calling the inherited
 * RaiseModelChanged only when the stored value really changes.
 */
namespace WNDM {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    
    // Class: WNDM_ButtonModel
    //
    public class WNDM_ButtonModel : WNDM_ElementModel
    {

        protected Image m_image;
        protected int   m_imageIndex;
		protected bool  m_bAutoExpandOnClick;
        
        public WNDM_ButtonModel()
        {
            m_image				= null;
            // The index starts at -1, which is distinct from the first list position 0.
            m_imageIndex		= -1;
			m_bAutoExpandOnClick= false;
        }


        public Image ButtonImage
        {
			get	{	return m_image; }
			set {	
					// Uses Equals, so an image equal to the current one, or null replacing null,
					// returns early and raises no change.
					if((value != null && value.Equals(m_image)) ||
					   (value == null && m_image == null)) {return;}
					m_image = value;
					RaiseModelChanged();
				}
        }
        public int ImageIndex
        {
			get	{	return m_imageIndex; }
			set {	if(m_imageIndex == value) {return;}
					m_imageIndex = value;
					RaiseModelChanged();
				}
        }
		
        public bool AutoExpandOnClick
        {
			get	{	return m_bAutoExpandOnClick; }
			set {	if(m_bAutoExpandOnClick == value) {return;}
					m_bAutoExpandOnClick = value;
					RaiseModelChanged();
				}
        }
	}
}
