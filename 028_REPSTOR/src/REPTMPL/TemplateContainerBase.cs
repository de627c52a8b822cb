using System;
using System.Collections.Generic;
using System.ComponentModel;
using CFGLib;
using REPINFRA;

namespace REPTMPL
{
    /// <summary>
    /// Templates of one kind, kept in the configuration tree under
    /// imaginet\users\&lt;user&gt;\applications\&lt;application&gt;\reports\templates\&lt;get_cfg_path()&gt;
    /// (one key per template, its matching conditions under it); Load reads them, Save/Delete/Rename write at once;
    /// Add lists a template that is stored at its first Save (a new master template's placeholder, a virtual template).
    /// Load reads as well the system's templates of the kind (the same below imaginet\system), which every user's
    /// session finds; a user's template stands for the system's of its name.
    /// </summary>
    public abstract class TemplateContainerBase : BindingList<TemplateBase>, ITemplateContainer
    {
        protected string m_sCurrUser = string.Empty;
        protected string m_sApplication = "mediprime";
        protected string m_sGroup = string.Empty;
        private readonly Dictionary<string, ITemplateContainer> m_tagged = new Dictionary<string, ITemplateContainer>();

        public event EventHandler containerLoaded;
        public event ContainerChangedEventHandler ContainerChanged;

        public abstract TemplateBase create_object(enSerializeFormat serializeFormat);
        public abstract string get_cfg_path();

        protected virtual bool handle_new_item(TemplateBase new_item)
        {
            return true;
        }

        protected virtual bool handle_remove_item(TemplateBase item)
        {
            return true;
        }

        /// <summary>Where the templates are kept.</summary>
        public string ContainerPath
        {
            get { return "imaginet\\users\\" + m_sCurrUser + "\\applications\\" + m_sApplication + "\\reports\\templates\\" + get_cfg_path(); }
        }

        private string SystemPath
        {
            get { return "imaginet\\system\\applications\\" + m_sApplication + "\\reports\\templates\\" + get_cfg_path(); }
        }

        /// <summary>Whether the container has a store (Init); a container never initialized is a plain list.</summary>
        private bool m_bInitialized;

        public virtual TemplateError Init(string application, string user, string group)
        {
            m_bInitialized = true;
            m_sApplication = string.IsNullOrEmpty(application) ? m_sApplication : application;
            m_sCurrUser = user ?? string.Empty;
            m_sGroup = group ?? string.Empty;
            return TemplateError.SUCCESS;
        }

        public TemplateError Init(string userId)
        {
            return Init(null, userId, null);
        }

        public virtual TemplateError Load()
        {
            ClearItems();
            CFG_ITree cfg = new CFG_CFGClass();
            foreach (string path in new[] { ContainerPath, SystemPath })
            {
                CFG_IPathList names = cfg.get_SubTreeExist(path) != 0 ? cfg.get_SubTreePaths(path) : null;
                for (int i = 0; names != null && i < names.Elements; i++)
                {
                    string templateName = names.get_PathAt(i);
                    templateName = templateName.Substring(templateName.LastIndexOf('\\') + 1);
                    if (ContainsKey(templateName))
                        continue;
                    TemplateBase template = create_object(enSerializeFormat.String);
                    template.read(cfg, path, templateName);
                    if (TemplateConditionSerializer != null)
                        template.Conditions = TemplateConditionSerializer.Read(template.FullPath);
                    base.InsertItem(Count, template);
                    handle_new_item(template);
                }
            }
            if (containerLoaded != null)
                containerLoaded(this, EventArgs.Empty);
            return TemplateError.SUCCESS;
        }

        public TemplateError Save(ITemplateBase template)
        {
            TemplateBase t = template as TemplateBase;
            if (t == null)
                return TemplateError.FAILURE;
            t.write(new CFG_CFGClass(), ContainerPath);
            write_conditions(t);
            // A copy saved (an edited clone) is what the list's template of its name holds from now on, and one
            // given a listed template's ID under another name (the save wizard's replacement of the template of
            // the same conditions) what that template's entry holds, its key gone from where it was kept;
            // a template not listed yet is listed by Add.
            TemplateBase stored = (TemplateBase)Find(t.name);
            if (stored == null && (stored = (TemplateBase)FindByGUID(t.GUID)) != null)
                new CFG_CFGClass().DeleteSubTree(stored.FullPath);
            if (stored == null)
                return Add(t, null);
            if (stored != t)
                stored.Copy(t);
            changed(t, ListChangedType.ItemChanged);
            return TemplateError.SUCCESS;
        }

        public TemplateError Add(ITemplateBase template, string guid)
        {
            TemplateBase t = template as TemplateBase;
            if (t == null)
                return TemplateError.FAILURE;
            if (ContainsKey(t.name))
                return TemplateError.ALREADY_EXIST;
            if (!string.IsNullOrEmpty(guid))
                t.GUID = guid;
            base.InsertItem(Count, t);
            handle_new_item(t);
            changed(t, ListChangedType.ItemAdded);
            return TemplateError.SUCCESS;
        }

