/*
 * Exposes one shared listener that forwards its methods to Module1 functions, passing along the
 * native WL_AssignToManager pointer stored through AssignToManager. That setter has to run before
 * the other members are used, because each method reads m_pWLAssignToManager without checking it.
 * String arguments are copied into NonManagedString wrappers that are disposed once the native
 * call returns. Managed objects go the other way as GCHandles written into pointer-sized cells
 * from Module1.@new. The list-returning methods reverse this: they read a GCHandle out of the
 * native result and cast its target.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Infra;
using Talredex;

namespace WLManaged {
    public class WL_AssignToUIListener : WND_IAssignToInterface {
        /// <summary>
        /// Backing field for Instance, created lazily by its getter on first access.
        /// </summary>
        protected static WL_AssignToUIListener m_instance;
        /// <summary>
        /// Raw native manager pointer that stays null until AssignToManager is set; every
        /// forwarding method passes it on as is.
        /// </summary>
        protected unsafe WL_AssignToManager* m_pWLAssignToManager;

        /// <summary>
        /// Protected, so code outside the class hierarchy can only reach an object through
        /// Instance.
        /// </summary>
        protected WL_AssignToUIListener() { }

        public static WL_AssignToUIListener Instance {
            get {
                if(m_instance == null) {
                    m_instance = new WL_AssignToUIListener();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Write-only: the listener stores the pointer, and nothing in this class frees it.
        /// </summary>
        public unsafe WL_AssignToManager* AssignToManager {
            set {
                m_pWLAssignToManager = value;
            }
        }

        /// <summary>
        /// The U1 attribute marshals the bool as a single byte when the method is called across the
        /// interop boundary; the other bool members carry the same attribute.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsReadingGroupExists(USER_LIST_ORIGIN eOrigin, string sRGID) {
            // The using block disposes the wrapper as soon as the native call returns, including
            // when that call throws.
            using(NonManagedString sNMrgid = new NonManagedString(sRGID)) {
                return Module1.qg(m_pWLAssignToManager, (int)eOrigin, sNMrgid);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool CreateReadingGroup(USER_LIST_ORIGIN eOrigin, UserReadingGroupRecord pRecord) {
            // Pointer-sized native cell that holds the record's GCHandle. If the
            // allocation returns null, no handle is made and the null cell is still passed on.
            bs* pMRecord = (bs*)Module1.@new((uint)IntPtr.Size);
            try {
                if(pMRecord != null) {
                    // GCHandle.Alloc with no type argument gives a normal handle, which keeps
                    // pRecord alive but does not pin it; the cell stores the handle, not an object
                    // address.
                    IntPtr hMRecord = (IntPtr)GCHandle.Alloc(pRecord);
                    *(IntPtr*)pMRecord = hMRecord;
                }
            } catch {
                Module1.delete(pMRecord);
                throw;
            }
            // The cell and its handle are passed on to the native call; this method neither
            // deletes the cell nor frees the handle once the call succeeds.
            return Module1.qn(m_pWLAssignToManager, (int)eOrigin, pMRecord);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool ChangeReadingGroupDisplayName(USER_LIST_ORIGIN eOrigin, string sRGID,
            string sNewDisplayedName) {
            using(NonManagedString sMrgid = new NonManagedString(sRGID))
            using(NonManagedString sMNewDisplayedName = new NonManagedString(sNewDisplayedName)) {
                return Module1.qh(m_pWLAssignToManager, (int)eOrigin, sMrgid, sMNewDisplayedName);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool AddUserToReadingGroup(USER_LIST_ORIGIN eOrigin, string sRGID, string sLoginName) {
            using(NonManagedString sMrgid = new NonManagedString(sRGID))
            using(NonManagedString sMLoginName = new NonManagedString(sLoginName)) {
                return Module1.qi(m_pWLAssignToManager, (int)eOrigin, sMrgid, sMLoginName);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool DeleteUserFromReadingGroup(USER_LIST_ORIGIN eOrigin, string sRGID,
            string sLoginName) {
            using(NonManagedString sMrgid = new NonManagedString(sRGID))
            using(NonManagedString sMLoginName = new NonManagedString(sLoginName)) {
                return Module1.qj(m_pWLAssignToManager, (int)eOrigin, sMrgid, sMLoginName);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool DeleteReadingGroup(USER_LIST_ORIGIN eOrigin, string sRGID) {
            using(NonManagedString sMrgid = new NonManagedString(sRGID)) {
                return Module1.qk(m_pWLAssignToManager, (int)eOrigin, sMrgid);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool GetReadingGroupUsers(USER_LIST_ORIGIN eOrigin, ReadingGroupDetails pRecord) {
            // Uses the same handle-in-a-cell pattern as CreateReadingGroup, here so native code
            // can reach the ReadingGroupDetails object.
            br* pMRecord = (br*)Module1.@new((uint)IntPtr.Size);
            try {
                if(pMRecord != null) {
                    IntPtr hMRecord = (IntPtr)GCHandle.Alloc(pRecord);
                    *(IntPtr*)pMRecord = hMRecord;
                }
            } catch {
                Module1.delete(pMRecord);
                throw;
            }
            return Module1.qm(m_pWLAssignToManager, (int)eOrigin, pMRecord);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool GetGroupsList(USER_LIST_ORIGIN eOrigin, ref ArrayList pList,
            ref ArrayList pDefaultSelectedGroups) {
            // Two cells are built, default-selected groups first and then the list; each holds a
            // handle to the ArrayList that the ref variable refers to on entry.
            bq* pMDefaultSelectedGroups = (bq*)Module1.@new((uint)IntPtr.Size);
            try {
                if(pMDefaultSelectedGroups != null) {
                    IntPtr hMDefaultSelectedGroups = (IntPtr)GCHandle.Alloc(pDefaultSelectedGroups);
                    *(IntPtr*)pMDefaultSelectedGroups = hMDefaultSelectedGroups;
                }
            } catch {
                Module1.delete(pMDefaultSelectedGroups);
                throw;
            }

            bq* pMList = (bq*)Module1.@new((uint)IntPtr.Size);
            try {
                if(pMList != null) {
                    IntPtr hMList = (IntPtr)GCHandle.Alloc(pList);
                    *(IntPtr*)pMList = hMList;
                }
            } catch {
                Module1.delete(pMList);
                throw;
            }
            // The list cell comes before the default-selected cell in the argument order, the
            // reverse of the order they were allocated in.
            return Module1.ql(m_pWLAssignToManager, (int)eOrigin, pMList, pMDefaultSelectedGroups);
        }

        public virtual unsafe UsersReadingGroupsBindingList LoadUserList(USER_LIST_ORIGIN eOrigin,
            long lChangeAESource) {
            // lChangeAESource is narrowed to int; in the default unchecked context only the low 32
            // bits survive, so 4294967297 (2^32 + 1) becomes 1.
            void* p = Module1.qp(m_pWLAssignToManager, (int)eOrigin, (int)lChangeAESource);
            // The returned pointer must address a cell holding a GCHandle. A target of another
            // type makes the cast throw InvalidCastException.
            IntPtr h = System.Runtime.InteropServices.Marshal.ReadIntPtr((IntPtr)p);
            return (UsersReadingGroupsBindingList)((GCHandle)h).Target;
        }

        /// <summary>
        /// These three capability queries pass only the manager pointer and return the native
        /// result unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsSupporttingVM() {
            return Module1.rd(m_pWLAssignToManager);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsSupporttingGlobalServer() {
            return Module1.rc(m_pWLAssignToManager);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsSupporttingReadingGroups() {
            return Module1.rb(m_pWLAssignToManager);
        }

        public virtual unsafe UsersReadingGroupsBindingList GetLocalUsersList() {
            // Reads the handle the same way as LoadUserList, so the same cast rule applies to the
            // target.
            void* p = Module1.rn(m_pWLAssignToManager);
            IntPtr h = System.Runtime.InteropServices.Marshal.ReadIntPtr((IntPtr)p);
            return (UsersReadingGroupsBindingList)((GCHandle)h).Target;
        }
    }
}
