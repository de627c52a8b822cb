/*
 * Holds colour-coding settings that the constructor sets: a container object, three colours, an
 * enum choice and six flags. Only ApplyColorCoding has a public setter. Any holder of an instance
 * can switch it at runtime, while every other value stays as constructed unless a subclass changes
 * it.
 */
using System;
using System.Drawing;

namespace REPINFRA
{
    public class ColorCodingConfigurationBase : ConfigurationBase
    {
        #region Public Properties

        public ColorCodingContainer ColorCodingContainer { get; protected set; }

        /// <summary>
        /// This is the one property here that anyone can set. Readers see whatever the last caller
        /// assigned, which may differ from the constructor argument.
        /// </summary>
        public Boolean ApplyColorCoding { get; set; }

        public Color NeutralBackgroundColor { get; protected set; }

        public Color NeutralTextColor { get; protected set; }

        public Boolean AlwaysApplyNeutralColors { get; protected set; }

        public Boolean AlwaysRemoveColorsOnSign { get; protected set; }

        public Boolean ChangeBackgroundDuringRecord { get; protected set; }

        public Boolean RemoveColorsFromOtherUserDraft { get; protected set; }

        public enSelectionBackgroundColor InverseSelectionBackgroundColor { get; protected set; }

        public Color RecordingBackgroundColor { get; protected set; }

        public Boolean ExtendUndo { get; protected set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// There are eleven positional arguments, three of type Color and six Boolean, so a swapped
        /// pair compiles silently. Values are stored without any checks.
        /// </summary>
        public ColorCodingConfigurationBase(ColorCodingContainer oColorCodingContainer,
            Boolean bApplyColorCoding,
            Color cNeutralBackgroundColor,
            Color cNeutralTextColor,
            Boolean bAlwaysApplyNeutralColors,
            Boolean bAlwaysRemoveColorsOnSign,
            Boolean bChangeBackgroundDuringRecord,
            Boolean bRemoveColorsFromOtherUserDraft,
            enSelectionBackgroundColor eInverseSelectionBackgroundColor,
            Color cRecordingBackgroundColor,
            Boolean bExtendUndo)
        {
            // The container is kept as passed, and null is accepted.
            ColorCodingContainer = oColorCodingContainer;
            ApplyColorCoding = bApplyColorCoding;
            NeutralBackgroundColor = cNeutralBackgroundColor;
            NeutralTextColor = cNeutralTextColor;
            AlwaysApplyNeutralColors = bAlwaysApplyNeutralColors;
            AlwaysRemoveColorsOnSign = bAlwaysRemoveColorsOnSign;
            ChangeBackgroundDuringRecord = bChangeBackgroundDuringRecord;
            RemoveColorsFromOtherUserDraft = bRemoveColorsFromOtherUserDraft;
            InverseSelectionBackgroundColor = eInverseSelectionBackgroundColor;
            RecordingBackgroundColor = cRecordingBackgroundColor;
            ExtendUndo = bExtendUndo;
        }
        #endregion
    }
}
