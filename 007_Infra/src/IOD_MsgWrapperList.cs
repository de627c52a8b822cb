using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Infra
{
    /// <summary>A list of IOD_MsgWrapper that hands the session context a native list of its messages.</summary>
    public unsafe class IOD_MsgWrapperList : List<IOD_MsgWrapper>
    {
        /// <summary>The messages of each native list by its address; the native list is absent.</summary>
        private static readonly Dictionary<IntPtr, List<IntPtr>> m_lists = new Dictionary<IntPtr, List<IntPtr>>();

        public IOD_MsgWrapperList()
        {
        }

        /// <summary>Wraps each message of the native list pList with copy and owner.</summary>
        public IOD_MsgWrapperList(IntPtr pList, CopyFlag copy, OwnerFlag owner)
        {
            List<IntPtr> msgs;
            lock (m_lists)
            {
                if (pList == IntPtr.Zero || !m_lists.TryGetValue(pList, out msgs))
                    return;
                msgs = new List<IntPtr>(msgs);
            }
            foreach (IntPtr msg in msgs)
                Add(new IOD_MsgWrapper((IOD_Msg*)msg, copy, owner));
        }

        /// <summary>Gets a native list of the messages of this list.</summary>
        public IntPtr GetNativeList()
        {
            List<IntPtr> msgs = new List<IntPtr>();
            foreach (IOD_MsgWrapper wrapper in this)
                msgs.Add(new IntPtr(wrapper.GetMsg()));
            IntPtr list = Marshal.AllocHGlobal(IntPtr.Size);
            lock (m_lists)
                m_lists[list] = msgs;
            return list;
        }
    }
}
