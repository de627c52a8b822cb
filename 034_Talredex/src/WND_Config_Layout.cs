/*
 * Plain holder for layout trees, splitter size (default 6) and config path.
 */
namespace Talredex 
{
	using CFGLib;

	public class WND_Config_Layout 
	{
		public CFG_ITree[]	 m_pcfgLayouts;
		public int			 m_nSplitterSize = 6;
		public string		 m_sConfigPath = "";
	} //public class WND_Config_Layout
}
