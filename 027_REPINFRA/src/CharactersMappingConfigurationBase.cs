/*
 * Pairs a replacement on/off switch with an int-to-int mapping table, both set once by the
 * constructor.
 */
using System;
using System.Collections.Generic;

namespace REPINFRA
{
    public class CharactersMappingConfigurationBase : ConfigurationBase
    {
        #region  Public Properties

        public Boolean EnableCharReplacement { get; protected set; }

        public Dictionary<int, int> CharMappingTable { get; protected set; }

        #endregion

        #region Public Methods
        public CharactersMappingConfigurationBase(Boolean bEnableCharReplacement,
            Dictionary<int, int> dCharMappingTable)
        {
            EnableCharReplacement = bEnableCharReplacement;
            // The dictionary is stored by reference, so later changes the caller makes to it show
            // through here.
            CharMappingTable = dCharMappingTable;
        }
        #endregion
    }
}
