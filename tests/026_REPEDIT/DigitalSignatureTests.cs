using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;
using static Tests.REPEDIT_batchsign.BatchSignRunTests;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_digitalsignature
{
    /// <summary>
    /// Digital signature with a smart card: with a card in the reader, a batch sign (BatchSignManager)
    /// signs the sample study's dictated report through DigitalSignatureManager and the SECMB card
    /// signer, the user giving the card's PIN in the PIN dialog.
    /// </summary>
    [Collection("CFG store")]
    public class DigitalSignatureTests
    {
        const string CardId = "CARD-0001";

        // Runs the batch sign of the dictated sample report with a card in the reader and answers the PIN
        // dialog with pin (null: cancels it); returns the latest report read back from the archive.
        static global::REPSTOR.Report BatchSignWithCard(string pin, out string cardPublicKey, out bool pinAsked)
        {
            AllowBatchSign("digitalsign");
            CardSignerIntermediateDll.CardSigner.Attach(CardId, "1234");
            cardPublicKey = CardSignerIntermediateDll.CardSigner.PublicKeyXml;
            pinAsked = false;
            bool asked = false;
            try
            {
                global::REPEDIT.EditorBase app = StartModule();
                global::REPSTOR.ReportStorage storage;
                WLLib.WL_SessionContext worklist;
                global::Infra.IOD_MsgWrapper study = DictatedStudy(out storage, out worklist);

                var signature = new global::REPEDIT.DigitalSignatureManager(new global::REPCORE.SECMBManager(false), (global::REPEDIT.ReportingForm)app.editorForm);
                Assert.True(signature.DigitalSignatureEnabled && signature.DigitalsignatureInitialized);
                RunBatchSign(app, worklist, signature, f =>
                {
                    var pinDialog = f as global::REPEDIT.DigitalSignatureDialog;
                    if (pinDialog == null || !pinDialog.Visible)
                        return false;
                    asked = true;
                    if (pin == null)
                        ((Button)pinDialog.Controls["m_buttonCancel"]).PerformClick();
                    else
                    {
                        pinDialog.Controls["m_PINtextBox"].Text = pin;
                        ((Button)pinDialog.Controls["m_buttonOK"]).PerformClick();
                    }
                    return true;
                });
                pinAsked = asked;

                return Latest(storage, study, false);
            }
            finally
            {
                CardSignerIntermediateDll.CardSigner.Attach(null, null);
                EndBatchSign();
            }
        }

        // The card's PIN is given: the report is stored signed by the user and carries the card's
        // signature over the configured tags (the study and the report text), the card id and the mark.
        [Fact]
        public void BatchSignWithTheCardStoresTheReportDigitallySigned()
        {
            string publicKey;
            bool pinAsked;
            global::REPSTOR.Report report = BatchSignWithCard("1234", out publicKey, out pinAsked);

            Assert.True(pinAsked);
            Assert.NotNull(report);
            Assert.Equal("radiologist", report.SignedByID);
            Assert.Equal("y", report.GetTag("TAMAR_REPORT_HAS_DIGITAL_SIGNATURE"));
            Assert.Equal(CardId, report.DigitalSignCardID);
            Assert.Equal("RSA-SHA256", report.DigitallySignedReportDataType);
            byte[] signedContent = report.DigitallySignedReportContainer.GetBytes();
            var tags = (Dictionary<string, MemoryStream>)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(new MemoryStream(signedContent));
            Assert.Equal(StudyUid, System.Text.Encoding.UTF8.GetString(tags["STUDY_INSTANCE_UID"].ToArray()));
            Assert.Contains("Impression: no acute findings.", report.TextData.ToString());
            Assert.Equal(report.TextData.GetBytes(), tags["TAMAR_REPORT_TEXT_DATA"].ToArray());
            using (var card = new RSACryptoServiceProvider())
            {
                card.FromXmlString(publicKey);
                Assert.True(card.VerifyData(signedContent, report.DigitallySignedReportData.GetBytes(), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            }
        }

        // The user cancels the PIN dialog: the card signs nothing, so the job fails and the report stays
        // unsigned in the archive.
        [Fact]
        public void RefusedPinLeavesTheReportUnsigned()
        {
            string publicKey;
            bool pinAsked;
            global::REPSTOR.Report report = BatchSignWithCard(null, out publicKey, out pinAsked);

            Assert.True(pinAsked);
            Assert.NotNull(report);
            Assert.True(string.IsNullOrEmpty(report.SignedByID));
            Assert.NotEqual("y", report.GetTag("TAMAR_REPORT_HAS_DIGITAL_SIGNATURE"));
        }
    }
}
