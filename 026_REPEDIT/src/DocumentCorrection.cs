/*
 * Handles the audio and text of a report opened for correction. It reuses the dictation document
 * handling but passes ShowDialog to the base as the choice for transcribed reports. It opens the
 * recorder buffer from the report's stored audio whenever any exists. It leaves the buffer alone
 * on restart and saves the text document, not the audio, as recovery data. When spooling, it
 * writes the report's stored audio instead of the recorder's current buffer.
 */
using System;
using Infra;
using UPLib;
using System.IO;
using CFGLib;
using REPSTOR;
using REPINFRA;

namespace REPEDIT
{
	/// <summary>
	/// Document manager for correcting dictated reports.
	/// </summary>
	[Serializable]	
	internal class DocumentCorrection : DocumentDictation
	{
		/// <summary>
		/// Everything is forwarded unchanged except the transcribed-report choice, which is fixed
		/// to ShowDialog; the open_audio_document override below does not read that stored choice.
		/// </summary>
		public DocumentCorrection(EditorMode initMode, IEditor editor, Report report, 
                                  ReportingForm form, IAutoTextTemplateContainer autoTextContainer, 
								  string LoadLocalPath, RecoveryHelper recoveryHelper,
								  IMasterTemplate masterTemplate,IAddendumMasterTemplate addendumMasterTemplate,
								  IPreliminaryMasterTemplate preliminaryMasterTemplate,
								  MultipleAccessionsManager multipleAccessionsManager,
								  IMasterTemplateContainer MasterTemplateContainer,
								  enReportingApplicationType applicationType) : 
			base (initMode, editor, report, form, autoTextContainer, LoadLocalPath, recoveryHelper,
				  multipleAccessionsManager, masterTemplate, addendumMasterTemplate,
				  enRecordOnTranscribedReport.ShowDialog, preliminaryMasterTemplate, 
				  MasterTemplateContainer, applicationType)
		{
		}

		#region serialization

		protected DocumentCorrection(System.Runtime.Serialization.SerializationInfo info, 
									 System.Runtime.Serialization.StreamingContext ctxt) :
			base(info, ctxt)
		{
		}
    
		override public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, 
										   System.Runtime.Serialization.StreamingContext ctxt)
		{
			base.GetObjectData(info, ctxt);
		}

		#endregion serialization

		/// <summary>
		/// The base version rebuilds the buffer from the report and then restores a saved position
		/// or moves to the end; here the recorder buffer is left exactly as it is.
		/// </summary>
		public override void RestartAudioDocument()
		{
			//DO nothing on correction
		}

		//open EMPTY audio data for NEW reports
		//and existing data otherwise
		protected override void open_audio_document()
		{
			// Unlike the base, there is no workflow-status or new-version check: any stored audio
			// (length 5000, say) is reopened, while length 0 gets a fresh empty buffer at position
			// 0.
			int length = m_report.AudioData.length;
			bool is_sealed = m_report.IsSealed;

			Infra.Log.Debug(PackageID.REPEDIT, string.Format("open_audio_document audio_length({0}) is_sealed({1}", 
				length, is_sealed));

			if (length > 0) 
			{
				Infra.Log.Debug(PackageID.REPEDIT, string.Format("open_audio_document EXISTING."));
				CreateExistingDocument();
			} 
			else 
			{
				Infra.Log.Debug(PackageID.REPEDIT, string.Format("open_audio_document NEW."));
				CreateNewDocument();
			}
			// The interval comes from the base class's static constructor, which defaults it to
			// 120.
			AudioFactory.Instance.Recorder.BufferLengthPositionInterval = m_iBufferLengthPositionInterval;
		}   

		//called when the close button is pressed to save the document to the
		//the directory which was created at the start.
		public override void SaveRecoveryDocumentData(string path, out bool bIsEncrypted, bool bIsWriteOnConfirm)
		{
			// When Document is null nothing is written and the flag stays false.
			bIsEncrypted= false;
			RawData data = null;
			
			if(Document != null)
			{			
				data = Document.Serialize();
				// The flag is handed back so whoever reloads the recovery file knows whether to
				// decrypt it.
				bIsEncrypted = ComponentInfra.Instance.IApplicationConfiguration.EncryptionConfiguration.EnableEncryption;
				
				if (bIsEncrypted)
				{
					data = RawData.EncryptRawData(data);
				}
				
				data.Save(Path.Combine(path, m_recoveryHelper.RecoveryFileName));	
			}
		}

		protected override void serialize_audio_data(SpoolTransaction spool_transaction, bool bIsFinalized)
		{
			// The bytes written are the audio already held by the report, so the spool gets the
			// audio as loaded and report.AudioData is never reassigned here. With multiple
			// studies, the same encrypted bytes are saved into every path.
			RawData encryptedBuffer = this.m_report.AudioData;
			if (ComponentInfra.Instance.IApplicationConfiguration.EncryptionConfiguration.EnableEncryption)
				encryptedBuffer = RawData.EncryptRawData(encryptedBuffer);

			if (spool_transaction.IsMultipleStudies)
			{
				foreach (string path in spool_transaction.MultiplePaths) 
				{
					encryptedBuffer.Save(Path.Combine(path, DocumentDictation.SerializedAudioDocumentName));
				}
			} 
			else 
			{
				encryptedBuffer.Save(Path.Combine(spool_transaction.Path, DocumentDictation.SerializedAudioDocumentName));
			}
		}
	}
}
