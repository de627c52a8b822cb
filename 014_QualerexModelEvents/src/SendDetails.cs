/*
 * Records, as a string-keyed dictionary, how a message was meant to be sent, whether sending was
 * expected and whether it succeeded. The send method is kept as its enum name.
 */
using System;
using System.Collections.Generic;
using Qualerex.Infra.Log;

namespace Qualerex.Model.Events
{
    public class SendDetails : Dictionary<string, object>
    {
        #region Constructors
        public SendDetails(SendMethodType sendMethod, bool wasSupposedToBeSent, bool wasSent)
        {
            this.SendMethod = sendMethod.ToString();
            this.WasSupposedToBeSent = wasSupposedToBeSent;
            this.WasSent = wasSent;
        }
        #endregion // Constructors

        #region Properties

        public string SendMethod
        {
            get { return this[FieldType.SendMethod.ToString()] as string; }
            set { this[FieldType.SendMethod.ToString()] = value; }
        }

        public bool WasSupposedToBeSent
        {
            // The bool is stored boxed and read back through an as bool? cast, so a non-bool value
            // under this key reads as false. WasSent works the same way under the
            // WasSuccessfullySent key.
            get { return (this[FieldType.WasSupposedToBeSent.ToString()] as Nullable<bool>).GetValueOrDefault(); }
            set { this[FieldType.WasSupposedToBeSent.ToString()] = value; }
        }

        public bool WasSent
        {
            get { return (this[FieldType.WasSuccessfullySent.ToString()] as Nullable<bool>).GetValueOrDefault(); }
            set { this[FieldType.WasSuccessfullySent.ToString()] = value; }
        }
        #endregion Properties
    }
}
