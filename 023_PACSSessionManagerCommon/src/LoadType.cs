/*
 * String constants naming load modes, usable in comparisons and switch cases; each value equals
 * its constant's name, e.g. LoadXDS is "LoadXDS".
 */
using PACS.SessionManager.Common;
using System;

namespace PACS.SessionManager.Common
{
    public static class LoadType
    {
        public const String LoadStudy = "LoadStudy";
        public const String AddImages = "AddImages";
        public const String DictateOnly = "DictateOnly";
        public const String LoadAndDictate = "LoadAndDictate";
        public const String LoadXDS = "LoadXDS";
    }

}
