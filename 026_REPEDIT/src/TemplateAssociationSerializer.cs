/*
 * Stores template associations in the per-user configuration tree and keeps them in step with an
 * association container. Read builds a new container from "mapNNNN" subtrees under the association
 * table. Each map holds a "tags" subtree that describes a matching context, and a "template"
 * subtree whose "primary" and "alternatives" branches list template ids as child keys. After
 * loading, the serializer subscribes to the container's events. Each mapping, association deletion
 * or context removal is then written to configuration by locating the map whose deserialized tags
 * equal the event's context. Paths are formatted with the current user's login name each time one
 * is built.
 */
using System;
using System.Collections.Generic;
using CFGLib;
using SECMCOMLib;
using Infra;
using TemplateMatching;


namespace REPEDIT
{
  public partial class TemplateAssociationSerializer
  {
    #region [members]
    /// <summary>
    /// The {0} placeholder is filled with the current login name by get_user_path.
    /// </summary>
    static readonly string ASSOCIATION_PATH = "imaginet\\users\\{0}\\applications\\mediprime\\reports\\templates\\association_table";
    static readonly string TEMPLATES_PATH = "imaginet\\users\\{0}\\applications\\mediprime\\reports\\templates";
    /// <summary>
    /// Configuration tree that all reads and writes in this class go through.
    /// </summary>
    CFGLib.CFG_ITree m_cfg = new CFGLib.CFG_CFGClass();
    SECMCOMLib.IComSecurityManager m_secm_if = new CComSecurityManagerClass();
    TemplateAssociationContainer m_container = null;
    /// <summary>
    /// Guards unregister_container_events so handlers are only removed after they were added.
    /// </summary>
    bool m_bRegisteredContainerEvents = false;
    #endregion

    public TemplateAssociationSerializer()
    {
      
    }

    public TemplateAssociationContainer Read()
    {
      Log.Notice(PackageID.REPEDIT, "Read entered.");
      // A repeated Read first detaches from the previous container, so that container stops
      // writing to configuration. Each call returns a new container.
      unregister_container_events();
      TemplateMatchingContext context = null;
      m_container = new TemplateAssociationContainer();
      CFG_ITree association_tree = get_user_tree(ASSOCIATION_PATH);
      if (association_tree != null)
      {
        int associationCount = association_tree.get_SubTreeNum(String.Empty);
        Log.Notice(PackageID.REPEDIT, string.Format("Read there are {0} associations.", associationCount));
        for (int i = 0; i < associationCount; i++)
        {
          CFG_ITree map_tree = association_tree.get_SubTrees(String.Empty, i);
          // A map whose tags cannot be read as a context is skipped with a warning, and its
          // templates are not loaded.
          context = read_context(map_tree);
          if (context != null)
          {
            CFG_ITree template_tree = map_tree.get_SubTree("template");
            // Primary mappings are loaded before alternatives for each context.
            read_mappings(template_tree, context, TemplateAssociationType.PRIMARY);
            read_mappings(template_tree, context, TemplateAssociationType.ALTERNATIVE);
          }
          else
          {
            Log.Warning(PackageID.REPEDIT, string.Format("Read map({0}) has empty no tags definition", map_tree.KeyName));
          }
        }
      }
      else
      {
        Log.Debug(PackageID.REPEDIT, "Read there are no associations.");
      }
      // Subscribing only after loading keeps the Map calls made by read_mappings from writing the
      // same entries back to configuration.
      register_container_events();
      Log.Notice(PackageID.REPEDIT, "Read exit.");
      return m_container;
    }

    /// <summary>
    /// Creates the association table, the map for the context and its template subtree if any is
    /// missing. It then adds an empty subtree keyed by the template id under the primary or
    /// alternatives branch, for example association_table\map0003\template\primary\&lt;id&gt;.
    /// </summary>
    private void OnTemplateMappedEvent(TemplateMatchingContext context, string templateId, TemplateAssociationType type)
    {
      Log.Notice(PackageID.REPEDIT, string.Format("OnTemplateMappedEvent context({0}) templateId({1}) type({2}).", context, templateId, type));

      CFG_ITree association_tree = get_user_tree(ASSOCIATION_PATH);
      if (association_tree == null)
      {
        Log.Debug(PackageID.REPEDIT, "OnTemplateMappedEvent creating template association tree for the first time.");
        association_tree = TemplateCFGUtils.CreateSubTree("association_table");
        // The new table is added under the templates path, so it becomes the association_table
        // child that ASSOCIATION_PATH points to.
        m_cfg.AddOrReplaceSubTree(get_user_path(TEMPLATES_PATH), association_tree);
      }
      int next_map_id = 0;
      // next_map_id is only used when no map matches and a new one must be created.
      CFG_ITree map_tree = find_map_by_context(context, association_tree, out next_map_id);
      if (map_tree == null)
      {
        Log.Debug(PackageID.REPEDIT, "OnTemplateMappedEvent no mapping exists for this context, create tree.");
        map_tree = create_map_tree(context, next_map_id);
      }

      CFG_ITree template_tree = map_tree.get_SubTree("template");
      if (template_tree == null)
      {
        Log.Debug(PackageID.REPEDIT, "OnTemplateMappedEvent no template mapping exists for this context, create tree.");
        template_tree = create_template_tree(map_tree);
      }

      CFG_ITree current_add_tree = TemplateCFGUtils.CreateSubTree(templateId);
      string assoc_type = get_association_type(type);
      string path = string.Format("{0}\\{1}\\template\\{2}", get_user_path(ASSOCIATION_PATH), map_tree.KeyName, assoc_type);
      m_cfg.AddOrReplaceSubTree(path, current_add_tree);
      Log.Notice(PackageID.REPEDIT, "OnTemplateMappedEvent exit.");
    }

