/*
 * Declares a class whose only member is a public parameterless constructor that does nothing.
 */
namespace Qualerex.Infra.Util
{
/******************************************************************************************************************/
/*                            MUtil_System                                                                           */
/*                                                                                                                */
/******************************************************************************************************************/
    public class MUtil_System
    {
        public MUtil_System(){}
    }    

}
