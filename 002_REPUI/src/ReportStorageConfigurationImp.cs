using System;
using REPSTOR;

namespace REPUI
{
    /// <summary>
    /// The report storage configuration that the reporting client shares (the editor and the browser).
    /// </summary>
    public class ReportStorageConfigurationImp : ReportStorageConfiguration
    {
        /// <summary>
        /// The single configuration instance.
        /// </summary>
        public static readonly ReportStorageConfigurationImp Instance = new ReportStorageConfigurationImp();

        private ReportStorageConfigurationImp()
        {
        }
    }
}
