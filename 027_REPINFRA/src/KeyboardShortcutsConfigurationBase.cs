/*
 * Defines one keyboard shortcut configuration, set once through a thirty-six-parameter
 * constructor. Each action has a chosen Keys value, and each action except ChangeLanguageShortcut
 * also has a String[] list of allowed shortcuts. The structured and append field-option entries
 * each add a modifier key, a chosen FieldOptionShortcutType and an array of allowed types. Arrays
 * are stored by reference, so later changes the caller makes to them appear here. Setters are
 * protected, so values change only inside a subclass.
 */
using System;
using System.Windows.Forms;


namespace REPINFRA
{
    public class KeyboardShortcutsConfigurationBase : ConfigurationBase
    {
        #region Properties

        /// <summary>
        /// A plain Boolean that is stored as given.
        /// </summary>
        public bool CtrlAltPassedToTX { get; protected set; }

        /// <summary>
        /// Keys is a flags enum, so one value can combine a key code with modifiers, for example
        /// Keys.Control | Keys.N.
        /// </summary>
        public Keys NextFieldShortcut { get; protected set; }

        public Keys PreviousFieldShortcut { get; protected set; }

        public Keys SelectNextWordShortcut { get; protected set; }

        public Keys SelectPreviousWordShortcut { get; protected set; }

        public Keys InsertPriorsShortcut { get; protected set; }

        public Keys NewLineShortcut { get; protected set; }

        public Keys ToggleEditorShortcut { get; protected set; }

        public Keys HyperlinkToLastBookmarkShortcut { get; protected set; }

        public Keys HyperlinkToLastPriorShortcut { get; protected set; }

        public Keys RecordShortcut { get; protected set; }

        public Keys ScratchThatShortcut { get; protected set; }

        /// <summary>
        /// The two field-option modifier properties are Keys values that stand beside a separate
        /// FieldOptionShortcutType. They are stored independently.
        /// </summary>
        public Keys StructuredFieldOptionShortcutModifier { get; protected set; }

        public Keys AppendFieldOptionShortcutModifier { get; protected set; }

        public Keys InsertProceduresShortcut { get; protected set; }

        public Keys TogglePlayStopShortcut { get; protected set; }

        /// <summary>
        /// This is the only Keys property with no matching list of allowed shortcuts.
        /// </summary>
        public Keys ChangeLanguageShortcut { get; protected set; }

        public FieldOptionShortcutType StructuredFieldOptionShortcutType { get; protected set; }

        public FieldOptionShortcutType AppendFieldOptionShortcutType { get; protected set; }

        /// <summary>
        /// Each list pairs by name with the Keys property of the same action. Nothing here checks
        /// that the chosen Keys value appears in its list.
        /// </summary>
        public String[] NextFieldPossibleShortcuts { get; protected set; }

        public String[] PreviousFieldPossibleShortcuts { get; protected set; }

        public String[] SelectNextWordPossibleShortcuts { get; protected set; }

        public String[] SelectPreviousWordPossibleShortcuts { get; protected set; }

        public String[] RecordPossibleShortcuts { get; protected set; }

        public String[] ScratchThatPossibleShortcuts { get; protected set; }

        public String[] InsertPriorsPossibleShortcuts { get; protected set; }

        public String[] NewLinePossibleShortcuts { get; protected set; }

        public String[] ToggleEditorPossibleShortcuts { get; protected set; }

        public String[] HyperlinkToLastBookmarkPossibleShortcuts { get; protected set; }

        public String[] HyperlinkToLastPriorPossibleShortcuts { get; protected set; }

        /// <summary>
        /// The field-option entries have lists of allowed modifiers rather than full shortcuts.
        /// </summary>
        public String[] StructuredFieldOptionPossibleModifierShortcuts { get; protected set; }

        public String[] AppendFieldOptionPossibleModifierShortcuts { get; protected set; }

        public String[] InsertProceduresPossibleShortcuts { get; protected set; }

        public String[] TogglePlayStopPossibleShortcuts { get; protected set; }

        /// <summary>
        /// The constructor fills this from the parameter
        /// sChooseStructuredOptionNumberPossibleShortcuts, and the next property from
        /// sChooseAppendOptionNumberPossibleShortcuts. The pairing is by position, not by name.
        /// </summary>
        public FieldOptionShortcutType[] StructuredFieldOptionPossibleShortcutsType { get; protected set; }

        public FieldOptionShortcutType[] AppendFieldOptionPossibleShortcutsType { get; protected set; }



        #endregion

