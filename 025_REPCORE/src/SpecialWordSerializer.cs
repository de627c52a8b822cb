/*
 * Loads special-word definitions (word, optional color, case flag, scope) from the configuration
 * into a REPINFRA.SpecialWordContainer, and turns the container's user-level words back into a new
 * configuration subtree. Read takes its defaults from one root subtree, then walks the
 * special_words subtree under each editor path in the given order. It merges everything into one
 * set keyed by the word ignoring case, so the first definition of a word wins and later ones are
 * only logged. Write numbers the items and stores each color by known-color name when one matches,
 * otherwise by the color's string form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using Qualerex.pacs.cfgbrg;
using Qualerex.Infra.Log;

namespace REPCORE
{
    public class SpecialWordSerializer
    {
        /// <summary>
        /// Transparency used when the configured level is missing or outside 1 to 254.
        /// </summary>
        private static readonly Int32 DEFAULT_COLOR_TRANSPARENCY = 60;

        /// <summary>
        /// A null root subtree yields an empty default container; otherwise missing editor subtrees
        /// and items without a word are skipped one by one, so a bad entry never fails the whole
        /// read.
        /// </summary>
        public REPINFRA.SpecialWordContainer Read(CFG_SubTree_Wrapper specialWordsSubTree, string[] editorSubTreePaths, REPINFRA.ICFGManager cfgManager)
        {
            if (specialWordsSubTree.IsNULL())
            {
                Qualerex.Infra.Log.Logger.CreateMessage(
                PkgID.REP,
                "V:\\mp\\mp\\src\\REPCORE\\EditorConfiguration\\SpecialWordSerializer.cs",
                39,
                "Read").Error("Read specialWordsSubTree is null, returning default container.");
                return new REPINFRA.SpecialWordContainer();
            }

            Int32 defaultColorTransparency = specialWordsSubTree.GetIntegerValue("color_transparency_level", DEFAULT_COLOR_TRANSPARENCY);
            // Keeps only 1 to 254: a configured 0 or 255 both fall back to 60, while 254 is kept
            // as is.
            if (defaultColorTransparency >= 255 || defaultColorTransparency < 1)
                defaultColorTransparency = DEFAULT_COLOR_TRANSPARENCY;

            // The nested comparer makes Add reject a word that differs only in letter case from
            // one already read, whatever either word's is_case_sensitive flag says.
            ISet<REPINFRA.SpecialWord> specialWordList = new HashSet<REPINFRA.SpecialWord>(new SpecialWordsEqualityComparer());

            foreach (var configurationFile in editorSubTreePaths)
            {
                CFG_SubTree_Wrapper specialWordsCfgRootSubTree = cfgManager.GetCFGSubTree(configurationFile, "special_words");
                if (specialWordsCfgRootSubTree.IsNULL())
                {
                    Qualerex.Infra.Log.Logger.CreateMessage(
                    PkgID.REP,
                    "V:\\mp\\mp\\src\\REPCORE\\EditorConfiguration\\SpecialWordSerializer.cs",
                    54,
                    "Read").Debug("subtree '{0}' could not be found...", configurationFile + "\\special_words");
                    continue;
                }

                // Get number of special words
                Int32 specialWordNum = specialWordsCfgRootSubTree.GetSubTreeNum(string.Empty);
                for (Int32 sw = 0; sw < specialWordNum; sw++)
                {
                    Boolean isAdd = true;
                    // Get subtree
                    CFG_SubTree_Wrapper specialWordCfgSubTree = specialWordsCfgRootSubTree.GetSubTree(string.Empty, sw);
                    if (specialWordCfgSubTree.IsNULL())
                        continue;

                    // Get word
                    String wordStr = specialWordCfgSubTree.GetValue("word");
                    if (String.IsNullOrEmpty(wordStr))
                    {
                        Qualerex.Infra.Log.Logger.CreateMessage(
                            PkgID.REP,
                            "V:\\mp\\mp\\src\\REPCORE\\EditorConfiguration\\SpecialWordSerializer.cs",
                            68,
                            "Read").Error("Read failed to get word for item ({0}).", sw);
                        continue;
                    }

                    // Get color
                    Color? wordColor = null;
                    String wordColorStr = specialWordCfgSubTree.GetValue("color");
                    String wordScope = specialWordCfgSubTree.GetValue("Scope");
                    REPINFRA.ConfigurationLevel wordConfigLevel;

                    // Matching is exact and case-sensitive, so a missing Scope or a value such as
                    // "user" falls through to SYSTEM.
                    switch (wordScope)
                    {
                        case "User":
                            wordConfigLevel = REPINFRA.ConfigurationLevel.USER;
                            break;
                        case "Group":
                            wordConfigLevel = REPINFRA.ConfigurationLevel.GROUP;
                            break;
                        default:
                            wordConfigLevel = REPINFRA.ConfigurationLevel.SYSTEM;
                            break;
                    }

                    //check that user is not trying to modify default setting (delete custom color )
                    //scope is User and color is empty
                    if (wordConfigLevel == REPINFRA.ConfigurationLevel.USER && string.IsNullOrEmpty(wordColorStr))
                    {
                        // The word is still added with this flag cleared, so it takes its slot in
                        // the set and blocks any later definition of the same word coming from the
                        // remaining paths.
                        isAdd = false;
                    }

                    if (!String.IsNullOrEmpty(wordColorStr))
                    {
                        wordColor = REPINFRA.Util.CreateColorFromString(wordColorStr, String.Empty);
                        // Get transparency
                        Int32 colorTransparency = specialWordCfgSubTree.GetIntegerValue("color_transparency_level", 0);
                        if (colorTransparency >= 255 || colorTransparency < 1)
                            colorTransparency = defaultColorTransparency;
                    }

                    // Any nonzero is_case_sensitive value means true; a missing key reads as 0, so
                    // words are case-insensitive by default.
                    Boolean isCaseSensitive = Convert.ToBoolean(specialWordCfgSubTree.GetIntegerValue("is_case_sensitive", 0));

                    // Add returns false for a duplicate and leaves the earlier entry untouched,
                    // which is why paths earlier in editorSubTreePaths take precedence.
                    if (!specialWordList.Add(new REPINFRA.SpecialWord(wordStr, wordColor, isCaseSensitive, wordConfigLevel, isAdd)))
                    {
                        Qualerex.Infra.Log.Logger.CreateMessage(
                            PkgID.REP,
                            "V:\\mp\\mp\\src\\REPCORE\\EditorConfiguration\\SpecialWordSerializer.cs",
                            110,
                            "Read").Debug("The word '{0}' was already defined. continue...", wordStr);
                    }
                }
            }

            // Yellow serves both as the value when default_color is absent and as the fallback
            // passed to the color parser.
            Color defaultReportEditorWordColor = REPINFRA.Util.CreateColorFromString(specialWordsSubTree.GetValue("default_color", "Yellow"), "Yellow");

            return new REPINFRA.SpecialWordContainer(specialWordList, defaultReportEditorWordColor, defaultColorTransparency);
        }

        /// <summary>
        /// Walks the KnownColor enum in declaration order and returns the name of the first entry
        /// whose ARGB value equals the given color, regardless of how that color was created;
        /// returns null when none matches, which Write uses to switch to the string form.
        /// </summary>
        public String getColorName(Color color)
        {
            String colorName = null;
            System.Collections.IList colorsNames = Enum.GetValues(typeof(KnownColor));
            for (int i = 0; i < colorsNames.Count; i++)
            {
                Color knownColor = Color.FromKnownColor((KnownColor)colorsNames[i]);

                if (color.ToArgb() == knownColor.ToArgb())
                {
                    colorName = knownColor.Name.ToString();
                    break;
                }
            }
            return colorName;
        }

        /// <summary>
        /// Only the container's USER-level words are written, whatever configurationLevel is; that
        /// parameter only decides whether each item is tagged with Scope User. The built subtree is
        /// returned to the caller rather than stored here.
        /// </summary>
        public CFG_SubTree_Wrapper Write(REPINFRA.SpecialWordContainer specialWordContainer, String specialWordContainerSubTreeBasePath, String sUserName, String sGroupName, REPINFRA.ConfigurationLevel configurationLevel, REPINFRA.ICFGManager cfgManager)
        {
            CFG_SubTree_Wrapper specialWordsCfgRootSubTree = new CFG_SubTree_Wrapper("special_words");
            List<REPINFRA.SpecialWord> levelSpecialWordList = specialWordContainer.getLevelSpecialWords(REPINFRA.ConfigurationLevel.USER);

            for (int ws = 0; ws < levelSpecialWordList.Count; ws++)
            {
                // Item names are 1-based and zero-padded to four digits: ws 0 gives word0001, ws
                // 11 gives word0012.
                String itemName = String.Format("word{0:D4}", ws + 1);
                CFG_SubTree_Wrapper specialWordCfgSubTree = new CFG_SubTree_Wrapper(itemName);

                // Add the word
                specialWordCfgSubTree.SetValue("word", levelSpecialWordList[ws].Word.ToString());

                // Add the "User" level
                switch (configurationLevel)
                {
                    
                    // Only USER tags the item, matching the "User" case Read checks when it maps
                    // Scope back to a configuration level.
                    case REPINFRA.ConfigurationLevel.USER:
                        specialWordCfgSubTree.SetValue("Scope", "User");
                        break;

                    //Nothing to save, because the word belongs to highest scopes, so setting at current lowers scopes
                    //even with color have no meening, because this hightest levels override color of current scope(if any)
                    case REPINFRA.ConfigurationLevel.GROUP:
                    case REPINFRA.ConfigurationLevel.SYSTEM:
                    default:
                        break;
                }

                // Add the special word's color
                if (levelSpecialWordList[ws].Color != null)
                {
                    String colorValue = getColorName( (Color)levelSpecialWordList[ws].Color);
                    if (!String.IsNullOrEmpty(colorValue))
                    {// we've found the colorname in existing lists
                        specialWordCfgSubTree.SetValue("color", colorValue);
                    }
                    else
                    {// save the color in ARGB mode
                        // Reached when getColorName returned null, that is, no known color has the
                        // same ARGB value; the nullable's ToString gives the underlying Color's
                        // string form.
                        specialWordCfgSubTree.SetValue("color", levelSpecialWordList[ws].Color.ToString());

                    }
                }

                // Items go under the root in list order, each with its own numbered name.
                specialWordsCfgRootSubTree.AddOrReplaceSubTree(specialWordCfgSubTree, string.Empty);
            }

            return specialWordsCfgRootSubTree;
        }

        private class SpecialWordsEqualityComparer : IEqualityComparer<REPINFRA.SpecialWord>
        {
            public bool Equals(REPINFRA.SpecialWord x, REPINFRA.SpecialWord y)
            {
                // Compares lower-cased text, so "Tumor" and "tumor" count as one word; GetHashCode
                // lower-cases the same way so that equal words produce equal hashes.
                return x.Word.ToLower() == y.Word.ToLower();
            }

            public int GetHashCode(REPINFRA.SpecialWord specialWord)
            {
                return specialWord.Word.ToLower().GetHashCode();
            }
        }
    }
}
