/*
 * Common base for the data-args payloads. It holds the optional string map and the transition ID
 * that every subclass shares, and provides a copy constructor that subclasses chain to.
 */
using Newtonsoft.Json;
using PACS.SessionManager.Common.Interfaces;
using System;
using System.Collections.Generic;

namespace PACS.SessionManager.Common.DataArgs
{
    public abstract class BaseDataArgs : IDataArgs
    {
        /// <summary>
        /// Subclasses override this to return their own kind; reading it on a type that does not
        /// override it throws NotSupportedException.
        /// </summary>
        public virtual Types.DataArgsType Type { get => throw new NotSupportedException(); }
        public virtual Dictionary<string, string> AdditionalData { get; set; } = null;
        public string TransitionID { get; set; } = string.Empty;

        public BaseDataArgs() { }

        /// <summary>
        /// A null source leaves the defaults. AdditionalData is copied into a new dictionary, so
        /// the two objects do not share it; it stays null when the source's map is null.
        /// </summary>
        public BaseDataArgs(BaseDataArgs other)
        {
            if (other != null)
            {
                if (other.AdditionalData != null)
                {
                    AdditionalData = new Dictionary<string, string>(other.AdditionalData);
                }
                TransitionID = other.TransitionID;
            }
        }
    }
}
