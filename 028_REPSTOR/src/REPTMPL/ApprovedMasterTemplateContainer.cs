/*
 * Holds approved master templates under the same configuration path as ApprovedMasterTemplate and
 * tracks one of them as the default. create_object builds each entry for the container's current
 * user. After the base handling, handle_new_item records a user-scope approved item as the default
 * and loads it at once.
 */
using UPLib;
using REPINFRA;

namespace REPTMPL
{
    /// <summary>
    /// A container for <see cref="ApprovedMasterTemplate"/> items
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class ApprovedMasterTemplateContainer : REPTMPL.MasterTemplateContainerBase, IApprovedMasterTemplateContainer
    {
        private IApprovedMasterTemplate m_defaultApprovedMasterTemplate = null;

        public IApprovedMasterTemplate DefaultApprovedMasterTemplate
        {
            get { return m_defaultApprovedMasterTemplate; }
        }

        /// <summary>
        /// The serialize format is ignored; every item is built for the current user.
        /// </summary>
        public override TemplateBase create_object(enSerializeFormat serializeFormat)
        {
            return new ApprovedMasterTemplate(m_sCurrUser);
        }

        public override string get_cfg_path()
        {
            return "approved_master_templates";
        }
        public override TemplateError Init(string application, string user, string group)
        {
            return base.Init(application, user, group);
        }
        public override TemplateError Load()
        {
            return base.Load();
        }

        protected override bool handle_new_item(TemplateBase new_item)
        {
            base.handle_new_item(new_item);

            // If several user-scope approved items arrive, each one replaces the previous default,
            // so the last one added wins.
            if (new_item.type == TemplateType.Approved &&
                 new_item.scope == TemplateScope.User)
            {
                IApprovedMasterTemplate obj = (IApprovedMasterTemplate)new_item;
                m_defaultApprovedMasterTemplate = obj;
                ((ITemplateBase)obj).LoadNow();
            }
            return true;
        }

        protected override bool handle_remove_item(TemplateBase item)
        {
            return base.handle_remove_item(item);
        }      
    }
}
