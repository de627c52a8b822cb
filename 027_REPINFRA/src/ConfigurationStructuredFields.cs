namespace REPINFRA
{
    using System.Collections.Generic;
    using System.Drawing;
    using CFGLib.CFGTags;

    /// <summary>
    /// Holder for the structured field settings. Most are read-only, but BracketsStyle,
    /// AllowEmptyWhenTextMustBeChanged and EnableFieldDrawCaching have public setters and can
    /// change after construction.
    /// </summary>
    public class StructuredFieldsConfigurationBase : ConfigurationBase
    {
        #region Public Properties

        #region Configuration
        /// <summary>
        /// Gets whether structured fields are enabled.
        /// </summary>
        public bool EnableStructuredFields { get; protected set; }

        /// <summary>
        /// Gets the field color, used for marking structured field as mandatory.
        /// </summary>
        public Color MandatoryFieldColor { get; protected set; }

        /// <summary>
        /// Gets the field color, used for marking structured field as non-mandatory.
        /// </summary>
        public Color NonMandatoryFieldColor { get; protected set; }

        /// <summary>
        /// Gets the field color, used for marking structured field as mandatory satisfied.
        /// </summary>
        public Color SatisfiedMandatoryFieldColor { get; protected set; }

        /// <summary>
        /// Gets the mapping of field colors used for read only structured fields.
        /// </summary>
        public Dictionary<Color, Color> ReadOnlyFieldColors { get; protected set; }

        /// <summary>
        /// Gets whether to remove Structured Fields from Addendum.
        /// </summary>
        public bool RemoveStructuredFieldsFromAddendum { get; protected set; }

        /// <summary>
        /// Gets the symbol reflecting a structured field that doesn't have its selection made.
        /// </summary>
        public string EmptyFieldSymbol { get; protected set; }

        /// <summary>
        /// Gets whether to position the widget form on double click or as per the settings to set the initial location.
        /// </summary>
        public bool DoubleInputPosition { get; protected set; }

        /// <summary>
        /// Structure fields changes color when get focus if enabled.
        /// </summary>
        public bool ShowActivatedBackground { get; protected set; }

        /// <summary>
        /// Gets whether to use double buffering.
        /// </summary>
        public bool DoubleBuffer { get; protected set; }

        /// <summary>
        /// Gets the style of brackets characters around the structured fields.
        /// </summary>
        public StructuredFieldBracketsStyle BracketsStyle { get; set; }

        /// <summary>
        /// Represent the stream type name to remain only in memory and not as a file (on memory stream type).
        /// </summary>
        public string MemoryOnlyInternalStreamType { get; protected set; }

        /// <summary>
        /// Gets whether Talking fields is active, will read the options value of the current field
        /// </summary>
        public bool IsTalkingFieldsEnabled { get; protected set; }

        /// <summary>
        /// Gets whether the talking fields featuer for voice command purpose is enabled
        /// </summary>
        public bool TalkingFieldsForVoiceCommandNavigation { get; protected set; }

        /// <summary>
        /// Gets whether the use of double dash brackets is enaled for Structured Fields
        /// </summary>
        public bool DashBrackets { get; protected set; }

        /// <summary>
        /// Gets true if the use of thin brackets is enabled for Structured Fields
        /// </summary>
        public bool ThinBrackets { get; protected set; }

        /// <summary>
        /// Gets whether fields activation by using voice commands is possible.
        /// </summary>
        public bool IsPickListVoiceCommandEnabled { get; protected set; }

        /// <summary>
        /// takes the NexFieldPolicy enum value taken from the configuration file
        /// </summary>
        public NextFieldPolicy GoToNextFieldPolicy { get; protected set; }

        /// <summary>
        /// gets the time in miliseconds to disable the UI of the field upon clicking the arrow pane, to avoid wrong option selection.
        /// </summary>
        public int TimeToDisableOptionsUIWhenClicking { get; protected set; }

        /// <summary>
        /// Gets whether automatic migration to structured fields is enabled.
        /// </summary>
        public bool EnableAutomaticMigrationToStructured { get; protected set; }

        /// <summary>
        /// Gets whether show to a user that migration to structured was done
        /// </summary>
        public bool ShowMigrationToStructuredErrorMessage { get; protected set; }


        /// <summary>
        /// Gets whether or not an empty widget can be in a state where text has been changed.
        /// </summary>
        public bool AllowEmptyWhenTextMustBeChanged { get; set; }

        /// <summary>
        /// Gets the seperator to use between 2 field options during the appending of 2 field options in a field.
        /// </summary>
        public string AppendFieldOptionsSeperator { get; protected set; }

        /// <summary>
        /// Gets or sets whether to keep pre-painted widgets in memory for the instance lifetime.
        /// </summary>
        public bool EnableFieldDrawCaching { get; set; }

        /// <summary>
        /// Gets whether to send a notification when options are being entered to the widget.
        /// </summary>
        public bool SendFieldEnteredNotification { get; protected set; }

        /// <summary>
        /// gets whether or not to run the custom code on field options upon auto conversion upon widget deletion
        /// </summary>
        public bool IgnoreFieldsConversionInStructuredField { get; protected set; }

        /// <summary>
        /// Gets whether the Autotext option is enabled
        /// </summary>
        public bool EnableSFAutotextFeature { get; protected set; }

        /// <summary>
        /// Gets whether triple click should select whole field in read only fields
        /// </summary>
        public bool EnableFieldSelectionOnTripleClick { get; protected set; }

        #endregion Configuration
        #endregion Public Properties

        /// <summary>
        /// Basic constructor of StructuredFieldsConfigurationBase class.
        /// </summary>
        public StructuredFieldsConfigurationBase(
            bool bEnableStructuredFields,
            Color cMandatoryFieldColor,
            Color cNonMandatoryFieldColor,
            Color cSatisfiedMandatoryFieldColor,
            Dictionary<Color, Color> dReadOnlyFieldColors,
            bool bRemoveStructuredFieldsFromAddendum,
            string sEmptyFieldSymbol,
            string sFieldOptionsSeperator,
            bool bDoubleInputPosition,
            bool bShowActivatedBackground,
            bool bDoubleBuffer,
            string sMemoryOnlyInternalStreamType,
            bool bIsTalkingFieldsEnabled,
            bool bTalkingFieldsForVoiceCommandNavigation,
            StructuredFieldBracketsStyle bracketsStyle,
            bool bThinBrackets,
            bool bIsPickListVoiceCommandEnabled,
            NextFieldPolicy goToNextFieldPolicy,
            int iTimeToDisableOptionsUIWhenClicking,
            bool bEnableAutomaticMigrationToStructured,
            bool bShowMigrationToStructuredErrorMessage,
            bool bAllowEmptyWhenTextMustBeChanged,
            bool bEnableFieldDrawCaching,
            bool bSendFieldEnteredNotification,
            bool bIgnoreFieldsConversionInStructuredField,
            bool bEnableSFAutotextFeature,
            bool bEnableFieldSelectionOnTripleClick)
        {
            // Many parameters are adjacent bools, so a misordered argument compiles and silently
            // moves a setting.
            this.EnableStructuredFields = bEnableStructuredFields;
            this.MandatoryFieldColor = cMandatoryFieldColor;
            this.NonMandatoryFieldColor = cNonMandatoryFieldColor;
            this.SatisfiedMandatoryFieldColor = cSatisfiedMandatoryFieldColor;
            // The dictionary is stored by reference, and copies made through
            // StructuredFieldsConfiguration share it.
            this.ReadOnlyFieldColors = dReadOnlyFieldColors;
            this.RemoveStructuredFieldsFromAddendum = bRemoveStructuredFieldsFromAddendum;
            this.EmptyFieldSymbol = sEmptyFieldSymbol;
            // sFieldOptionsSeperator is the eighth parameter, right after sEmptyFieldSymbol,
            // although the property is declared much later. Copies must pass it in this slot.
            this.AppendFieldOptionsSeperator = sFieldOptionsSeperator;
            this.DoubleInputPosition = bDoubleInputPosition;
            this.ShowActivatedBackground = bShowActivatedBackground;
            this.DoubleBuffer = bDoubleBuffer;
            this.MemoryOnlyInternalStreamType = sMemoryOnlyInternalStreamType;
            this.IsTalkingFieldsEnabled = bIsTalkingFieldsEnabled;
            this.TalkingFieldsForVoiceCommandNavigation = bTalkingFieldsForVoiceCommandNavigation;
            // bracketsStyle comes before bThinBrackets in the parameter list, and BracketsStyle
            // can be reassigned later through its public setter.
            this.BracketsStyle = bracketsStyle;
            this.ThinBrackets = bThinBrackets;
            this.IsPickListVoiceCommandEnabled = bIsPickListVoiceCommandEnabled;
            this.GoToNextFieldPolicy = goToNextFieldPolicy;
            // Time in milliseconds, stored without a range check. Zero passes through unchanged.
            this.TimeToDisableOptionsUIWhenClicking = iTimeToDisableOptionsUIWhenClicking;
            this.EnableAutomaticMigrationToStructured = bEnableAutomaticMigrationToStructured;
            this.ShowMigrationToStructuredErrorMessage = bShowMigrationToStructuredErrorMessage;
            this.AllowEmptyWhenTextMustBeChanged = bAllowEmptyWhenTextMustBeChanged;
            this.EnableFieldDrawCaching = bEnableFieldDrawCaching;
            this.SendFieldEnteredNotification = bSendFieldEnteredNotification;
            this.IgnoreFieldsConversionInStructuredField = bIgnoreFieldsConversionInStructuredField;
            EnableSFAutotextFeature = bEnableSFAutotextFeature;
            EnableFieldSelectionOnTripleClick = bEnableFieldSelectionOnTripleClick;
        }
    }

    /// <summary>
    /// Adds persistence for a subset of the structured field settings. The other values can only
    /// come in through the constructor.
    /// </summary>
    public abstract class StructuredFieldsConfiguration : StructuredFieldsConfigurationBase
    {
        #region Abstract Write methods
        public abstract void WriteEnableStructuredFields(bool bEnableStructuredFields);

        public abstract void WriteMandatoryFieldColor(Color MandatoryFieldColor);

        public abstract void WriteNonMandatoryFieldColor(Color NonMandatoryFieldColor);

        public abstract void WriteSatisfiedMandatoryFieldColor(Color SatisfiedMandatoryFieldColor);

        public abstract void WriteDoubleInputPosition(bool doubleInputPosition);

        public abstract void WriteShowActivatedBackground(bool showActivatedBackground);

        public abstract void WriteIsTalkingFieldsEnabled(bool isTalkingFieldsEnabled);
        #endregion Abstract Write methods
        /// <summary>
        /// The argument order must match the base constructor's parameter order, with
        /// AppendFieldOptionsSeperator in the eighth slot. The values of the publicly settable
        /// properties are taken as they stand at copy time.
        /// </summary>
        public StructuredFieldsConfiguration(StructuredFieldsConfigurationBase structuredFieldsConfigurationBase) : base(
            structuredFieldsConfigurationBase.EnableStructuredFields,
            structuredFieldsConfigurationBase.MandatoryFieldColor,
            structuredFieldsConfigurationBase.NonMandatoryFieldColor,
            structuredFieldsConfigurationBase.SatisfiedMandatoryFieldColor,
            structuredFieldsConfigurationBase.ReadOnlyFieldColors,
            structuredFieldsConfigurationBase.RemoveStructuredFieldsFromAddendum,
            structuredFieldsConfigurationBase.EmptyFieldSymbol,
            structuredFieldsConfigurationBase.AppendFieldOptionsSeperator,
            structuredFieldsConfigurationBase.DoubleInputPosition,
            structuredFieldsConfigurationBase.ShowActivatedBackground,
            structuredFieldsConfigurationBase.DoubleBuffer,
            structuredFieldsConfigurationBase.MemoryOnlyInternalStreamType,
            structuredFieldsConfigurationBase.IsTalkingFieldsEnabled,
            structuredFieldsConfigurationBase.TalkingFieldsForVoiceCommandNavigation,
            structuredFieldsConfigurationBase.BracketsStyle,
            structuredFieldsConfigurationBase.ThinBrackets,
            structuredFieldsConfigurationBase.IsPickListVoiceCommandEnabled,
            structuredFieldsConfigurationBase.GoToNextFieldPolicy,
            structuredFieldsConfigurationBase.TimeToDisableOptionsUIWhenClicking,
            structuredFieldsConfigurationBase.EnableAutomaticMigrationToStructured,
            structuredFieldsConfigurationBase.ShowMigrationToStructuredErrorMessage,
            structuredFieldsConfigurationBase.AllowEmptyWhenTextMustBeChanged,
            structuredFieldsConfigurationBase.EnableFieldDrawCaching,
            structuredFieldsConfigurationBase.SendFieldEnteredNotification,
            structuredFieldsConfigurationBase.IgnoreFieldsConversionInStructuredField,
            structuredFieldsConfigurationBase.EnableSFAutotextFeature,
            structuredFieldsConfigurationBase.EnableFieldSelectionOnTripleClick)
        { }
    }
}
