/*
 * Holds three cursor settings: an on/off switch, a width and a colour. The constructor sets them
 * once, and the protected setters keep them fixed from outside.
 */
using System;
using System.Drawing;

namespace REPINFRA
{
    public class AlternativeCursorConfigurationBase : ConfigurationBase
    {
        #region Public Properties
        public Boolean EnableCursor { get; protected set; }
        public int CursorWidth { get; protected set; }
        public Color CursorColor { get; protected set; }

        #endregion

        #region Public Methods
        /// <summary>
        /// Values are stored as given, so the width is not range-checked.
        /// </summary>
        public AlternativeCursorConfigurationBase(bool bEnableCursor,
            int iCursorWidth, Color cCursorColor)
        {
            EnableCursor = bEnableCursor;
            CursorWidth = iCursorWidth;
            CursorColor = cCursorColor;
        }
        #endregion
    }
}
