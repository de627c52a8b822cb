/*
 * Forwards notice, info and debug lines to LogB under the WF package, passing the caller's file,
 * line and member through unchanged. The once-per-session and one-time variants first record a key
 * in one of two process-wide sets and log only when the key is new, so repeated calls go silent
 * after the first.
 */
using System.Collections.Generic;
using Qualerex.Infra.Log;

namespace Qualerex.Managed.Helper.Wrapper
{
    /// <summary>
    /// The workflow log: lines filed under the workflow package (WF) of the process log. The
    /// once-per-session variants write a message text once in the life of the process; the
    /// one-time variants write once per call site, whatever the text.
    /// </summary>
    public static class WorkflowLog
    {
        /// <summary>
        /// Keys are the level letter followed by the message text, so "Started" logged once as info
        /// and once as notice gives two separate entries ("IStarted", "NStarted"). Nothing removes
        /// a key, so each one stays suppressed for the life of the process.
        /// </summary>
        private static readonly HashSet<string> s_sessionMessages = new HashSet<string>();
        /// <summary>
        /// Keys are the level letter, file and line, e.g. "DViewer.cs(42)". The message text is not
        /// part of the key, so a later call from that site with different text is dropped.
        /// </summary>
        private static readonly HashSet<string> s_oneTimeSites = new HashSet<string>();

        public static void Notice(string message, string sFile, int nLineNumber, string sCaller)
        {
            LogB.Notice(PackageIDB.WF, message, sFile, nLineNumber, sCaller);
        }

        public static void Info(string message, string sFile, int nLineNumber, string sCaller)
        {
            LogB.Info(PackageIDB.WF, message, sFile, nLineNumber, sCaller);
        }

        public static void Debug(string message, string sFile, int nLineNumber, string sCaller)
        {
            LogB.Debug(PackageIDB.WF, message, sFile, nLineNumber, sCaller);
        }

        public static void NoticeOnePerSession(string message, string sFile, int nLineNumber, string sCaller)
        {
            if (FirstTime(s_sessionMessages, "N" + message)) Notice(message, sFile, nLineNumber, sCaller);
        }

        public static void InfoOnePerSession(string message, string sFile, int nLineNumber, string sCaller)
        {
            if (FirstTime(s_sessionMessages, "I" + message)) Info(message, sFile, nLineNumber, sCaller);
        }

        public static void DebugOnePerSession(string message, string sFile, int nLineNumber, string sCaller)
        {
            if (FirstTime(s_sessionMessages, "D" + message)) Debug(message, sFile, nLineNumber, sCaller);
        }

        public static void NoticeOneTime(string message, string sFile, int nLineNumber, string sCaller)
        {
            if (FirstTime(s_oneTimeSites, "N" + sFile + "(" + nLineNumber + ")")) Notice(message, sFile, nLineNumber, sCaller);
        }

        public static void InfoOneTime(string message, string sFile, int nLineNumber, string sCaller)
        {
            if (FirstTime(s_oneTimeSites, "I" + sFile + "(" + nLineNumber + ")")) Info(message, sFile, nLineNumber, sCaller);
        }

        public static void DebugOneTime(string message, string sFile, int nLineNumber, string sCaller)
        {
            if (FirstTime(s_oneTimeSites, "D" + sFile + "(" + nLineNumber + ")")) Debug(message, sFile, nLineNumber, sCaller);
        }

        /// <summary>
        /// HashSet is not thread-safe, so the set itself is locked. Add returns false for a key
        /// already present, so when several threads race on the same key exactly one of them wins.
        /// </summary>
        private static bool FirstTime(HashSet<string> seen, string key)
        {
            lock (seen)
            {
                return seen.Add(key);
            }
        }
    }
}
