/*
 * Defines a response holder with a URL and a process id, and a retriever that stores the requested
 * service name per instance, next to static token pointers and a grid name shared by every
 * instance.
 */
using System;

namespace Qualerex.Infra.Util
{
    public class MUtil_MVServiceEndPointResponse
    {
        public String URL;
        public int PID;
        public MUtil_MVServiceEndPointResponse()
        {
            URL = null; PID = 0;
        }
    }
    public class MUtil_MVServiceEndPointRetriever
    {
        unsafe private static Tmr_TNLToken* m_local_token;
        unsafe private static Tmr_TNLToken* m_token_force_local_non_secure;
        private static String m_local_grid_name;
        private String m_requested_service;
        public MUtil_MVServiceEndPointRetriever(String _requested_service)
        {
            m_requested_service = _requested_service;
        }

    }
}
