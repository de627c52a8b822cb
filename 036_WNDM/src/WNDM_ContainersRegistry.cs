using System.Collections.Generic;

namespace WNDM
{
    /// <summary>
    /// The one registry of the elements containers alive in the process, and the UI-wide
    /// blocking mode and tooltip setting that they read.
    /// </summary>
    public class WNDM_ContainersRegistry
    {
        private static WNDM_ContainersRegistry s_instance;

        private List<WNDM_IElementsContainer> m_containers = new List<WNDM_IElementsContainer>();
        private eBlockUIMode m_eBlockUIMode = eBlockUIMode.NO_BLOCKING;
        private bool m_bSyncFromScene;
        private bool m_bShowSuperTooltips = true;

        private WNDM_ContainersRegistry()
        {
        }

        public static WNDM_ContainersRegistry GetInstance()
        {
            if (s_instance == null)
                s_instance = new WNDM_ContainersRegistry();
            return s_instance;
        }

        public eBlockUIMode BlockUIMode
        {
            get { return m_eBlockUIMode; }
            set { m_eBlockUIMode = value; }
        }

        public bool SyncFromScene
        {
            get { return m_bSyncFromScene; }
            set { m_bSyncFromScene = value; }
        }

        /// <summary>
        /// A copy of the registered containers, in registration order.
        /// </summary>
        public List<WNDM_IElementsContainer> ActiveElementsContainers
        {
            get { return new List<WNDM_IElementsContainer>(m_containers); }
        }

        public void RegisterElementsContainer(WNDM_IElementsContainer container)
        {
            if (container != null && !m_containers.Contains(container))
                m_containers.Add(container);
        }

        public void RemoveElementsContainer(WNDM_IElementsContainer container)
        {
            m_containers.Remove(container);
        }

        public bool GetShowSuperTooltips()
        {
            return m_bShowSuperTooltips;
        }
    }
}
