/*
 * Pairs an export configuration base with the editor helper; it adds no writers of its own, so its
 * behavior comes from the base.
 */
using REPINFRA;

namespace REPCORE
{
  public class ExportConfigurationImp : ExportConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public ExportConfigurationImp(ExportConfigurationBase exportConfigurationBase, EditorConfigurationBuilderHelper helper) : base(exportConfigurationBase) { m_helper = helper; }

  }
}
