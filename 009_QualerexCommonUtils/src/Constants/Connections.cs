/*
 * Holds the names of environment variables and fixed string values that the program's connection
 * setup code refers to.
 */
namespace Qualerex.Common.Utils.Constants
{
    public static class Connections
    {
        public const string APPLICATION_TYPE_VARIABLE = "DBCONN_APPLICATION_TYPE";
        public const string WALLET_APP_POSTFIX_VARIABLE = "WALLET_APP_POSTFIX";
        public const string WALLET_APP_POSTFIX = "_app";
        public const string MEDILINK = "medilink";
        public const string AUTOROUTER = "autorouter";
    }
}