        #region Public Methods
        /// <summary>
        /// Parameters run in this order: the Boolean, fifteen Keys, two types, fifteen String[]
        /// lists and two type arrays, with changeLanguageShortcut last even though its property
        /// sits among the Keys properties. Passing the language key among the other Keys arguments
        /// would shift every Keys argument after it and still compile. Arrays may be null or empty,
        /// since nothing checks them.
        /// </summary>
        public KeyboardShortcutsConfigurationBase(Boolean bCtrlAltPassedToTX,
            Keys nextFieldShortcut,
            Keys previousFieldShortcut,
            Keys selectNextWordShortcut,
            Keys selectPreviousWordShortcut,
            Keys insertPriorsShortcut,
            Keys newLineShortcut,
            Keys toggleEditorShortcut,
            Keys hyperlinkToLastBookmarkShortcut,
            Keys hyperlinkToLastPriorShortcut,
            Keys recordShortcut,
            Keys sctarchThatShortcut,
            Keys structuredFieldOptionShortcutModifier,
            Keys appendFieldOptionShortcutModifier,
            Keys insertProceduresShortcut,
            Keys togglePlayStopShortcut,
            FieldOptionShortcutType structuredFieldOptionShortcutType,
            FieldOptionShortcutType appendFieldOptionShortcutType,
            String[] sNextFieldPossibleShortcuts,
            String[] sPreviousFieldPossibleShortcuts,
            String[] sSelectNextWordPossibleShortcuts,
            String[] sSelectPreviousWordPossibleShortcuts,
            String[] sRecordPossibleShortcuts,
            String[] sScratchThatPossibleShortcuts,
            String[] sInsertPriorsPossibleShortcuts,
            String[] sNewLinePossibleShortcuts,
            String[] sToggleEditorPossibleShortcuts,
            String[] sHyperlinkToLastBookmarkPossibleShortcuts,
            String[] sHyperlinkToLastPriorPossibleShortcuts,
            String[] sStructuredFieldOptionModifierPossibleShortcuts,
            String[] sAppendFieldOptionModifierPossibleShortcuts,
            String[] sInsertProceduresPossibleShortcuts,
            String[] sTogglePlayStopPossibleShortcuts,
            FieldOptionShortcutType[] sChooseStructuredOptionNumberPossibleShortcuts,
            FieldOptionShortcutType[] sChooseAppendOptionNumberPossibleShortcuts,
            Keys changeLanguageShortcut)
        {
            CtrlAltPassedToTX = bCtrlAltPassedToTX;
            NextFieldShortcut = nextFieldShortcut;
            PreviousFieldShortcut = previousFieldShortcut;
            SelectNextWordShortcut = selectNextWordShortcut;
            SelectPreviousWordShortcut = selectPreviousWordShortcut;
            InsertPriorsShortcut = insertPriorsShortcut;
            NewLineShortcut = newLineShortcut;
            ToggleEditorShortcut = toggleEditorShortcut;
            HyperlinkToLastBookmarkShortcut = hyperlinkToLastBookmarkShortcut;
            HyperlinkToLastPriorShortcut = hyperlinkToLastPriorShortcut;
            RecordShortcut = recordShortcut;
            ScratchThatShortcut = sctarchThatShortcut;
            StructuredFieldOptionShortcutModifier = structuredFieldOptionShortcutModifier;
            AppendFieldOptionShortcutModifier = appendFieldOptionShortcutModifier;
            InsertProceduresShortcut = insertProceduresShortcut;
            TogglePlayStopShortcut = togglePlayStopShortcut;
            StructuredFieldOptionShortcutType = structuredFieldOptionShortcutType;
            AppendFieldOptionShortcutType = appendFieldOptionShortcutType;
            NextFieldPossibleShortcuts = sNextFieldPossibleShortcuts;
            PreviousFieldPossibleShortcuts = sPreviousFieldPossibleShortcuts;
            SelectNextWordPossibleShortcuts = sSelectNextWordPossibleShortcuts;
            SelectPreviousWordPossibleShortcuts = sSelectPreviousWordPossibleShortcuts;
            RecordPossibleShortcuts = sRecordPossibleShortcuts;
            ScratchThatPossibleShortcuts = sScratchThatPossibleShortcuts;
            InsertPriorsPossibleShortcuts = sInsertPriorsPossibleShortcuts;
            NewLinePossibleShortcuts = sNewLinePossibleShortcuts;
            ToggleEditorPossibleShortcuts = sToggleEditorPossibleShortcuts;
            HyperlinkToLastBookmarkPossibleShortcuts = sHyperlinkToLastBookmarkPossibleShortcuts;
            HyperlinkToLastPriorPossibleShortcuts = sHyperlinkToLastPriorPossibleShortcuts;
            StructuredFieldOptionPossibleModifierShortcuts = sStructuredFieldOptionModifierPossibleShortcuts;
            AppendFieldOptionPossibleModifierShortcuts = sAppendFieldOptionModifierPossibleShortcuts;
            InsertProceduresPossibleShortcuts = sInsertProceduresPossibleShortcuts;
            // Assignments are independent, so TogglePlayStopPossibleShortcuts being set after the
            // type arrays changes nothing.
            StructuredFieldOptionPossibleShortcutsType = sChooseStructuredOptionNumberPossibleShortcuts;
            AppendFieldOptionPossibleShortcutsType = sChooseAppendOptionNumberPossibleShortcuts;
            TogglePlayStopPossibleShortcuts = sTogglePlayStopPossibleShortcuts;
            ChangeLanguageShortcut = changeLanguageShortcut;
        }

        #endregion
    }

}
