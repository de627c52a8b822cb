using REPSTOR;

namespace REPEDIT
{
    /// <summary>
    /// One row of the multiple accessions choice: a procedure with its Dictate, Load and Linked flags.
    /// </summary>
    public class ReportMultipleProcedureInfo
    {
        public ReportMultipleProcedureInfo(Procedure procedure, bool bDictate, bool bLoad, bool bLinked)
        {
            Procedure = procedure;
            Dictate = bDictate;
            Load = bLoad;
            Linked = bLinked;
        }

        public Procedure Procedure { get; private set; }
        public bool Dictate { get; set; }
        public bool Load { get; set; }
        public bool Linked { get; set; }

        public ReportMultipleProcedureInfo Clone()
        {
            return new ReportMultipleProcedureInfo(Procedure, Dictate, Load, Linked);
        }
    }
}
