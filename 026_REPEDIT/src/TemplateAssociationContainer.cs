using System;
using System.Collections.Generic;
using System.Text;
using Infra;

namespace REPEDIT
{
    internal class TemplateMatchingContextEqualityComparer : IEqualityComparer<TemplateMatching.TemplateMatchingContext>
    {
        public TemplateMatchingContextEqualityComparer() { }

        /// <summary>
        /// Order-insensitive: keys and values are compared by membership and count, so duplicate
        /// values in a list could make two different lists compare equal.
        /// </summary>
        public bool Equals(TemplateMatching.TemplateMatchingContext x, TemplateMatching.TemplateMatchingContext y)
        {
            if (x.Count != y.Count)
            {
                return false;
            }

            List<string> y_value;
            foreach (KeyValuePair<string, List<string>> data in x)
            {
                if (!y.TryGetValue(data.Key, out y_value))
                {
                    return false;
                }

                if (data.Value.Count != y_value.Count)
                {
                    return false;
                }

                foreach (string value in data.Value)
                {
                    if (!y_value.Contains(value))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The hash comes from ToString, which must give the same text for any two contexts this
        /// comparer calls equal, or dictionary lookups will miss.
        /// </summary>
        public int GetHashCode(TemplateMatching.TemplateMatchingContext obj)
        {
            string objString = obj.ToString();
            int returnValue = objString.GetHashCode();
            return returnValue;
        }
    }

    public class TemplateAssociationValues
    {
        private string m_sPrimaryTemplateId;
        private List<string> m_sAlternativeTemplateIds;

        /// <summary>
        /// C'tor
        /// </summary>
        public TemplateAssociationValues()
        {
            // The empty string marks "no primary"; HasPrimaryTemplate tests for it.
            m_sPrimaryTemplateId = string.Empty;
            m_sAlternativeTemplateIds = new List<string>();
        }

        /// <summary>
        /// C'tor
        /// </summary>
        public TemplateAssociationValues(string sPrimaryTemplateId)
        {
            m_sPrimaryTemplateId = sPrimaryTemplateId;
            m_sAlternativeTemplateIds = new List<string>();
        }

        /// <summary>
        /// C'tor
        /// </summary>
        public TemplateAssociationValues(List<string> sAlternativeTemplateIds)
        {
            // The caller's list is kept, not copied, so later changes to it show up here.
            m_sAlternativeTemplateIds = sAlternativeTemplateIds;
            m_sPrimaryTemplateId = string.Empty;
        }

        public bool HasPrimaryTemplate
        {
            // A null primary, as set through the setter, also counts as present.
            get { return m_sPrimaryTemplateId != string.Empty; }
        }

        public bool HasAlternateTemplates
        {
            get { return m_sAlternativeTemplateIds.Count > 0; }
        }

        public TemplateAssociationType GetAssociationType(string templateId)
        {
            // The primary is checked first, so an id that is also in the alternates reports as
            // PRIMARY.
            if (m_sPrimaryTemplateId == templateId)
            {
                return TemplateAssociationType.PRIMARY;
            }
            else if (m_sAlternativeTemplateIds.Contains(templateId))
            {
                return TemplateAssociationType.ALTERNATIVE;
            }
            else
                return TemplateAssociationType.NONE;
        }

        public string PrimaryTemplateId
        {
            get { return m_sPrimaryTemplateId; }
            set { m_sPrimaryTemplateId = value;  }
        }

        public List<string> AlternativeTemplateIds
        {
            get { return m_sAlternativeTemplateIds; }
        }

        public List<string> AllTemplateIds
        {
            // The primary is always first, even when empty, so the list has one entry more than
            // the alternates.
            get
            {
                List<string> returnList = new List<string>();
                returnList.Add(m_sPrimaryTemplateId);
                foreach (string altId in this.AlternativeTemplateIds)
                {
                    returnList.Add(altId);
                }
                return returnList;
            }
        }


        /// <summary>
		/// Removes the template from either the primary or the alternate templates
        /// </summary>
        public void DeleteAssociation(string templateId)
        {
            // Both places are cleared so the id leaves no trace in either slot.
            if (m_sPrimaryTemplateId == templateId)
            {
                m_sPrimaryTemplateId = string.Empty;
            }

            // Removes only the first occurrence of the id.
            m_sAlternativeTemplateIds.Remove(templateId);
        }

        public override string ToString()
        {
            StringBuilder returnBuilder = new StringBuilder();

            returnBuilder.Append("P(");
            returnBuilder.Append(m_sPrimaryTemplateId);
            returnBuilder.Append(") ");

            returnBuilder.Append("A(");
            // Gives text such as "P(id1) A(id2,id3)".
            for (int i = 0; i < m_sAlternativeTemplateIds.Count; ++i)
            {
                returnBuilder.Append(m_sAlternativeTemplateIds[i]);
                if (i < m_sAlternativeTemplateIds.Count - 1)
                {
                    returnBuilder.Append(",");
                }
            }
            returnBuilder.Append(")");

            return returnBuilder.ToString();
        }
    }

	public class TemplateAssociationItem
	{
		private string m_templateId;
        private TemplateMatching.TemplateMatchingContext m_AssociationContext;
		private TemplateAssociationType m_enType;

        public TemplateAssociationItem(string templateId, TemplateMatching.TemplateMatchingContext associationContext, TemplateAssociationType enType)
		{
			m_templateId = templateId;
            m_AssociationContext = associationContext;
			m_enType = enType;
		}

        public TemplateMatching.TemplateMatchingContext AssociationContext 
        { 
            get { return m_AssociationContext; } 
        }
		public TemplateAssociationType AssociationType 
        { 
            get { return m_enType; } 
        }
		public string TemplateId 
        { 
            get { return m_templateId; } 
        }

		public override string ToString()
		{
            return string.Format("{0} [{1}]", m_AssociationContext, m_enType);
		}
	}

    /// <summary>
    /// This is a binding list of <![CDATA[ <TemplateAssociationItem> ]]> - which is used in a datagrid
    /// Used to present a <![CDATA[ List<TemplateAssociationItem> ]]> and hence it is Associations to a template
    /// </summary>
	public class TemplateAssociationList : System.ComponentModel.BindingList<TemplateAssociationItem>
	{
		public void DebugPrint()
		{
			// Skips building the strings unless debug logging is on.
			if (Qualerex.Infra.LogMinfra.Replacement.Log.GetMsgLevel(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT) == Qualerex.Infra.LogMinfra.Replacement.LogLevel.Debug)
			{
				foreach (TemplateAssociationItem item in this)
				{
					Log.Debug(PackageID.REPEDIT, item.ToString());
				}
			}
		}
	}

    /// <summary>
    /// This is a container for a Dictionary of associations.
    /// This class is used to set and get association of templates of equipment contexts.
    /// </summary>
    public class TemplateAssociationContainer
    {
        private Dictionary<TemplateMatching.TemplateMatchingContext, TemplateAssociationValues> m_dict;

        public TemplateAssociationContainer()
        {
            // The custom comparer makes contexts with the same tags and values share one entry
            // whatever their instance or order.
            m_dict =
                new Dictionary<TemplateMatching.TemplateMatchingContext, TemplateAssociationValues>(new TemplateMatchingContextEqualityComparer());
        }

        public event TemplateMappedDelegate TemplateMappedEvent;
        public event AssociationDeletedDelegate AssociationDeletedEvent;
        public event ContextRemovedDelegate ContextRemovedEvent;

        /// <summary>
        /// This sets a primary template for a specific context.
        /// An existing primary template of the context is unmapped,
        /// and the template is removed from the alternates of the context.
        /// </summary>
        /// <param name="context">the context to map the template to.</param>
        /// <param name="templateId"> an id of the template to map.</param>
        public void MapPrimaryTemplate(TemplateMatching.TemplateMatchingContext context, string templateId)
        {
            Log.Debug(PackageID.REPEDIT, string.Format("MapPrimaryTemplate context({0}) templateId({1}).", context, templateId));

            string oldPrimaryId;
            // An existing different primary is unmapped first so it gets its own delete event; if
            // that leaves the context empty, the context is removed and recreated below.
            if (this.GetPrimaryTemplate(context, out oldPrimaryId))
            {
                // Mapping the current primary again is a no-op and fires no event.
                if (oldPrimaryId == templateId)
                {
                    Log.Debug(PackageID.REPEDIT, string.Format("MapPrimaryTemplate template ID({0}) already mapped.", templateId));
                    return;
                }
                else
                {
                    UnmapTemplate(context, oldPrimaryId);
                    Log.Debug(PackageID.REPEDIT, string.Format("MapPrimaryTemplate unmap existing primary templateId({0}).", oldPrimaryId));
                }
            }

            List<string> alternates;
            if (this.GetAlternateTemplates(context, out alternates))
            {
                // The template is taken out of the alternates so it is never primary and alternate
                // for the same context.
                if (alternates.Contains(templateId))
                {
                    UnmapTemplate(context, templateId);
                }
                Log.Debug(PackageID.REPEDIT, "MapPrimaryTemplate remove template as alternate.");
            }

            TemplateAssociationValues value;
            // Looked up again after the unmaps, since they may have removed the entry for this
            // context.
            if (!m_dict.TryGetValue(context, out value))
            {
                value = new TemplateAssociationValues();
                m_dict[context] = value;
                Log.Debug(PackageID.REPEDIT, "MapPrimaryTemplate context did not exist in dictionary.");
            }

            value.PrimaryTemplateId = templateId;
            fireTemplateMappedEvent(context, templateId, TemplateAssociationType.PRIMARY);
        }


        /// <summary>
        /// This adds an alternate template for a specific context.
        /// </summary>
        /// <param name="context">the context to map the template to.</param>
        /// <param name="templateId"> an id of the template to map.</param>
        public void MapAlternateTemplate(TemplateMatching.TemplateMatchingContext context, string templateId)
        {
            Log.Debug(PackageID.REPEDIT, string.Format("MapAlternateTemplate context({0}) templateId({1}).", context, templateId));

            // Null is checked after logging because the dictionary throws on a null key;
            // MapPrimaryTemplate has no such check.
            if (context == null)
            {
                Log.Debug(PackageID.REPEDIT, "MapAlternateTemplate context is null - return");
                return;
            }
            
            TemplateAssociationValues value;
            if (!m_dict.TryGetValue(context, out value))
            {
                value = new TemplateAssociationValues();
                m_dict[context] = value;
                Log.Debug(PackageID.REPEDIT, "MapAlternateTemplate context did not exist in dictionary.");
            }

            // Duplicates are refused so the alternates hold each id at most once.
            if (!value.AlternativeTemplateIds.Contains(templateId))
            {
                value.AlternativeTemplateIds.Add(templateId);
                fireTemplateMappedEvent(context, templateId, TemplateAssociationType.ALTERNATIVE);
            }
            else
            {
                Log.Debug(PackageID.REPEDIT, "MapAlternateTemplate template was already mapped.");
            }
        }

        /// <summary>
        /// Returns whether the container holds an association for the context.
        /// </summary>
        /// <param name="context">the context to look up</param>
        /// <returns></returns>
        public bool IsMapped(TemplateMatching.TemplateMatchingContext context)
        {
            // Throws on a null context, unlike GetPrimaryTemplate and GetAlternateTemplates.
            return m_dict.ContainsKey(context);
        }

        public bool GetPrimaryTemplate(TemplateMatching.TemplateMatchingContext context, out string templateId)
        {
            templateId = string.Empty;

            TemplateAssociationValues value;
            if (context != null && 
                m_dict.TryGetValue(context, out value) &&
                value.HasPrimaryTemplate)
            {
                templateId = value.PrimaryTemplateId;
                return true;
            }
            else
                return false;
        }

        public bool GetAlternateTemplates(TemplateMatching.TemplateMatchingContext context, out List<string> templateIds)
        {
            // Null, not an empty list, when there are no alternates; callers must check the return
            // value.
            templateIds = null;

            TemplateAssociationValues value;
            if (context != null &&
                m_dict.TryGetValue(context, out value) &&
                value.HasAlternateTemplates)
            {
                // The live list is returned, so changes by the caller alter the container without
                // events.
                templateIds = value.AlternativeTemplateIds;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// This removes all associations to the specified template id.
        /// This function may have to operate on both the primary and alternate
        /// templates, and should be order agnostic.
        /// </summary>
        /// <param name="templateId">id of the template to delete all references to</param>
        public void DeleteTemplateAssociations(string templateId)
        {
            Log.Debug(PackageID.REPEDIT, string.Format("DeleteTemplateAssociations templateId({0})", templateId));
            List<TemplateMatching.TemplateMatchingContext> toRemove = new List<TemplateMatching.TemplateMatchingContext>();
            // Contexts are collected and removed after the loop because the dictionary cannot
            // change while it is being enumerated.
            foreach (KeyValuePair<TemplateMatching.TemplateMatchingContext, TemplateAssociationValues> pair in m_dict)
            {
                TemplateAssociationType type = pair.Value.GetAssociationType(templateId);
                
                if(type != TemplateAssociationType.NONE)
                {
                    pair.Value.DeleteAssociation(templateId);
                    // A context left empty gets a delete event now and a context-removed event
                    // once the enumeration is done.
                    if (!pair.Value.HasPrimaryTemplate && !pair.Value.HasAlternateTemplates)
                    {
                        fireAssociationDeletedEvent(pair.Key, templateId, type);
                        toRemove.Add(pair.Key);
                    }
                    else
                    {
                        fireAssociationDeletedEvent(pair.Key, templateId, type);
                    }
                }
            }

            foreach (TemplateMatching.TemplateMatchingContext context in toRemove)
            {
                RemoveContext(context); 
            }
        }

        public void RemoveContext(TemplateMatching.TemplateMatchingContext context)
        {
            List<string> tempIdList = null;

            TemplateAssociationValues value;
            if (m_dict.TryGetValue(context, out value))
            {
                // Taken after the deletion, so it lists only the ids still mapped, with an empty
                // primary first.
                tempIdList = value.AllTemplateIds;
            }

            // Removing an absent context still fires the event, with a null id list.
            m_dict.Remove(context);

            fireContextRemovedEvent(context, tempIdList);
        }

        /// <summary>
        /// Retrieve all Primary and Alternate templates mapped for a templateId
        /// Return the list of mappings in a TemplateAssociationList
        /// </summary>
        /// <param name="templateId">templateId to search</param>
        /// <returns>TemplateAssociationList list of mappings</returns>
        public TemplateAssociationList GetTemplateAssociations(string templateId)
        {
            TemplateAssociationList returnList = new TemplateAssociationList();

            foreach (KeyValuePair<TemplateMatching.TemplateMatchingContext, TemplateAssociationValues> pair in m_dict)
            {
                // Primary wins, so one item per context even if the id is also an alternate.
                if (pair.Value.HasPrimaryTemplate && pair.Value.PrimaryTemplateId == templateId)
                {
                    returnList.Add(new TemplateAssociationItem(templateId, pair.Key, TemplateAssociationType.PRIMARY));
                }
                else if (pair.Value.HasAlternateTemplates && pair.Value.AlternativeTemplateIds.Contains(templateId))
                {
                    returnList.Add(new TemplateAssociationItem(templateId, pair.Key, TemplateAssociationType.ALTERNATIVE));
                }
            }

            return returnList;
        }

        public bool HasTemplateAssociations(string templateId)
        {
            foreach (KeyValuePair<TemplateMatching.TemplateMatchingContext, TemplateAssociationValues> pair in m_dict)
            {
                if ((pair.Value.HasPrimaryTemplate && pair.Value.PrimaryTemplateId == templateId) ||
                    (pair.Value.HasAlternateTemplates && pair.Value.AlternativeTemplateIds.Contains(templateId)))
                {
                    return true;
                }
            }

            return false;
        }

        public TemplateAssociationList GetMappedTemplates(TemplateMatching.TemplateMatchingContext context)
        {
            TemplateAssociationList returnList = new TemplateAssociationList();

            string primaryTemplateId;
            if (GetPrimaryTemplate(context, out primaryTemplateId))
            {
                returnList.Add(new TemplateAssociationItem(primaryTemplateId, context, TemplateAssociationType.PRIMARY));
            }

            List<string> alternateTemplateIds;
            if (GetAlternateTemplates(context, out alternateTemplateIds))
            {
                foreach (string alternateTemplateId in alternateTemplateIds)
                {
                    returnList.Add(new TemplateAssociationItem(alternateTemplateId, context, TemplateAssociationType.ALTERNATIVE));
                }
            }

            return returnList;
        }

        public TemplateMatching.TemplateMatchingContextDataSource GetAllStudyTypes()
        {
            TemplateMatching.TemplateMatchingContextDataSource returnData = new TemplateMatching.TemplateMatchingContextDataSource();

            // One item for each context that has any association.
            foreach (TemplateMatching.TemplateMatchingContext context in m_dict.Keys)
            {
                returnData.Add(new TemplateMatching.TemplateMatchingContextItem(context));
            }

            return returnData;
        }

        /// <summary>
        /// Remove the association between the context and the template.
        /// The context is removed when no template is left mapped to it.
        /// </summary>
        /// <param name="context">The context to remove the association from</param>
        /// <param name="templateId">ID of the template association to remove</param>
        public void UnmapTemplate(TemplateMatching.TemplateMatchingContext context, string templateId)
        {
            Log.Debug(PackageID.REPEDIT, string.Format("UnmapTemplate context({0}) templateId({1}).", context, templateId));
            if (context == null)
            {
                Log.Debug(PackageID.REPEDIT, "UnmapTemplate context is null - return");
                return;
            }

            TemplateAssociationValues value;
            if (m_dict.TryGetValue(context, out value))
            {
                // The type is read before deletion so the event can report what was removed.
                TemplateAssociationType type = value.GetAssociationType(templateId);

                if (type != TemplateAssociationType.NONE)
                {
                    value.DeleteAssociation(templateId);

                    if (!value.HasPrimaryTemplate && !value.HasAlternateTemplates)
                    {
                        // An empty context is dropped so IsMapped and GetAllStudyTypes do not list
                        // it.
                        fireAssociationDeletedEvent(context, templateId, type);
                        RemoveContext(context);
                        Log.Debug(PackageID.REPEDIT, "UnmapTemplate removed context.");
                    }
                    else
                    {
                        Log.Debug(PackageID.REPEDIT, "UnmapTemplate removed association.");
                        fireAssociationDeletedEvent(context, templateId, type);
                    }
                }
            }
        }

        public void DebugPrint()
        {
            if (Qualerex.Infra.LogMinfra.Replacement.Log.GetMsgLevel(Qualerex.Infra.LogMinfra.Replacement.PackageID.REPEDIT) == Qualerex.Infra.LogMinfra.Replacement.LogLevel.Debug)
            {
                Log.Debug(PackageID.REPEDIT, "==== PRINTING CONTENTS OF TEMPLATE ASSOCIATION CONTAINER ====");
                foreach (KeyValuePair<TemplateMatching.TemplateMatchingContext, TemplateAssociationValues> dict in m_dict)
                {
                    Log.Debug(PackageID.REPEDIT, string.Format("{0} -> {1}", dict.Key.ToString(), dict.Value.ToString()));
                }
            }
        }

        public delegate void TemplateMappedDelegate(TemplateMatching.TemplateMatchingContext context, string templateId, TemplateAssociationType type);
        public delegate void AssociationDeletedDelegate(TemplateMatching.TemplateMatchingContext context, string templateId, TemplateAssociationType type);
        public delegate void ContextRemovedDelegate(TemplateMatching.TemplateMatchingContext context, List<string> templateIds);

        private void fireTemplateMappedEvent(TemplateMatching.TemplateMatchingContext context, string templateId, TemplateAssociationType type)
        {
            // Copying the handler into a local would avoid a race with unsubscription on another
            // thread; this check reads the field twice.
            if (TemplateMappedEvent != null)
                TemplateMappedEvent(context, templateId, type);
        }

        private void fireAssociationDeletedEvent(TemplateMatching.TemplateMatchingContext context, string templateId, TemplateAssociationType type)
        {
            if (AssociationDeletedEvent != null)
                AssociationDeletedEvent(context, templateId, type);
        }

        private void fireContextRemovedEvent(TemplateMatching.TemplateMatchingContext context, List<string> templateIds)
        {
            if (ContextRemovedEvent != null)
                ContextRemovedEvent(context, templateIds);
        }
    }
}
