/*
 * Pairs the semantic-search configuration base with the editor helper; no setting is written here,
 * so behavior comes from the base alone.
 */
using REPINFRA;

namespace REPCORE
{
  public class SemanticSearchConfigurationImp : SemanticSearchConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public SemanticSearchConfigurationImp(SemanticSearchConfigurationBase semanticSearchConfigurationBase, EditorConfigurationBuilderHelper helper) : base(semanticSearchConfigurationBase) { m_helper = helper; }
  }
}
