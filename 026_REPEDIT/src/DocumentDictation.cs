/*
 * Manages the recorder buffer and text document of a dictated report. open_audio_document, run
 * once through InitAudioDocument, starts an empty buffer, reopens stored audio, or reopens it and
 * moves to the end. The choice depends on whether audio exists, whether the report is a new
 * version not being recovered, and whether its workflow status is Transcribed under the configured
 * enRecordOnTranscribedReport. CompleteSpoolTransaction writes audio and then text, each
 * optionally encrypted and saved to one path or to every study path, before letting the base
 * finish; when not finalized, the unencrypted buffers are copied back into the report. Deserialize
 * reloads both from a spool folder, and maintain_saved_state and RestartAudioDocument together
 * carry the buffer position across a restart.
 */
using System;
using Infra;
using UPLib;
using System.IO;
using CFGLib;
using REPSTOR;
using REPINFRA;
using WLLib;
using System.Windows;

namespace REPEDIT
{
	/// <summary>
	/// Document manager for dictated reports with recorded audio.
	/// </summary>
	[Serializable]	
	internal class DocumentDictation : DocumentManagerBase
	{
		/// <summary>
		/// Set after open_audio_document runs, so repeated InitAudioDocument calls on the same
		/// instance open the buffer only once.
		/// </summary>
		private bool					m_bInitializedAudioDocument			= false;
		/// <summary>
		/// Static, so every instance shares the single value read by the static constructor.
		/// </summary>
		protected static int			m_iBufferLengthPositionInterval		;
		/// <summary>
		/// Becomes true only in the ShowDialog branch and false in the Append branch; callers read
		/// and reset it through ShouldCheckAudioPosition.
		/// </summary>
		[NonSerialized]
		private bool					m_bShouldCheckAudioPosition			= false;
		
		/// <summary>
		/// Read only by open_audio_document, so a value set through RecordOnTranscribedReport takes
		/// effect only if set before InitAudioDocument first runs.
		/// </summary>
		private enRecordOnTranscribedReport m_enRecordOnTranscribedReport;

		/// <summary>
		/// Filled by Deserialize from the spool folder, passed by reference through FinalizeData,
		/// and then stored as the report's audio in serialize_report.
		/// </summary>
		[NonSerialized]
		protected RawData m_audioData = null;

		/// <summary>
		/// Null means no position was captured; maintain_saved_state sets it and
		/// RestartAudioDocument consumes it once.
		/// </summary>
		[NonSerialized]
		protected int? m_iSavedBufferPosition = null;

		/// <summary>
		/// The field gets 120 before the configuration read, and the read also falls back to 120
		/// when the key has no value.
		/// </summary>
		static DocumentDictation() 
		{
			m_iBufferLengthPositionInterval = 120;
			CFG_ITree upMgr = new UP_ManagerClass();
			m_iBufferLengthPositionInterval = upMgr.get_DefaultIntValue("reports\\speech\\buffer_length_position_interval", 120);	
		}

		public DocumentDictation(EditorMode initMode, IEditor editor, Report report, 
                                 ReportingForm form, IAutoTextTemplateContainer autoTextContainer, 
								 string LoadLocalPath, RecoveryHelper recoveryHelper,
								 MultipleAccessionsManager multipleAccessionsManager,
								 IMasterTemplate masterTemplate, IAddendumMasterTemplate addendumMasterTemplate,
								 enRecordOnTranscribedReport recordOnTranscribedReport, 
								 IPreliminaryMasterTemplate preliminaryMasterTemplate,
								 IMasterTemplateContainer MasterTemplateContainer,
								 enReportingApplicationType applicationType) : 
			base (initMode, editor, report, form, autoTextContainer, LoadLocalPath, 
				  recoveryHelper, multipleAccessionsManager, masterTemplate, 
				  addendumMasterTemplate, preliminaryMasterTemplate, MasterTemplateContainer,
				  applicationType)
		{
			this.m_enRecordOnTranscribedReport = recordOnTranscribedReport;
		}

