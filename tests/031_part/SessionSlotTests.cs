/*
 * Calls the internal Module1 through reflection to check how its slot methods store, read and
 * clear a message, and how it maps PS360Method to PS360MethodM.
 */
using System;
using System.Reflection;
using PACS.SessionManager.ApplicationMessages;
using PACS.SessionManager.ManagedWrapper;
using Xunit;

namespace Tests.SEMManagedWrapper
{
    /// <summary>Module1 is internal (its callers were native): the tests call it as the native side did, by its slots.</summary>
    public class SessionSlotTests
    {
        private static readonly Assembly Part = typeof(PS360Method).Assembly;

        private static object Call(string sName, params object[] args)
        {
            // Finds Module1 by name in the assembly that holds PS360Method and invokes a static
            // non-public method. A wrong name gives a null method, and the call throws.
            return Part.GetType("Module1").GetMethod(sName, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
        }

        [Fact]
        public unsafe void MessageIsHeldInTheNativeSlotAndReadBack()
        {
            IBaseMessage message = MessagesHelper.Deserialize<LinkStudiesMessage>(
                "{\"type\":\"LinkStudies\",\"data\":{\"sPID\":\"P0001\",\"sAccessionList\":\"ACC1001\"}}");
            // One stack-allocated long serves as the slot. Stack memory is not moved by the GC, so
            // the pointer stays valid across GC.Collect.
            long* pSlot = stackalloc long[1];
            object slot = (IntPtr)pSlot;

            Call("rx", slot);
            // After rx, the slot is expected to read back as null.
            Assert.Null(Call("ov", slot));
            Call("rv", slot, message);
            // A collection between storing and reading checks that the stored reference survives a
            // GC.
            GC.Collect();
            IBaseMessage back = (IBaseMessage)Call("ov", slot);

            Assert.Same(message, back);
            Assert.Equal("P0001", ((LinkStudiesMessage)back).Data.sPID);
            Call("rw", slot);
            // rw is expected to leave the raw slot value at zero.
            Assert.Equal(0L, *pSlot);
        }

        [Fact]
        public void Ps360MethodMapsByNameAndUnknownToNone()
        {
            Assert.Equal(PS360MethodM.SIGN, Call("tranform_method_enum", PS360Method.SIGN));
            Assert.Equal(PS360MethodM.UPDATE_AUTO_SIGN_OP, Call("tranform_method_enum", PS360Method.UPDATE_AUTO_SIGN_OP));
            // A value with no named member maps to NONE.
            Assert.Equal(PS360MethodM.NONE, Call("tranform_method_enum", (PS360Method)99));
        }
    }
}
