/*
 * Declares an empty utility class whose only member is a constructor that does nothing.
 */
namespace Talredex {

    public class WND_Utils
    {
        public WND_Utils()
        {

        }
    }
}