    /// <summary>
    /// Deletes the whole map subtree of the context, tags and all template branches together. A
    /// missing table or context only logs an error.
    /// </summary>
    private void OnContextRemovedEvent(TemplateMatchingContext context, List<string> templateIds)
    {
      Log.Notice(PackageID.REPEDIT, string.Format("OnContextRemovedEvent context({0}).", context));
      CFG_ITree association_tree = get_user_tree(ASSOCIATION_PATH);
      if (association_tree == null)
      {
        Log.Error(PackageID.REPEDIT, "OnContextRemovedEvent failed to delete association, tree is null.");
        return;
      }
      int next_map_id = 0;
      CFG_ITree map_tree = find_map_by_context(context, association_tree, out next_map_id);
      if (map_tree == null)
      {
        Log.Error(PackageID.REPEDIT, string.Format("OnContextRemovedEvent failed to locate context {0}.", context));
        return;
      }

      string path = string.Format("{0}\\{1}", get_user_path(ASSOCIATION_PATH), map_tree.KeyName);
      m_cfg.DeleteSubTree(path);

      Log.Notice(PackageID.REPEDIT, "OnContextRemovedEvent exit.");
    }
    
    /// <summary>
    /// Deletes only the one template-id key under the primary or alternatives branch; the map and
    /// its other entries remain.
    /// </summary>
    private void OnAssociationDeletedEvent(TemplateMatchingContext context, string templateId, TemplateAssociationType type)
    {
      Log.Notice(PackageID.REPEDIT, string.Format("OnAssociationDeletedEvent context({0}) templateId({1}) type({2}).", context, templateId, type));
      CFG_ITree association_tree = get_user_tree(ASSOCIATION_PATH);
      if (association_tree == null)
      {
        Log.Error(PackageID.REPEDIT, "OnAssociationDeletedEvent failed to delete association, tree is null.");
        return;
      }
      int next_map_id = 0;
      CFG_ITree map_tree = find_map_by_context(context, association_tree, out next_map_id);
      if (map_tree == null)
      {
        Log.Error(PackageID.REPEDIT, string.Format("OnAssociationDeletedEvent failed to locate context {0}.", context));
        return;
      }

      string path = string.Format("{0}\\{1}\\template\\{2}\\{3}", new Object[] { get_user_path(ASSOCIATION_PATH), map_tree.KeyName, get_association_type(type), templateId });
      m_cfg.DeleteSubTree(path);
      
      Log.Notice(PackageID.REPEDIT, "OnAssociationDeletedEvent exit.");
    }

    private CFG_ITree get_user_tree(string path)
    {
      CFG_ITree user_tree = m_cfg.get_SubTree(get_user_path(path));
      return user_tree;
    }

    private string get_user_path(string path)
    {
      // The login name is fetched on every call, so every path follows the currently logged-in
      // user.
      string loginName = ((IUserDetails)m_secm_if.GetUserDetails()).LoginName();
      string ret = string.Format(path, loginName);
      return ret;
    }

    private TemplateMatchingContext read_context(CFG_ITree map_tree)
    {
      CFG_ITree context_tree = map_tree.get_SubTree("tags");
      TemplateMatchingContextSerializer serializer = new TemplateMatchingContextSerializer();
      return serializer.Read(context_tree);
    }

    private CFG_ITree create_template_tree(CFG_ITree found_map_tree)
    {
      CFG_ITree template_tree = TemplateCFGUtils.CreateSubTree("template");
      string user_path = get_user_path(ASSOCIATION_PATH);
      string path = string.Format("{0}\\{1}", user_path, found_map_tree.KeyName);
      m_cfg.AddOrReplaceSubTree(path, template_tree);
      return template_tree;
    }

