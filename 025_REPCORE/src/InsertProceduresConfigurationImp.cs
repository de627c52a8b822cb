/*
 * Pairs the insert-procedures configuration base with the editor helper; it overrides nothing, so
 * reads and writes are whatever the base provides.
 */
using REPINFRA;

namespace REPCORE
{
  public class InsertProceduresConfigurationImp : InsertProceduresConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public InsertProceduresConfigurationImp(InsertProceduresConfigurationBase insertProseduresConfigurationImpBase, EditorConfigurationBuilderHelper helper) : base(insertProseduresConfigurationImpBase) { m_helper = helper; }
  }
}
