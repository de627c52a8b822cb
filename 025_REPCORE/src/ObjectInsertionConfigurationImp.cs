/*
 * Saves image and object insertion settings directly under the editor key and copies each value
 * into the base configuration after the store call. Switches are written as integers 1 or 0 and
 * the insertion point as its enum text. The placeholder color is the caller's string unchanged,
 * and the key-image table display factor is stored as a double.
 */
using System;
using REPINFRA;

namespace REPCORE
{
  public class ObjectInsertionConfigurationImp : ObjectInsertionConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public ObjectInsertionConfigurationImp(ObjectInsertionConfigurationBase objectInsertionConfigurationBase, EditorConfigurationBuilderHelper helper) : base(objectInsertionConfigurationBase) { m_helper = helper; }

    public override void WriteDefaultObjectInsertionPoint(ObjectInsertionPoint val)
    {
      // Enum ToString gives the member name, or the plain number for a value with no named member,
      // and that text is what is stored.
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\default_object_insertion_point"), val.ToString());
      base.DefaultObjectInsertionPoint = val;
    }

    public override void WritePlaceHolderImageColor(String val)
    {
      // The color string is passed through as given, with no parsing, unlike the Color-typed
      // writers elsewhere that store Color.Name.
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\placeholder_image_color"), val);
      base.PlaceHolderImageColor = val;
    }

    public override void WriteUseSimplifiedImageLayout(Boolean val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\use_simplified_image_layout"), Convert.ToInt32(val));
      base.UseSimplifiedImageLayout = val;
    }

    public override void WriteUsePlaceHolderImages(Boolean val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\use_placeholder_images"), Convert.ToInt32(val));
      base.UsePlaceHolderImages = val;
    }

    public override void WriteSupportAsymmetricImageLayout(Boolean val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\support_asymmetric_image_layout"), Convert.ToInt32(val));
      base.SupportAsymmetricImageLayout = val;
    }

    public override void WriteTableDisplayFactor(Double val)
    {
      // The only writer here that uses SetDoubleValue rather than the integer or string setters,
      // so a factor such as 0.75 is handed over as a double and not converted to an integer first.
      m_helper.CFGManager.SetDoubleValue(m_helper.TranslateCFGReportsPath("editor\\key_image_table_display_factor"), val);
      base.TableDisplayFactor = val;
    }

    public override void WriteInsertPageBreakBeforeKeyImages(Boolean val)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\insert_page_break_before_key_images"), Convert.ToInt32(val));
      base.InsertPageBreakBeforeKeyImages = val;
    }
  }
}
