/*
 * Decides from the security and editor configuration whether a given workflow transition requires
 * a password, a spell check or a mandatory-field check. A single shared instance is built by the
 * static constructor. Each method only reads configuration and logs its input and result, so calls
 * may come in any order.
 */
using System;
using REPCORE;
using REPINFRA;
using LogMinfra = Qualerex.Infra.LogMinfra.Replacement;

namespace REPEDIT
{
    class SigningHelper
    {
        #region instance

        /// <summary>
        /// Created once in the static constructor; the private constructor prevents any other
        /// instance.
        /// </summary>
        private static readonly SigningHelper m_instance;

        static SigningHelper()
        {
            m_instance = new SigningHelper();
        }

        private SigningHelper()
        {
        }

        public static SigningHelper Instance
        {
            get { return m_instance; }
        }

        #endregion
        /// <summary>
        /// return true if password is required for the specified transition
        /// return false, if SIGN_WITHOUT_PASSWORD setting is true
        /// </summary>
        public bool IsPasswordRequired(Infra.TransitionID tID)
        {
            LogMinfra.Log.Debug(
               LogMinfra.PackageID.REPEDIT,
               (String.Format("SigningHelper IsPasswordRequired starts. tID({0})", tID)));
            bool isReturnValue = false;

            // The global allow-without-password setting overrides every other setting, giving
            // false for every transition.
            if (!(Infra.SecurityInterface.Instance.AllowSigningWithoutPasssword))
            {
                // With per-transition mode on, only listed transitions need a password: with
                // SIGN_TRNS listed and RETURN not, they give true and false. With the mode off,
                // every transition needs one.
                if (ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.EnablePasswordForSpecificTransitions == true)
                {
                    isReturnValue = ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.PasswordRequiredTransitions.Contains(tID);
                }
                else
                {
                    isReturnValue = true;
                }
            }

            LogMinfra.Log.Debug(
                LogMinfra.PackageID.REPEDIT,
                (String.Format("SigningHelper IsPasswordRequired ends. return value is {0}", isReturnValue)));
            return isReturnValue;

        }

        /// <summary>
        /// return true if speller operation is required for the specified transition according to the configuration
        /// </summary>
        public bool IsSpellCheckerRequired(Infra.TransitionID tID, bool isOnSignOperation, bool isOnSignAsOperation)
        {
            LogMinfra.Log.Debug(
               LogMinfra.PackageID.REPEDIT,
               (String.Format("SigningHelper IsSpellCheckerRequired starts. tID({0})", tID)));
            bool isReturnValue = false;
            //if during Sign as operation, checking the "Run before Sign" does not have any effect (The "Sign as" operation is by default as verified)
            if (ComponentInfra.Instance.IEditorConfiguration.SpellerConfiguration.RunBeforeSign && !isOnSignAsOperation)
            {
                if (ComponentInfra.Instance.IEditorConfiguration.SpellerConfiguration.RunBeforeSpecificTransitions == true)
                {
                    // In per-transition mode isOnSignOperation is ignored and only membership in
                    // the set counts.
                    isReturnValue = ComponentInfra.Instance.IEditorConfiguration.SpellerConfiguration.RequiredTransitionsSet.Contains(tID);
                }
                else
                {
                    // Otherwise the speller runs for any sign operation whatever the transition:
                    // REVIEWED with isOnSignOperation true returns true, and with false returns
                    // false.
                    isReturnValue = isOnSignOperation;
                }
            }

            LogMinfra.Log.Debug(
                LogMinfra.PackageID.REPEDIT,
                (String.Format("SigningHelper IsSpellCheckerRequired ends. return value is {0}", isReturnValue)));

            return isReturnValue;
        }

        public bool IsMandatoryFieldsCheckRequired(Infra.TransitionID transition)
        {
            LogMinfra.Log.Debug(
                LogMinfra.PackageID.REPEDIT,
                (String.Format("IsMandatoryFieldsCheckOnSaveRequired started, transition({0}).", transition)));

            bool isReturnValue = false;

            // There is no global fallback: with per-transition mode off the result is false for
            // every transition, unlike IsPasswordRequired.
            if (ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.CheckMandatoryFieldsForSpecificTransitions == true)
            {
                isReturnValue = ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.MandatoryFieldsCheckRequiredTransitions.Contains(transition);
            }
            LogMinfra.Log.Debug(
                LogMinfra.PackageID.REPEDIT,
                (String.Format("IsMandatoryFieldsCheckOnSaveRequired ended, returning {0}.", isReturnValue)));
            return isReturnValue;
        }
    }
}
