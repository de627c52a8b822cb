/*
 * Enumerates three modes numbered 0 to 2; NORMAL is the default value.
 */
namespace Qualerex.pacs.cfgbrg
{
	public enum CFG_ModeB
	{
		NORMAL,
		IN_PROCESS_CACHE,
		DATAGRID_CACHE
	}
}
