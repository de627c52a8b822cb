/*
 * Holds one application name, copied as given from the constructor argument into a public field
 * with no null check.
 */
using Qualerex.Infra.Log;
namespace Qualerex.Infra.Util
{
    public class InstanceFilterParamB
    {
        public InstanceFilterParamB(string application_name_)
        {
            application_name = application_name_;
        }
        public string application_name;
    } 
}
