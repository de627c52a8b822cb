/*
 * Combines several bar models behind one WNDM_IBarModel. A tool ID lookup returns the first
 * non-null model in order of addition, while the collection queries gather results from every
 * member. Each member's BarModelChanged is forwarded unchanged to this model's own subscribers, so
 * elements attached here see changes from any member.
 */
using System.Collections.Generic;

namespace WNDM
{
    /// <summary>
    /// A bar model made of other bar models: a tool is looked up in each in the order they were
    /// added, and their changes are passed on.
    /// </summary>
    public class WNDM_AggregateBarModel : WNDM_IBarModel
    {
        protected string m_sName;
        protected List<WNDM_IBarModel> m_barModels = new List<WNDM_IBarModel>();

        public event BarModelChangedHandler BarModelChanged;

        public WNDM_AggregateBarModel(string sName)
        {
            m_sName = sName;
        }

        public string Name
        {
            get { return m_sName; }
        }

        public void AddBarModel(WNDM_IBarModel barModel)
        {
            // A null or already-added model is ignored, so no member's changes are forwarded twice
            // and its place in the lookup order stays where it was first added.
            if (barModel == null || m_barModels.Contains(barModel))
                return;
            m_barModels.Add(barModel);
            barModel.BarModelChanged += OnBarModelChanged;
            // Subscribers learn of the tools the new member already holds through a delta built
            // here, e.g. a member with tools "a" and "b" yields two added pairs and no removed
            // ones.
            BarModelDelta delta = new BarModelDelta();
            delta.AddedModels.AddRange(barModel.AllElementModels);
            OnBarModelChanged(delta);
        }

        /// <summary>
        /// The first contained bar model of that name, or null.
        /// </summary>
        public WNDM_IBarModel GetBarModelByName(string sName)
        {
            foreach (WNDM_IBarModel barModel in m_barModels)
                if (barModel.Name == sName)
                    return barModel;
            return null;
        }

        public WNDM_ElementModel this[string id]
        {
            get
            {
                foreach (WNDM_IBarModel barModel in m_barModels)
                {
                    // Earlier-added members shadow later ones: if two members both hold "save",
                    // the first one's model is returned.
                    WNDM_ElementModel model = barModel[id];
                    if (model != null)
                        return model;
                }
                return null;
            }
        }

        public List<WNDM_ElementModel> GetAllModelsForToolID(string toolID)
        {
            List<WNDM_ElementModel> models = new List<WNDM_ElementModel>();
            // Unlike the indexer, this collects from every member, so shadowed models are included
            // too.
            foreach (WNDM_IBarModel barModel in m_barModels)
                models.AddRange(barModel.GetAllModelsForToolID(toolID));
            return models;
        }

        public ICollection<KeyValuePair<string, WNDM_ElementModel>> AllElementModels
        {
            get
            {
                // A new list is built on each call; pairs with the same tool ID from different
                // members are all kept.
                List<KeyValuePair<string, WNDM_ElementModel>> all = new List<KeyValuePair<string, WNDM_ElementModel>>();
                foreach (WNDM_IBarModel barModel in m_barModels)
                    all.AddRange(barModel.AllElementModels);
                return all;
            }
        }

        public void InvalidateAllModels()
        {
            foreach (WNDM_IBarModel barModel in m_barModels)
                barModel.InvalidateAllModels();
        }

        /// <summary>
        /// AddBarModel also calls this directly to pass on the delta it builds for a newly added
        /// member.
        /// </summary>
        private void OnBarModelChanged(BarModelDelta change)
        {
            if (BarModelChanged != null)
                BarModelChanged(change);
        }
    }
}
