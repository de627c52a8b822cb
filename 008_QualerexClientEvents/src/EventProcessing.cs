/*
 * Prepares outgoing events before they are serialized. Init caches the local host name and site id
 * from configuration. It also registers converters and processors on QualerexEvent's static
 * collections: the converters turn sentinel values into null and dates into formatted text, and
 * the processors split or merge identifier fields. PreProcess then stamps the cached node data
 * onto each event before calling the event's own modality and preprocessing steps. Init must run
 * before PreProcess, otherwise the node fields are added as null and 0.
 */
using Qualerex.Common.Utils.CFG;
using Qualerex.Common.Utils.Helpers;
using Qualerex.Infra.Log;
using Qualerex.Model.Events;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Qualerex.Client.Events
{
    internal static class EventProcessing
    {
        /// <summary>
        /// Read once from configuration in Init and reused for every event, so a changed host name
        /// or site id takes effect only after another Init.
        /// </summary>
        private static string NodeName;
        private static int NodeSiteId;

        /// <summary>
        /// Appends converters and processors to static QualerexEvent collections. The events client
        /// calls this only from inside its locked first initialization, after the client has been
        /// created.
        /// </summary>
        internal static void Init()
        {
            LoadNodeData();
            AddDefaultTypeConverters();

            AddDefaultProcessors();
        }
        /// <summary>
        /// QualerexEventsClient.Send calls this for each valid event right before ToJson, so
        /// everything added here ends up in the serialized message.
        /// </summary>
        internal static void PreProcess(QualerexEvent _event)
        {
            SetNodeData(_event);
            _event.AddMainModality();
            _event.PreProcess();
        }

        private static void LoadNodeData()
        {
            NodeName = Configuration.Instance.GetLocalHostName();
            NodeSiteId = Configuration.Instance.GetLocalSiteId();
        }
        private static void SetNodeData(QualerexEvent _event)
        {
            _event.Add(FieldType.NodeName, NodeName)
                  .Add(FieldType.NodeSiteId, NodeSiteId);
        }

        private static void AddDefaultTypeConverters()
        {
            #region empty values validation

            // Each lambda returns null for a value treated as empty and the value itself
            // otherwise. For strings only exactly empty text counts, so whitespace-only text is
            // kept.
            QualerexEvent.TypeConverters.AddTolerant(typeof(string), obj => (string)obj == string.Empty ? null : obj);

            // For signed numerics both extremes count as empty; e.g. int.MaxValue (2147483647)
            // yields null while 2147483646 passes through.
            QualerexEvent.TypeConverters.AddTolerant(typeof(int), obj => (int)obj == int.MinValue || (int)obj == int.MaxValue ? null : obj);
            // Unsigned types check only MaxValue, because their MinValue is 0, an ordinary value.
            QualerexEvent.TypeConverters.AddTolerant(typeof(uint), obj => (uint)obj == uint.MaxValue ? null : obj);
            QualerexEvent.TypeConverters.AddTolerant(typeof(long), obj => (long)obj == long.MinValue || (long)obj == long.MaxValue ? null : obj);
            QualerexEvent.TypeConverters.AddTolerant(typeof(ulong), obj => (ulong)obj == ulong.MaxValue ? null : obj);
            QualerexEvent.TypeConverters.AddTolerant(typeof(double), obj => (double)obj == double.MinValue || (double)obj == double.MaxValue ? null : obj);
            QualerexEvent.TypeConverters.AddTolerant(typeof(float), obj => (float)obj == float.MinValue || (float)obj == float.MaxValue ? null : obj);
            QualerexEvent.TypeConverters.AddTolerant(typeof(decimal), obj => (decimal)obj == decimal.MinValue || (decimal)obj == decimal.MaxValue ? null : obj);
            // typeof(object) counts as an unset Type.
            QualerexEvent.TypeConverters.AddTolerant(typeof(Type), obj => (Type)obj == typeof(object) ? null : obj);

            #endregion

            #region date time

            // full date-time
            QualerexEvent.TypeConverters.AddTolerant(typeof(DateTime), obj => FormatDateTime((DateTime)obj));
            // A DateTimeOffset is formatted directly with no conversion to local time, whereas a
            // DateTime goes through FormatDateTime.
            QualerexEvent.TypeConverters.AddTolerant(typeof(DateTimeOffset), obj => ((DateTimeOffset)obj).ToString(QualerexEvent.DATE_TIME_FORMAT));

            #endregion
        }
        /// <summary>
        /// Brings a DateTime to local time before formatting. Unspecified is relabelled as Local
        /// without shifting the clock value, Utc is converted, and Local falls through unchanged.
        /// E.g. 10:00 UTC on a machine at UTC+2 is written as 12:00.
        /// </summary>
        private static string FormatDateTime(DateTime dt)
        {
            switch (dt.Kind)
            {
                case DateTimeKind.Unspecified:
                    dt = DateTime.SpecifyKind(dt, DateTimeKind.Local);
                    break;
                case DateTimeKind.Utc:
                    dt = dt.ToLocalTime();
                    break;
            }

            return dt.ToString(QualerexEvent.DATE_TIME_FORMAT);
        }

        private static void AddDefaultProcessors()
        {

            // Only a non-blank UserId string containing '|' is touched; the UserId entry is added
            // again holding just the part after the first '|'.
            QualerexEvent.Processors.Add(_event =>
            {
                var identity = _event.Get(IdentifierType.UserId) as string;
                // "grp|usr" becomes GroupId "grp" and UserId "usr"; text after a second '|' is
                // dropped.
                if (!string.IsNullOrWhiteSpace(identity) && identity.Contains('|'))
                {
                    // A leading '|' yields an empty GroupId, e.g. '|usr' gives GroupId '' and
                    // UserId 'usr'.
                    var split = identity.Split('|');
                    _event.Add(IdentifierType.GroupId, split[0]);
                    _event.Add(IdentifierType.UserId, split[1]);

                    // The values are read back from the event after the Adds, so the log shows
                    // what was actually stored.
                    Logger.Debug(PkgID.ANALYTICS)("Split {0}: '{2}' into: {1}: '{3}' and {0}: '{4}'", IdentifierType.UserId, IdentifierType.GroupId, identity, _event.Get(IdentifierType.GroupId), _event.Get(IdentifierType.UserId));
                }
            });

            QualerexEvent.Processors.Add(_event =>
            {
                var userAccession = _event.Get(IdentifierType.AccessionNumber) as string;
                // "123@ward" becomes AccessionNumber "123" and Orderer "ward".
                if (!string.IsNullOrWhiteSpace(userAccession) && userAccession.Contains('@'))
                {
                    // As with the user split, only the first two '@' parts are kept; 'a@b@c' gives
                    // AccessionNumber 'a' and Orderer 'b'.
                    var split = userAccession.Split('@');
                    _event.Add(IdentifierType.AccessionNumber, split[0]);
                    _event.Add(IdentifierType.Orderer, split[1]);

                    Logger.Debug(PkgID.ANALYTICS)("Split {0}: '{2}' into: {0}: '{3}' and {1}: '{4}'", IdentifierType.AccessionNumber, IdentifierType.Orderer, userAccession, _event.Get(IdentifierType.AccessionNumber), _event.Get(IdentifierType.Orderer));
                }
            });

            QualerexEvent.Processors.Add(_event =>
            {
                var pid = _event.Get(IdentifierType.PatientId) as string;
                // An explicit PatientId takes precedence; the ADT value is only read when
                // PatientId is empty.
                if (!string.IsNullOrEmpty(pid))
                    _event.PatientAdditionalPIDDetails(pid, _event.Get(IdentifierType.PatientIssuer) as string);
                else
                {
                    // The ADT value must be a sequence of strings; only its first element is used,
                    // and PatientAdditionalPIDDetails is not called on this path.
                    var adtPid = _event.Get(IdentifierType.AdtPatientId) as IEnumerable<string>;
                    if (adtPid != null && adtPid.Count() > 0)
                    {
                        // Component 0 becomes PatientId and component 3 the issuer, e.g.
                        // '123^^^HOSP' gives PatientId '123' and PatientIssuer 'HOSP', while
                        // '123^^' has three parts and sets no issuer.
                        var split = adtPid.First().Split(new[] { "^" }, StringSplitOptions.None);
                        _event.Add(IdentifierType.PatientId, split[0]);

                        if (split.Length >= 4)
                            _event.Add(IdentifierType.PatientIssuer, split[3]);
                    }
                }
            });
            QualerexEvent.Processors.Add(_event =>
            {
                // Either list may be missing or empty, and Iuid is added only when at least one
                // holds an entry; e.g. study {'a'} and series {'a','b'} give Iuid {'a','b'}.
                var studyIUIDs = _event.Get(IdentifierType.StudyInstanceUid) as IEnumerable<string>;
                var seriesIUIDs = _event.Get(IdentifierType.SeriesInstanceUid) as IEnumerable<string>;
                if ((studyIUIDs != null && studyIUIDs.Count() > 0) || (seriesIUIDs != null && seriesIUIDs.Count() > 0))
                {
                    // The set merges study and series UIDs into Iuid with duplicates removed.
                    var iuidsSet = new HashSet<string>();
                    // The null checks are repeated because the condition above only guarantees
                    // that one of the two lists exists.
                    if (studyIUIDs != null)
                        iuidsSet.AddRange(studyIUIDs);
                    if (seriesIUIDs != null)
                        iuidsSet.AddRange(seriesIUIDs);
                    _event.Add(IdentifierType.Iuid, iuidsSet);
                }
            });
        }
    }
}
