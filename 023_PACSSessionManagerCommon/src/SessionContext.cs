using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace PACS.SessionManager.Common
{
    /// <summary>
    /// This superset is shareable between ID1 and VSM.
    /// Right now, it doesn't matter if the values are string data types or not.
    /// </summary>
    [Serializable]
    [JsonDictionary]
    public class SessionContext : ConcurrentDictionary<string, string>
    {
        #region the following previously/actually were in super dictionary: <String, Object>
        // not the way to handle cross-platform since C# names are Pascal and Camel case, while ObjC is snake cased -_-
        // can't use names that could be snake-case for regular identifiers.

        /// <summary>
        /// session_id That is being assigned by the VSM
        /// </summary>
        public String SessionID
        {
            get
            {
                // Every property reads through Get with a default, so a missing key never throws.
                // MaxSessions defaults to "1" and all the others to "".
                return Get("session_id", "");
            }
            set
            {
                // Set ignores null, so assigning null to any of these properties leaves the
                // previous value in place instead of clearing it.
                Set("session_id", value);
            }
        }

        /// <summary>
        /// Used for RIS SSO
        /// 
        /// This attribute comes in via the ISessionProvider when a new session has been created with respect to guide vsm for PSLog 
        /// The value of this property is the current session id that represents the origin of the originally triggered event in the system.
        /// </summary>
        public String SessionIdSSO
        {
            get
            {
                return Get("session_id_sso", "");
            }
            set
            {
                Set("session_id_sso", value);
            }
        }

        /// <summary>
        /// For VSM, since this could be sent and received multiple times
        /// </summary>
        public String MaxSessions
        {
            get
            {
                return Get("max_sessions", "1");
            }
            set
            {
                Set("max_sessions", value);
            }
        }

        public String Product
        {
            get
            {
                return Get("_product", "");
            }
            set
            {
                Set("_product", value);
            }
        }

        public String StartApp
        {
            get
            {
                return Get("start_app", "");
            }
            set
            {
                Set("start_app", value);
            }
        }

        public String Theme
        {
            get
            {
                return Get("_theme", "");
            }
            set
            {
                Set("_theme", value);
            }
        }

        public String WorklistManager
        {
            get
            {
                return Get("worklist_manager", "");
            }
            set
            {
                Set("worklist_manager", value);
            }
        }

        public String ServerName
        {
            get
            {
                return Get("server_name", "");
            }
            set
            {
                Set("server_name", value);
            }
        }

        public String AccessionNumber
        {
            get
            {
                return Get("accession_number", "");
            }
            set
            {
                Set("accession_number", value);
            }
        }

        public String PatientID
        {
            get
            {
                return Get("patient_id", "");
            }
            set
            {
                Set("patient_id", value);
            }
        }

        public String PatientFirstName
        {
            get
            {
                return Get("patient_first_name", "");
            }
            set
            {
                Set("patient_first_name", value);
            }
        }

        public String PatientLastName
        {
            get
            {
                return Get("patient_last_name", "");
            }
            set
            {
                Set("patient_last_name", value);
            }
        }

        public String IssuerOfPatientID
        {
            get
            {
                return Get("issuer_of_patient_id", "");
            }
            set
            {
                Set("issuer_of_patient_id", value);
            }
        }

        public String ReferringPhysicianFirstName
        {
            get
            {
                return Get("referring_physician_first_name", "");
            }
            set
            {
                Set("referring_physician_first_name", value);
            }
        }

        public String ReferringPhysicianLastName
        {
            get
            {
                return Get("referring_physician_last_name", "");
            }
            set
            {
                Set("referring_physician_last_name", value);
            }
        }

        public String PriorQuery
        {
            get
            {
                return Get("prior_query", "");
            }
            set
            {
                Set("prior_query", value);
            }
        }

        public String KeyImages
        {
            get
            {
                return Get("key_images", "");
            }
            set
            {
                Set("key_images", value);
            }
        }

        public String LoadSignificantSeries
        {
            get
            {
                return Get("load_significant_series", "");
            }
            set
            {
                Set("load_significant_series", value);
            }
        }

        public String StudyInstanceUID
        {
            get
            {
                return Get("study_instance_uid", "");
            }
            set
            {
                Set("study_instance_uid", value);
            }
        }

        public String SeriesInstanceUID
        {
            get
            {
                return Get("series_instance_uid", "");
            }
            set
            {
                Set("series_instance_uid", value);
            }
        }

        public String LocatePatient
        {
            get
            {
                return Get("locate_patient", "");
            }
            set
            {
                Set("locate_patient", value);
            }
        }

        public String LinkedStudies
        {
            get
            {
                return Get("linked_studies", "");
            }
            set
            {
                Set("linked_studies", value);
            }
        }

        public String Presentation
        {
            get
            {
                return Get("_presentation", "");
            }
            set
            {
                Set("_presentation", value);
            }
        }

        public String LoadStudyWithLastPresentation
        {
            get
            {
                return Get("load_study_with_last_presentation", "");
            }
            set
            {
                Set("load_study_with_last_presentation", value);
            }
        }

        public String LoadAndDictate
        {
            get
            {
                return Get("load_and_dictate", "");
            }
            set
            {
                Set("load_and_dictate", value);
            }
        }

        public String LoadAnonymized
        {
            get
            {
                return Get("load_anonymized", "");
            }
            set
            {
                Set("load_anonymized", value);
            }
        }

        public String Worklist
        {
            get
            {
                return Get("_worklist", "");
            }
            set
            {
                Set("_worklist", value);
            }
        }

        public String ViewOnly
        {
            get
            {
                return Get("view_only", "");
            }
            set
            {
                Set("view_only", value);
            }
        }

        public String DicomdirPath
        {
            get
            {
                return Get("dicomdir_path", "");
            }
            set
            {
                Set("dicomdir_path", value);
            }
        }

        public String LoadTo
        {
            get
            {
                return Get("load_to", "");
            }
            set
            {
                Set("load_to", value);
            }
        }

        public String LoadType
        {
            get
            {
                return Get("load_type", "");
            }
            set
            {
                Set("load_type", value);
            }
        }

        public String SamePatient
        {
            get
            {
                return Get("same_patient", "");
            }
            set
            {
                Set("same_patient", value);
            }
        }

        public String CurrentStatus
        {
            get
            {
                return Get("current_status", "");
            }
            set
            {
                Set("current_status", value);
            }
        }

        public String NextStatus
        {
            get
            {
                return Get("next_status", "");
            }
            set
            {
                Set("next_status", value);
            }
        }

        public String NextStatusDisplayName
        {
            get
            {
                return Get("next_status_display_name", "");
            }
            set
            {
                Set("next_status_display_name", value);
            }
        }

        public String LoadSignificantSeriesOnly
        {
            get
            {
                return Get("load_significant_series_only", "");
            }
            set
            {
                Set("load_significant_series_only", value);
            }
        }

        /// <summary>
        /// @deprecated
        /// </summary>
        public String XdsCommunityID
        {
            get
            {
                return Get("xds_community_id", "");
            }
            set
            {
                Set("xds_community_id", value);
            }
        }

        /// <summary>
        /// @deprecated
        /// </summary>
        public String XdsDocID
        {
            get
            {
                return Get("xds_doc_id", "");
            }
            set
            {
                Set("xds_doc_id", value);
            }
        }

        /// <summary>
        /// @deprecated
        /// </summary>
        public String XdsRepositoryID
        {
            get
            {
                return Get("xds_repository_id", "");
            }
            set
            {
                Set("xds_repository_id", value);
            }
        }

        /// <summary>
        /// @deprecated
        /// </summary>
        public String XdsMimeType
        {
            get
            {
                return Get("xds_mime_type", "");
            }
            set
            {
                Set("xds_mime_type", value);
            }
        }

        /// <summary>
        /// @deprecated
        /// </summary>
        public String XdsRegistryID
        {
            get
            {
                return Get("xds_registry_id", "");
            }
            set
            {
                Set("xds_registry_id", value);
            }
        }

        public String HwConfig
        {
            get
            {
                return Get("hw_config", "");
            }
            set
            {
                Set("hw_config", value);
            }
        }

        public String NumOfMonitors
        {
            get
            {
                return Get("num_of_monitors", "");
            }
            set
            {
                Set("num_of_monitors", value);
            }
        }

        public String StartMonitor
        {
            get
            {
                return Get("start_monitor", "");
            }
            set
            {
                Set("start_monitor", value);
            }
        }

        public String AllowFilter
        {
            get
            {
                return Get("allow_filter", "");
            }
            set
            {
                Set("allow_filter", value);
            }
        }

        public String HideSignout
        {
            get
            {
                return Get("hide_signout", "");
            }
            set
            {
                Set("hide_signout", value);
            }
        }

        public String ShowArchive
        {
            get
            {
                return Get("show_archive", "");
            }
            set
            {
                Set("show_archive", value);
            }
        }

        public String ShowFolders
        {
            get
            {
                return Get("show_folders", "");
            }
            set
            {
                Set("show_folders", value);
            }
        }

        public String ShowRibbon
        {
            get
            {
                return Get("show_ribbon", "");
            }
            set
            {
                Set("show_ribbon", value);
            }
        }

        public String UrlActivation
        {
            get
            {
                return Get("url_activation", "");
            }
            set
            {
                Set("url_activation", value);
            }
        }

        public String UrlParams
        {
            get
            {
                return Get("url_params", "");
            }
            set
            {
                Set("url_params", value);
            }
        }

        public String PacsReporting
        {
            get
            {
                return Get("pacs_reporting", "");
            }
            set
            {
                Set("pacs_reporting", value);
            }
        }
        #endregion

        /// <summary>
        /// Because of JsonDictionary, only the dictionary entries are serialized. The typed
        /// properties are views over keys such as "session_id" and add nothing to the JSON.
        /// </summary>
        [JsonConstructor]
        public SessionContext() : base() { }

        public SessionContext(IEnumerable<KeyValuePair<string, string>> collection) : base(collection) { }

        /// <summary>
        /// Entries from other overwrite existing keys. Entries with an empty key or a null value
        /// are dropped by Set.
        /// </summary>
        public void AddRange(Dictionary<string, string> other)
        {
            if (other != null)
            {
                SessionContext context = new SessionContext(other);
                AddRange(context);
            }
        }

        public void AddRange(SessionContext other)
        {
            if (other != null)
            {
                foreach (var elem in other)
                {
                    Set(elem.Key, elem.Value);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="key"></param>
        /// <param name="val"></param>
        /// <returns>true if it was set, false if the key is empty or the value is null</returns>
        public bool Set(string key, string val)
        {
            // This is the only write path used by the properties and AddRange. An empty key or a
            // null value is rejected and returns false.
            if (!string.IsNullOrEmpty(key) && val != null)
            {
                this[key] = val;
                return true;
            }
            return false;
        }

        public bool Set<T>(string key, T val)
        {
            // A null val of a reference type throws NullReferenceException here rather than
            // returning false.
            return Set(key, val.ToString());
        }

        /// <summary>
        /// singal point of access to the session/window context
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string Get(string key, string defaultValue = "")
        {
            string result;
            // A null key throws ArgumentNullException from TryGetValue. It is not treated as
            // missing.
            if (!TryGetValue(key, out result))
                return defaultValue;
            return result;
        }

        public T Get<T>(string key, T defaultValue = default(T))
        {
            try
            {
                var converter = TypeDescriptor.GetConverter(typeof(T));
                // A missing key converts from "". For int, the conversion throws and the default
                // is returned. For string, the result is "" rather than defaultValue.
                return (T)(converter != null ? converter.ConvertFromString(Get(key)) : defaultValue);
            }
            catch
            {
                return defaultValue;
            }
        }

        public string ToString(string format = "{0}={1}, ")
        {
            // Every pair gets the separator, so the default format leaves a trailing ", ". For
            // example: "a=1, b=2, ".
            return this.Aggregate(new StringBuilder(), (sb, kvp) => sb.AppendFormat(format, kvp.Key, kvp.Value)).ToString();
        }
    }

    public class SelectionContext
    {
        [JsonProperty("studyNodes")]
        public object StudyNodes { get; set; }

        [JsonProperty("seriesNodes")]
        public object SeriesNodes { get; set; }

        [JsonProperty("imageNodes")]
        public object ImageNodes { get; set; }
    }

    /// <summary>
    /// Previously derived from Dictionary<String, Object>
    /// </summary>
    public class PresentationContext
    {
        [JsonProperty("_uid")]
        public String UID { get; set; } = String.Empty;

        [JsonProperty("_description")]
        public String Description { get; set; } = String.Empty;

        [JsonProperty("_loadWithPresentation")]
        public Boolean LoadWithPresentation { get; set; }

        [JsonProperty("_autoSavePresentation")]
        public Boolean AutoSavePresentation { get; set; }

        public override String ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Malformed JSON gives an empty instance instead of throwing.
        /// </summary>
        public static PresentationContext FromString(String str)
        {
            try
            {
                return JsonConvert.DeserializeObject<PresentationContext>(str);
            }
            catch (Exception)
            {
                return new PresentationContext();
            }
        }
    }

    /// <summary>
    /// Previously derived from Dictionary<String, Object>
    /// </summary>
    public class LinkedStudies
    {
        [JsonProperty("_linkedAccessions")]
        public string LinkedAccessions { get; set; } = string.Empty;

        [JsonProperty("_workitemId")]
        public string WorkitemID { get; set; } = string.Empty;

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static LinkedStudies FromString(string str)
        {
            try
            {
                return JsonConvert.DeserializeObject<LinkedStudies>(str);
            }
            catch (Exception)
            {
                return new LinkedStudies();
            }
        }
    }

    //*JSON:*
    //*
    //    *applications_info:* *[*{roles: [“report_manager”], apiVersion: “1.0.0”, vsmId: “dalnono.client.report_manager”, name: “report_manager”} {roles: [“diagnostic_viewer”], windows: “viewer”}],*
    // * </br>***
    // * *Web:* *{“windows”:*” viewer “},*
    // * *{“roles”: [“report_manager”], “apiVersion”: “1.0.0”, “vsmId”:* ”dalnono.client.report_manager”, “name”: “report_manager”}*
    // * *Web6:* *{“windows”:*” viewer “,” bundle”:” jp_dx”“}*
    // * </br>***
    // * *Xml:* *<?xml* *version*=”1.0” *encoding*=”UTF*-8*”*?><*str* *name*=”*applications_info*” *data*=”****[****{roles: [“report_manager”], apiVersion: “1.0.0”, vsmId: “dalnono.client.report_manager”, name: “report_manager”} {roles: [“diagnostic_viewer”], windows: “viewer”}***]****”/>
    public class ApplicationsInfoContext : List<ApplicationsInfoContext.AppInfo>
    {
        public class AppInfo
        {
            [JsonProperty("roles")]
            public List<string> Roles { get; set; } = new List<string>();

            [JsonProperty("apiVersion")]
            public string ApiVersion { get; set; } = Types.BaseApiVersion.ToString();

            [JsonProperty("vsmId")]
            public string VsmID { get; set; } = string.Empty;

            [JsonProperty("name")]
            public string Name { get; set; } = string.Empty;

            public override string ToString()
            {
                return JsonConvert.SerializeObject(this);
            }

            public static AppInfo FromString(string str)
            {
                try
                {
                    return JsonConvert.DeserializeObject<AppInfo>(str);
                }
                catch (Exception)
                {
                    return new AppInfo();
                }
            }
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

        public static ApplicationsInfoContext FromString(string str)
        {
            try
            {
                return JsonConvert.DeserializeObject<ApplicationsInfoContext>(str);
            }
            catch (Exception)
            {
                return new ApplicationsInfoContext();
            }
        }

        /// <summary>
        /// Reads the "applications_info" entry. A null context, a missing key or bad JSON all give
        /// an empty list.
        /// </summary>
        public static ApplicationsInfoContext FromContext(SessionContext context)
        {
            if (context != null && context.TryGetValue("applications_info", out string appsInfo))
            {
                return FromString(appsInfo) ?? new ApplicationsInfoContext();
            }
            return new ApplicationsInfoContext();
        }
    }
}