        public TemplateError Delete(ITemplateBase template)
        {
            TemplateBase t = template as TemplateBase;
            if (t == null || !Contains(t))
                return TemplateError.UNKNOWN_TEMPLATE;
            if (m_bInitialized)
                new CFG_CFGClass().DeleteSubTree(ContainerPath + "\\" + t.name);
            handle_remove_item(t);
            base.RemoveItem(IndexOf(t));
            changed(t, ListChangedType.ItemDeleted);
            return TemplateError.SUCCESS;
        }

        public TemplateError Rename(ITemplateBase template, string newName)
        {
            TemplateBase t = template as TemplateBase;
            if (t == null || !Contains(t))
                return TemplateError.UNKNOWN_TEMPLATE;
            if (ContainsKey(newName))
                return TemplateError.ALREADY_EXIST;
            if (m_bInitialized)
                new CFG_CFGClass().RenameKey(ContainerPath + "\\" + t.name, newName);
            t.name = newName;
            if (ContainerChanged != null)
                ContainerChanged(this, new TemplateContainerChangedArgs(t, ListChangedType.ItemChanged, true));
            return TemplateError.SUCCESS;
        }

        public bool ContainsKey(string template_name)
        {
            return Find(template_name) != null;
        }

        public ITemplateBase Find(string template_name)
        {
            foreach (TemplateBase t in this)
                if (string.Equals(t.name, template_name, StringComparison.OrdinalIgnoreCase))
                    return t;
            return null;
        }

        public ITemplateBase FindByGUID(string guid)
        {
            foreach (TemplateBase t in this)
                if (t.GUID == guid)
                    return t;
            return null;
        }

        public ITemplate SelectTemplateByPath(string path)
        {
            foreach (TemplateBase t in this)
                if (string.Equals(t.path, path, StringComparison.OrdinalIgnoreCase) || string.Equals(t.FullPath, path, StringComparison.OrdinalIgnoreCase))
                    return t;
            return null;
        }

        public string grammar { get { return string.Empty; } }
        public string category { get { return get_cfg_path(); } }
        /// <summary>The scopes whose templates the panes show and the matching chooses from: all until the user narrows them.</summary>
        public TemplateScope Scope { get; set; } = TemplateScope.All;
        public ITemplateConditionSerializer TemplateConditionSerializer { set; private get; }
        public Dictionary<string, ITemplateContainer> TaggedTemplatesDictionary { get { return m_tagged; } }

        public TemplateError CloseSession()
        {
            foreach (TemplateBase t in this)
                t.IsChosen = false;
            return TemplateError.SUCCESS;
        }

        public ITemplateBase Create(enSerializeFormat serializeFormat)
        {
            TemplateBase t = create_object(serializeFormat);
            t.ContainerPath = ContainerPath;
            t.Owner = m_sCurrUser;
            t.FileType = "xml"; // the editor serializes a new template's content (String, WordML) as XML text
            return t;
        }

        public TemplateError ClearTemplates()
        {
            foreach (TemplateBase t in this)
                handle_remove_item(t);
            ClearItems();
            return TemplateError.SUCCESS;
        }

        /// <summary>Keeps the template's matching conditions under its key, through the serializer the manager gives.</summary>
        private void write_conditions(TemplateBase t)
        {
            if (TemplateConditionSerializer != null && t.Conditions != null)
                TemplateConditionSerializer.Write(t.FullPath, t.Conditions);
        }

        private void changed(TemplateBase t, ListChangedType change)
        {
            if (ContainerChanged != null)
                ContainerChanged(this, new TemplateContainerChangedArgs(t, change));
        }
    }

    /// <summary>Master templates, kept in their list order (their Index).</summary>
    public abstract class MasterTemplateContainerBase : TemplateContainerBase, IMasterTemplateContainerBase
    {
        private string m_serverRelativePath = string.Empty;

        public string GetServerRelativePath { get { return m_serverRelativePath; } }
        public string SetServerRelativePath { set { m_serverRelativePath = value ?? string.Empty; } }

        public TemplateError ChangeMasterTemplateIndex(IMasterTemplateBase masterTemplate, int newIndex)
        {
            TemplateBase t = masterTemplate as TemplateBase;
            if (t == null || !Contains(t) || newIndex < 0 || newIndex >= Count)
                return TemplateError.FAILURE;
            RaiseListChangedEvents = false;
            base.RemoveItem(IndexOf(t));
            base.InsertItem(newIndex, t);
            RaiseListChangedEvents = true;
            for (int i = 0; i < Count; i++)
                ((MasterTemplateBase)this[i]).Index = i;
            ResetBindings();
            return TemplateError.SUCCESS;
        }
    }
}
