namespace WNDM
{
    /// <summary>
    /// A class used in showing a ribbon bar. 
    /// </summary>
    public class WNDM_RibbonBarModel : WNDM_ElementModel
    {
        protected bool m_bResize;

        public WNDM_RibbonBarModel() : base()
        {
            m_bResize = false;
        }
        public bool Resize
        {
            set
            {
                // Unlike the other setters, this raises a change even when the value does not
                // change.
                m_bResize = value;
                RaiseModelChanged();
            }
            get { return m_bResize; }
        }
    } // WNDM_RibbonBarModel
}
