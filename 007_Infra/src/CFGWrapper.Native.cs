using System.Globalization;

namespace Infra
{
	public partial class CFGWrapper
	{
		/// <summary>
		/// The I18N subtree of the native configuration, which this build does not have.
		/// </summary>
		private static unsafe CFG_SubTree* get_I18N_tree_internal(string sUserName, string sGroupName, string sMainApp, bool bMergeWithMainApp)
		{
			return null;
		}

		/// <summary>
		/// The application locale: the one set, else the current UI culture.
		/// </summary>
		private static string GetAppLocale(string sMainApp)
		{
			if(string.IsNullOrEmpty(m_sLocale))
				return CultureInfo.CurrentUICulture.Name;
			return m_sLocale;
		}

		private static unsafe string get_locale(string sUserName, string sGroupName, string sMainApp)
		{
			// The user/group I18N tree holds no locale here, so the application locale applies.
			return GetAppLocale(sMainApp);
		}
	}
}
