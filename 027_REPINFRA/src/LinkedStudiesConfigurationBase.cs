/*
 * Holds linked-study template strings and three flags, set once by the constructor.
 */
using System;

namespace REPINFRA
{
    public class LinkedStudiesConfigurationBase : ConfigurationBase
    {
        #region Public Properties
        public String LinkedStudiesMaterTemplateHeader { get; protected set; }

        public String LinkedStudiesMaterTemplateBody { get; protected set; }

        public String LinkedStudiesMaterTemplateFooter { get; protected set; }

        public Boolean AddLinkedStudiesToMasterTemplateManually { get; protected set; }

        public Boolean IncludeCurrentProcedure { get; protected set; }

        public Boolean AlwaysInsertLinkedStudyNotification { get; protected set; }

        public String SingleLinkedStudiesMaterTemplateHeader { get; protected set; }

        public String LinkedStudiesForContextPane { get; protected set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// The context-pane string is the fourth parameter although it is the last property
        /// declared. The final parameter is a String that feeds
        /// SingleLinkedStudiesMaterTemplateHeader. With five string parameters, a misordered call
        /// compiles.
        /// </summary>
        public LinkedStudiesConfigurationBase(String sLinkedStudiesMaterTemplateHeader,
            String sLinkedStudiesMaterTemplateBody,
            String sLinkedStudiesMaterTemplateFooter,
            String sLinkedStudiesForContextPane,
            Boolean bAddLinkedStudiesToMasterTemplateManually,
            Boolean bIncludeCurrentProcedure,
            Boolean bAlwaysInsertLinkedStudyNotification,
            String bSingleLinkedStudiesMaterTemplateHeader)
        {
            // Assignment order differs from parameter order, but each property takes only its own
            // parameter, so the result is the same.
            LinkedStudiesMaterTemplateHeader = sLinkedStudiesMaterTemplateHeader;
            LinkedStudiesMaterTemplateBody = sLinkedStudiesMaterTemplateBody;
            AddLinkedStudiesToMasterTemplateManually = bAddLinkedStudiesToMasterTemplateManually;
            LinkedStudiesMaterTemplateFooter = sLinkedStudiesMaterTemplateFooter;
            IncludeCurrentProcedure = bIncludeCurrentProcedure;
            AlwaysInsertLinkedStudyNotification = bAlwaysInsertLinkedStudyNotification;
            SingleLinkedStudiesMaterTemplateHeader = bSingleLinkedStudiesMaterTemplateHeader;
            LinkedStudiesForContextPane = sLinkedStudiesForContextPane;
        }
        #endregion
    }
}
