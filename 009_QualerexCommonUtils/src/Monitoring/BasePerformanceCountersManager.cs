/*
 * Sets up a Windows performance counter category and opens one writable counter per
 * SingleCounterData in the given instance, then offers updates by counter name. In runExe mode,
 * the counter definitions are written to a temporary semicolon-separated file. The "Create Perfmon
 * Categories" command is then run through a CLFTP client with quoted arguments that include that
 * file's path, and the file is deleted whether the command succeeds or fails. Otherwise, the
 * category is deleted when a rebuild is requested and created locally if it is missing. Both paths
 * end by opening every counter at zero.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Qualerex.Common.Utils.Helpers;
using Qualerex.Infra.Log;
using Qualerex.Infra.Util;
using Qualerex.mv.CLFTP;

namespace Qualerex.Common.Utils.Monitoring
{
    public class BasePerformanceCountersManager
    {
        /// <summary>
        /// Folder for the temporary definition files. It must already exist, because StreamWriter
        /// does not create directories.
        /// </summary>
        public static readonly string FILEPATH = StringHelpers.ImaginetRootPath("Temp\\perfmon_data");
        public static readonly string EXECMD = "Create Perfmon Categories";

        /// <summary>
        /// Constructor for the performance manager, checks and perform necessary initialization steps and acquires the base counters needed
        /// </summary>
        /// <param name="counters"> Collection of texts and types. </param>
        public BasePerformanceCountersManager(string instanceName, string category, string categoryDescription, PerformanceCounterCategoryType categoryType, SingleCounterData[] counters, bool rebuildCategory, bool runExe = false)
        {
            Logger.CreateMessage(PkgID.PERFMON).Info("~In: starting performance manager");
            // The map is created before the runExe branch, so an early return on a null token
            // leaves it empty and every update call becomes a no-op.
            _counters = new Dictionary<string, PerformanceCounter>();
            if (runExe)
            {
                Logger.CreateMessage(PkgID.PERFMON).Info("runExe mode started");
                var serverRespToken = MUtil_RoutingTable.GetLocalTnlToken();
                if (serverRespToken == null)
                {
                    Logger.CreateMessage(PkgID.PERFMON).Error("token is null, break");
                    return;
                }
                MUtil_TnlToken.SetTokenNetworkProps(serverRespToken);
                var st = DateTime.Now;
                // A millisecond timestamp keeps file names distinct for repeated runs, giving
                // <category>_<instance>_<yyyyMMddHHmmssfff>.txt.
                var suffix = st.ToString("yyyyMMddHHmmssfff");
                var path = FILEPATH + "\\" + category + "_" + instanceName + "_" + suffix + ".txt";
                writeCountersToFile(path, counters);
                using (var client = new CLFTP_ClientB(serverRespToken))
                {
                    int rc = 0;
                    string msgClient = "", msgServer = "";
                    // Each argument is quoted and starts with a space, in this fixed order:
                    // instance, category, description, category type name, file path, rebuild
                    // flag. The remote command reads them by position.
                    var arguments = " " + QuoteArgument(instanceName) + " " + QuoteArgument(category) + " " + QuoteArgument(categoryDescription) + " " +
                                    QuoteArgument(categoryType.ToString()) + " " + QuoteArgument(path) + " " + QuoteArgument(rebuildCategory.ToString());
                    Logger.CreateMessage(PkgID.PERFMON).Debug("before running cmdline with SVFT: " + EXECMD + arguments);
                    try
                    {
                        client.RunCommandLine(EXECMD, arguments, null, ref rc, ref msgClient, ref msgServer);
                        // A non-zero status logs both the client and server messages and throws.
                        // The finally block still removes the temporary file.
                        if (rc != 0)
                        {
                            Logger.CreateMessage(PkgID.PERFMON).Error("failed to create perfmon category with status: " + rc);
                            Logger.CreateMessage(PkgID.PERFMON).Error("cmdline response: " + msgClient + ", error response: " + msgServer);
                            throw new ApplicationException(string.Format("Category creation exe command failed: category = {0}, instance = {1}.", category, instanceName));
                        }
                        Logger.CreateMessage(PkgID.PERFMON).Info("succeeded to create perfmon category");
                    }
                    finally
                    {
                        File.Delete(path);
                        Logger.CreateMessage(PkgID.PERFMON).Debug("deleted temp file from path: " + path);
                    }
                }
            }
            // In runExe mode, deletion and creation are left to the remote command, which receives
            // the rebuild flag.
            if (!runExe && rebuildCategory && PerformanceCounterCategory.Exists(category))
            {
                PerformanceCounterCategory.Delete(category);
            }
            // An existing category is kept as it is, even if its counters differ from the list,
            // unless a rebuild deleted it just above.
            if (!runExe && !PerformanceCounterCategory.Exists(category))
            {
                var counterData = new CounterCreationDataCollection();
                foreach (var c in counters)
                {
                    var counter = new CounterCreationData();
                    counter.CounterName = c.Name;
                    counter.CounterHelp = c.Description;
                    counter.CounterType = c.Type;
                    counterData.Add(counter);
                }
                PerformanceCounterCategory.Create(category, categoryDescription, categoryType, counterData);
            }

            foreach (var c in counters)
            {
                // The category must exist by this point, whether created locally or by the remote
                // command. readOnly false makes the counter writable.
                PerformanceCounter pc = new PerformanceCounter(category, c.Name, instanceName, false);
                // Each counter starts at zero, whatever value the instance held before.
                pc.RawValue = 0;
                // If two entries share a name, the last one stays in the map.
                _counters[c.Name] = pc;
            }
        }
        /// <summary>
        /// Counters keyed by name. The map is filled only in the constructor.
        /// </summary>
        private Dictionary<string, PerformanceCounter> _counters;


        /// <summary>
        /// Names not in the map are ignored here and in the three update methods below.
        /// </summary>
        public void IncCounter(string name)
        {
            if (_counters.ContainsKey(name))
            {
                _counters[name].Increment();
            }
        }
        public void DecCounter(string name)
        {
            if (_counters.ContainsKey(name))
            {
                _counters[name].Decrement();
            }
        }
        /// <summary>
        /// A negative val lowers the counter.
        /// </summary>
        public void IncBy(string name, long val)
        {
            if (_counters.ContainsKey(name))
            {
                _counters[name].IncrementBy(val);
            }
        }
        public void SetRawValue(string name, long val)
        {
            if (_counters.ContainsKey(name))
            {
                _counters[name].RawValue = val;
            }
        }

        /// <summary>
        /// Writes one line per counter as name;description;type, with the type as its enum name
        /// (for example "Hits;Total hits;NumberOfItems32").
        /// </summary>
        private void writeCountersToFile(string filePath, SingleCounterData[] counters)
        {
            Logger.CreateMessage(PkgID.PERFMON).Debug("~In writeCountersToFile - writing counters to path: " + filePath);
            using (StreamWriter streamWriter = new StreamWriter(filePath))
            {
                foreach (SingleCounterData counter in counters)
                    streamWriter.WriteLine(counter.Name + ";" + counter.Description + ";" + counter.Type.ToString());
            }
        }

        /// <summary>
        /// Quotes a value using Windows command-line rules. Backslashes before a quote are doubled
        /// and the quote is escaped, and trailing backslashes are doubled so they cannot escape the
        /// closing quote. For example, x\"y becomes "x\\\"y" and C:\dir\ becomes "C:\dir\\". A null
        /// value becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (value == null) { return "\"\""; }
            var escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }

    }


    /// <summary>
    /// Definition of one counter. Name serves both as the counter name and as the key for updates,
    /// and Description becomes the counter's help text.
    /// </summary>
    public class SingleCounterData
    {
        public SingleCounterData(string name, string description, PerformanceCounterType type)
        {
            Name = name;
            Description = description;
            Type = type;
        }
        public string Name { get; set; }
        public string Description { get; set; }
        public PerformanceCounterType Type { get; set; }
    }
}
