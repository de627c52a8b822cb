/*
 * Wraps one WND_AssignToFrm and passes each call, property value and return value straight through
 * to it, so callers work with the assign-to form without touching it directly. Create must run
 * before any other member: until then the form field is null and every forwarding call throws
 * NullReferenceException. Calling Create again replaces the form, and settings given to the
 * earlier one are lost.
 */
using System;
using System.Windows.Forms;
using UPLib;
using Infra;

namespace Talredex
{
    /// <summary>
    /// This class is the interface between the external world and the AssignUI object.
    /// </summary>
    public class WND_AssignToUIMediator
    {
        private WND_AssignToFrm m_pAssignToForm;

        /// <summary>
        /// Builds the form that all the other members forward to; any earlier form is dropped.
        /// </summary>
        public void Create()
        {
           m_pAssignToForm = new WND_AssignToFrm();
        }
        public void Init(USER_LIST_ORIGIN eOrigin, long lReadingGroupSupportted, long lAllowValueMultiplicity, long lSupportsGlobalServer)
        {
            m_pAssignToForm.Init(eOrigin, lReadingGroupSupportted, lAllowValueMultiplicity, lSupportsGlobalServer);
        }
        public void ClearAll()
        {
            m_pAssignToForm.ClearAll();
        }

        public long Show(ASSIGN_TO_MODES eMode, string sAssignedTo, long bOpenedFromGlobal, long lGlobalVersionBefore11_3_1_2)
        {
            return m_pAssignToForm.ShowAssignToFrm(eMode, sAssignedTo, bOpenedFromGlobal, lGlobalVersionBefore11_3_1_2);
        }
        public void Reset()
        {
           m_pAssignToForm.Reset();
        }
        public string GetAssignedToList()
        {
            return m_pAssignToForm.GetAssignedToList();
        }

        /// <summary>
        /// Set-only, like DataSource and ReadingGroupSupportted: the value goes to the form and
        /// cannot be read back through this class.
        /// </summary>
        public WND_IAssignToInterface AssignToInterface
        {
            set { m_pAssignToForm.AssignToInterface = value; }
        }
        public void Hide()
        {
            m_pAssignToForm.Hide();
        }
        /// <summary>
        /// Reading Control.Handle creates the form's native window if none exists yet, so this call
        /// can create a window that has never been shown.
        /// </summary>
        public IntPtr GetWindowHandle()
        {
            return m_pAssignToForm.Handle;
        }
        public long GetLockOnAssignTo()
        {
            return m_pAssignToForm.LockOnAssignTo;
        }
        public UsersReadingGroupsBindingList DataSource
        {
            set { m_pAssignToForm.DataSource = value; }
        }

        public long ReadingGroupSupportted
        {
            set { m_pAssignToForm.ReadingGroupSupportted = value; } 
        }
    }
}
