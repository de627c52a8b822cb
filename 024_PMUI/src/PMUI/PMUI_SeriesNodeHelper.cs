/*
 * Turns image-count fields of a series node into localized display text and passes every other tag
 * to the common base helper. The two plain count tags and the "_INCL_PR" tag read the same kind of
 * number but fill it into different general-string templates.
 */
using System;

using LNGM;
using PM;

namespace PMUI
{
    internal class PMUI_SeriesNodeHelper :COMMON.Common_SeriesNodeHelper
    {

        public override object GetFormattedValue(string sTag, PM.PM_BaseNodeBindingWrapper pNode)
        {
            object vRet = "";
            string sText;
            switch (sTag)
            {
                case "NUMBER_OF_SERIES_RELATED_IMAGES":
                case "NUMBER_OF_IMAGES_IN_A_GROUP":
                    // The tag string is also the field name, read at index 0.
                    sText = pNode.GetField((string)sTag, 0);
                    // An empty field stays empty rather than being formatted, so a node with no
                    // count shows no label at all.
                    if (!sText.Equals(""))
                        sText = String.Format(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_IMG"), sText);
                    vRet = sText;
                    break;
                case "NUMBER_OF_IMAGES_IN_A_GROUP_INCL_PR":
                    // This tag has no field of its own: it reads the same group count as
                    // NUMBER_OF_IMAGES_IN_A_GROUP, and only the template differs.
                    sText = pNode.GetField("NUMBER_OF_IMAGES_IN_A_GROUP", 0);
                    if (!sText.Equals(""))
                        sText = String.Format(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_IMG_INCLUDE_PR"), sText);
                    vRet = sText;
                    break;
                default:
                    // calling to base for all other tags
                    vRet = base.GetFormattedValue(sTag, pNode);
                    break;
            }
            return vRet;
        }
    }

}
