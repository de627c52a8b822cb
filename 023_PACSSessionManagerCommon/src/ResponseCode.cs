/*
 * Integer status codes carried in handler responses: zero means success, minus one means a generic
 * failure, and values from 1001 up name specific failures.
 */
namespace PACS.SessionManager.Common
{
    public class ResponseCode
    {
        public static readonly int Success = 0;
        public static readonly int Failure = -1;

        public static readonly int UnsupportedType = 1001;
        public static readonly int IncompatibleLauncher = 1002;
        public static readonly int InvalidArgs = 1003;
        public static readonly int InvalidVsmID = 1004;
        public static readonly int NotImplemented = 1005;
        public static readonly int IncompatibleTargetApplication = 1006;
        public static readonly int ModalDialogIsOpen = 10001;
    }
}
