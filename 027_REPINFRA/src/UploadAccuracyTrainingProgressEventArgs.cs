/*
 * An immutable progress report pairing an integer progress with a status string. It does not
 * derive from EventArgs.
 */
using System;

namespace REPINFRA
{
    public class UploadAccuracyTrainingProgressEventArgs
    {
        public int Progress
        {
            get;
            private set;
        }

        public String Status
        {
            get;
            private set;
        }

        public UploadAccuracyTrainingProgressEventArgs(int progress, String status)
        {
            Progress = progress;
            Status = status;
        }

    }
}
