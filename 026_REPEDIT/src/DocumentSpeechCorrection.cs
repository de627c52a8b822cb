/*
 * Extends speech recognition with a correction step. After the base initialization, it checks
 * whether the configuration lacks correction sync playback while dictation is recording. In that
 * case it issues a FastRewind on the recorder and waits for the next change of dictation state to
 * Idle. When that arrives, it resets the recorder buffer position to 0 and unsubscribes.
 */
using System;
using System.Runtime.Serialization;
using REPINFRA;
using REPCORE;
using Qualerex.Infra.LogMinfra.Replacement;

namespace REPEDIT
{
    [Serializable()]
    class DocumentSpeechCorrection : DocumentSpeechRecognition
    {
        /// <summary>
        /// Deserialization constructor: it adds no state of its own and hands the serialized data
        /// to the base.
        /// </summary>
        protected DocumentSpeechCorrection(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt)
        {
        }

        public DocumentSpeechCorrection(EditorMode initMode, IEditor editor, REPSTOR.Report report, ReportingForm form, IAutoTextTemplateContainer autoTextContainer, string LoadLocalPath, RecoveryHelper recoveryHelper, MultipleAccessionsManager multipleAccessionsManager, IMasterTemplate masterTemplate, IAddendumMasterTemplate addendumMasterTemplate, IPreliminaryMasterTemplate preliminaryMasterTemplate, IMasterTemplateContainer MasterTemplateContainer, enReportingApplicationType applicationType)
            : base(initMode, editor, report, form, autoTextContainer, LoadLocalPath, recoveryHelper, multipleAccessionsManager, masterTemplate, addendumMasterTemplate, preliminaryMasterTemplate, MasterTemplateContainer, applicationType)
        {
        }

        protected override void initialized_handler(InitAudioDocumentHandler initAudioDocumentHandler)
        {
            // since this implementation takes place when voice recognition is on
            // the base is in charge of reporting correctly to vr.
            base.initialized_handler(initAudioDocumentHandler);


            // check for pre 3.12.P119 cfg
            if (!ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.SupportsCorrectionSyncPlayback
                && REPCORE.RepContext.Instance.dictationState == DictationState.Recording)
            {
                Log.Debug(PackageID.REPEDIT, "initialized_handler calling dummy FastRewind.");
                // to overcome bug in recorder we call a dummy
                // FastRewind strightaway - but only if recording.
                RepContext.Instance.StateChanged += Instance_StateChanged;
                AudioFactory.Instance.Recorder.FastRewind();
            }

        }

        /// <summary>
        /// Ignores every state except Idle. On Idle it unsubscribes first, so it runs at most once
        /// for each subscription, and then rewinds the buffer position.
        /// </summary>
        private void Instance_StateChanged(object sender, DictationStateEventArgs args)
        {
            if (args.NewState == DictationState.Idle)
            {
                Log.Debug(PackageID.REPEDIT, "initialized_handler dummy FastRewind completed, setting BufferPosition to 0.");

                RepContext.Instance.StateChanged -= Instance_StateChanged;
                AudioFactory.Instance.Recorder.BufferPosition = 0;
            }
        }

    }
}
