/*
 * Holds header, footer and body strings and two flags for multiple-study reports, set once. The
 * abstract subclass copies all five from an existing instance.
 */
using System;

namespace REPINFRA
{
    public class MultipleReportForStudyConfigurationBase : ConfigurationBase
    {
        #region Public Properties
        public String MultipleStudiesHeader { get; protected set; }

        public String MultipleStudiesFooter { get; protected set; }

        public String StudiesBody { get; protected set; }

        public Boolean AddMultipleStudiesToMasterTemplateManually { get; protected set; }

        public Boolean IncludeCurrentProcedure { get; protected set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// The three strings come first and the two Booleans last. Header and footer are adjacent
        /// strings, so swapping them compiles. Values are stored without null checks.
        /// </summary>
        public MultipleReportForStudyConfigurationBase(String sMultipleStudiesHeader,
            String sMultipleStudiesFooter,
            String sStudiesBody,
            Boolean bAddMultipleStudiesToMasterTemplateManually,
            Boolean bIncludeCurrentProcedure)
        {
            MultipleStudiesHeader = sMultipleStudiesHeader;
            MultipleStudiesFooter = sMultipleStudiesFooter;
            StudiesBody = sStudiesBody;
            AddMultipleStudiesToMasterTemplateManually = bAddMultipleStudiesToMasterTemplateManually;
            IncludeCurrentProcedure = bIncludeCurrentProcedure;
        }
        #endregion
    }

    public abstract class MultipleReportForStudyConfiguration : MultipleReportForStudyConfigurationBase
    {
        /// <summary>
        /// The five source properties are read in base parameter order, so a null source throws. A
        /// derived object starts identical to the source.
        /// </summary>
        public MultipleReportForStudyConfiguration(MultipleReportForStudyConfigurationBase multipleReportForStudyConfigurationBase) :
            base(multipleReportForStudyConfigurationBase.MultipleStudiesHeader,
            multipleReportForStudyConfigurationBase.MultipleStudiesFooter,
            multipleReportForStudyConfigurationBase.StudiesBody,
            multipleReportForStudyConfigurationBase.AddMultipleStudiesToMasterTemplateManually,
            multipleReportForStudyConfigurationBase.IncludeCurrentProcedure)
        {
        }
    }
}
