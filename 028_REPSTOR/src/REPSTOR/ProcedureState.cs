/*
 * Names procedure states with explicit integer values, from INITIAL through FETCH_FAILED.
 */
namespace REPSTOR
{
    public enum ProcedureState
    {
        INITIAL = 0,
        QUERIED = 1,
        FETCHING = 2,
        FETCH_COMPLETED = 3,
        FETCH_FAILED = 4,
    }
}
