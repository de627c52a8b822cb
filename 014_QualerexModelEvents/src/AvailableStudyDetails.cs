/*
 * Holds the details of one available study as a string-keyed dictionary, with typed properties for
 * named access. Each property reads and writes one entry whose key is the name of an
 * IdentifierType or FieldType member. The constructor fills all five entries and rejects null
 * arguments.
 */
using System;
using System.Collections.Generic;

namespace Qualerex.Model.Events
{
    public class AvailableStudyDetails : Dictionary<string, object>
    {
        #region Constructors
        public AvailableStudyDetails(string studyInstanceUid, string bodyPart, List<string> modalities, List<string> subspecialties, string studyDescription)
        {
            // A null argument throws before the later entries are set, so a newly built instance
            // holds all five keys. The getters depend on this, because the indexer throws
            // KeyNotFoundException for a missing key.
            this.StudyInstanceUid = studyInstanceUid ?? throw new ArgumentNullException(nameof(studyInstanceUid));
            this.BodyPart = bodyPart ?? throw new ArgumentNullException(nameof(bodyPart));
            this.Modalities = modalities ?? throw new ArgumentNullException(nameof(modalities));
            this.Subspecialties = subspecialties ?? throw new ArgumentNullException(nameof(subspecialties));
            this.StudyDescription = studyDescription ?? throw new ArgumentNullException(nameof(studyDescription));
        }
        #endregion Constructors

        public string StudyInstanceUid
        {
            get { return this[IdentifierType.StudyInstanceUid.ToString()] as string; }
            set { this[IdentifierType.StudyInstanceUid.ToString()] = value; }
        }

        public string BodyPart
        {
            get { return this[FieldType.BodyPart.ToString()] as string; }
            set { this[FieldType.BodyPart.ToString()] = value; }
        }

        public List<string> Modalities
        {
            // The caller's list object itself is stored, so later changes to that list show up
            // here. A value of any other type under this key reads back as null.
            get { return this[FieldType.Modalities.ToString()] as List<string>; }
            set { this[FieldType.Modalities.ToString()] = value; }
        }

        public List<string> Subspecialties
        {
            // Stored under the StudySubspecialty key rather than one named after the property.
            get { return this[FieldType.StudySubspecialty.ToString()] as List<string>; }
            set { this[FieldType.StudySubspecialty.ToString()] = value; }
        }

        public string StudyDescription
        {
            get { return this[FieldType.StudyDescription.ToString()] as string; }
            set { this[FieldType.StudyDescription.ToString()] = value; }
        }
    }
}
