/*
 * Carries one backlog status row for a site and bucket as a string-keyed dictionary whose entries
 * are named after FieldType members. The constructor requires a non-null site id and bucket name
 * and stores every count. Each nullable property reads its entry back with an as cast, so a value
 * of the wrong type yields null instead of an exception.
 */
using System;
using System.Collections.Generic;

namespace Qualerex.Model.Events
{
    public class BacklogStatusSection : Dictionary<string, object>
    {
        #region Constructors
        public BacklogStatusSection(string siteId, string bucketName, long bucketId, long numberOfStudies, long numberOfExpieredStudies, long numberOfStudiesInT1, long numberOfStudiesInT2, long numberOfStudiesInT3)
        {
            this.SiteId = siteId ?? throw new ArgumentNullException(nameof(siteId));
            this.BucketName = bucketName ?? throw new ArgumentNullException(nameof(bucketName));
            // The long arguments are boxed as plain longs, which the long? casts in the getters
            // unbox. Assigning null through a property stores null, and it reads back as null.
            this.BucketId = bucketId;
            this.NumberOfStudies = numberOfStudies;
            this.NumberOfExpieredStudies = numberOfExpieredStudies;
            this.NumberOfStudiesInT1 = numberOfStudiesInT1;
            this.NumberOfStudiesInT2 = numberOfStudiesInT2;
            this.NumberOfStudiesInT3 = numberOfStudiesInT3;
        }
        #endregion Constructors

        public string SiteId
        {
            // SiteId, BucketName and BucketId live under the StudySiteId,
            // OrchestratorBucketDisplayName and OrchestratorBucketId keys, so the dictionary
            // exposes those names, not the property names.
            get { return (this[FieldType.StudySiteId.ToString()] as string); }
            set { this[FieldType.StudySiteId.ToString()] = value; }
        }

        public string BucketName
        {
            get { return (this[FieldType.OrchestratorBucketDisplayName.ToString()] as string); }
            set { this[FieldType.OrchestratorBucketDisplayName.ToString()] = value; }
        }

        public long? BucketId
        {
            get { return (this[FieldType.OrchestratorBucketId.ToString()] as long?); }
            set { this[FieldType.OrchestratorBucketId.ToString()] = value; }
        }

        public long? NumberOfStudies
        {
            // If this key has been removed from the dictionary, the getter throws
            // KeyNotFoundException, because it reads through the indexer rather than a lookup that
            // tolerates absence.
            get { return (this[FieldType.NumberOfStudies.ToString()] as long?); }
            set { this[FieldType.NumberOfStudies.ToString()] = value; }
        }

        public long? NumberOfExpieredStudies
        {
            get { return (this[FieldType.NumberOfExpieredStudies.ToString()] as long?); }
            set { this[FieldType.NumberOfExpieredStudies.ToString()] = value; }
        }

        public long? NumberOfStudiesInT1
        {
            get { return (this[FieldType.NumberOfStudiesInT1.ToString()] as long?); }
            set { this[FieldType.NumberOfStudiesInT1.ToString()] = value; }
        }

        public long? NumberOfStudiesInT2
        {
            get { return (this[FieldType.NumberOfStudiesInT2.ToString()] as long?); }
            set { this[FieldType.NumberOfStudiesInT2.ToString()] = value; }
        }

        public long? NumberOfStudiesInT3
        {
            get { return (this[FieldType.NumberOfStudiesInT3.ToString()] as long?); }
            set { this[FieldType.NumberOfStudiesInT3.ToString()] = value; }
        }
    }
}
