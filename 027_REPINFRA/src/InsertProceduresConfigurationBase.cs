/*
 * Holds a flag and four template strings for inserting procedures, set once. The abstract subclass
 * copies all five from an existing instance.
 */
using System;

namespace REPINFRA
{
    public class InsertProceduresConfigurationBase : ConfigurationBase
    {
        #region Public Properties
        public Boolean Enable { get; protected set; }

        public String ProcedureTemplate { get; protected set; }

        public String ProcedureTemplateHeader { get; protected set; }

        public String ProcedureTemplateFooter { get; protected set; }
        public String ProcedureTemplateSepataror { get; protected set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// Four of the five parameters are strings, so header, footer and separator can be swapped
        /// in a call without a compile error. None is checked for null or empty.
        /// </summary>
        public InsertProceduresConfigurationBase(Boolean bEnable, String sProcedureTemplate, String sProcedureTemplateHeader, String sProcedureTemplateFooter, String sProcedureTemplateSepataror)
        {
            Enable = bEnable;
            ProcedureTemplate = sProcedureTemplate;
            ProcedureTemplateHeader = sProcedureTemplateHeader;
            ProcedureTemplateFooter = sProcedureTemplateFooter;
            ProcedureTemplateSepataror = sProcedureTemplateSepataror;
        }
        #endregion
    }

    public abstract class InsertProceduresConfiguration : InsertProceduresConfigurationBase
    {
        /// <summary>
        /// The copy constructor reads the source's five properties in base parameter order. A null
        /// source throws before the base constructor runs.
        /// </summary>
        public InsertProceduresConfiguration(InsertProceduresConfigurationBase insertProseduresConfigurationBase) :
            base(insertProseduresConfigurationBase.Enable, insertProseduresConfigurationBase.ProcedureTemplate,
                insertProseduresConfigurationBase.ProcedureTemplateHeader, insertProseduresConfigurationBase.ProcedureTemplateFooter, 
                insertProseduresConfigurationBase.ProcedureTemplateSepataror)
        {
        }
    }
}