		#region serialization

		protected DocumentDictation(System.Runtime.Serialization.SerializationInfo info, 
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
		/// Only the first call opens audio; later calls return without touching the recorder.
		/// </summary>
		public override void InitAudioDocument(InitAudioDocumentHandler initAudioDocumentHandler)
		{
			if (m_bInitializedAudioDocument == false)
			{
				open_audio_document();
				m_bInitializedAudioDocument = true;
			}
		}
		
		/// <summary>
		/// The buffer is always rebuilt from the report's stored audio. A captured position is
		/// restored and cleared, so a second restart without a new capture moves to the end
		/// instead.
		/// </summary>
		public override void RestartAudioDocument()
		{
			CreateExistingDocument();
			
			if (m_iSavedBufferPosition != null)
			{
				AudioFactory.Instance.Recorder.BufferPosition = (int)m_iSavedBufferPosition;
				m_iSavedBufferPosition = null;
			}
			else
				AppendToDocument();
		}

		//open EMPTY audio data for NEW reports
		//and existing data for DRAFT...
		protected virtual void open_audio_document()
		{
			// m_report.AudioData is read unconditionally, so the report must carry an audio object
			// even when it is empty.
			int length = this.m_report.AudioData.length;
			// A new version counts as new only when nothing is being recovered; a recovered new
			// version with audio is reopened like any other.
			bool isNewVersion = m_report.IsNewVersion && m_recoveryHelper.RecoveryFrom == enRecoveryFrom.NONE;

			Infra.Log.Debug(PackageID.REPEDIT, string.Format("open_audio_document audio_length({0}) is_sealed({1})", 
				length, isNewVersion));
			// Example: length 5000, not a new version, status Transcribed, choice Append: the
			// stored audio is reopened and the position moves to the buffer length.
			if (length > 0 && isNewVersion == false)
			{
				// A missing or empty status skips the workflow lookup and takes the draft path
				// below.
				string sStatus = m_report.GetTag(Workflow.WorkflowConstants.s_strStudyStatusAccessor);
				if ((sStatus != null) && (sStatus != String.Empty) && (Workflow.Workflow.Instance.GetStateType(sStatus) == Workflow.WorkflowConstants.s_strStatusTranscribed))
				{
					// Only these three values have branches; for any other value no buffer is
					// opened here.
					switch(m_enRecordOnTranscribedReport)
					{
						case enRecordOnTranscribedReport.Overwrite :
						{
							Infra.Log.Debug(PackageID.REPEDIT, string.Format("open_audio_document TRANSCRIBED with OVERWRITE."));
							// The stored audio is discarded: dictation restarts on an empty buffer
							// even though the report had audio.
							CreateNewDocument();
							break;
						}

						case enRecordOnTranscribedReport.ShowDialog :
						{
							Infra.Log.Debug(PackageID.REPEDIT, string.Format("open_audio_document TRANSCRIBED with SHOW_DIALOG."));
							// The position is not moved; the flag lets a caller ask the user how
							// to proceed before recording.
							CreateExistingDocument();
							m_bShouldCheckAudioPosition = true;
							break;
						}

						case enRecordOnTranscribedReport.Append :
						{
							Infra.Log.Debug(PackageID.REPEDIT, string.Format("open_audio_document TRANSCRIBED with APPEND."));
							CreateExistingDocument();
							AppendToDocument();
							m_bShouldCheckAudioPosition = false;
							break;
						}				
					}
				}
				else
				{
					Infra.Log.Debug(PackageID.REPEDIT, string.Format("open_audio_document DRAFT."));
					// Drafts always continue recording after the existing audio.
					CreateExistingDocument();
					AppendToDocument();

				}
			} 
			else 
			{
				Infra.Log.Debug(PackageID.REPEDIT, string.Format("open_audio_document NEW."));
				CreateNewDocument();
			}

			AudioFactory.Instance.Recorder.BufferLengthPositionInterval = m_iBufferLengthPositionInterval;
		}

		public void CreateNewDocument() 
		{
			// Starts an empty buffer in the shared audio format and rewinds to zero.
			AudioFactory.Instance.Recorder.CreateBuffer(DocumentManagerBase.m_sAudioFileFormat);
			AudioFactory.Instance.Recorder.BufferPosition = 0;
		}

		public void CreateExistingDocument() 
		{
			// Position is not set here, so callers that need to record after the existing audio
			// follow with AppendToDocument.
			AudioFactory.Instance.Recorder.CreateBuffer(m_report.AudioData, false);
		}

		public void AppendToDocument()
		{
			// Placing the position at the buffer length makes new recording extend the audio
			// instead of overwriting it.
			AudioFactory.Instance.Recorder.BufferPosition = AudioFactory.Instance.Recorder.BufferLength;
		}

		public override Infra.Status CloseAudioDocument()
		{
			// Errors from CloseBuffer are logged and swallowed, so the method returns SUCCESS in
			// every case.
			try
			{
				AudioFactory.Instance.Recorder.CloseBuffer();
			}
			catch (System.Exception ex)
			{
				Log.Error(PackageID.REPEDIT, "CloseAudioDocument failed.", ex);
			}
			
			return Status.SUCCESS;
		}

		#region Properties

		public bool ShouldCheckAudioPosition
		{
			get { return m_bShouldCheckAudioPosition; }
			set { m_bShouldCheckAudioPosition = value; }
		}

		public enRecordOnTranscribedReport RecordOnTranscribedReport
		{
			set{m_enRecordOnTranscribedReport = value;}
		}

		#endregion

		/// <summary>
		/// The same names are used for writing in the spool methods and reading in Deserialize and
		/// init_text_document, so they must stay in step.
		/// </summary>
		public static string SerializedAudioDocumentName
		{
			get { return "audio_data.wav"; }
		}
		
		public static string SerializedTextDocumentName
		{
			get { return "text_document.docx"; }
		}
 
		/// <summary>
		/// An exception before the four assignments leaves the report's data as it was; it is
		/// logged and not rethrown.
		/// </summary>
		protected override void serialize_report(REPSTOR.Report report)
		{
			Log.Notice(PackageID.REPEDIT, "serialize_report started.");

			try
			{
                // Starting from empty buffers gives the report valid empty text data when no
                // document exists.
                RawData document = RawData.Empty;
			    RawData synchronizationData = RawData.Empty;
				RawData xmlData = RawData.Empty;
				
				Log.Notice(PackageID.REPEDIT, "PERFORMANCE serialize_report before SerializeReport");
				
				if (m_document != null)
				{
                    document      = m_document.Serialize();
				}

				// FinalizeData may replace any of the four buffers, including the m_audioData
				// field itself, which is why they are passed by reference.
				FinalizeData(ref document,
                             ref m_audioData,
                             ref synchronizationData,
                             ref xmlData);

				Log.Notice(PackageID.REPEDIT, "PERFORMANCE serialize_report after SerializeReport");
				
				report.AudioData = m_audioData;
				report.TextData = document;
				report.SyncData = synchronizationData;		
				report.XmlData = xmlData;				

			}
			catch (System.Exception ex)
			{
				Log.Error(PackageID.REPEDIT, "serialize_report failed.", ex);
				return;
			}

			Infra.Log.Notice(PackageID.REPEDIT, "serialize_report exit.");
			return;
		}

		//called when transaction is complete. saves all the data from memory 
		//to the local drives.
		protected override Status CompleteSpoolTransaction(SpoolTransaction spool_transaction, out string ErrorMessage, bool bIsFinalized)
		{
			// Audio is written before text; a failure in either step returns FAILURE with an empty
			// ErrorMessage and skips the base completion.
			Infra.Log.Notice(PackageID.REPEDIT, "CompleteSpoolTransaction started.");

			ErrorMessage = string.Empty;
			try
			{
				Log.Debug(PackageID.REPEDIT, "CompleteSpoolTransaction serializing audio data");
				this.serialize_audio_data(spool_transaction, bIsFinalized);
			} 
			catch (System.Exception ex) 
			{
				Log.Error(PackageID.REPEDIT, "CompleteSpoolTransaction failed writing voice data", ex);		
				return Status.FAILURE;
			}
				
			try 
			{
				if (m_document != null)
				{
					Log.Debug(PackageID.REPEDIT, "CompleteSpoolTransaction serializing word document");
					this.serialize_text_data(spool_transaction, bIsFinalized);
				}
				else
					Log.Debug(PackageID.REPEDIT, "CompleteSpoolTransaction no word document");
			} 
			catch (System.Exception ex) 
			{
				Log.Error(PackageID.REPEDIT, "CompleteSpoolTransaction failed serializing word document", ex);			
				return Status.FAILURE;
			}

			return base.CompleteSpoolTransaction(spool_transaction, out ErrorMessage, bIsFinalized);
		}
		
		protected virtual void serialize_audio_data(SpoolTransaction spool_transaction, bool bIsFinalized)
		{
			//Set send buffer to the entire spoken content
			RawData audioBuffer = AudioFactory.Instance.Recorder.GetBuffer();
			RawData encryptedBuffer = audioBuffer;
			if (ComponentInfra.Instance.IApplicationConfiguration.EncryptionConfiguration.EnableEncryption)
				encryptedBuffer = RawData.EncryptRawData(audioBuffer);

			if (spool_transaction.IsMultipleStudies)
			{
				foreach (string path in spool_transaction.MultiplePaths) 
				{
					encryptedBuffer.Save(Path.Combine(path, SerializedAudioDocumentName));
				}
			} 
			else 
			{
				encryptedBuffer.Save(Path.Combine(spool_transaction.Path, SerializedAudioDocumentName));
			}

			// Finalized transactions leave the report's audio untouched; otherwise the unencrypted
			// buffer is kept, not the encrypted copy written to disk.
			if (bIsFinalized == false)
			{
				//must set the serialized audio data to BOTH the report and the INDIVIDUAL report
				m_report.AudioData = audioBuffer;
			}

		}

		/// <summary>
		/// Follows the same pattern as the audio writer, and additionally lets the document write
		/// its own files into each target folder.
		/// </summary>
		protected virtual void serialize_text_data(SpoolTransaction spool_transaction, bool bIsFinalized)
		{
			RawData docBuffer = m_document.Serialize();
			RawData encryptedBuffer = docBuffer;
			if (ComponentInfra.Instance.IApplicationConfiguration.EncryptionConfiguration.EnableEncryption)
				encryptedBuffer = RawData.EncryptRawData(docBuffer);

			if (spool_transaction.IsMultipleStudies)
			{
				foreach (string path in spool_transaction.MultiplePaths) 
				{
					encryptedBuffer.Save(Path.Combine(path, SerializedTextDocumentName));
					//CN40. save docx file, if any.
					m_document.Serialize(path);
				}
			} 
			else 
			{
				encryptedBuffer.Save(Path.Combine(spool_transaction.Path, SerializedTextDocumentName));
				//CN40. save docx file, if any.
				m_document.Serialize(spool_transaction.Path);
			}

			if (bIsFinalized == false)
			{
				//must set the serialized text data to BOTH the report and the INDIVIDUAL report
				m_report.TextData = docBuffer;
			}

		}

		public override Status Deserialize(string path, bool bTransactionEncrypted)
		{
			// The base part must load first; its failure stops the load before any audio is read.
			if (base.Deserialize(path, bTransactionEncrypted) != Status.SUCCESS) 
			{
				return Status.FAILURE;
			}
            
			string audio_data_path = System.IO.Path.Combine(path, SerializedAudioDocumentName);
			// Audio is required, but the text document below is optional: if its file is missing,
			// m_document keeps its previous value.
			if (System.IO.File.Exists(audio_data_path) == false) 
			{
				Log.Error(PackageID.REPEDIT, "Deserialize failed to deserialize - cannot find audio data");
				return Status.FAILURE;
			}

			// This load is outside the try block, so an exception here reaches the caller instead
			// of becoming FAILURE.
			m_audioData = RawData.Load(audio_data_path, "wav", bTransactionEncrypted);
			
			try
			{
                string document_path = System.IO.Path.Combine(path, SerializedTextDocumentName);
			    if (System.IO.File.Exists(document_path))
			    {
					//CN40. pass along the path, so we can deserialize .docx file, if any.
					m_document = m_editor.Deserialize(path, document_path, m_tagReplacers, bTransactionEncrypted, false);
			    }
			}
			catch (Exception ex)
			{
				Log.Error(PackageID.REPEDIT, "Deserialize failed to deserialize document", ex);
				return Status.FAILURE;
			}
			return Status.SUCCESS;
		}

		//called when the close button is pressed to save the document to the
		//the directory which was created at the start.
		public override void SaveRecoveryDocumentData(string path, out bool bIsEncrypted, bool bIsWriteOnConfirm)
		{
			Infra.Log.Debug(PackageID.REPEDIT, "DocumentDictation.SaveRecoveryDocumentData started");
			bIsEncrypted = false;
			RawData audioBuffer = null;
			// The position is captured first because the finally block recreates the buffer, which
			// would otherwise lose it.
			int iBufferPosition = AudioFactory.Instance.Recorder.BufferPosition;

			try
			{				
				audioBuffer = AudioFactory.Instance.Recorder.GetBuffer();
				if (audioBuffer != null)
				{
					// Saved unencrypted, matching the false value left in bIsEncrypted.
					audioBuffer.Save(Path.Combine(path, m_recoveryHelper.RecoveryFileName));
				}
				else
				{
					Log.Error(PackageID.REPEDIT, "SaveRecoveryDocumentData failed. no data!!");
				}
			}
			catch (System.Exception ex)
			{
				Log.Error(PackageID.REPEDIT, "SaveRecoveryDocumentData failed to save audio", ex);
			}
			finally
			{				
				// After the save, the recorder is reloaded with the same data, still flagged as
				// unsaved, and returned to its earlier position; a failure to restore the position
				// is only logged.
				if (audioBuffer != null) 
				{
					AudioFactory.Instance.Recorder.CreateBuffer(audioBuffer, false);
					AudioFactory.Instance.Recorder.HasUnsavedData = true;										
					try
					{
						AudioFactory.Instance.Recorder.BufferPosition = iBufferPosition;						
					}			
					catch (System.Exception ex)
					{
						Log.Error(PackageID.REPEDIT, "SaveRecoveryDocumentData failed to set buffer position", ex);
					}
				}
				Infra.Log.Debug(PackageID.REPEDIT, "DocumentDictation.SaveRecoveryDocumentData finished");
			}
		}

		protected override void maintain_saved_state()
		{
			// Captured for RestartAudioDocument, which restores it once.
			m_iSavedBufferPosition = AudioFactory.Instance.Recorder.BufferPosition;
		}

		//if this is an existing report (stored in m_LoadLocalPath), and m_LoadLocalPath is not empty,
		//then deserialize the information and fill the m_Document
		protected override void init_text_document(OpenEditorOptions openEditorOptions, bool bDocumentEncrypted)
		{
			// Any non-empty path, and null as well, loads the text document file from that folder;
			// only an empty string falls back to the base initialisation.
			if(m_LoadLocalPath != string.Empty)
			{												
				m_document = m_editor.Deserialize(m_LoadLocalPath, System.IO.Path.Combine(m_LoadLocalPath, SerializedTextDocumentName), m_tagReplacers, bDocumentEncrypted, false);
			}
			else
			{
				base.init_text_document(openEditorOptions, bDocumentEncrypted);
			}
		}
	}
}
