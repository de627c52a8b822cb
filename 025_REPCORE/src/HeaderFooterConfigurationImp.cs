/*
 * Pairs the header and footer configuration base with the editor helper; no settings are written
 * here, so its behavior comes entirely from the base.
 */
using REPINFRA;

namespace REPCORE
{
  public class HeaderFooterConfigurationImp : HeaderFooterConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public HeaderFooterConfigurationImp(HeaderFooterConfigurationBase headerFooterConfigurationBase, EditorConfigurationBuilderHelper helper) : base(headerFooterConfigurationBase) { m_helper = helper; }
  }
}
