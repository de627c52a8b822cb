// Stand-in for the viewer's UTL2Lib type library: the context interface and its creatable class.
namespace UTL2Lib
{
    public interface UTL2_IContext
    {
    }

    public class UTL2_ContextClass : UTL2_IContext
    {
    }
}
