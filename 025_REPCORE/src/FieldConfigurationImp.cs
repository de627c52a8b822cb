using Infra;
using REPINFRA;

namespace REPCORE
{
    /// <summary>
    /// A writeable representation of the field settings
    /// </summary>
    public class FieldConfigurationImp : FieldConfiguration
    {
        /// <summary>
        /// Source of the CFG manager and of the path translation that all writes in this class use.
        /// </summary>
        private EditorConfigurationBuilderHelper m_helper;

        /// <summary>
        /// c'tor of the class.
        /// </summary>
        public FieldConfigurationImp(FieldConfigurationBase fieldConfigurationBase, EditorConfigurationBuilderHelper helper)
            : base(fieldConfigurationBase)
        {
            this.m_helper = helper;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="value">the value to be written.</param>
        public override void WriteFieldOption(FieldOption value)
        {
            // Stored as the enum name, so renaming a FieldOption member makes earlier stored
            // values fail to match.
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("editor\\fields\\field_option"), value.ToString());
            this.FieldOption = value;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="value">the value to be written.</param>
        public override void WriteCheckMandatoryTextFields(bool value)
        {
            // Stored directly under "editor", not under "editor\fields" like the other field
            // settings.
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\check_mandatory_text_fields"), System.Convert.ToInt32(value));
            this.CheckMandatoryTextFields = value;
        }

        /// <summary>
        /// Writes autmatic insertion of Priors according to cfg param.
        /// </summary>
        /// <param name="value">new value in cfg</param>
        public override void WriteEnableAutomaticInsertPriors(bool value)
        {
            // Prior and procedure auto-insertion are separate keys and can be set independently.
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath(@"editor\fields\enable_automatic_insert_priors"), System.Convert.ToInt32(value));
            this.EnableAutomaticInsertPriors = value;
        }

        /// <summary>
        /// Writes autmatic insertion of Procedures according to cfg param.
        /// </summary>
        /// <param name="value">new value in cfg</param>
        public override void WriteEnableAutomaticInsertProcedures(bool value)
        {
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath(@"editor\fields\enable_automatic_insert_procedures"), System.Convert.ToInt32(value));
            this.EnableAutomaticInsertProcedures = value;
        }

    }
}
