/*
 * Wraps System.Web URL helpers for encoding, decoding and reading query parameters, turning parse
 * failures into empty results and a logged warning instead of exceptions. GetURLParam is the base
 * reader that UseSem and getBooleanFlag both call, so a malformed URL reads as if every parameter
 * were missing. A global-namespace extension turns a NameValueCollection into a Dictionary.
 */
using Qualerex.Infra.Log;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;

// Pkg = 3420000

// extension method to convert NameValueCollection to Dictionary<string, string>
public static class Extensions
{
    /// <summary>
    /// A null collection gives an empty dictionary. Null keys, from query items with no '=', and
    /// null values are skipped. Repeated keys come back joined by commas, so Add never sees a
    /// duplicate.
    /// </summary>
    public static Dictionary<string, string> ToDictionary(this NameValueCollection @this)
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        if (@this != null)
        {
            foreach(string key in @this.AllKeys)
            { 
                string value = @this[key];
                if(key != null && value != null)
                {
                    dict.Add(key, value);
                }
            }
        }
        return dict;
    }
}

namespace Qualerex.Managed.Helpers
{
    public class UrlParserHelper
    {
        public static string UrlEncode(string str)
        {
            return HttpUtility.UrlEncode(str);
        }

        public static string UrlDecode(string str)
        {
            return HttpUtility.UrlDecode(str);
        }

        public static bool UseSem(string url)
        {
             // True only when session_id_sso is non-empty and use_sem is not 0 or false; for
             // example ?session_id_sso=x gives true, since use_sem defaults to true.
             return (!string.IsNullOrEmpty(GetURLParam(url, "session_id_sso")) && getBooleanFlag(url, "use_sem", true));        
        }

        /// <summary>
        /// Parses the query string.
        /// </summary>
        /// <param name="queryString">The query.</param>
        /// <returns>Result dictionary.</returns>
        public static Dictionary<string, string> ParseQueryString(string queryString)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            try
            {
                // If parsing throws, the empty dictionary created above is returned.
                dict = HttpUtility.ParseQueryString(queryString).ToDictionary();
            }
            catch(Exception e)
            {
                Infra.Log.Logger.CreateMessage((PkgID)3420000).Warning("Input query string is <" + queryString + ">, Exception " + e.Message);
            }
            return dict;
        }

        public static string GetURLParam(string url, string param)
        {
            string value = "";
            try
            {
                Uri uri = new Uri(url);
                // Only the query part is read; a relative URL makes the Uri constructor throw,
                // giving an empty result.
                string sem_id = HttpUtility.ParseQueryString(uri.Query)[param];
                if (!string.IsNullOrEmpty(sem_id))
                {
                    value = sem_id;
                }
            }
            catch (Exception e)
            {
                Infra.Log.Logger.CreateMessage((PkgID)3420000).Warning("Input url is <" + url + ">, Exception " + e.Message);
            }
            return value;
        }

        private static bool getBooleanFlag(string url, string flag, bool defaultValue = false)
        {
            bool useFlag = defaultValue;
            string flagStr = GetURLParam(url, flag);
            // Accepts 1 or true and 0 or false, with the words matched in any case; any other
            // value, such as yes, keeps defaultValue.
            if (!string.IsNullOrEmpty(flagStr))
            {               
                if (flagStr == "1" || flagStr.ToLower() == "true")
                {
                    useFlag = true;
                }
                else if (flagStr == "0" || flagStr.ToLower() == "false")
                {
                    useFlag = false;
                }            
            }
            return useFlag;
        }

    }
}
