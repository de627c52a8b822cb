/*
 * InitializeConn calls Module1.GetStateCode, ResetState2 and ClearState in that order, on every
 * call.
 */
using System.Windows.Forms;

namespace Infra
{
    public class ProcessHelper
    {
        public static void InitializeConn()
        {
            Module1.GetStateCode();
            Module1.ResetState2();
            Module1.ClearState();
        }
    }
}
