using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Drawing;
using LNGM;
using CFGLib;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace DictionaryToolControl
{
    internal class GroupsDataManager
    {
        private string m_sTextFilter = "";
        private string m_sModality;
        private string m_sTag;
        private string m_sKey;
        private int m_activeGroupIndex = -1;
        private IList<Group> m_displayedGroups;

        private DataGridViewX m_ctlActiveGroup;
        private CustomListView m_ctlGroups;
        private ComboBoxEx m_ctlTag;
        private ComboBoxEx m_ctlModality;
        private TextBoxX m_ctlSearchText;
        private bool m_bDirty;

        private IDictionary<string, ICollection<Group>> m_dictionaries;

        internal GroupsDataManager()
        {
            m_dictionaries = new Dictionary<string, ICollection<Group>>();
        }

        private void update_key()
        {
            // Key format is "tag@modality", with an empty modality stored as "ALL", e.g.
            // "NAME@ALL".
            m_sKey = make_key(m_sTag, m_sModality);
        }

        private string make_key(string tag, string modality)
        {
            return (tag + "@" + (((modality == "")) ? "ALL" : modality));
        }

        private void split_key(string key, out string tag, out string modality)
        {
            int pos = key.IndexOf("@");
            tag = key.Substring(0, pos);
            // Inverse of make_key: everything after the first "@" is the modality, and an empty
            // remainder becomes "ALL". A key without "@" makes IndexOf return -1 and Substring
            // throw.
            modality = (pos + 1 < key.Length) ? key.Substring(pos + 1) : "ALL";
        }

        internal void Import(CFG_ITree root)
        {
            string sCondition1;
            string sCondition2;
            string sSubTree;
            const string c_itemPrefix = "item";
            int i = 1;

            while (root.get_SubTreeExist(sSubTree = (c_itemPrefix + i.ToString())) != 0)
            {
                CFG_ITree current = root.get_SubTree(sSubTree + @"\items");
                sCondition1 = root.get_Value(sSubTree + @"\conditions\condition1\value");
                // condition1 holds the tag and condition2 the modality, which defaults to "ALL"
                // when absent; the same order is written by Export.
                sCondition2 = root.get_DefaultValue(sSubTree + @"\conditions\condition2\value","ALL");
                // A later item with the same tag and modality replaces the earlier dictionary
                // rather than merging into it.
                m_dictionaries[make_key(sCondition1, sCondition2)] = import_dictionary(current, sCondition2, sCondition1);
                ++i;
            }
        }

        private ICollection<Group> import_dictionary(CFG_ITree tree, string modality, string tag)
        {
            string sSubTree;
            const string c_itemPrefix = "item";
            
            ICollection<Group> dictionary = new Collection<Group>();
            // A null items subtree produces an empty dictionary, so the key still exists.
            if (tree != null)
            {
                int i = 1;
                while (tree.get_SubTreeExist(sSubTree = (c_itemPrefix + i.ToString())) != 0)
                {
                    Group g = new Group(tag,modality);
                    g.Import(tree.get_SubTree(sSubTree));
                    dictionary.Add(g);
                    ++i;
                }
            }
            return dictionary;
        }

        internal void ImportLegacySADPDictionary(CFG_ITree root)
        {
            string sModality,sTag;
            string sSubTree;
            string item;
            const string c_itemPrefix = "item";
            int i = 1;

            while (root.get_SubTreeExist(sSubTree = (c_itemPrefix + i.ToString())) != 0)
            {
                CFG_ITree current = root.get_SubTree(sSubTree + @"\items");
                sModality = root.get_Value(sSubTree + @"\conditions\condition1\value");
                int j = 1;
                while (current.get_SubTreeExist(item = (c_itemPrefix + j.ToString())) != 0)
                {
                    CFG_ITree currentTag = current.get_SubTree(item + @"\items");
                    sTag = current.get_Value(item + @"\conditions\condition1\value");
                    // In this legacy layout the outer condition is passed as the tag part of the
                    // key and the inner condition as the modality.
                    m_dictionaries[make_key(sModality, sTag)] = import_dictionary(currentTag, sTag, sModality);
                    ++j;
                }
                ++i;
            }
        }

        internal void ImportLegacyDicomSynonyms(CFG_ITree root)
        {
            CFG_IPathList paths = root.get_SubTreePaths("");
            for (int i = 0; i < paths.Elements; ++i )
            {
                CFG_ITree current = root.get_SubTree(paths.get_PathAt(i));
                string category = current.get_Value("display_name");
                CFG_IPathList synonymPaths = current.get_SubTreePaths("");
                ICollection<Group> dictionary = new Collection<Group>();
                for ( int j = 0 ; j < synonymPaths.Elements ; ++j )
                {
                    Group g = new Group(category,"");
                    g.ImportLegacyDicomSynonyms(current.get_SubTree(synonymPaths.get_PathAt(j)));
                    dictionary.Add(g);
                }
                // Legacy categories have no modality, so these dictionaries are keyed with "ALL".
                m_dictionaries[make_key(category,"")] = dictionary;
            }
        }

        internal void Export(CFG_ITree root)
        {
            const string c_itemPrefix = "item";

            int count = 1;
            foreach (KeyValuePair<string,ICollection<Group>> kvp in m_dictionaries)
            {
                string tag, modality;
                ICollection<Group> dictionary;
            
                split_key(kvp.Key,out tag, out modality);
                dictionary = kvp.Value;
                // Items are renumbered from 1 in dictionary order, so numbering on export need not
                // match the imported numbering.
                string itemPath = c_itemPrefix + count.ToString();

                export_condition(root,itemPath,1,@"TAMAR_MISC_STRING_1",tag);
                export_condition(root,itemPath,2,@"MODALITY",modality);

                int groupCount = 1;

                foreach (Group g in dictionary)
                {
                    string newItem = itemPath + @"\items\item" + groupCount.ToString();
                    g.Export(root, newItem);
                    ++groupCount;
                }
                ++count;
            }
            // Only a full export clears the dirty flag; every edit operation sets it.
            m_bDirty = false;
        }

        private void export_condition(CFG_ITree root, string sSubTree, int conditionOrdinal, string name, string value)
        {
            root.set_Value(sSubTree + @"\conditions\condition" + conditionOrdinal.ToString() + @"\conditiontype", "Equal");
            root.set_IntValue(sSubTree + @"\conditions\condition" + conditionOrdinal.ToString() + @"\must", 1);
            root.set_Value(sSubTree + @"\conditions\condition" + conditionOrdinal.ToString() + @"\name", name);
            root.set_Value(sSubTree + @"\conditions\condition" + conditionOrdinal.ToString() + @"\value", value);
        }

        internal void PopulateListView()
        {
            // The active group is let go while its index still points into the list it came from.
            activate_group(-1);
            m_displayedGroups = new List<Group>();
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(64, 64);

            m_ctlGroups.Items.Clear();
            int count = 0;
            // Ensures a dictionary exists for the current key so later adds and deletes can index
            // it directly.
            if (!m_dictionaries.ContainsKey(m_sKey))
                m_dictionaries[m_sKey] = new Collection<Group>();

            ICollection<Group> dictionary = m_dictionaries[m_sKey];

            foreach (Group group in dictionary)
            {
                // Groups with no value containing the filter text are hidden; display index and
                // image index stay equal here because both use count.
                if (group.PartialFind(m_sTextFilter) != null)
                {
                    imageList.Images.Add(group.Thumbnail);
                    m_displayedGroups.Add(group);
                    m_ctlGroups.Items.Add("", count);
                    m_ctlGroups.Items[count].ToolTipText = group.ToolTipText;
                    ++count;
                }
            }
            imageList.TransparentColor = Color.White;
            m_ctlGroups.LargeImageList = imageList;
            m_ctlGroups.View = View.LargeIcon;
            if (m_displayedGroups.Count > 0)
            {
                // Selects and activates the first shown group, or clears the grid when nothing
                // matches.
                m_ctlGroups.SelectedIndices.Add(0);
                activate_group(0);
            }
            else
                activate_group(-1);
        }

        internal void ActivateGroup()
        {
            activate_group(m_ctlGroups.SelectedIndices[0]);
        }

        private void activate_group(int index)
        {
            try
            {
                // Unsubscribes from the previously active group so grid rows are added only for
                // the active group; the catch covers an old index that no longer points into the
                // list.
                if (m_activeGroupIndex >= 0)
                    m_displayedGroups[m_activeGroupIndex].ValueAdded -= new Group.ValueAddedHandler(GroupsDataManager_ValueAdded);
            }
            catch (Exception) { };
            if (index < 0 || index >= m_displayedGroups.Count)
            {
                m_ctlActiveGroup.Rows.Clear();
                m_activeGroupIndex = -1;
                return;
            }
            m_activeGroupIndex = index;
            m_ctlActiveGroup.Rows.Clear();
            foreach (string s in m_displayedGroups[index])
                m_ctlActiveGroup.Rows.Add(s);
            // Keeps the grid in step with values added to the active group through Group.Add.
            m_displayedGroups[m_activeGroupIndex].ValueAdded += new Group.ValueAddedHandler(GroupsDataManager_ValueAdded);
        }

        private void GroupsDataManager_ValueAdded(object sender, GroupEventArgs e)
        {
            m_ctlActiveGroup.Rows.Add(e.Value);
        }

        internal void RemoveValuesFromActiveGroup()
        {
            if (m_activeGroupIndex < 0)
                return;
            DataGridViewSelectedRowCollection selectedRows = m_ctlActiveGroup.SelectedRows;
            // Removing every value deletes the whole group rather than leaving it empty.
            if (selectedRows.Count == m_ctlActiveGroup.Rows.Count)
            {
                DeleteGroup(m_activeGroupIndex);
            }
            else
            {
                foreach (DataGridViewRow r in selectedRows)
                {
                    // The grid shows stored values, which are already upper-cased, so Remove
                    // matches them.
                    m_displayedGroups[m_activeGroupIndex].Remove(r.Cells[0].Value.ToString());
                    m_ctlActiveGroup.Rows.Remove(r);
                }
                refresh_group(m_activeGroupIndex);
            }
            m_ctlGroups.Refresh();
            m_bDirty = true;
        }

        internal void DeleteGroup()
        {
            DeleteGroup(-1);
        }

        internal void DeleteGroup( int index)
        {
            // A negative index means use the first selected list item, which must exist.
            if (index < 0)
                index = m_ctlGroups.SelectedIndices[0];

            Group g = m_displayedGroups[index];
            m_dictionaries[make_key(g.Tag,g.Modality)].Remove(g);
            m_displayedGroups.RemoveAt(index);
            m_ctlGroups.Items.RemoveAt(index);
            // If the active group was removed, the previous one is activated, or the one now at
            // index 0; activate_group clears the grid when the list becomes empty.
            if (index == m_activeGroupIndex)
            {
                if (index > 0)
                    activate_group(index - 1);
                else
                    activate_group(index);
            }
            else if (index < m_activeGroupIndex)
            {
                // Keeps the active index pointing at the same group after an earlier item shifts
                // down.
                --m_activeGroupIndex;
            }
            m_bDirty = true;
        }

        internal void AddValueToActiveGroup(string value)
        {
            Group containingGroup;
            
            if (Contains(value,out containingGroup))
            {
                LanguageSupport lng = LanguageSupport.Instance;
                // The "already exists" prompt appears only when the value sits in a different
                // group; answering No leaves everything unchanged.
                if ((m_activeGroupIndex >= 0 && containingGroup == m_displayedGroups[m_activeGroupIndex] ||
                      MessageBox.Show(lng.GetMsgString("IDS_DICTOOL_VALUE_ALREADY_EXISTS"),lng.GetGeneralString("IDS_DICTOOL_DICTIONARY_MAINTENANCE_TOOL"),MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.No))
                {
                    // Value to be added already exists within the dictionary. If its in the currently active group, there's nothing to do. 
                    // Alternatively the user chose not to add the value, so again, there's nothing to do. 
                    return;
                }
                else
                {
                    // We need to remove the value from the (other) group it is currently in.
                    RemoveValueFromGroup(containingGroup,value);
                }
            }

            if (m_activeGroupIndex < 0)
            {
                // Need to create a new group from thin air...
                Group g = new Group(m_sTag, m_sModality);
                // Searches and additions consider only displayed groups, so a value hidden by the
                // text filter is not detected as a duplicate.
                g.Add(value);
                add_group(g);
                // add_group already activates index 0 when nothing is active.
                activate_group(0);
            }
            else
            {
                // We still have a group to work on
                m_displayedGroups[m_activeGroupIndex].Add(value.ToUpper());
                refresh_group(m_activeGroupIndex);
            }
            m_bDirty = true;
        }

        private void refresh_group(int index)
        {
                // Item and image indexes can diverge after deletions, so the image slot is taken
                // from the item, not from the display index.
                int thumbnailIndex = m_ctlGroups.Items[index].ImageIndex;
                m_ctlGroups.LargeImageList.Images[thumbnailIndex] = m_displayedGroups[index].Thumbnail;
                m_ctlGroups.Items[index].ToolTipText = m_displayedGroups[index].ToolTipText;
                m_ctlGroups.Refresh(); 
        }

        internal void ExtractValuesFromActiveGroup()
        {
            DataGridViewSelectedRowCollection selectedRows = m_ctlActiveGroup.SelectedRows;

            // Extracting every value would leave the source group empty, so in that case nothing
            // is extracted.
            if (selectedRows.Count < m_ctlActiveGroup.Rows.Count)
            {
                Group existingGroup = m_displayedGroups[m_activeGroupIndex];
                Group newGroup = new Group(existingGroup.Tag,existingGroup.Modality);
                foreach (DataGridViewRow r in selectedRows)
                {
                    string value = r.Cells[0].Value.ToString();
                    existingGroup.Remove(value);
                    newGroup.Add(value);
                    m_ctlActiveGroup.Rows.Remove(r);
                }
                refresh_group(m_activeGroupIndex);
                add_group(newGroup);
            }
            m_ctlGroups.Refresh();
            m_bDirty = true;
        }

        private void add_group(Group newGroup)
        {
            string key = make_key(newGroup.Tag, newGroup.Modality);
            if (!m_dictionaries.ContainsKey(key))
                m_dictionaries[key] = new Collection<Group>();
            m_dictionaries[key].Add(newGroup);
            m_displayedGroups.Add(newGroup);
            newGroup.Dummy = false;
            // The new image is appended at the end of the image list, and its index is recorded
            // before the Add so that the item points at that image.
            int imageIndex = m_ctlGroups.LargeImageList.Images.Count;
            int itemIndex = m_ctlGroups.Items.Count;
            m_ctlGroups.LargeImageList.Images.Add(newGroup.Thumbnail);
            m_ctlGroups.Items.Add("",imageIndex);
            m_ctlGroups.Items[itemIndex].ToolTipText = newGroup.ToolTipText;
            if (m_activeGroupIndex < 0)
                activate_group(0);
        }

        internal bool MergeGroup(Group group)
        {
            return MergeGroup(group,m_activeGroupIndex);
        }

        internal bool MergeGroup(Group source, int targetIndex)
        {
            int sourceIndex = m_displayedGroups.IndexOf(source);

            // Merging a group into itself, or into an index out of range, is rejected and returns
            // false.
            if (targetIndex >= 0 && targetIndex < m_displayedGroups.Count && targetIndex != sourceIndex)
            {
                foreach (string v in source)
                    m_displayedGroups[targetIndex].Add(v);
                refresh_group(targetIndex);
                if (targetIndex != m_activeGroupIndex)
                {
                    activate_group(targetIndex);
                    SelectActiveGroup();
                }
                // The source is deleted only after the target is activated; DeleteGroup then
                // shifts the active index if the source came before it.
                if (sourceIndex >= 0) DeleteGroup(sourceIndex);
                m_bDirty = true;
                return true;
            }
            else return false;
        }

        internal int AddNewValuesToGroup(Group source)
        {
            return AddNewValuesToGroup(source, m_activeGroupIndex);
        }

        internal int AddNewValuesToGroup(Group source, int targetIndex)
        {
            LanguageSupport lng = LanguageSupport.Instance;
            int count = 0; // Number of values actually added to target group
            if (targetIndex >= 0 && targetIndex < m_displayedGroups.Count)
            {
                Group target = m_displayedGroups[targetIndex];
                Group existingGroup;
                bool bAskedYN = false;
                DialogResult dr = DialogResult.No;
                foreach (string v in source)
                {
                    // Values absent from the shown groups are added directly; values already in
                    // the target are skipped without counting.
                    if (!Contains(v, out existingGroup)) // value not present in dict, just add it
                    {
                        target.Add(v);
                        ++count;
                    }
                    else if (target != existingGroup) // value's present, but not in target. Ask user if to replace
                    {
                        // The user is asked once, and that answer applies to every conflicting
                        // value in the source.
                        if (!bAskedYN)
                        {
                            dr = MessageBox.Show(
                                lng.GetMsgString("IDS_DICTOOL_VALUES_ALREADY_EXIST")
                                , lng.GetGeneralString("IDS_DICTOOL_DICTIONARY_MAINTENANCE_TOOL")
                                , MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            bAskedYN = true;
                        }
                        
                        if (dr == DialogResult.Yes)
                        {
                            // User wants to replace - remove value from existing group (which may cause the group to be deleted) and then add it to the target group. 
                            RemoveValueFromGroup(existingGroup, v);
                            target.Add(v);
                            ++count;
                        }
                    }
                }
                targetIndex = m_displayedGroups.IndexOf(target);
                refresh_group(targetIndex);
                if (targetIndex != m_activeGroupIndex)
                {
                    activate_group(targetIndex);
                    SelectActiveGroup();
                }
            }
            return count;
        }

        private void merge_values_to_active(int index)
        {
            foreach (string s in m_displayedGroups[index])
                m_displayedGroups[m_activeGroupIndex].Add(s);
            refresh_group(m_activeGroupIndex);
        }

        internal void BreakGroup()
        {
            Group target = m_displayedGroups[m_ctlGroups.SelectedIndices[0]];
            // A group with fewer than two values is left as is.
            if (target.Count < 2) return;

            foreach (string s in target)
            {
                Group n = new Group(target.Tag,target.Modality);
                n.Add(s);
                add_group(n);
            }
            // Removes the original group using the current selection, which must still be the
            // broken group's item.
            DeleteGroup();
            m_bDirty = true;
        }

        internal bool Contains(string value)
        {
            Group g;
            return Contains(value, out g);
        }

        internal bool Contains(string value, out Group group)
        {
            group = null;
            foreach (Group g in m_displayedGroups)
                if (g.Contains(value))
                {
                    group = g;
                    return true;
                }
            return false;
        }

        internal void SetUI(DictionaryTool tool)
        {
            m_ctlActiveGroup = tool.ActiveGroupControl;
            m_ctlGroups = tool.GroupsControl;
            m_ctlTag = tool.TagControl;
            m_ctlModality = tool.ModalityControl;
            m_ctlSearchText = tool.txtSearch;
        }

        internal void AddGroup(Group group)
        {
            if (group.Count > 0)
            {
                group.Modality = m_sModality;
                group.Tag = m_sTag;
                add_group(group);
                m_ctlGroups.SelectedIndices.Clear();
                m_ctlGroups.SelectedIndices.Add(m_displayedGroups.Count - 1);
                m_ctlGroups.EnsureVisible(m_displayedGroups.Count - 1);
                m_bDirty = true;
            }
        }

        internal Group SelectedGroup
        {
            // This reads the list selection rather than the active index, so it throws if nothing
            // is selected while a group is active.
            get { return (m_activeGroupIndex >= 0) ? m_displayedGroups[m_ctlGroups.SelectedIndices[0]] : null; }
        }

        internal Group GroupToDrag(int X, int Y)
        {
            Group sourceGroup = null;
            ListViewItem item = m_ctlGroups.HitTest(X, Y).Item;
            // A drag starts only when something is selected and the pointer is over an item; the
            // group returned is the one under the pointer.
            if (m_ctlGroups.SelectedIndices.Count > 0 &&
                item != null)
            {
                sourceGroup = m_displayedGroups[item.Index];
            }
            return sourceGroup;
        }

        internal void UpdateFilter()
        {
            // Both combo boxes must have a selection, otherwise SelectedItem is null.
            m_sModality = m_ctlModality.SelectedItem.ToString();
            m_sTag = m_ctlTag.SelectedItem.ToString();
            m_sTextFilter = m_ctlSearchText.Text;
            update_key();
            PopulateListView();
        }

        internal bool Dirty
        {
            get { return m_bDirty; }
        }

        internal void SelectActiveGroup()
        {
            // The condition requires an index greater than zero, so the group at index 0 is never
            // reselected here.
            if (m_activeGroupIndex > 0 && m_activeGroupIndex < m_ctlGroups.Items.Count)
            {
                m_ctlGroups.SelectedIndices.Clear();
                m_ctlGroups.SelectedIndices.Add(m_activeGroupIndex);
            }
        }

        internal void RemoveValueFromGroup(Group g, string value)
        {
            // A group whose single value is being removed is deleted instead of being left empty.
            if (g.Count == 1 && g[0] == value.ToUpper())
            {
                DeleteGroup(m_displayedGroups.IndexOf(g));
            }
            else
            {
                g.Remove(value.ToUpper());
                refresh_group(m_displayedGroups.IndexOf(g));
            }

        }

        internal bool IsActive(Group g)
        {
            return (m_activeGroupIndex == m_displayedGroups.IndexOf(g));
        }
    }
}
