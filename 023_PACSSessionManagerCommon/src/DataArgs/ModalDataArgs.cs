/*
 * Modal-state update made of a state value plus a list of ModalData entries. Each entry names a
 * session, a modal level, a description and an application. Both types expose properties with
 * private setters that are filled by their constructors.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PACS.SessionManager.Common.DataArgs
{
    public class ModalData
    {
        [JsonProperty("applicationName")]
        public string ApplicationName { get; private set; }

        [JsonProperty("level")]
        public ModalLevelType Level { get; private set; }

        [JsonProperty("sessionID")]
        public string SessionID { get; private set; }

        [JsonProperty("description")]
        public string Description { get; private set; }

        /// <summary>
        /// All parameters are optional, so new ModalData() gives empty strings and the Application
        /// level.
        /// </summary>
        public ModalData(
            string sessionID = "",
            ModalLevelType level = ModalLevelType.Application,
            string description = "",
            string applicationName = "")
        {
            SessionID = sessionID;
            Level = level;
            Description = description;
            ApplicationName = applicationName;
        }
    }

    public class ModalDataArgs : BaseDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.UpdateModal; }

        [JsonProperty("modalState")]
        public ModalStateType ModalState { get; private set; }

        [JsonProperty("modals")]
        public List<ModalData> Modals { get; private set; } = new List<ModalData>();

        /// <summary>
        /// Replaces the default list with the caller's list, which is kept by reference and may be
        /// null.
        /// </summary>
        [JsonConstructor]
        public ModalDataArgs(ModalStateType state, List<ModalData> data)
        {
            Modals = data;
            ModalState = state;
        }

        public ModalDataArgs(ModalStateType state, ModalData data)
        {
            Modals.Add(data);
            ModalState = state;
        }

        /// <summary>
        /// Adds one default ModalData entry, so Modals holds exactly one entry after this overload.
        /// </summary>
        public ModalDataArgs(ModalStateType state)
        {
            Modals.Add(new ModalData());
            ModalState = state;
        }
    }
}
