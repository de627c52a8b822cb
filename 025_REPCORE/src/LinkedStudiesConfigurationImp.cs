using REPINFRA;

namespace REPCORE
{
  /// <summary>
  /// Has no write methods and only carries the base values and the helper.
  /// </summary>
  public class LinkedStudiesConfigurationImp : LinkedStudiesConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public LinkedStudiesConfigurationImp(LinkedStudiesConfigurationBase linkedStudiesConfigurationBase, EditorConfigurationBuilderHelper helper) : base(linkedStudiesConfigurationBase) { m_helper = helper; }
  }
}
