/*
 * Event argument and lookup types for the speech session: completion of opening a session, the
 * boundary of the highlighted field, and the table from schema name to tag-replacer type.
 */
using System.Collections.Generic;
using Infra;

namespace REPINFRA
{
  public class OpenSessionEventArgs : SpeechAsyncEventArgs
  {
    /// <summary>
    /// Define the Warning types
    /// </summary>
    public enum enWarningType { ACCURACY_TRAINER_FAILED, NONE, FIRST_TIME_SPEECH_INITIALIZATION, PORTABLE_STUDY_RECOVERED};

    private enWarningType m_warningType = enWarningType.NONE;

    /// <summary>
    /// Every constructor passes the event name "speech.open.session.complete" to the base; the
    /// warning stays NONE unless the four-argument form is used.
    /// </summary>
    public OpenSessionEventArgs()
      : base("speech.open.session.complete")
    {
    }

    public OpenSessionEventArgs(enOperationResult result, string error_message)
      : this(result, error_message, false)
    {
    }

    public OpenSessionEventArgs(enOperationResult result, string error_message, bool full_error_message)
      : base("speech.open.session.complete", result, error_message, full_error_message)
    {
    }

    public OpenSessionEventArgs(SpeechAsyncEventArgs.enOperationResult result, string error_message,
      bool full_error_message, OpenSessionEventArgs.enWarningType warning_type)
      : this(result, error_message, full_error_message)
    {
      m_warningType = warning_type;
    }

    /// <summary>
    /// accessor for Warnings
    /// </summary>
    public enWarningType Warnings
    {
      get { return this.m_warningType; }
    }
  }

  // this class keeps information about the hilighted field (field boundaries)
  public class SpeechFieldBoundary
  {
    public char Character;
    public int offset;
  }

  /// <summary>
  /// Maps schema names to the replacer that fills their tags; UM and CUSTOM share the custom
  /// replacer.
  /// </summary>
  public class TagReplacerTypeMapping : System.Collections.Generic.Dictionary<string, TagReplacerType>
  {
    public static readonly TagReplacerTypeMapping Instance = new TagReplacerTypeMapping();

    public TagReplacerTypeMapping()
    {
      // Dictionary.Add throws on a duplicate key, so construction fails if two of these
      // SchemaNames constants are equal.
      Add(SchemaNames.AUTO_TEXTS, TagReplacerType.AutoTextTagReplacer);
      Add(SchemaNames.DICOM, TagReplacerType.DicomTagReplacer);
      Add(SchemaNames.UM, TagReplacerType.CustomTagReplacer);
      Add(SchemaNames.CUSTOM, TagReplacerType.CustomTagReplacer);
      Add(SchemaNames.SR, TagReplacerType.SRTagReplacer);
    }
  }

}
