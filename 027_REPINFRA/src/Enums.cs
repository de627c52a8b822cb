/*
 * Declares shared enumerations: command codes, profile indexes, bit-combinable dictionary choices,
 * a direction, numbered document fields, application kinds and serialization formats.
 */
using System;

namespace REPINFRA
{
    /// <summary>
    /// Command Type
    /// </summary>
    public enum enCompositeMicCommandType : int
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so RECORD_ON_OFF is 0 and
        /// TOGGLE_RECORDING_MODE is 24; inserting or removing a member shifts every later value.
        /// </summary>
        RECORD_ON_OFF,
        RECORD_DEAD_MAN_SWITCH,
        PLAY_ON_OFF,
        PLAY_DEAD_MAN_SWITCH,
        STOP,
        NOT_USED,
        TOGGLE_APPLICATION,
        TOGGLE_INSERT_OVERWRITE,
        FAST_FORWARD,
        FAST_REWIND,
        NEXT_FIELD,
        PREVIOUS_FIELD,
        SIGN_REPORT,
        SAVE_REPORT,
        SHOW_REPORT_HISTORY,
        TOGGLE_VIEW_MODE,
        INSERT_TEXT_FIELD,
        LOAD_AND_DICTATE,
        CONFIRM,
        SCRATCH_THAT,
        FAST_FORWARD_DEAD_MAN_SWITCH,
        FAST_FORWARD_TOGGLE,
        FAST_REWIND_DEAD_MAN_SWITCH,
        FAST_REWIND_TOGGLE,
        TOGGLE_RECORDING_MODE,
    }

    /// <summary>
    /// Index of a voice profile in the per-profile arrays: fast (not streaming) is 0, slow (streaming) is 1.
    /// </summary>
    public enum enDragonProfileType
    {
        FAST = 0,
        SLOW = 1
    }

    public enum enDictionaryOption
    {
        /// <summary>
        /// Each value is a distinct power of two so options can be OR-ed, e.g. LANGUAGE|CUSTOM is
        /// 9; without a Flags attribute such a combination prints as its number.
        /// </summary>
        LANGUAGE = 1,
        MEDICAL = 2,
        OPEN_OFFICE = 4,
        CUSTOM = 8,
        ALL = 15 //LANGUAGE+MEDICAL+OPEN_OFFICE+CUSTOM        
    }

    public enum enDirection
    {
        Forward, Reverse
    }

    public enum enDocumentField
    {
        /// <summary>
        /// Numbering starts at 3, so the default value 0 matches no named field.
        /// </summary>
        InitialFocusField = 3,
        KeyImages = 4,
        VesselAnalysisReport=5,
        Addendum = 6,
        AddendumInitialFocusField = 7,
    }

    public enum enReportingApplicationType
    {
        recognition,
        typing,
        correction,
        dictation,
        IC
    }

    public enum enSerializeFormat
    {
        String,
        WordML,
        Base64
    }
}
