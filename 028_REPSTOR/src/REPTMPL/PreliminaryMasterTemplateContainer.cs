using System.IO;
using REPINFRA;

namespace REPTMPL
{
    [System.Reflection.DefaultMember("Item")]
    public class PreliminaryMasterTemplateContainer : MasterTemplateContainerBase, IPreliminaryMasterTemplateContainer
    {
        /// <summary>
        /// Set only by handle_new_item and stays null until a default-scope preliminary master is
        /// added. Each later such item replaces it, so the last one added wins.
        /// </summary>
        private IPreliminaryMasterTemplate m_defaultPreliminaryMasterTemplate = null;

        public IPreliminaryMasterTemplate DefaultPreliminaryMasterTemplate
        {
            get { return m_defaultPreliminaryMasterTemplate; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public PreliminaryMasterTemplateContainer()
        {
        }

        /// <summary>
        /// Create an empty template object held by this container.
        /// </summary>
        /// <param name="serializeFormat">Serialization format</param>
        /// <returns>A new PreliminaryMasterTemplate</returns>
        public override TemplateBase create_object(enSerializeFormat serializeFormat)
        {
            // The serializeFormat argument is ignored; every item created is a
            // PreliminaryMasterTemplate.
            TemplateBase t = new PreliminaryMasterTemplate() as TemplateBase;
            return t;
        }

        /// <summary>
        /// Return the location with the xml configuration.
        /// </summary>
        /// <returns>Path</returns>
        public override string get_cfg_path()
        {
            // Same location as PreliminaryMasterTemplate.get_cfg_path.
            string path = "preliminary_master_templates";
            return path;
        }

        /// <summary>
        /// This method is called whenever a new item is added to TemplateContainerBase.
        /// A default preliminary master template is remembered and loaded.
        /// </summary>
        /// <param name="new_item">Template to be added to this container</param>
        /// <returns>true</returns>
        protected override bool handle_new_item(TemplateBase new_item)
        {
            // The base class handles the item before it can become the default.
            base.handle_new_item(new_item);

            if (new_item.type == TemplateType.Preliminary 
                && new_item.scope == TemplateScope.Default)
            {
                // Items of this type and scope must implement IPreliminaryMasterTemplate,
                // otherwise the as-cast gives null and LoadNow throws NullReferenceException.
                m_defaultPreliminaryMasterTemplate = new_item as IPreliminaryMasterTemplate;
                m_defaultPreliminaryMasterTemplate.LoadNow();
            }
            // Returns true whatever the base call returned.
            return true;
        }

        /// <summary>
        /// This method is called whenever an item is removed from TemplateContainerBase.
        /// </summary>
        /// <param name="item">item</param>
        /// <returns>The result of the base class removal</returns>
        protected override bool handle_remove_item(TemplateBase item)
        {
            // Remove the item in the base class
            bool rv = base.handle_remove_item(item);

            return rv;
        }
    }
}
