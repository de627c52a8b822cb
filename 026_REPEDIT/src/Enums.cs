/*
 * Declares shared enumerations and one event delegate type for the editor. Apart from the
 * Serializable attribute on TagType, none of it holds logic. Underlying values follow declaration
 * order, starting at zero.
 */
using System;

namespace REPEDIT
{
  [Serializable]
  public enum TagType
  {
    String,
    Blob
  }

  public enum TemplateAssociationType
  {
    PRIMARY,
    ALTERNATIVE,
    NONE
  }

  public delegate void TemplateNameChangedHandler(object o, NameChangedEventArgs e);

  public enum enRecordOnTranscribedReport
  {
    Append,
    Overwrite,
    ShowDialog
  }

  public enum enRecoveryFrom
  {
    NONE,
    FILE,
    SPOOL,
    SERVER,
    MASTER_TEMPLATE,
    ADDENDUM_TEMPLATE
  }

  public enum enRecoveryMode
  {
    Recover,
    New,
    Cancel
  }

  public enum enSynchronizationMethod
  {
    NETWORK,
    OFFLINE,
    SKIP,
    FAILED
  }

  /// <summary>
  /// The stages run in order from Initial (0) to Final (11), so comparing two stages by value tells
  /// which one comes later, for example Save (7) comes before UpdateStudy (10).
  /// </summary>
  public enum enTransactionStage
  {
    Initial,
    Deserialize,
    InitWorkflow,
    PrepareForSign,
    ReplaceTags,
    Serialize,
    Export,
    Save,
    UpdateImage,
    RegisterAdaptation,
    UpdateStudy,
    Final
  }
}
