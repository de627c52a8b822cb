/*
 * Keeps one template's attributes and content in the configuration tree. A container's Load calls
 * read, which sets the container path and the attributes and leaves the content unloaded. The
 * first use of data or LoadNow then decodes the base64 "data" value and marks the template LOADED,
 * or LOAD_FAILED if that text is not valid base64. Setting data also marks it LOADED, and write
 * stores content only in that state, so untouched content keeps its stored value. Use is counted
 * through templateUsed and judged by the calculator the container supplies.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using CFGLib;
using Infra;
using REPINFRA;

namespace REPTMPL
{
    /// <summary>Whether a template's content has been read from its container's store.</summary>
    public enum enLoadState
    {
        NOT_LOADED = 0,
        LOADED = 1,
        LOAD_FAILED = 2,
    }

    /// <summary>
    /// A template kept in the configuration tree: its attributes and its content (base64 in the
    /// "data" value, with "file_type") under &lt;container path&gt;\&lt;name&gt;. The content is read on LoadNow.
    /// </summary>
    public abstract class TemplateBase : ITemplate, IDisposable
    {
        public const string SOFTWARE_VERSION = "1.0";

        protected string m_sUserId;
        protected enLoadState m_loadState = enLoadState.NOT_LOADED;
        protected RawData m_data;
        /// <summary>
        /// Empty until read, write, Create or Copy sets it; while it is empty, LoadNow reads
        /// nothing.
        /// </summary>
        protected string m_containerPath = string.Empty;
        private ITemplateCalculator m_calculator;
        /// <summary>
        /// Tick count of the last use and the number of uses; only templateUsed changes them, and
        /// both are passed to the calculator.
        /// </summary>
        private long m_lastUsed;
        private int m_usageCounter;

        protected TemplateBase()
            : this(string.Empty)
        {
        }

        protected TemplateBase(string sUserId)
        {
            m_sUserId = sUserId;
            name = string.Empty;
            scope = TemplateScope.User;
            priority = TemplatePriority.Medium;
            GUID = Guid.NewGuid().ToString();
            SoftwareVersion = SOFTWARE_VERSION;
            LastModifiedTime = DateTime.Now;
            Conditions = null;
            phoneticTranscriptions = new StringCollection();
        }

        /// <summary>The container's configuration location (e.g. "final_master_templates").</summary>
        protected abstract string get_cfg_path();

        public string name { get; set; }
        public TemplateType type { get; set; }
        public TemplateScope scope { get; set; }
        public string Owner { get; set; }
        public bool isFavorite { get; set; }
        public bool IsChosen { get; set; }
        public bool IsSelected { get; set; }
        public double fitness { get; set; }
        public string OriginalContext { get; set; }
        public string GUID { get; set; }
        public string FileType { get; set; }
        public string SoftwareVersion { get; protected set; }
        public string CurrentSoftwareVersion { get { return SOFTWARE_VERSION; } }
        public string CreateByUser { get { return m_sUserId; } }
        public DateTime LastModifiedTime { get; protected set; }
        public ITemplateConditionList Conditions { get; set; }
        public TemplatePriority priority { get; set; }
        public string Modality { get; set; }
        public string BodyPart { get; set; }
        public string Tag { get; set; }
        public double total_weight { get; set; }
        public double num_hits { get; set; }
        public StringCollection phoneticTranscriptions { get; set; }
        public string phoneticName { get; set; }

        /// <summary>
        /// Write-only: setting true stamps the current time and counts one use, and setting false
        /// changes nothing.
        /// </summary>
        public bool templateUsed
        {
            set
            {
                if (value)
                {
                    m_lastUsed = DateTime.Now.Ticks;
                    m_usageCounter++;
                }
            }
        }

        public ITemplateCalculator calculator { set { m_calculator = value; } }
        public double recentlyUsedFactor { get { return m_calculator == null ? 0 : m_calculator.GetRecentlyUsedFactor(m_lastUsed, m_usageCounter); } }
        public bool isRecentlyUsed { get { return m_calculator != null && m_calculator.IsRecentlyUsed(m_lastUsed, m_usageCounter); } }

        public string RootPath { get; internal set; }
        public string ContainerPath { get { return m_containerPath; } internal set { m_containerPath = value; } }
        /// <summary>
        /// path is relative to the kind's location, FullPath to the container's full location: with
        /// name "Chest" and ContainerPath "A\master_templates", path is "master_templates\Chest"
        /// and FullContentPath is "A\master_templates\Chest\data".
        /// </summary>
        public string path { get { return get_cfg_path() + "\\" + name; } }
        public string contentPath { get { return path + "\\data"; } }
        public string FullPath { get { return ContainerPath + "\\" + name; } }
        public string FullContentPath { get { return FullPath + "\\data"; } }

        /// <summary>The content (read from the store on first use).</summary>
        public RawData data
        {
            // May return null when no content is stored, when the load failed, or when
            // ContainerPath is empty.
            get { LoadNow(); return m_data; }
            // Marking the state LOADED keeps LoadNow from overwriting the new content and lets
            // write store it.
            set { m_data = value; m_loadState = enLoadState.LOADED; LastModifiedTime = DateTime.Now; }
        }

        public virtual void LoadNow()
        {
            // Only one read is tried; a template without a container path stays NOT_LOADED.
            if (m_loadState != enLoadState.NOT_LOADED || string.IsNullOrEmpty(ContainerPath))
                return;
            try
            {
                // The null default makes a missing value come back as null rather than as an empty
                // string.
                string content = new CFG_CFGClass().get_DefaultValue(FullContentPath, null);
                // A missing value still counts as LOADED, with null content, so it is not looked
                // up again.
                m_data = content == null ? null : new RawData(Convert.FromBase64String(content), FileType);
                m_loadState = enLoadState.LOADED;
            }
            catch (FormatException)
            {
                // Only a base64 format error is caught; any other exception leaves the state
                // NOT_LOADED and reaches the caller.
                m_loadState = enLoadState.LOAD_FAILED;
            }
        }

        /// <summary>Reads the attributes kept under the template's key.</summary>
        internal void read(CFG_ITree cfg, string containerPath, string templateName)
        {
            // The path given may be the system's location, and then FullPath and later loads point
            // at the system's key.
            ContainerPath = containerPath;
            string key = containerPath + "\\" + templateName;
            name = templateName;
            // The current values serve as defaults, so a missing guid, type, scope or priority
            // keeps what the constructor set.
            GUID = cfg.get_DefaultValue(key + "\\guid", GUID);
            type = (TemplateType)cfg.get_DefaultIntValue(key + "\\type", (int)type);
            scope = (TemplateScope)cfg.get_DefaultIntValue(key + "\\scope", (int)scope);
            priority = (TemplatePriority)cfg.get_DefaultIntValue(key + "\\priority", (int)priority);
            // Owner and file type fall back to empty, not to their current values.
            Owner = cfg.get_DefaultValue(key + "\\owner", string.Empty);
            FileType = cfg.get_DefaultValue(key + "\\file_type", string.Empty);
            SoftwareVersion = cfg.get_DefaultValue(key + "\\software_version", SOFTWARE_VERSION);
            long ticks;
            // last_modified holds DateTime ticks as text; a missing or unparsable value keeps the
            // current LastModifiedTime.
            if (long.TryParse(cfg.get_DefaultValue(key + "\\last_modified", string.Empty), out ticks))
                LastModifiedTime = new DateTime(ticks);
            // Resetting the state makes the next data access read the content from the new
            // location, even if content was loaded before.
            m_loadState = enLoadState.NOT_LOADED;
        }

        /// <summary>Writes the attributes and, when loaded, the content under the template's key.</summary>
        internal void write(CFG_ITree cfg, string containerPath)
        {
            ContainerPath = containerPath;
            cfg.set_Value(FullPath + "\\guid", GUID);
            cfg.set_IntValue(FullPath + "\\type", (int)type);
            cfg.set_IntValue(FullPath + "\\scope", (int)scope);
            cfg.set_IntValue(FullPath + "\\priority", (int)priority);
            cfg.set_Value(FullPath + "\\owner", Owner ?? string.Empty);
            cfg.set_Value(FullPath + "\\file_type", FileType ?? string.Empty);
            cfg.set_Value(FullPath + "\\software_version", SoftwareVersion);
            cfg.set_Value(FullPath + "\\last_modified", LastModifiedTime.Ticks.ToString());
            // Content that is unloaded or null is not written, which leaves any stored data value
            // as it is.
            if (m_loadState == enLoadState.LOADED && m_data != null)
                cfg.set_Value(FullContentPath, Convert.ToBase64String(m_data.GetBytes()));
        }

        /// <summary>Sets the content from text.</summary>
        public void FromString(string s)
        {
            data = new RawData(s, FileType);
        }

        public virtual object Clone()
        {
            // MemberwiseClone copies fields by reference, so the clone shares m_data and
            // Conditions; only the phonetic transcriptions get a collection of their own.
            TemplateBase copy = (TemplateBase)MemberwiseClone();
            copy.phoneticTranscriptions = new StringCollection();
            foreach (string s in phoneticTranscriptions)
                copy.phoneticTranscriptions.Add(s);
            return copy;
        }

        /// <summary>Takes over another template's attributes and content.</summary>
        public virtual void Copy(TemplateBase other)
        {
            // Only these attributes are taken over: priority, usage, times and the other
            // properties keep this template's values, and the content and conditions are shared,
            // not copied.
            name = other.name;
            type = other.type;
            scope = other.scope;
            Owner = other.Owner;
            FileType = other.FileType;
            GUID = other.GUID;
            Conditions = other.Conditions;
            m_data = other.m_data;
            // Taking over the load state means that an unloaded source's content is read later
            // from the source's container path.
            m_loadState = other.m_loadState;
            ContainerPath = other.ContainerPath;
        }

        public override string ToString()
        {
            return name;
        }

        protected virtual void Dispose(bool explicitlyCalled)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>A master (stage) template: a template with its list index.</summary>
    public abstract class MasterTemplateBase : TemplateBase, IMasterTemplateBase
    {
        protected MasterTemplateBase()
        {
        }

        protected MasterTemplateBase(string sUserId)
            : base(sUserId)
        {
        }

        public int Index { get; set; }
        public bool IsNew { get; set; }
    }

    /// <summary>An auto-text template whose content is raw bytes with meta data.</summary>
    public abstract class AutoTextBytesTemplate : TemplateBase, IAutoTextTemplate
    {
        /// <summary>
        /// A byte copy of the content, filled on the first successful load or when the editor sets
        /// the content, and handed to the inserter.
        /// </summary>
        protected byte[] m_rawData;
        protected byte[] m_metaData;

        protected AutoTextBytesTemplate(string sUserId)
            : base(sUserId)
        {
        }

        public override void LoadNow()
        {
            base.LoadNow();
            // Once m_rawData is filled, later loads do not refresh it; only the editor's setter
            // updates it.
            if (m_loadState == enLoadState.LOADED && m_rawData == null && m_data != null)
                m_rawData = m_data.GetBytes();
        }

        /// <summary>The content as the editor serializes it: its text (a string) or its bytes; either is kept, and stored, as bytes.</summary>
        object IAutoTextTemplate.data
        {
            set
            {
                // Goes through the data setter, so the content counts as loaded and its
                // modification time is updated.
                data = value is string ? new RawData((string)value, FileType) : new RawData(value as byte[], FileType);
                m_rawData = m_data.GetBytes();
            }
        }

        public abstract void InsertAutoText(IAutoTextInserter inserter);
    }
}
