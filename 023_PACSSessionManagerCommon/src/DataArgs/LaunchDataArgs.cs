using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace PACS.SessionManager.Common.DataArgs
{
    /// <summary>
    /// String constants for LaunchDataArgs.LaunchType; the wrappers below use them or the same
    /// literals.
    /// </summary>
    public class LaunchType
    {
        public const string Url = "url";
        public const string Command = "command";
        public const string Com = "com";
        public const string Plugin = "plugin";
        public const string HttpRequest = "http_request";
    };

    /// <summary>
    /// Launch request. Type-specific settings are kept as strings in Options and read through the
    /// wrapper classes below.
    /// </summary>
    public class LaunchDataArgs : BaseDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.Launch; }

        [JsonProperty("launchType")]
        public string LaunchType { get; set; }

        [JsonProperty("vsmID")]
        public string VSMID { get; set; }

        /// <summary>
        /// The class name, role name, application name, or vsmID of the origination
        /// of the launch request. i.e., i am OrderEntry tool requesting a launch.
        /// </summary>
        [JsonProperty("launchBy")]
        public string LaunchBy { get; set; } = null;

        /// <summary>
        /// The session in which this launch request originated from
        /// </summary>
        [JsonProperty("sessionID")]
        public string SessionID { get; set; } = null;

        /// <summary>
        /// tell instance to initialize with SessionID? or not
        /// </summary>
        [JsonProperty("contextAware")]
        public bool ContextAware { get; set; }

        /// <summary>
        /// Service ID (GUID) for the tool that should be launched by this request
        /// </summary>
        [JsonProperty("toolID")]
        public string ToolID { get; set; } = null;

        /// <summary>
        /// How many milliseconds to pause before launching
        /// </summary>
        [JsonProperty("waitMilliseconds")]
        public int WaitMilliseconds
        {
            // Kept in Options under "wait_milliseconds" rather than a field, so it appears both as
            // its own JSON property and inside "options".
            get
            {
                return GetOptionValue("wait_milliseconds", 0);
            }
            set
            {
                SetOptionValue("wait_milliseconds", value);
            }
        }

        /// <summary>
        /// Any number of key-value pairs to be used as addition parameters
        /// by the launch service
        /// </summary>
        [JsonProperty("options")]
        public Dictionary<string, string> Options { get; private set; }
                    = new Dictionary<string, string>();

        /// <summary>
        /// Any number of key-value pairs to be appended to the launched executable or url
        /// </summary>
        [JsonProperty("parameters")]
        public Dictionary<string, string> Parameters { get; private set; }
                    = new Dictionary<string, string>();

        /// <summary>
        /// Determines if the tool should be forcefully closed when Session Manager logout
        /// is successful.
        /// </summary>
        [JsonProperty("closeOnLogout")]
        public bool CloseOnLogout { get; set; } = true;

        [JsonConstructor]
        public LaunchDataArgs(string launchType, string transitionID = null)
        {
            LaunchType = launchType;
            TransitionID = transitionID;
        }

        /// <summary>
        /// AdditionalData and TransitionID are not copied, because this constructor does not call
        /// the base copy constructor. The Options copy already includes wait_milliseconds, and the
        /// last line writes it again.
        /// </summary>
        public LaunchDataArgs(LaunchDataArgs other)
        {
            LaunchType = other.LaunchType;
            VSMID = other.VSMID;
            Options = new Dictionary<string, string>(other.Options);
            Parameters = new Dictionary<string, string>(other.Parameters);
            LaunchBy = other.LaunchBy;
            SessionID = other.SessionID;
            ContextAware = other.ContextAware;
            CloseOnLogout = other.CloseOnLogout;
            ToolID = other.ToolID;
            WaitMilliseconds = other.WaitMilliseconds;
        }

        /// <summary>
        /// Helper to add an option value to the launch data args options list
        /// </summary>
        /// <param name="key">Value name for object</param>
        /// <param name="val">string value to add</param>
        /// <returns>true if value was added, false if either the name or value are invalid</returns>
        public bool SetOptionValue(string key, string val)
        {
            // An empty value is stored; only a null value or an empty key is rejected.
            if (string.IsNullOrEmpty(key) || val == null)
                return false;

            Options[key] = val;
            return true;
        }

        /// <summary>
        /// Helper to add an option value to the launch data args options list
        /// </summary>
        /// <param name="key">Value name for object</param>
        /// <param name="val">value to add, stored as its string form</param>
        /// <returns>true if value was added, false if either the name or value are invalid</returns>
        public bool SetOptionValue<T>(string key, T val)
        {
            // A null val throws NullReferenceException here. A nullable with no value gives "",
            // which is stored; it is not rejected.
            return SetOptionValue(key, val.ToString());
        }

        /// <summary>
        /// Returns the string value stored in Options for the given key.
        /// </summary>
        /// <param name="key">The option name</param>
        /// <param name="defaultValue">Default value to use when the option is not present</param>
        /// <returns>string</returns>
        public string GetOptionValue(string key, string defaultValue = "")
        {
            if (!Options.TryGetValue(key, out string output))
            {
                return defaultValue;
            }
            return output;
        }

        /// <summary>
        /// Returns the value that is asked for from a type perspective.  Using the
        /// type converter class, an appropriate value will be build from the string
        /// value stored in Options.
        /// </summary>
        /// <param name="key">The option name</param>
        /// <param name="defaultValue">Default value to use when the option is not present
        /// or no converter exists</param>
        /// <returns>T</returns>
        public T GetOptionValue<T>(string key, T defaultValue = default)
        {
            // ConvertFromString throws on text the converter cannot parse, so defaultValue covers
            // only a missing key. For example, "abc" under "port" read as int? throws.
            var convertor = TypeDescriptor.GetConverter(typeof(T));
            if (convertor != null)
            {
                var str = GetOptionValue(key, null);
                if (str == null) return defaultValue;
                return (T)convertor.ConvertFromString(str);
            }
            return defaultValue;
        }
    }

    /// <summary>
    ///  Type specific value readers and saver for data args
    /// </summary>
    public class UrlLaunchDataArgs
    {
        public readonly LaunchDataArgs LaunchArgs = null;
        public bool? IsSecured
        {
            get { return LaunchArgs.GetOptionValue<bool?>("is_secured"); }
            // Setting null stores "" rather than removing the option; the getter then throws on ""
            // for bool?.
            set { LaunchArgs.SetOptionValue("is_secured", value); }
        }
        public string Domain
        {
            get { return LaunchArgs.GetOptionValue("domain"); }
            set { LaunchArgs.SetOptionValue("domain", value); }
        }
        public string Path
        {
            get { return LaunchArgs.GetOptionValue("path"); }
            set { LaunchArgs.SetOptionValue("path", value); }
        }
        public int? Port
        {
            get { return LaunchArgs.GetOptionValue<int?>("port"); }
            set { LaunchArgs.SetOptionValue("port", value); }
        }
        public string Browser
        {
            get { return LaunchArgs.GetOptionValue("browser"); }
            set { LaunchArgs.SetOptionValue("browser", value); }
        }
        public string Scheme
        {
            get { return LaunchArgs.GetOptionValue("scheme"); }
            set { LaunchArgs.SetOptionValue("scheme", value); }
        }
        public string BrowserParams
        {
            get { return LaunchArgs.GetOptionValue("browser_params"); }
            set { LaunchArgs.SetOptionValue("browser_params", value); }
        }
        public string Url
        {
            get { return LaunchArgs.GetOptionValue("url"); }
            set { LaunchArgs.SetOptionValue("url", value); }
        }
        public string CloseUrl
        {
            get { return LaunchArgs.GetOptionValue("close_url"); }
            set { LaunchArgs.SetOptionValue("close_url", value); }
        }

        /// <summary>
        /// By default the source is copied, so edits do not reach the caller's object; with
        /// cloneDataArgs false the caller's object is changed, including its LaunchType. LaunchType
        /// is always forced to url.
        /// </summary>
        public UrlLaunchDataArgs(LaunchDataArgs dataArgs, bool cloneDataArgs = true)
        {
            LaunchArgs = dataArgs != null ? (cloneDataArgs ? new LaunchDataArgs(dataArgs) : dataArgs)
                                          : new LaunchDataArgs(LaunchType.Url);
            LaunchArgs.LaunchType = LaunchType.Url;
        }

        /// <summary>
        /// Copies the wrapped args; LaunchType is not re-forced here.
        /// </summary>
        public UrlLaunchDataArgs(UrlLaunchDataArgs other)
        {
            LaunchArgs = new LaunchDataArgs(other.LaunchArgs);
        }

        public static UrlLaunchDataArgs Create(string vsmid = null)
        {
            var dataargs = new LaunchDataArgs(LaunchType.Url) { VSMID = vsmid };
            return new UrlLaunchDataArgs(dataargs);
        }
    }

    /// <summary>
    /// Typed view of an http_request launch. The source is always copied.
    /// </summary>
    public class HTTPRequestLaunchDataArgs
    {
        public readonly LaunchDataArgs LaunchArgs = null;
        public string Domain
        {
            get { return LaunchArgs.GetOptionValue("domain"); }
            set { LaunchArgs.SetOptionValue("domain", value); }
        }
        public string Path
        {
            get { return LaunchArgs.GetOptionValue("path"); }
            set { LaunchArgs.SetOptionValue("path", value); }
        }
        public int? Port
        {
            get { return LaunchArgs.GetOptionValue<int?>("port"); }
            set { LaunchArgs.SetOptionValue("port", value); }
        }
        public string Scheme
        {
            get { return LaunchArgs.GetOptionValue("scheme"); }
            set { LaunchArgs.SetOptionValue("scheme", value); }
        }
        public string Method
        {
            get { return LaunchArgs.GetOptionValue("method"); }
            set { LaunchArgs.SetOptionValue("method", value); }
        }
        public string Url
        {
            get { return LaunchArgs.GetOptionValue("url"); }
            set { LaunchArgs.SetOptionValue("url", value); }
        }
        public string Headers
        {
            get { return LaunchArgs.GetOptionValue("headers"); }
            set { LaunchArgs.SetOptionValue("headers", value); }
        }
        public HTTPRequestLaunchDataArgs(LaunchDataArgs dataArgs)
        {
            LaunchArgs = dataArgs != null ? new LaunchDataArgs(dataArgs) :
                                            new LaunchDataArgs(LaunchType.HttpRequest);
            LaunchArgs.LaunchType = LaunchType.HttpRequest;
        }

        public static HTTPRequestLaunchDataArgs Create(string vsmid = null)
        {
            var dataargs = new LaunchDataArgs(LaunchType.HttpRequest) { VSMID = vsmid};
            return new HTTPRequestLaunchDataArgs(dataargs);
        }
    }

    /// <summary>
    ///  Type specific value readers and saver for data args
    /// </summary>
    public class CommandLaunchDataArgs
    {
        public readonly LaunchDataArgs LaunchArgs = null;

        public string Path
        {
            get { return LaunchArgs.GetOptionValue("path"); }
            set { LaunchArgs.SetOptionValue("path", value); }
        }
        public string Name
        {
            get { return LaunchArgs.GetOptionValue("name"); }
            set { LaunchArgs.SetOptionValue("name", value); }
        }
        public string Arguments
        {
            get { return LaunchArgs.GetOptionValue("arguments"); }
            set { LaunchArgs.SetOptionValue("arguments", value); }
        }
        public string Command
        {
            get { return LaunchArgs.GetOptionValue("command"); }
            set { LaunchArgs.SetOptionValue("command", value); }
        }
        public string PreCommand
        {
            get { return LaunchArgs.GetOptionValue("pre_command"); }
            set { LaunchArgs.SetOptionValue("pre_command", value); }
        }

        /// <summary>
        /// Unlike the url and plugin wrappers, an existing LaunchType is kept; only a null or empty
        /// one becomes "command".
        /// </summary>
        public CommandLaunchDataArgs(LaunchDataArgs dataArgs, bool cloneDataArgs = true)
        {
            LaunchArgs = dataArgs != null ? (cloneDataArgs ? new LaunchDataArgs(dataArgs) : dataArgs)
                                          : new LaunchDataArgs("command");
            if (string.IsNullOrEmpty(LaunchArgs.LaunchType))
                LaunchArgs.LaunchType = "command";
        }

        public CommandLaunchDataArgs(CommandLaunchDataArgs other)
        {
            LaunchArgs = new LaunchDataArgs(other.LaunchArgs);
        }

        public static CommandLaunchDataArgs Create(string vsmid = null)
        {
            var dataargs = new LaunchDataArgs("command") {VSMID = vsmid};
            return new CommandLaunchDataArgs(dataargs);
        }
    }

    /// <summary>
    ///  Type specific value readers and saver for data args
    /// </summary>
    public class PluginLaunchDataArgs
    {
        public readonly LaunchDataArgs LaunchArgs = null;

        /// <summary>
        /// Stored under the "name" key, the same key CommandLaunchDataArgs uses for Name.
        /// </summary>
        public string ApplicationName
        {
            get { return LaunchArgs.GetOptionValue("name"); }
            set { LaunchArgs.SetOptionValue("name", value); }
        }
        public string AssemblyName
        {
            get { return LaunchArgs.GetOptionValue("assembly_name"); }
            set { LaunchArgs.SetOptionValue("assembly_name", value); }
        }
        public PluginLaunchDataArgs(LaunchDataArgs dataArgs, bool cloneDataArgs = true)
        {
            LaunchArgs = dataArgs != null ? (cloneDataArgs ? new LaunchDataArgs(dataArgs) : dataArgs)
                                          : new LaunchDataArgs("plugin");
            LaunchArgs.LaunchType = "plugin";
        }

        public static PluginLaunchDataArgs Create(string vsmid = null)
        {
            var dataargs = new LaunchDataArgs("plugin") { VSMID = vsmid };
            return new PluginLaunchDataArgs(dataargs);
        }
    }
}
