/*
 * Keeps color settings for each area of report text, keyed by area type, and loads and saves them
 * through a CFGLib configuration tree. ColorCodingAttributes describes one area.
 * ColorCodingContainer maps each area type to at most one attributes object, and its default
 * constructor fills in built-in values. ColorCodingSerializer reads config entries on top of those
 * defaults, and writes a container back as numbered entries under a "map" key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using Infra;
using CFGLib;

namespace REPINFRA
{
    #region Color Coding attributes
    public class ColorCodingAttributes
    {
        ColorCodingAreaType m_areaType;
        Boolean m_bApplyColor;
        Color m_foreColor;
        Color m_backColor;
        Boolean m_bUnderline;
        Boolean m_bAlwaysApplyColor;

        /// <summary>
        /// Sets the four basic values through the shorter constructor, then sets underline and
        /// always-apply; the shorter constructor leaves both of these false.
        /// </summary>
        public ColorCodingAttributes(ColorCodingAreaType areaType, Boolean bApplyColor, Color foreColor, Color backColor, Boolean bUnderline, Boolean bAlwaysApplyColor)
            : this(areaType, bApplyColor, foreColor, backColor)
        {
            m_bUnderline = bUnderline;
            m_bAlwaysApplyColor = bAlwaysApplyColor;
        }
        public ColorCodingAttributes(ColorCodingAreaType areaType, Boolean bApplyColor, Color foreColor, Color backColor)
        {
            m_areaType = areaType;
            m_bApplyColor = bApplyColor;
            m_foreColor = foreColor;
            m_backColor = backColor;
        }
        public ColorCodingAreaType AreaType { get { return m_areaType; } }
        public Boolean ApplyColor { get { return m_bApplyColor; } set { m_bApplyColor = value; } }
        public Color ForeColor { get { return m_foreColor; } set { m_foreColor = value; } }
        public Color BackColor { get { return m_backColor; } set { m_backColor = value; } }
        public Boolean Underline { get { return m_bUnderline; } set { m_bUnderline = value; } }
        public Boolean AlwaysApplyColor { get { return m_bAlwaysApplyColor; } set { m_bAlwaysApplyColor = value; } }
        /// <summary>
        /// This text, which the Map debug log uses, leaves out Underline and AlwaysApplyColor.
        /// </summary>
        public override string ToString()
        {
            return string.Format("AreaType={0} ApplyColor={1}, ForeColor={2}, BackColor={3}", AreaType, ApplyColor, ForeColor, BackColor);
        }
    }

    public class ColorCodingContainer
    {
        /// <summary>
        /// Holds one entry per area type; Map replaces any earlier entry for the same area, so the
        /// last one mapped wins.
        /// </summary>
        Dictionary<ColorCodingAreaType, ColorCodingAttributes> m_map;
        /// <summary>
        /// Sets nine area types, all with coloring on. Text colors are black except for dictated
        /// text (dark blue) and typed text (dark red), and the three replaced-field areas share a
        /// light cyan background.
        /// </summary>
        public ColorCodingContainer()
        {
            Log.Debug(PackageID.REPINFRA_MISC, "ColorCodingContainer default ctor.");

            m_map = new Dictionary<ColorCodingAreaType, ColorCodingAttributes>();
            Map(new ColorCodingAttributes(ColorCodingAreaType.AREA_TEMPLATE, true, Color.Black, Color.LightGray));
            Map(new ColorCodingAttributes(ColorCodingAreaType.AREA_AUTOTEXT, true, Color.Black, Color.LightGreen));
            Map(new ColorCodingAttributes(ColorCodingAreaType.AREA_MANDATORY_FIELD, true, Color.Black, Color.OrangeRed));
            Map(new ColorCodingAttributes(ColorCodingAreaType.AREA_DEFAULT_FIELD, true, Color.Black, Color.LightSkyBlue));
            Map(new ColorCodingAttributes(ColorCodingAreaType.AREA_DICTATED_TEXT, true, Color.DarkBlue, Color.LightGray));
            Map(new ColorCodingAttributes(ColorCodingAreaType.AREA_TYPED_TEXT, true, Color.DarkRed, Color.LightGray));
            Map(new ColorCodingAttributes(ColorCodingAreaType.AREA_REPLACED_DATA_FIELD, true, Color.Black, Color.LightCyan));
            Map(new ColorCodingAttributes(ColorCodingAreaType.AREA_REPLACED_DICOM_FIELD, true, Color.Black, Color.LightCyan));
            Map(new ColorCodingAttributes(ColorCodingAreaType.AREA_REPLACED_SR_FIELD, true, Color.Black, Color.LightCyan));

            Log.Debug(PackageID.REPINFRA_MISC, "ColorCodingContainer default exit.");
        }
        /// <summary>
        /// Builds only from the given list and adds no defaults, so GetAttributes returns null for
        /// any area type missing from the list. If the list holds two items for one area, the later
        /// item is kept.
        /// </summary>
        public ColorCodingContainer(BindingList<ColorCodingAttributes> lstAttributes)
        {
            Log.Debug(PackageID.REPINFRA_MISC, "ColorCodingContainer ctor (from list).");
            m_map = new Dictionary<ColorCodingAreaType, ColorCodingAttributes>();
            foreach (ColorCodingAttributes attributes in lstAttributes)
            {
                Map(attributes);
            }
            Log.Debug(PackageID.REPINFRA_MISC, "ColorCodingContainer ctor exit.");
        }
        /// <summary>
        /// Stores the object reference itself, so later changes made through its setters show up in
        /// the container.
        /// </summary>
        public void Map(ColorCodingAttributes attributes)
        {
            Log.Debug(PackageID.REPINFRA_MISC, string.Format("Map attributes({0}).", attributes));
            m_map[attributes.AreaType] = attributes;
        }
        /// <summary>
        /// Returns null, rather than throwing, for an area type that was never mapped.
        /// </summary>
        public ColorCodingAttributes GetAttributes(ColorCodingAreaType areaType)
        {
            ColorCodingAttributes colorCodingAttributes;
            if (m_map.TryGetValue(areaType, out colorCodingAttributes))
                return colorCodingAttributes;
            else
                return null;
        }
        /// <summary>
        /// Returns a new list holding the same attributes objects. Editing an item changes the
        /// container, but adding or removing list items does not. The order follows Dictionary
        /// enumeration, which Dictionary does not guarantee.
        /// </summary>
        public BindingList<ColorCodingAttributes> GetBindingList()
        {
            Log.Debug(PackageID.REPINFRA_MISC, "GetBindingList started.");

            BindingList<ColorCodingAttributes> lstAttributes = new BindingList<ColorCodingAttributes>();
            foreach (KeyValuePair<ColorCodingAreaType, ColorCodingAttributes> kvp in m_map)
            {
                lstAttributes.Add(kvp.Value);
            }

            Log.Debug(PackageID.REPINFRA_MISC, "GetBindingList exit.");
            return lstAttributes;

        }
    }

    #endregion // Color Coding attributes
    #region Color Coding serializer
    public class ColorCodingSerializer
    {
        /// <summary>
        /// Starts from the default container, so a null tree, a missing map key or any skipped
        /// entry leaves the built-in values in place. Each valid entry replaces the default for its
        /// own area.
        /// </summary>
        public ColorCodingContainer Read(CFG_ITree root_tree)
        {
            ColorCodingContainer container = new ColorCodingContainer();

            if (root_tree == null)
            {
                Log.Error(PackageID.REPINFRA_MISC, string.Format("Read root_tree is null, returning default container."));
                return container;
            }

            CFG_ITree maps_tree = root_tree.get_SubTree("map");
            if (maps_tree == null)
            {
                Log.Error(PackageID.REPINFRA_MISC, string.Format("Read map_tree is null, returning default container."));
                return container;
            }

            int num = maps_tree.get_SubTreeNum(string.Empty);
            // Entries are visited by index. A null child is passed over without logging, while a
            // child with a missing or bad value is logged and skipped.
            for (int ii = 0; ii < num; ii++)
            {
                CFG_ITree tree = maps_tree.get_SubTrees(string.Empty, ii);
                if (tree != null)
                {
                    string sArea = tree.get_Value("area_type");
                    if (string.IsNullOrEmpty(sArea))
                    {
                        Log.Error(PackageID.REPINFRA_MISC, string.Format("Read failed to get area_type for item ({0}).", ii));
                        continue;
                    }
                    ColorCodingAreaType areaType;
                    try
                    {
                        // Enum.Parse is case-sensitive here, so "area_template" fails and the
                        // entry is skipped. A numeric string parses even if it names no defined
                        // member.
                        areaType = (ColorCodingAreaType)Enum.Parse(typeof(ColorCodingAreaType), sArea);
                    }
                    catch (Exception e)
                    {
                        Log.Error(PackageID.REPINFRA_MISC, string.Format("Read failed to parse area_type for item ({0}).", sArea), e);
                        continue;
                    }

                    // When "apply" is absent it defaults to 0, so coloring comes out off; any
                    // nonzero value gives true (for example, 2 becomes true).
                    Boolean bApply = Convert.ToBoolean(tree.get_DefaultIntValue("apply", 0));

                    // Both colors are required. An entry missing either one is dropped entirely,
                    // so that area keeps its default fore and back colors.
                    string sBackColor = tree.get_Value("back_color");
                    if (string.IsNullOrEmpty(sBackColor))
                    {
                        Log.Error(PackageID.REPINFRA_MISC, string.Format("Read failed to get back_color for item ({0}).", ii));
                        continue;
                    }
                    Color backColor = Util.CreateColorFromString(sBackColor, string.Empty);

                    string sForeColor = tree.get_Value("fore_color");
                    if (string.IsNullOrEmpty(sForeColor))
                    {
                        Log.Error(PackageID.REPINFRA_MISC, string.Format("Read failed to get fore_color for item ({0}).", ii));
                        continue;
                    }
                    Color foreColor = Util.CreateColorFromString(sForeColor, string.Empty);

                    // Only the area, apply flag and two colors come from config; underline and
                    // always-apply are left false.
                    container.Map(new ColorCodingAttributes(areaType, bApply, foreColor, backColor));
                }
            }
            return container;

        }

        /// <summary>
        /// Each container entry becomes one child tree named map0001, map0002 and so on, in the
        /// order GetBindingList returns them. Underline and always-apply are not written.
        /// </summary>
        public void Write(string path, ColorCodingContainer colorCodingContainer)
        {
            CFG_ITree root_tree = new CFG_SubTreeClass();
            root_tree.InitEmptyTree();
            root_tree.RenameKey(string.Empty, "map");

            BindingList<ColorCodingAttributes> lstColorCodingAttributes = colorCodingContainer.GetBindingList();
            for (int ii = 0; ii < lstColorCodingAttributes.Count; ii++)
            {
                ColorCodingAttributes colorCodingAttributes = lstColorCodingAttributes[ii];

                CFG_ITree maps_tree = new CFG_SubTreeClass();
                maps_tree.InitEmptyTree();
                // D4 pads the 1-based index to four digits, so the third entry becomes map0003.
                maps_tree.RenameKey(string.Empty, string.Format("map{0:D4}", ii + 1));
                
                maps_tree.set_IntValue("apply", Convert.ToInt32(colorCodingAttributes.ApplyColor));
                maps_tree.set_Value("area_type", colorCodingAttributes.AreaType.ToString());
                // Color.Name gives the known name for a named color (for example, LightGray) and
                // an ARGB hex string for any other color. Read turns it back into a Color through
                // Util.CreateColorFromString.
                maps_tree.set_Value("back_color", colorCodingAttributes.BackColor.Name);
                maps_tree.set_Value("fore_color", colorCodingAttributes.ForeColor.Name);

                root_tree.AddOrReplaceSubTree(string.Empty, maps_tree);

            }
            // The built tree is passed to a new CFG_CFGClass instance under the given path through
            // AddOrReplaceSubTree.
            CFG_ITree cfg_tree = new CFG_CFGClass();
            cfg_tree.AddOrReplaceSubTree(path, root_tree);

        }
    }
    #endregion // Color Coding serializer
}
