using REPINFRA;

namespace REPCORE
{
  /// <summary>
  /// Has no write methods. Only the base values and the helper are kept.
  /// </summary>
  public class MultipleReportForStudyConfigurationImp : MultipleReportForStudyConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public MultipleReportForStudyConfigurationImp(MultipleReportForStudyConfigurationBase multipleReportForStudyConfigurationBase, EditorConfigurationBuilderHelper helper) : base(multipleReportForStudyConfigurationBase) { m_helper = helper; }
  }
}
