/*
 * Lists the master templates, creating a MasterTemplate for each stored one, and keeps as the
 * default the last default-scope template passed to handle_new_item during Load or Add.
 */
using REPINFRA;

namespace REPTMPL
{
    /// <summary>Master templates; the default one is the last default-scope item added.</summary>
    public class MasterTemplateContainer : MasterTemplateContainerBase, IMasterTemplateContainer
    {
        private IMasterTemplate m_defaultMasterTemplate = null;

        public IMasterTemplate DefaultMasterTemplate
        {
            get { return m_defaultMasterTemplate; }
        }

        public override TemplateBase create_object(enSerializeFormat serializeFormat)
        {
            return new MasterTemplate();
        }

        public override string get_cfg_path()
        {
            return "master_templates";
        }

        protected override bool handle_new_item(TemplateBase new_item)
        {
            base.handle_new_item(new_item);
            if (new_item.scope == TemplateScope.Default)
            {
                // The direct cast throws InvalidCastException for an item that is not an
                // IMasterTemplate, where the addendum container's as-cast gives null instead; a
                // later default-scope item replaces this one.
                m_defaultMasterTemplate = (IMasterTemplate)new_item;
            }
            return true;
        }
    }
}
