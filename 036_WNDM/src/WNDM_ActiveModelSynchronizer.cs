namespace WNDM
{
    /// <summary>
    /// Keeps one bar element connected to whatever model its bar model holds for the element's
    /// tool ID, also when that model is replaced.
    /// </summary>
    public class WNDM_ActiveModelSynchronizer
    {
        private WNDM_IBarElement m_element;
        private WNDM_IBarModel m_barModel;

        public WNDM_ActiveModelSynchronizer(WNDM_IBarElement element)
        {
            m_element = element;
        }

        public void Attach(WNDM_IBarModel barModel)
        {
            Detach();
            m_barModel = barModel;
            if (m_barModel != null)
                m_barModel.BarModelChanged += OnBarModelChanged;
        }

        public void Detach()
        {
            if (m_barModel != null)
                m_barModel.BarModelChanged -= OnBarModelChanged;
            m_barModel = null;
        }

        public void Synchronize()
        {
            if (m_barModel != null)
                m_element.Connect(m_barModel[m_element.ToolID]);
        }

        private void OnBarModelChanged(BarModelDelta change)
        {
            Synchronize();
        }
    }
}
