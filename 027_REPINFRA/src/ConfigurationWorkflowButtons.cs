/*
 * Holds the workflow button settings: the leading create-and-sign button name, the list of sign
 * button names, and a flag for returning to the archive on signing. The abstract subclass copies
 * them from a base instance.
 */
namespace REPINFRA
{
    using System.Collections.Generic;
    public class WorkflowButtonsConfigurationBase : ConfigurationBase
    {
        #region Public properties
        public string CreateAndSignLeadingButton { get; protected set; }
        public List<string> SignButtonsList { get; protected set; }
        public bool EnableBackToArchiveOnSigning { get; protected set; }
        #endregion Public properties

        /// <summary>
        /// The list is kept by reference, so later changes to the caller's list appear here and in
        /// any copy built by WorkflowButtonsConfiguration.
        /// </summary>
        public WorkflowButtonsConfigurationBase(
            string sCreateAndSignLeadingButton,
            List<string> sSignButtonsList,
            bool bEnableBackToArchiveOnSigning)
        {
            CreateAndSignLeadingButton = sCreateAndSignLeadingButton;
            SignButtonsList = sSignButtonsList;
            EnableBackToArchiveOnSigning = bEnableBackToArchiveOnSigning;
        }
    }

    public abstract class WorkflowButtonsConfiguration : WorkflowButtonsConfigurationBase
    {
        public WorkflowButtonsConfiguration(WorkflowButtonsConfigurationBase workflowButtonsConfigurationBase)
            : base(workflowButtonsConfigurationBase.CreateAndSignLeadingButton,
                   workflowButtonsConfigurationBase.SignButtonsList,
                   workflowButtonsConfigurationBase.EnableBackToArchiveOnSigning)
        {
        }
    }
}
