
/*
 * Resolves locale and code-page settings. Both I18N tree getters call one internal routine and
 * differ only in the boolean they pass. GetLocale uses the application locale when no user or
 * group is given. GetCodePage maps the DICOM character set of the encoding from
 * CreateDicomEncoding to a Windows code page.
 */
namespace Infra
{ 
	public partial class CFGWrapper
	{
		private static string m_sLocale;
		private static string m_sServerName;
		private static int m_iServerPort;

		private static unsafe CFG_SubTree* get_I18N_tree(string sUserName, string sGroupName, string sMainApp)
		{
			CFG_SubTree* I18N_tree = get_I18N_tree_internal(sUserName, sGroupName, sMainApp, true);

			return I18N_tree;
		}

		private static unsafe CFG_SubTree* get_I18N_tree_no_merge_with_mp(string sUserName, string sGroupName, string sMainApp)
		{
			CFG_SubTree* I18N_tree = get_I18N_tree_internal(sUserName, sGroupName, sMainApp, false);

			return I18N_tree;
		}

		public static string GetLocale(string sUserName, string sGroupName, string sMainApp)
		{
			string sLocale;

			// Both must be null or empty for the fallback. A user of "" with a group of "x" still
			// goes to get_locale.
			if(string.IsNullOrEmpty(sUserName) && string.IsNullOrEmpty(sGroupName))
			{
				sLocale = GetAppLocale(sMainApp);
			}
			else
			{
				sLocale = get_locale(sUserName, sGroupName, sMainApp);
			}

			return sLocale;
		}

		public static unsafe int GetCodePage()
		{
			int CodePage = 0;

			DicomCharSet charSet = Module1.GetDicomCharSet(Module1.CreateDicomEncoding());
			CodePage = Module1.GetWinCodePage(charSet);

			return CodePage;
		}
	}
}
