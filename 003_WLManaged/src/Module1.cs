/*
 * Keeps reading groups in process memory, one list per origin value, and answers the native calls
 * that test, rename, delete, create and fill groups and their members. Managed objects travel
 * through unmanaged cells: each cell is a pointer-sized block from AllocHGlobal that holds a
 * GCHandle, target reads the object back, and delete returns the block. The user list is reread
 * from the XML file at SECM_UserStore.UsersFile on every call to Users, so adding a member and
 * filling member lists follow that file as it stands. Group ids and logins are compared
 * case-insensitively throughout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using Talredex;

namespace WLManaged {
    /// <summary>The viewer's native reading-group manager; only passed by pointer.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WL_AssignToManager { }

    /// <summary>Native cells holding a GCHandle of a record, of reading-group details, of a list.</summary>
    [StructLayout(LayoutKind.Sequential)] internal struct bs { }
    [StructLayout(LayoutKind.Sequential)] internal struct br { }
    [StructLayout(LayoutKind.Sequential)] internal struct bq { }

    /// <summary>
    /// The native calls of the reading-group bridge. The viewer keeps the reading groups and their
    /// members; here they are kept per list origin (local, global) for the process, and the users
    /// are the viewer's user list (settings/users.xml of the security stand-in).
    /// </summary>
    internal static class Module1 {
        /// <summary>
        /// A group's members are stored as login strings only; user details are looked up again
        /// whenever a record is filled.
        /// </summary>
        private class Group {
            public string Id;
            public string DisplayedName;
            public List<string> Members = new List<string>();
        }

        /// <summary>
        /// Lists are keyed by the origin number and live for the whole process; nothing here
        /// removes an origin's list.
        /// </summary>
        private static readonly Dictionary<int, List<Group>> s_groups = new Dictionary<int, List<Group>>();

        /// <summary>
        /// Creates and stores an empty list on first use, so even a lookup for an unknown origin
        /// adds an entry.
        /// </summary>
        private static List<Group> groups(int eOrigin) {
            List<Group> l;
            if(!s_groups.TryGetValue(eOrigin, out l)) {
                l = new List<Group>();
                s_groups[eOrigin] = l;
            }
            return l;
        }

        /// <summary>
        /// Returns the first group whose id matches ignoring case, or null; a null id matches only
        /// a group whose id is null.
        /// </summary>
        private static Group find(int eOrigin, string sRGID) {
            return groups(eOrigin).Find(g => string.Equals(g.Id, sRGID, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Reads an ANSI, zero-terminated string; a null pointer gives null rather than an empty
        /// string.
        /// </summary>
        private static unsafe string str(sbyte* p) {
            return p == null ? null : Marshal.PtrToStringAnsi((IntPtr)p);
        }

        /// <summary>
        /// The cell's pointer-sized value is turned back into a GCHandle; Target throws when that
        /// handle was never allocated or has already been freed.
        /// </summary>
        private static unsafe object target(void* cell) {
            return ((GCHandle)Marshal.ReadIntPtr((IntPtr)cell)).Target;
        }

        /// <summary>A new native cell holding a handle of the object; the caller reads and frees it.</summary>
        private static unsafe void* cell(object o) {
            // GCHandle.Alloc makes a normal handle, which keeps the object alive until someone
            // frees the handle; freeing the cell with delete does not free the handle.
            void* p = @new((uint)IntPtr.Size);
            Marshal.WriteIntPtr((IntPtr)p, (IntPtr)GCHandle.Alloc(o));
            return p;
        }

        /// <summary>
        /// The size is cast to int, so a request above int.MaxValue becomes negative and
        /// AllocHGlobal throws.
        /// </summary>
        internal static unsafe void* @new(uint size) {
            return (void*)Marshal.AllocHGlobal((int)size);
        }

        /// <summary>
        /// A null pointer is ignored, so delete can be called on a cell that was never made.
        /// </summary>
        internal static unsafe void delete(void* p) {
            if(p != null) {
                Marshal.FreeHGlobal((IntPtr)p);
            }
        }

        internal static unsafe bool qg(WL_AssignToManager* m, int eOrigin, sbyte* sRGID) {
            return find(eOrigin, str(sRGID)) != null;
        }

        /// <summary>
        /// Renames in place; returns false, changing nothing, when no group of that origin has the
        /// id.
        /// </summary>
        internal static unsafe bool qh(WL_AssignToManager* m, int eOrigin, sbyte* sRGID, sbyte* sNewName) {
            Group g = find(eOrigin, str(sRGID));
            if(g == null) return false;
            g.DisplayedName = str(sNewName);
            return true;
        }

        /// <summary>
        /// A login is admitted only if the user list has it. Adding a login that is already a
        /// member returns true without a second entry: adding "Ann" to a group holding "ann" leaves
        /// one member.
        /// </summary>
        internal static unsafe bool qi(WL_AssignToManager* m, int eOrigin, sbyte* sRGID, sbyte* sLogin) {
            Group g = find(eOrigin, str(sRGID));
            string login = str(sLogin);
            if(g == null || !Users().Exists(u => string.Equals(u.m_sLoginName, login, StringComparison.OrdinalIgnoreCase))) return false;
            if(!g.Members.Exists(x => string.Equals(x, login, StringComparison.OrdinalIgnoreCase))) {
                g.Members.Add(login);
            }
            return true;
        }

        /// <summary>
        /// RemoveAll drops every case-insensitive match; false when the group is missing or the
        /// login was not a member.
        /// </summary>
        internal static unsafe bool qj(WL_AssignToManager* m, int eOrigin, sbyte* sRGID, sbyte* sLogin) {
            Group g = find(eOrigin, str(sRGID));
            string login = str(sLogin);
            return g != null && g.Members.RemoveAll(x => string.Equals(x, login, StringComparison.OrdinalIgnoreCase)) > 0;
        }

        /// <summary>
        /// Deletes every group of the origin with a matching id; true when at least one was
        /// removed.
        /// </summary>
        internal static unsafe bool qk(WL_AssignToManager* m, int eOrigin, sbyte* sRGID) {
            string id = str(sRGID);
            return groups(eOrigin).RemoveAll(g => string.Equals(g.Id, id, StringComparison.OrdinalIgnoreCase)) > 0;
        }

        /// <summary>Fills the list with the users' groups (the users list filters on them), each selected by default.</summary>
        internal static unsafe bool ql(WL_AssignToManager* m, int eOrigin, bq* pList, bq* pDefaultSelected) {
            // The default-selected cell is optional, but without the list cell nothing is filled
            // and the call fails.
            ArrayList list = pList != null ? target(pList) as ArrayList : null;
            ArrayList selected = pDefaultSelected != null ? target(pDefaultSelected) as ArrayList : null;
            if(list == null) return false;
            foreach(UserDetails u in Users()) {
                // Empty group names and names already in the list are skipped. Users in groups
                // "A", "A" and "" add "A" once, and only a name that is newly added goes into the
                // selected list too.
                if(string.IsNullOrEmpty(u.m_sGroupName) || list.Contains(u.m_sGroupName)) continue;
                list.Add(u.m_sGroupName);
                if(selected != null) selected.Add(u.m_sGroupName);
            }
            return true;
        }

        /// <summary>Fills the record with the group's (current) name and its member list of user records.</summary>
        internal static unsafe bool qm(WL_AssignToManager* m, int eOrigin, br* pRecord) {
            // The record carries the group id in m_sID; the name and members are filled from the
            // stored group.
            ReadingGroupDetails details = pRecord != null ? target(pRecord) as ReadingGroupDetails : null;
            if(details == null) return false;
            Group g = find(eOrigin, details.m_sID);
            if(g == null) return false;
            details.m_sDisplayedName = g.DisplayedName;
            details.m_pUserListBindingList = new UsersReadingGroupsBindingList();
            List<UserDetails> users = Users();
            foreach(string login in g.Members) {
                // A member login missing from the user list still appears, as a user record with
                // empty names and group.
                UserDetails u = users.Find(x => string.Equals(x.m_sLoginName, login, StringComparison.OrdinalIgnoreCase))
                    ?? new UserDetails { m_sFirstName = "", m_sLastName = "", m_sGroupName = "", m_sLoginName = login };
                details.m_pUserListBindingList.Add(new UserReadingGroupRecord(details.m_pUserListBindingList, null, u));
            }
            return true;
        }

        /// <summary>Creates the reading group of the record with its members; false when its id exists.</summary>
        internal static unsafe bool qn(WL_AssignToManager* m, int eOrigin, bs* pRecord) {
            // Fails when the cell holds no record, the record has no group details, or a group
            // with that id already exists.
            UserReadingGroupRecord rec = pRecord != null ? target(pRecord) as UserReadingGroupRecord : null;
            if(rec == null || rec.m_pReadingGroupDetails == null || find(eOrigin, rec.m_pReadingGroupDetails.m_sID) != null) return false;
            Group g = new Group { Id = rec.m_pReadingGroupDetails.m_sID, DisplayedName = rec.m_pReadingGroupDetails.m_sDisplayedName };
            if(rec.m_pReadingGroupDetails.m_pUserListBindingList != null) {
                foreach(UserReadingGroupRecord u in rec.m_pReadingGroupDetails.m_pUserListBindingList) {
                    // Each member is stored by the record's ID property.
                    g.Members.Add(u.ID);
                }
            }
            groups(eOrigin).Add(g);
            return true;
        }

        /// <summary>Users and reading groups of the origin, as a cell holding the list's handle.</summary>
        internal static unsafe void* qp(WL_AssignToManager* m, int eOrigin, int lChangeAESource) {
            // Users are added first and groups after; a user record has null group details and a
            // group record has a null user.
            UsersReadingGroupsBindingList list = new UsersReadingGroupsBindingList();
            foreach(UserDetails u in Users()) {
                list.Add(new UserReadingGroupRecord(list, null, u));
            }
            foreach(Group g in groups(eOrigin)) {
                ReadingGroupDetails d = new ReadingGroupDetails { m_sID = g.Id, m_sDisplayedName = g.DisplayedName, m_sSiteID = "" };
                list.Add(new UserReadingGroupRecord(list, d, null));
            }
            // The returned cell holds a new handle to the list; the caller reads it through target
            // and frees it.
            return cell(list);
        }

        /// <summary>
        /// Answers true without consulting the manager; the two methods below likewise answer
        /// false.
        /// </summary>
        internal static unsafe bool rb(WL_AssignToManager* m) { return true; }

        internal static unsafe bool rc(WL_AssignToManager* m) { return false; }

        internal static unsafe bool rd(WL_AssignToManager* m) { return false; }

        internal static unsafe void* rn(WL_AssignToManager* m) {
            // Always lists the local origin and passes 0 as the change flag.
            return qp(m, (int)USER_LIST_ORIGIN.LOCAL_LIST, 0);
        }

        /// <summary>The viewer's users, from the security stand-in's user list.</summary>
        internal static List<UserDetails> Users() {
            // A missing user file gives an empty list, so every login check then fails.
            List<UserDetails> users = new List<UserDetails>();
            string file = SECMCOMLib.SECM_UserStore.UsersFile;
            if(!System.IO.File.Exists(file)) return users;
            XmlDocument doc = new XmlDocument();
            // XmlDocument.Load throws on a malformed file, and the exception reaches the caller.
            doc.Load(file);
            // A missing attribute reads as an empty string; the login attribute fills both the
            // login and the short login.
            foreach(XmlElement e in doc.SelectNodes("/users/user")) {
                users.Add(new UserDetails {
                    m_sLoginName = e.GetAttribute("login"),
                    m_sFirstName = e.GetAttribute("first"),
                    m_sLastName = e.GetAttribute("last"),
                    m_sGroupName = e.GetAttribute("group"),
                    m_sShortLoginName = e.GetAttribute("login")
                });
            }
            return users;
        }
    }
}
