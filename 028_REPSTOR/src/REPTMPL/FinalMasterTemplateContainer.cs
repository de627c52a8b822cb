/*
 * Holds final master templates under the same configuration path as FinalMasterTemplate and tracks
 * one of them as the default. create_object builds each entry for the container's current user.
 * After the base handling, handle_new_item records a user-scope final item as the default and
 * loads it at once.
 */
using REPINFRA;
using REPSTOR;
using UPLib;

namespace REPTMPL
{
    /// <summary>
    /// A container for <see cref="FinalMasterTemplate"/> items
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class FinalMasterTemplateContainer : REPTMPL.MasterTemplateContainerBase, IFinalMasterTemplateContainer
    {
        private IFinalMasterTemplate m_defaultFinalMasterTemplate = null;

        public IFinalMasterTemplate DefaultFinalMasterTemplate
        {
            get { return m_defaultFinalMasterTemplate; }
        }

        /// <summary>
        /// The serialize format is ignored; every item is built for the current user.
        /// </summary>
        public override TemplateBase create_object(enSerializeFormat serializeFormat)
        {
            return new FinalMasterTemplate(m_sCurrUser);
        }

        public override string get_cfg_path()
        {
            return "final_master_templates";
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

            // If several user-scope final items arrive, each one replaces the previous default, so
            // the last one added wins.
            if (new_item.type == TemplateType.Final &&
                 new_item.scope == TemplateScope.User)
            {
                IFinalMasterTemplate obj = (IFinalMasterTemplate)new_item;
                m_defaultFinalMasterTemplate = obj;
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
