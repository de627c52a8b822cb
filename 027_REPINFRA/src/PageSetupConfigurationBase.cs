/*
 * Holds four margins, paper width and height as ints, plus a flag, all set at construction.
 */
using System;

namespace REPINFRA
{
    public class PageSetupConfigurationBase : ConfigurationBase
    {
        #region Public Properties
        public int MarginsTop { get; protected set; }

        public int MarginsBottom { get; protected set; }

        public int MarginsLeft { get; protected set; }

        public int MarginsRight { get; protected set; }

        public int PaperWidth { get; protected set; }

        public int PaperHeight { get; protected set; }

        public bool UseCFGMargins { get; protected set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Values are stored without range checks, so negative margins or margins wider than the
        /// paper pass through unchanged. The flag is the last argument, after the six ints.
        /// </summary>
        public PageSetupConfigurationBase(int iMarginsTop,
            int iMarginsBottom,
            int iMarginsLeft,
            int iMarginsRight,
            int iPaperWidth,
            int iPaperHeight,
            Boolean bUseCFGMargins)
        {
            MarginsTop = iMarginsTop;
            MarginsBottom = iMarginsBottom;
            MarginsLeft = iMarginsLeft;
            MarginsRight = iMarginsRight;
            PaperWidth = iPaperWidth;
            PaperHeight = iPaperHeight;
            UseCFGMargins = bUseCFGMargins;
        }
        #endregion
    }
}
