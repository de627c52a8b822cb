/*
 * Holds two flags and a container of field codes, all set at construction. The abstract subclass
 * copies all three from an existing instance.
 */
using System;

namespace REPINFRA
{
    public class DiagnosticAideConfigurationBase : ConfigurationBase
    {
        #region Public Properties
        public Boolean EnableDiagnosticAide { get; protected set; }

        public Boolean ForceHyperlinkInsertion { get; protected set; }

        public DiagnosticAideContainer FieldsCodeDic { get; protected set; }

        #endregion

        #region Public Methods
        public DiagnosticAideConfigurationBase(Boolean bEnableDiagnosticAide,
            Boolean bForceHyperlinkInsertion,
            DiagnosticAideContainer fieldCodesDic)
        {
            EnableDiagnosticAide = bEnableDiagnosticAide;
            ForceHyperlinkInsertion = bForceHyperlinkInsertion;
            // Stored as passed, with no null check.
            FieldsCodeDic = fieldCodesDic;
        }
        #endregion
    }

    public abstract class DiagnosticAideConfiguration : DiagnosticAideConfigurationBase
    {
        /// <summary>
        /// The three properties are read from the source before the base constructor runs, so a
        /// null source throws. A derived instance starts with exactly the source's values.
        /// </summary>
        public DiagnosticAideConfiguration(DiagnosticAideConfigurationBase diagnosticAideConfigurationBase) :
            base(diagnosticAideConfigurationBase.EnableDiagnosticAide,
            diagnosticAideConfigurationBase.ForceHyperlinkInsertion,
            diagnosticAideConfigurationBase.FieldsCodeDic)
        {
        }
    }

}
