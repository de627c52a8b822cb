/*
 * Converts color-coding settings between a ColorCodingContainer and a cfg subtree. Read walks the
 * child subtrees in index order, builds one ColorCodingAttributes per usable child, and maps each
 * into a fresh container. Write does the reverse, producing a "map" root with one numbered child
 * per entry. Both sides must agree on the keys area_type, apply, back_color, fore_color, underline
 * and always_apply, and on booleans stored as integers.
 */
using System;
using System.Drawing;
using Qualerex.Infra.Log;
using Qualerex.pacs.cfgbrg;
using REPINFRA;

namespace REPCORE
{
    /// <summary>
    /// This class provides the ability to store and retrieve coloring configuration stuff in cfg: <see cref="ColorCodingContainer"/>.
    /// </summary>
    public class ColorCodingSerializer
    {
        /// <summary>
        /// Used both as the name of the root subtree and as the prefix of each child's name.
        /// </summary>
        private const string ItemName = "map";

        /// <summary>
        /// Reads coloring configuration from cfg and parses it.
        /// </summary>
        /// <param name="colorCodingMapSubTree">the cfg subtree that contains this configuration</param>
        /// <returns>the parsed container</returns>
        public ColorCodingContainer Read(CFG_SubTree_Wrapper colorCodingMapSubTree)
        {
            ColorCodingContainer result = new ();

            // A null subtree yields an empty container rather than an exception, so callers always
            // receive a usable object.
            if (colorCodingMapSubTree.IsNULL())
            {
                Logger.CreateMessage(PkgID.REP).Error("Read root_tree is null, returning default container.");
                return result;
            }

            int numSubTrees = colorCodingMapSubTree.GetSubTreeNum(string.Empty);
            for (int iSubTree = 0; iSubTree < numSubTrees; iSubTree++)
            {
                CFG_SubTree_Wrapper subTree = colorCodingMapSubTree.GetSubTree(string.Empty, iSubTree);
                // A null child is skipped silently, unlike the other skips below, which are
                // logged.
                if (subTree.IsNULL())
                {
                    continue;
                }
                string areaType = subTree.GetValue("area_type");
                if (string.IsNullOrEmpty(areaType))
                {
                    Logger.CreateMessage(PkgID.REP).Error("Read failed to get area_type for item ({0}).", iSubTree);
                    continue;
                }
                // Enum.Parse throws on names that are not members of the enum, so the catch drops
                // just this item and reading continues with the next child.
                ColorCodingAreaType type;
                try
                {
                    type = (ColorCodingAreaType)Enum.Parse(typeof(ColorCodingAreaType), areaType);
                }
                catch (Exception ex)
                {
                    Logger.CreateMessage(PkgID.REP).Error("Read failed to parse area_type for item ({0}).", ex, areaType);
                    continue;
                }
                // Convert.ToBoolean on an int gives true for any nonzero value, so 1, 2 or -1 all
                // enable the flag; the same holds for underline and always_apply.
                bool applyColor = Convert.ToBoolean(subTree.GetIntegerValue("apply"));
                string backColorName = subTree.GetValue("back_color");
                // Both colors are required; if either name is missing, the whole item is dropped,
                // not just the color.
                if (string.IsNullOrEmpty(backColorName))
                {
                    Logger.CreateMessage(PkgID.REP).Error("Read failed to get back_color for item ({0}).", iSubTree);
                    continue;
                }
                Color backColor = Util.CreateColorFromString(backColorName, string.Empty);
                string foreColorName = subTree.GetValue("fore_color");
                if (string.IsNullOrEmpty(foreColorName))
                {
                    Logger.CreateMessage(PkgID.REP).Error("Read failed to get fore_color for item ({0}).", iSubTree);
                    continue;
                }
                Color foreColor = Util.CreateColorFromString(foreColorName, string.Empty);
                bool underline = Convert.ToBoolean(subTree.GetIntegerValue("underline"));
                bool alwaysApply = Convert.ToBoolean(subTree.GetIntegerValue("always_apply"));

                result.Map(new ColorCodingAttributes(type, applyColor, foreColor, backColor, underline, alwaysApply));
            }
            return result;
        }

        /// <summary>
        /// Writes the provided container into cfg.
        /// </summary>
        /// <param name="colorCodingContainer">the container to write</param>
        /// <returns>the built cfg subtree that contains the container</returns>
        public CFG_SubTree_Wrapper Write(ColorCodingContainer colorCodingContainer)
        {
            CFG_SubTree_Wrapper result = new (ItemName);
            var colorCodingMap = colorCodingContainer.GetBindingList();
            for (int i = 0; i < colorCodingMap.Count; i++)
            {
                var colorCodingAttributes = colorCodingMap[i];
                // The one-based index is padded to four digits, so i=0 gives "map0001" and i=11
                // gives "map0012"; past 9999 the number simply grows wider.
                CFG_SubTree_Wrapper itemSubTree = new (string.Format("{0}{1:D4}", ItemName, i + 1));
                itemSubTree.SetIntegerValue("apply", Convert.ToInt32(colorCodingAttributes.ApplyColor));
                itemSubTree.SetValue("area_type", colorCodingAttributes.AreaType.ToString());
                // Color.Name gives the known color's name, or a hex ARGB string for colors that
                // have no name.
                itemSubTree.SetValue("back_color", colorCodingAttributes.BackColor.Name);
                itemSubTree.SetValue("fore_color", colorCodingAttributes.ForeColor.Name);
                itemSubTree.SetIntegerValue("underline", Convert.ToInt32(colorCodingAttributes.Underline));
                itemSubTree.SetIntegerValue("always_apply", Convert.ToInt32(colorCodingAttributes.AlwaysApplyColor));

                // Child names are unique per index, so in practice each entry is added rather than
                // replacing an earlier one.
                _ = result.AddOrReplaceSubTree(itemSubTree);
            }
            return result;
        }
    }
}
