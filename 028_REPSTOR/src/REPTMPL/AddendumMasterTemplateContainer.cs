/*
 * Lists the addendum master templates, creating an AddendumMasterTemplate for each stored one, and
 * keeps as the default the last default-scope template that Load or Add passes through
 * handle_new_item.
 */
using REPINFRA;

namespace REPTMPL
{
    /// <summary>Addendum master templates; the default one is the last default-scope item added.</summary>
    public class AddendumMasterTemplateContainer : MasterTemplateContainerBase, IAddendumMasterTemplateContainer
    {
        private IAddendumMasterTemplate m_defaultAddendumMasterTemplate = null;

        public IAddendumMasterTemplate DefaultAddendumMasterTemplate
        {
            get { return m_defaultAddendumMasterTemplate; }
        }

        public override TemplateBase create_object(enSerializeFormat serializeFormat)
        {
            return new AddendumMasterTemplate();
        }

        public override string get_cfg_path()
        {
            return "addendum_master_templates";
        }

        protected override bool handle_new_item(TemplateBase new_item)
        {
            base.handle_new_item(new_item);
            if (new_item.scope == TemplateScope.Default)
            {
                // The as-cast sets the default to null for a default-scope item that is not an
                // addendum master template, and a later default-scope item replaces an earlier
                // one.
                m_defaultAddendumMasterTemplate = new_item as IAddendumMasterTemplate;
            }
            return true;
        }
    }
}
