/*
 * Serves routing values (video stream prefix and suffix, grid route, external route) from static
 * fields. Each accessor calls read_cfg_params before reading them. GetGridAddition combines the
 * grid route with the local token's grid name.
 */
using Qualerex.pacs.cfgbrg;
using System;

namespace Qualerex.Infra.Util
{
    public partial class MUtil_RoutingTable
    {
        protected static string[] m_grid_names = null;
        protected static string m_video_stream_prefix = null;
        protected static string m_video_stream_suffix = null;
        protected static string m_grid_route = null;
        protected static string m_external_route = null;
        /// <summary>
        /// Starts true, so GetGridAddition appends the grid path unless this is set to false.
        /// </summary>
        protected static bool m_repositories_grid_route = true;
        protected static bool m_read_cfg = false;
        protected static object m_lock = new object();

        /// <summary>
        /// Both ref arguments are overwritten; a value that read_cfg_params leaves null comes back
        /// null.
        /// </summary>
        public static void GetVideoURLParams(ref string sPrefix, ref string sSuffix)
        {
            read_cfg_params();

            sPrefix = m_video_stream_prefix;
            sSuffix = m_video_stream_suffix;
        }

        public static string GetGridRoute()
        {
            read_cfg_params();

            return m_grid_route;
        }


        public static string GetExternalRoute()
        {
            read_cfg_params();

            return m_external_route;
        }

        /// <summary>
        /// Example: with grid route "r" and local grid name "g" it returns "r/g/g". With a null or
        /// empty grid name it returns just "r". With m_repositories_grid_route false it returns the
        /// empty string.
        /// </summary>
        public static string GetGridAddition()
        {
            string retVal = "";

            read_cfg_params();
            if (m_repositories_grid_route)
            {
                retVal = m_grid_route;

                string grid = GetLocalTnlToken().GetGridName();
                if (!String.IsNullOrEmpty(grid))
                    retVal = retVal + "/" + grid + "/" + grid;
            }
            return retVal;
        }
    }
}
