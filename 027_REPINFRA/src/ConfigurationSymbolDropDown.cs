/*
 * Holds the symbol drop-down settings: an enable flag, a grid size in symbols across and down, and
 * the symbol strings. The abstract subclass copies them from a base instance.
 */
namespace REPINFRA
{
    using System.Collections.Generic;

    public class SymbolDropDownConfigurationBase : ConfigurationBase
    {
        public bool EnableSymbolDropDown { get; protected set; }
        public int SymbolsInWidth { get; protected set; }
        public int SymbolsInHeight { get; protected set; }
        public List<string> SymbolList { get; protected set; }

        /// <summary>
        /// Width, height and list are stored as given, with no check that the grid matches the list
        /// count. The list reference is shared with the caller and with any copy.
        /// </summary>
        public SymbolDropDownConfigurationBase(bool bEnableSymbolDropDown, int iSymbolsInWidth, int iSymbolsInHeight, List<string> sSymbolList)
        {
            EnableSymbolDropDown = bEnableSymbolDropDown;
            SymbolsInWidth = iSymbolsInWidth;
            SymbolsInHeight = iSymbolsInHeight;
            SymbolList = sSymbolList;
        }
    }

    public abstract class SymbolDropDownConfiguration : SymbolDropDownConfigurationBase
    {
        public SymbolDropDownConfiguration(SymbolDropDownConfigurationBase symbolDropDownConfigurationBase)
            : base(symbolDropDownConfigurationBase.EnableSymbolDropDown,
            symbolDropDownConfigurationBase.SymbolsInWidth,
            symbolDropDownConfigurationBase.SymbolsInHeight,
            symbolDropDownConfigurationBase.SymbolList)
        { }
    }
}
