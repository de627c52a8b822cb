// Stands in for RDPCOMAPILib, the Windows Desktop Sharing COM API (rdpencom.dll): the attendee
// of a sharing session and the control levels an attendee may ask for.

namespace RDPCOMAPILib
{
    public enum CTRL_LEVEL
    {
        CTRL_LEVEL_MIN = 0,
        CTRL_LEVEL_INVALID = 0,
        CTRL_LEVEL_NONE = 1,
        CTRL_LEVEL_VIEW = 2,
        CTRL_LEVEL_INTERACTIVE = 3,
        CTRL_LEVEL_REQCTRL_VIEW = 4,
        CTRL_LEVEL_REQCTRL_INTERACTIVE = 5,
        CTRL_LEVEL_MAX = 5
    }

    public interface IRDPSRAPIAttendee
    {
        int Id { get; }
    }
}
