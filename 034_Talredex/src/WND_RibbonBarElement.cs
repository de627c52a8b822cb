/*
 * Mirrors a tool model onto a DotNetBar RibbonBar whenever the base element syncs. It copies
 * Enabled and Visible, and copies Text only when it differs. A null model text falls back to a
 * localized string looked up from the tool ID.
 */
using System.Windows.Forms;
using System.Web;

using WNDM;
using LNGM;
using DevComponents.DotNetBar;

namespace Talredex
{
	public class WND_RibbonBarElement : WND_BaseItemElement
	{
        DevComponents.DotNetBar.RibbonBar m_ribbonBar;

		public WND_RibbonBarElement(string toolID, RibbonBar ribbonBar) : base(toolID, null)
		{
			m_ribbonBar = ribbonBar;
		}
	
		protected override void InternalSync()
		{
            if (RibbonBarModel != null)
			{
                m_ribbonBar.Enabled = this.RibbonBarModel.Enabled;
                m_ribbonBar.Visible = this.RibbonBarModel.Visible;

                if(this.RibbonBarModel.Text != null)
                {
                    if(this.RibbonBarModel.Text != m_ribbonBar.Text)
                        m_ribbonBar.Text = this.RibbonBarModel.Text;
                }
                else
                {
                    string sTextKey = LanguageSupport.Instance.GetTextKeyFromTag(ToolID);
                    m_ribbonBar.Text = LanguageSupport.Instance.GetString(sTextKey);
                }
            }
		}

		/// <summary>
		/// Null when the base toolModel is not a ribbon bar model; InternalSync then leaves the bar
		/// untouched.
		/// </summary>
		internal WNDM_RibbonBarModel RibbonBarModel 
		{
			get 
			{
				WNDM_RibbonBarModel ribbonBarModel = toolModel as WNDM_RibbonBarModel;
				return ribbonBarModel;
			}	
		}
	}
}
