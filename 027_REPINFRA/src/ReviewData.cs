/*
 * Holds one review record: a grade, a note, the reviewer's user id, a set of user ids and a
 * timestamp. Two static helpers turn a record into a JSON string and back with Newtonsoft.Json,
 * logging at debug level around each call. SetGrade is the only member that updates the timestamp
 * by itself.
 */
using Qualerex.Infra.Log;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace REPINFRA
{
    [Serializable()]
    public class ReviewData
    {
        private string m_sGrade;
        private string m_sNote;
        private string m_sUserID;
        private HashSet<string> m_ReviewdUsers;
        private DateTime m_ReviewDateTime;
        /// <summary>
        /// Leaves every field at its default, so ReviewdUsers is null and ReviewDateTime is
        /// DateTime.MinValue until they are set.
        /// </summary>
        public ReviewData()
        {
        }

        public ReviewData(string userId, HashSet<string> previousReportesUserIds)
        {
            m_sUserID = userId;
            // Keeps the caller's set by reference, so later changes to that set appear in this
            // object and in its serialized output.
            m_ReviewdUsers = previousReportesUserIds;
            // new DateTime() equals DateTime.MinValue, which marks that no grade has been given
            // yet.
            m_ReviewDateTime = new DateTime();
        }

        public string Grade
        {
            get { return m_sGrade; }
            set { m_sGrade= value; }
        }

        public string Note
        {
            get { return m_sNote; }
            set { m_sNote = value; }
        }
        public string UserID
        {
            get { return m_sUserID; }
            set { m_sUserID = value; }
        }
        public HashSet<string> ReviewdUsers
        {
            get { return m_ReviewdUsers; }
            set { m_ReviewdUsers = value; }
        }
        public DateTime ReviewDateTime
        {
            get { return m_ReviewDateTime; }
            set { m_ReviewDateTime = value; }
        }

        /// <summary>
        /// Serialize review data to json string.
        /// </summary>
        /// <param name="reviewData"></param>
        /// <returns></returns>
        public static string SerializeReviewData(ReviewData reviewData)
        {  
            Logger.CreateMessage(PkgID.REPORTING_FACADE).Debug("SerializeReviewData started");
            string stringReviewData = JsonConvert.SerializeObject(reviewData);
            // The full JSON, including the note text, is written to the debug log.
            Logger.CreateMessage(PkgID.REPORTING_FACADE).Debug("SerializeReviewData ended, {0}", stringReviewData);

            return stringReviewData;
        }

        /// <summary>
        /// Desirilize review data from json string to object.
        /// </summary>
        /// <param name="reviewDataString"></param>
        /// <returns></returns>
        public static ReviewData DesirilizeReviewData(string reviewDataString)
        {
            Logger.CreateMessage(PkgID.REPORTING_FACADE).Debug("SerializeReviewData started, {0}", reviewDataString);
            // Fills a new object through the public properties; JSON fields with no matching
            // property are ignored.
            ReviewData reviewData = JsonConvert.DeserializeObject<ReviewData>(reviewDataString);
            Logger.CreateMessage(PkgID.REPORTING_FACADE).Debug("SerializeReviewData ended");

            return reviewData;
        }

        /// <summary>
        /// Set grade and timestamp.
        /// </summary>
        /// <param name="grade"></param>
        public void SetGrade(string grade)
        {
            m_sGrade = grade;
            // Takes local time from DateTime.Now, so serialized timestamps carry no UTC
            // conversion.
            m_ReviewDateTime = DateTime.Now;
        }
    }
}
