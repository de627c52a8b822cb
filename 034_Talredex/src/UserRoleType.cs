/*
 * Role codes run from one to four; zero stands for no role.
 */
using UPLib;
using AWINLib;

namespace Talredex
{
    public enum UserRoleType
    {
        NoRole=0,
        AttendingRole = 1,
        ResidentRole = 2,
        TranscriptionistRole = 3,
        CorrectionistRole = 4
    }

}
