/*
 * Saves speech and dictation settings to the configuration store and copies each into the base
 * configuration. Each Write method translates a key under speech through the helper, writes
 * through CFGManager, and then sets the base property or calls a base setter. Storage formats
 * differ by key: most switches become integers 1 or 0, but auto punctuation is stored as
 * Boolean.ToString text. Enums are stored by ToString, microphone types through
 * MicrophoneTypeHelper.FromType, and notification sounds as blobs. GetCurrentLanguageConfig
 * answers from in-memory state, not from the store.
 */
using System;
using REPINFRA;

namespace REPCORE
{
  public class DictationConfigurationImp : DictationConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public DictationConfigurationImp(DictationConfigurationBase dictationConfigurationBase, EditorConfigurationBuilderHelper helper) : base(dictationConfigurationBase) { m_helper = helper; }

    public override void WriteSynchronousPlayback(Boolean val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("speech\\sync_playback"), Convert.ToInt32(val));
      base.SynchronousPlayback = val;
    }

    public override void WriteAcousticFeedback(Boolean val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("speech\\acoustic_feedback"), Convert.ToInt32(val));
      base.AcousticFeedback = val;
    }
    public override void WriteEnableAutoPunctuation(Boolean val)
    {
      // Unlike the other switches, this one is stored as text ("True" or "False") through
      // SetValue, not as 1 or 0, so anything reading this key must expect that form.
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("speech\\recognizers\\dictation\\auto_punctuation"), val.ToString());
      base.EnableAutoPunctuation = val;
    }
    public override void WriteOfflineSyncMode(VoiceProfileOfflineSyncMode val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("speech\\streaming_sync_mode"), val.ToString());
      base.OfflineSyncMode = val;
    }
    public override void WriteSyncOnLogin(bool bIsStreaming, Boolean val)
    {
      // Streaming selects the "slow" segment and non-streaming selects "fast". For example,
      // bIsStreaming true writes speech\slow\synchronize_on_login. The same flag is passed on to
      // the base setter.
      String sFastOrSlow = bIsStreaming ? "slow" : "fast";
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath(string.Format("speech\\{0}\\synchronize_on_login", sFastOrSlow)), Convert.ToInt32(val));
      base.SetSyncOnLogin(bIsStreaming, val);
    }

    public override void WriteSyncMinInterval(bool bIsStreaming, Int32 val)
    {
      String sFastOrSlow = bIsStreaming ? "slow" : "fast";
      // Uses the same slow/fast choice as WriteSyncOnLogin; Convert.ToInt32 on an Int32 returns it
      // unchanged, so 30 is stored as 30.
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath(string.Format("speech\\{0}\\synchronization_min_interval", sFastOrSlow)), Convert.ToInt32(val));
      base.SetSyncMinInterval(bIsStreaming, val);
    }

    public override void WriteConText(String val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("speech\\context"), val);
      base.ConText = val;
    }

    public override void WriteLanguageID(Int32 val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("speech\\language_id"), val);
      base.LanguageID = val;
    }

    public override void WriteRecordingMode(RecordingMode val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("speech\\default_recording_mode"), val.ToString());
      base.RecordingMode = val;
    }

    public override void WriteAutoBackspaceInterval(Int32 val)
    {
      // Stored as decimal text through SetValue rather than SetIntegerValue, so 250 is written as
      // "250".
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("speech\\auto_backspace_interval"), val.ToString());
      base.AutoBackspaceInterval = val;
    }
    public override void WriteMicrophoneType(enMicrophoneType val)
    {
      // The three microphone-type writers share MicrophoneTypeHelper.FromType, so the mic, foot
      // pedal and dictation mic keys all hold the same string form for a given enMicrophoneType.
      String strMicType = MicrophoneTypeHelper.FromType(val);
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("speech\\mic_model"), strMicType);
      base.MicrophoneType = val;
    }
    public override void WriteFootPedalType(enMicrophoneType val)
    {
      String strMicType = MicrophoneTypeHelper.FromType(val);
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("speech\\foot_pedal_model"), strMicType);
      base.FootPedalType = val;
    }
    public override void WriteDictationMicrophoneType(enMicrophoneType val)
    {
      String strMicType = MicrophoneTypeHelper.FromType(val);
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("speech\\dictation_mic_model"), strMicType);
      base.DictationMicrophoneType = val;
    }

    public override void WritePlayRecordingNotificationSounds(Boolean val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("speech\\recording_notification\\enable_notification_sounds"), Convert.ToInt32(val));
      base.PlayRecordingNotificationSounds = val;
    }
    public override void WriteStartRecordingOnEditorOpening(Boolean val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("speech\\start_record_on_editor_opening\\enabled"), Convert.ToInt32(val));
      base.StartRecordOnEditorOpening = val;
    }

    public override void WriteRecordingStartSound(byte[] val)
    {
      // WriteBlobFromByteArray reports failure by returning false. That failure is only logged,
      // and the base property is still set afterwards, so memory can hold a sound the store does
      // not.
      if (!m_helper.CFGManager.WriteBlobFromByteArray(m_helper.TranslateCFGReportsPath("speech\\recording_notification\\start_sound\\contents"), val))
      {
        Qualerex.Infra.Log.Logger.CreateMessage(Qualerex.Infra.Log.PkgID.REP, "V:\\mp\\mp\\src\\REPCORE\\EditorConfiguration\\EditorConfiguration.cs", 580, "WriteRecordingStartSound").Error("WriteRecordingStartSound failed to write");
      }
      base.RecordingStartSound = val;
    }

    public override void WriteRecordingEndSound(byte[] val)
    {
      // Handles failure the same way as the start sound: a false result is logged and the
      // in-memory value is still replaced.
      if (!m_helper.CFGManager.WriteBlobFromByteArray(m_helper.TranslateCFGReportsPath("speech\\recording_notification\\end_sound\\contents"), val))
      {
        Qualerex.Infra.Log.Logger.CreateMessage(Qualerex.Infra.Log.PkgID.REP, "V:\\mp\\mp\\src\\REPCORE\\EditorConfiguration\\EditorConfiguration.cs", 589, "WriteRecordingEndSound").Error("WriteRecordingEndSound failed to write");
      }
      base.RecordingEndSound = val;
    }

    public override LanguageConfig GetCurrentLanguageConfig()
    {
      // Find returns the first language whose ID equals the current LanguageID, or the type's
      // default when none matches, so callers must handle a missing result.
      return AllLanguages.Find(item => (item.ID == LanguageID));
    }


  }
}
