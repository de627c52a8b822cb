/*
 * Holds an addendum template's raw bytes and two flags, one for enable and one for form versus
 * stream, all fixed at construction behind protected setters. The abstract subclass builds a new
 * instance from an existing base object by passing its three values to the base constructor.
 */
namespace REPINFRA
{
    using CFGLib.CFGTags;

    public class AddendumTemplateConfigurationBase : ConfigurationBase
    {
        #region Public properties
        [NonCFGPrintable]
        public byte[] Template { get; protected set; }

        /// <summary>
        /// Represents the enable property of this configuration - whether the template is available for the user
        /// </summary>
        public bool Enable { get; protected set; }

        /// <summary>
        /// Represents whether the Template is form or stream type
        /// </summary>
        public bool IsFormBased { get; protected set; }
        #endregion Public properties

        /// <summary>
        /// Stores the arguments as given, with no null or length checks, and keeps the array
        /// reference, so the caller and this object share the same bytes.
        /// </summary>
        public AddendumTemplateConfigurationBase(byte[] aTemplate, bool bEnable, bool bIsFormBased)
        {
            Template = aTemplate;
            this.Enable = bEnable;
            this.IsFormBased = bIsFormBased;
        }
    }

    public abstract class AddendumTemplateConfiguration : AddendumTemplateConfigurationBase
    {
        /// <summary>
        /// NeedApplicationRestart is not among the copied values, so the new instance keeps the
        /// false set by ConfigurationBase. The Template array is shared with the source, not
        /// cloned.
        /// </summary>
        public AddendumTemplateConfiguration(AddendumTemplateConfigurationBase addendumTemplateConfigurationBase) : base(
                                                                            addendumTemplateConfigurationBase.Template,
                                                                            addendumTemplateConfigurationBase.Enable,                                                                            
                                                                            addendumTemplateConfigurationBase.IsFormBased)
        {

        }
    }
}
