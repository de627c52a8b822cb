using System.Collections.Generic;
using LOG = Qualerex.Infra.Log.Logger;
using ERR = Qualerex.Infra.Log.Logger;
using PkgID = Qualerex.Infra.Log.PkgID;

namespace REPCORE
{
    //a list of synonym tables whose conditions must be mutually-exclusive
    public class ConditionedSynonymTable : List<KeyValuePair<TemplateConditionList, SynonymTable>>
    {
        
    }
}
