/*
 * Shows the reporting form's DigitalSignatureDialog when the card signer asks for a PIN, and
 * returns the typed PIN through the ref parameter. Calls from another thread are run again on the
 * form's thread through Invoke. callbackAborted is reset on each call and set only when the user
 * cancels.
 */
using Qualerex.Infra.LogMinfra.Replacement;

using System.Windows.Forms;

using CardSignerIntermediateDll;

namespace REPEDIT
{
    public class CardSignerCallback : IManagedCardSignerCallback
    {
        private ReportingForm m_ReportingForm;
        public CardSignerCallback(ReportingForm reportingForm)
        {
            m_ReportingForm = reportingForm;
        }

        public bool callbackAborted { get; set; } //If the PIN dialog box is opened and user cancel his action, callbackAborted will take place to true.
        public override int GetPINCode(ref string pinCode, int errorCode)
        {
            // The signer asks from the signing thread (a background worker): the dialog shows on its owner's thread.
            if (m_ReportingForm != null && m_ReportingForm.InvokeRequired)
            {
                // A lambda cannot capture a ref parameter, so the PIN is copied into a local,
                // passed by ref to the nested call on the UI thread, and copied back after Invoke
                // returns.
                string pin = pinCode;
                int res = (int)m_ReportingForm.Invoke(new System.Func<int>(() => GetPINCode(ref pin, errorCode)));
                pinCode = pin;
                return res;
            }
            Log.Debug(PackageID.REPEDIT, "GetPINCode entered, errorCode=" + errorCode.ToString());
            callbackAborted = false;

            // The signer's error code is cast straight to a dialog mode; WrongPassword switches
            // the dialog to its re-entry wording.
            enDigitalSignatureDialogShowDialogMode enMode = (enDigitalSignatureDialogShowDialogMode)errorCode;

            DialogResult dlgRes;
            using (DigitalSignatureDialog digitalSignatureDlg = new DigitalSignatureDialog(m_ReportingForm))
            {
                dlgRes = digitalSignatureDlg.ShowDialog(enMode);
                // Result 0 means a PIN was given. 1 covers Cancel and any other dialog result, and
                // only Cancel sets callbackAborted.
                var res = 1;
                if (dlgRes == DialogResult.OK)
                {
                    pinCode = digitalSignatureDlg.PinCode;
                    res = 0;
                }
                else if (dlgRes == DialogResult.Cancel)
                {
                    callbackAborted = true;
                }
                Log.Debug(PackageID.REPEDIT, "GetPINCode ended, res=" + res.ToString());

                return res;
            }
        }
    }
}
