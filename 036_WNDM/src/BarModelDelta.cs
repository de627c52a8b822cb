using System.Collections.Generic;

namespace WNDM
{
    /// <summary>
    /// The element models added to and removed from a bar model by one change.
    /// </summary>
    public class BarModelDelta
    {
        private List<KeyValuePair<string, WNDM_ElementModel>> m_added = new List<KeyValuePair<string, WNDM_ElementModel>>();
        private List<KeyValuePair<string, WNDM_ElementModel>> m_removed = new List<KeyValuePair<string, WNDM_ElementModel>>();

        public BarModelDelta()
        {
        }

        public List<KeyValuePair<string, WNDM_ElementModel>> AddedModels
        {
            get { return m_added; }
        }

        public List<KeyValuePair<string, WNDM_ElementModel>> RemovedModels
        {
            get { return m_removed; }
        }
    }
}
