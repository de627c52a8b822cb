/*
 * Builds a UI-side snapshot of a BatchSignJob. Each string is copied into a new string instance
 * and the linked-studies list into a new list, so later edits to the job's list do not change the
 * snapshot. The parent job is reduced to a flag and its processing status, which is reported as
 * Idle when there is no parent.
 */
using System;
using System.Collections.Generic;

namespace REPEDIT
{
    public class BatchSignUIJob
    {
        public Guid Id { get; set; }
        public string StudyInstanceUID { get; set; }
        public string PatientName { get; set; }
        public string AccessionNumber { get; set; }
        public string StatusSTR { get; set; }
        public bool HasLinkedStudies { get; set; }
        public string HasLinkedStudiesSTR { get; set; }
        public string HasLinkedStudiesToolTipSTR { get; set; }
        public List<string> LinkedStudiesAccessionsAndDates { get; set; }
        public ProcessingStatusEnum ProcessingStatus { get; set; }
        public string ProcessingStatusSTR { get; set; }
        public int Progress { get; set; }
        public REPCORE.ReportProcessingErrorReasonCodeEnum ProcessingErrorReasonCode { get; set; }
        public string ProcessingErrorReasonForUI { get; set; }
        public bool HasParentJob { get; set; }
        public ProcessingStatusEnum ParentJobProcessingStatus { get; set; }

        /// <summary>
        /// Every copied string and the linked-studies list must be non-null, because ToCharArray
        /// and the List copy constructor throw on null.
        /// </summary>
        public BatchSignUIJob(BatchSignJob job)
        {
            Id = job.Id;
            StudyInstanceUID = new string (job.StudyInstanceUID.ToCharArray());
            PatientName = new string(job.PatientName.ToCharArray());
            AccessionNumber = new string(job.AccessionNumber.ToCharArray());
            StatusSTR = new string(job.StatusSTR.ToCharArray());
            HasLinkedStudies = job.HasLinkedStudies;
            HasLinkedStudiesSTR = new string(job.HasLinkedStudiesSTR.ToCharArray());
            HasLinkedStudiesToolTipSTR = new string(job.HasLinkedStudiesToolTipSTR.ToCharArray());
            LinkedStudiesAccessionsAndDates = new List<string>(job.LinkedStudiesAccessionsAndDates);
            ProcessingStatus = job.ProcessingStatus;
            ProcessingStatusSTR = new string(job.ProcessingStatusSTR.ToCharArray());
            Progress = job.Progress;
            ProcessingErrorReasonCode = job.ProcessingErrorReasonCode;
            ProcessingErrorReasonForUI = new string(job.ProcessingErrorReasonForUI.ToCharArray());
            // Only the parent's status is read, so the snapshot keeps no reference to the parent
            // job itself.
            HasParentJob = (job.ParentJob != null);
            if (HasParentJob)
                ParentJobProcessingStatus = job.ParentJob.ProcessingStatus;
            else
                ParentJobProcessingStatus = ProcessingStatusEnum.Idle;
        }

    }


}