    private CFG_ITree create_map_tree(TemplateMatchingContext context, int next_map_id)
    {
      // D4 pads to four digits, so a next_map_id of 7 gives "map0007". The tags are written into
      // the map before it is added to configuration.
      CFG_ITree map_tree = TemplateCFGUtils.CreateSubTree(string.Format("map{0:D4}", next_map_id));
      CFG_ITree context_tree = TemplateCFGUtils.CreateSubTree("tags");
      TemplateMatchingContextSerializer serializer = new TemplateMatchingContextSerializer();
      serializer.Write(context, context_tree);
      map_tree.AddOrReplaceSubTree(String.Empty, context_tree);
      string path = get_user_path(ASSOCIATION_PATH);
      m_cfg.AddOrReplaceSubTree(path, map_tree);
      return map_tree;
    }

    /// <summary>
    /// Scans maps in order and returns the first whose tags equal the context, or null. next_map_id
    /// starts at 1, so an empty table yields map0001. After each non-matching map it becomes that
    /// map's number plus one. Scanning map0001, map0002, map0005 without a match gives 6: the value
    /// comes from the last map scanned, not the largest.
    /// </summary>
    private CFG_ITree find_map_by_context(TemplateMatchingContext context, CFG_ITree template_association_tree, out int next_map_id)
    {
      CFG_ITree map_tree = null;
      next_map_id = 1;
      int associationCount = template_association_tree.get_SubTreeNum(String.Empty);
      for (int i = 0; i < associationCount; i++)
      {
        CFG_ITree iter_map_tree = template_association_tree.get_SubTrees(String.Empty, i);
        TemplateMatchingContext iter_context = read_context(iter_map_tree);
        if (iter_context != null)
        {
          TemplateMatchingContextEqualityComparer cmp = new TemplateMatchingContextEqualityComparer();
          if (cmp.Equals(iter_context, context))
          {
            map_tree = iter_map_tree;
            break;
          }
        }
        // Convert.ToInt32 throws a FormatException if the key text after its first three
        // characters is not an integer.
        string skip_map_word = iter_map_tree.KeyName.Substring(3); //skip 'map'
        next_map_id = Convert.ToInt32(skip_map_word) + 1; 
      }
      return map_tree;
    }

    private static string get_association_type(TemplateAssociationType type)
    {
      // Any type other than PRIMARY, not just ALTERNATIVE, maps to the "alternatives" branch.
      string ret = "alternatives";
      if (type == TemplateAssociationType.PRIMARY)
      {
        ret = "primary";
      }
      return ret;
    }
    
    /// <summary>
    /// Links the three container events to the write-back handlers and records that they are
    /// attached.
    /// </summary>
    void register_container_events()
    {
      m_container.AssociationDeletedEvent += new TemplateAssociationContainer.AssociationDeletedDelegate(OnAssociationDeletedEvent);
      m_container.ContextRemovedEvent += new TemplateAssociationContainer.ContextRemovedDelegate(OnContextRemovedEvent);
      m_container.TemplateMappedEvent += new TemplateAssociationContainer.TemplateMappedDelegate(OnTemplateMappedEvent);
      m_bRegisteredContainerEvents = true;
    }

    void unregister_container_events()
    {
      if (m_bRegisteredContainerEvents == true)
      {
        m_container.AssociationDeletedEvent -= new TemplateAssociationContainer.AssociationDeletedDelegate(OnAssociationDeletedEvent);
        m_container.ContextRemovedEvent -= new TemplateAssociationContainer.ContextRemovedDelegate(OnContextRemovedEvent);
        m_container.TemplateMappedEvent -= new TemplateAssociationContainer.TemplateMappedDelegate(OnTemplateMappedEvent);
        m_bRegisteredContainerEvents = false;
      }
    }
    /// <summary>
    /// Each child key under the primary or alternatives branch is taken as a template id and mapped
    /// to the context; a missing branch loads nothing.
    /// </summary>
    void read_mappings(CFG_ITree template_tree, TemplateMatchingContext context, TemplateAssociationType association_type)
    {
      CFG_ITree type_tree = template_tree.get_SubTree(get_association_type(association_type));
      
      if (type_tree != null)
      {
        int templateCount = type_tree.get_SubTreeNum(String.Empty);
        for (int i = 0; i < templateCount; i++)
        {
          CFG_ITree tree = type_tree.get_SubTrees(String.Empty, i);
          if (association_type == TemplateAssociationType.PRIMARY)
          {
            m_container.MapPrimaryTemplate(context, tree.KeyName);
          }
          else if (association_type == TemplateAssociationType.ALTERNATIVE)
          {
            m_container.MapAlternateTemplate(context, tree.KeyName);
          }
        }
      }
    }
  }
}
