// Stand-in for the viewer's ICN type library: the phase of a user operation that the session log records.
namespace ICN
{
    public enum OPERATIONS
    {
        Pre = 0,
        Post = 1
    }
}
