/*
 * Saves page margins and paper size as integers under editor\page_setup, then copies each into the
 * base configuration. Margins go under margins\top, bottom, left and right, and paper size under
 * paper\width and height. Values pass through unchanged, with no range check or unit conversion
 * here, so a zero or negative margin is stored as given.
 */
using System;
using REPINFRA;

namespace REPCORE
{
  public class PageSetupConfigurationImp : PageSetupConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public PageSetupConfigurationImp(PageSetupConfigurationBase pageSetupConfigurationBase, EditorConfigurationBuilderHelper helper) : base(pageSetupConfigurationBase) { m_helper = helper; }

    public override void WriteMarginsTop(Int32 val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\page_setup\\margins\\top"), val);
      base.MarginsTop = val;
    }
    public override void WriteMarginsBottom(Int32 val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\page_setup\\margins\\bottom"), val);
      base.MarginsBottom = val;
    }
    public override void WriteMarginsLeft(Int32 val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\page_setup\\margins\\left"), val);
      base.MarginsLeft = val;
    }
    public override void WriteMarginsRight(Int32 val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\page_setup\\margins\\right"), val);
      base.MarginsRight = val;
    }
    public override void WritePaperWidth(Int32 val)
    {
      // Width and height are separate keys written by separate calls, so a caller changing the
      // paper size must call both writers.
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\page_setup\\paper\\width"), val);
      base.PaperWidth = val;
    }
    public override void WritePaperHeight(Int32 val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\page_setup\\paper\\height"), val);
      base.PaperHeight = val;
    }

  }
}
