/*
 * Sends audit records through an audit bridge and logs each step under a chosen package id. The
 * constructor connects the bridge at once, so every instance holds an open bridge until Dispose is
 * called. The long SendAudit overload turns a MessageType into one of five bridge message classes,
 * wrapping the initiator, source and destination strings in node objects, and returns the bridge's
 * success flag. The short overload forwards to it with most fields left null. Callers should
 * dispose the wrapper to release the bridge.
 */
using System;
using Qualerex.Infra.Log;
using Audit_Bridge;

namespace Qualerex.Common.Utils.Audit
{
    /// <summary>
    /// Each member selects one bridge message class in SendAudit; ConfigModify is the only one that
    /// carries no patient or study fields.
    /// </summary>
    public enum MessageType
    {
        Create,
        Modify,
        Delete,
        ConfigModify,
        ManualAssignment
    }

    public class AuditWrapper : IDisposable
    {
        #region Private memebers
        private AuditB_Bridge Bridge;
        /// <summary>
        /// Package id used for every log line this wrapper writes; it is fixed at construction.
        /// </summary>
        private PkgID log_PkgID;
        #endregion

        #region CTOR
        /// <summary>
        /// The bridge is connected here, so a failure to create it surfaces from the constructor
        /// and no instance is returned.
        /// </summary>
        public AuditWrapper(PkgID pkg = PkgID.CGENERAL_PKG)
        {
            log_PkgID = pkg;
            Connect();
        }
        #endregion

        #region Public methods
        public bool SendAudit(MessageType messageType, 
                             string initiator, 
                             string source, 
                             string user, 
                             string description)
        {
            // Forwards with destination, application, patient and study fields set to null and an
            // instance count of 1, so only the initiator, source, user and description reach the
            // message.
            return SendAudit(messageType, 
                             initiator, 
                             source, 
                             null,           // destination 
                             user, 
                             null,           // application
                             null,           // id
                             null,           // lastName
                             null,           // firstName
                             null,           // suid
                             null,           // accNum
                             1,              // instances
                            null,           //mppsUid 
                             description);
        }

        public bool SendAudit(MessageType messageType, 
                             string initiator, 
                             string source, 
                             string destination,
                             string user, 
                             string application, 
                             string id, 
                             string lastName,
                             string firstName, 
                             string suid, 
                             string accNum, 
                             uint instances,
                             string mppsUid,
                             string description)
        {
            // All three node objects are built on every call, although the ConfigModify branch
            // does not use them.
            AuditB_msgRemoteNodeType initiatorNode  = new AuditB_msgRemoteNodeTypeLocal(initiator);
            AuditB_msgRemoteNodeType sourceNode     = new AuditB_msgRemoteNodeTypeSource(source);
            AuditB_msgRemoteNodeType destNode       = new AuditB_msgRemoteNodeTypeDestination(destination);

            AuditB_AuditMessage message = null;
            switch (messageType)
            {
                case MessageType.Create:
                    message = new AuditB_msgInstancesUsedCreate(initiatorNode, user, application, id, lastName,
                        firstName, suid, accNum, instances, sourceNode, destNode, mppsUid, description);
                    break;
                case MessageType.Modify:
                    message = new AuditB_msgInstancesUsedModify(initiatorNode, user, application, id, lastName,
                        firstName, suid, accNum, instances, sourceNode, destNode, mppsUid, description);
                    break;
                case MessageType.Delete:
                        message = new AuditB_msgInstancesDelete(initiatorNode, user, application, id, lastName,
                        firstName, suid, accNum, instances, sourceNode, destNode, mppsUid, description);
                    break;
                case MessageType.ConfigModify:
                        // Passes the raw source string instead of sourceNode and drops every
                        // patient, study and instance argument.
                        message = new AuditB_msgAdministrationConfigModify(initiatorNode, user, source, description);
                    break;
                case MessageType.ManualAssignment:
                    message = new AuditB_msgInstancesUsedManualAssignment(initiatorNode, user, application, id, lastName,
                        firstName, suid, accNum, instances, sourceNode, destNode, mppsUid, description);
                    break;
            }

            Logger.CreateMessage(log_PkgID).Debug("Sending audit message...");
            // The bridge's return value is passed straight back; a false result is logged as a
            // warning but is not raised as an exception.
            bool ret = Bridge.SendMessage(message);
            if (ret)
                Logger.CreateMessage(log_PkgID).Info("Audit message sent successfully");
            else
                Logger.CreateMessage(log_PkgID).Warning("Audit message sending failed");                
            return ret;
        }

        #endregion

        #region Private methods
        private void Connect()
        {
            Logger.CreateMessage(log_PkgID).Debug("Connect audit bridge...");
            Bridge = new AuditB_Bridge(true);
            Logger.CreateMessage(log_PkgID).Info("Audit bridge connected");
        }
        #endregion

        #region Bridge implements IDisposable interface

        /// <summary>
        /// Releases the bridge only if it was created.
        /// </summary>
        public void Dispose()
        {
            if (Bridge != null)
            {
                Logger.CreateMessage(log_PkgID).Debug("Dispose audit bridge...");
                Bridge.Dispose();
                Logger.CreateMessage(log_PkgID).Info("Audit bridge disposed");
            }
        }

        #endregion
    }   // end class AuditWrapper

}   // end namespace Qualerex.Common.Utils.Audit
