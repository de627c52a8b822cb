/*
 * Carries a failed acknowledgement as an exception: the message comes from the ack, which stays
 * reachable through Ack.
 */
using PACS.SessionManager.Common.DataArgs;
using System;

namespace PACS.SessionManager.Common
{
    public class AckFailureException : Exception
    {
        public AckDataArgs Ack { get; private set; }

        public AckFailureException(AckDataArgs ack)
            : base(ack.Message)
        {
            Ack = ack;
        }
    }
}
