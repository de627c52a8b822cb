using Infra;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Talredex;

namespace REPINFRA
{
    /// <summary>
    /// The contract for one report document hosted in the editor. Tag replacement members come from
    /// IDocumentReplaceTags, the processing steps from IProcessingDocumentBase.
    /// </summary>
    public interface IDocument : IDocumentReplaceTags, IProcessingDocumentBase
    {
        new void ReplaceTags();

        bool IsInitialized { get; }

        // Returns the underlying document object
        object Core { get; }

        // Adjusts the available document area.
        // We need to wait until the document is shown on display, 
        // so that it knows it's available region. Only relevant when EditControl 
        // is hosted outside of REPEDITOR
        void AdjustView();

        // Returns the parent window control
        WND_BaseUserControl ParentControl { get; }

        // Navigation, selection and editing that the speech document forwards
        bool BlockNavigationEvents { set; }
        IStructuredFieldManager StructuredFieldManager { get; }
        void FieldStart();
        void FieldEnd();
        bool HyperlinkToLoadedPriors();
        void AddMeasurement();
        void SelectNextWord();
        void SelectPreviousWord();
        void PreBackspaceSelection();
        void DeleteSelection();
        void Undo();
        void Redo();

        // Members the report host reads
        event PriorlinkEventHandler PriorlinkEvent;
        event SemanticSearchHandler SemanticSearchEvent;
        event StructuredFieldEnteredEventHandler StructuredFieldEnteredEvent;
        event EventHandler UpdateHyperlinksEvent;
        bool ReadOnlyDocument { set; }
        bool UseContextMenu { set; }
        void RemoveAllStructuredFields();
        StructuredConverterResult ConvertToStructured(bool duringDocumentInitialization);
        void SelectTextError(StructuredConverterResult conversionResult);

        // Document will be redrawn if ScreenUpdating set to true
        void PerformCommand(string cmd);
        /// <summary>
        /// Write-only. Setting it to false pauses redrawing while edits are in progress.
        /// </summary>
        bool ScreenUpdating { set; }

        // Clear the document
        void Clear();

        // Init Document using XML data using REPINFRA schema
        void Init(string XML);

        // Sets tag replacers that will replace tags throughout the document
        Dictionary<TagReplacerType, ITagReplacer> AutoTextTagReplacers { set; }

        // Deletes the tags (replaces the document field) that surround a range.
        void DeleteTags(IRange rng);
        // Get a Range by it's beginning and end positions
        IRange GetRange(int start, int end);

        // Gets a range containing the document part defined by location
        // including the surrounding Tags
        IRange GetRange(enDocumentField location);

        // Adds a location tag (eg. EndImp) to the document.
        // The range that surrounds it and surrounding tags that creates the default location 
        // can be retrieved by GetRange(location)
        IRange AddField(enDocumentField location);

        // Removes the tag (and adjacent tags) of the location, and the content between the tags
        void RemoveField(enDocumentField location);

        // Returns the field located in the area of the document defined by the range.
        IField GetField(IRange rng);

        // Create a field object in the area of the document defined by the range.
        void CreateField(IRange rng, bool isBlockLevel, IDictionary<string, string> fieldProperties, string placeHolderText);

        /// <summary>
        /// Removes every field from the document.
        /// </summary>
        void ClearFields();

        // creates a section tag around the content in rng
        ISection CreateSection(string sectionTitle, string sectionName, bool bIsMandatory, bool bIsRemoveIfEmpty,
            string sectionStyle,string titleStyle, bool bBreakTitle);

        // returns section when the range is part of a section
        ISection GetSection(IRange rng);

        // Create a header in the active document. Header location tags are provided.
        void CreateHeader();

        // Create a footer in the active document. Footer location tags are provided.
        void CreateFooter();

        // Create a report in the active document. Report location tags are provided.
        void CreateReport();

        /// <summary>
        /// Adds the report body location tags to the active document.
        /// </summary>
        void CreateReportBody();
   
        // gets the report header defined with Markup Language
        IRange GetHeader();

        // gets the report footer defiend with Markup Language
        IRange GetFooter();

        // gets the report body defiend with Markup Language
        IRange GetReportBody();

        /// <summary>
        /// Returns the addendum part of the report.
        /// </summary>
        IRange GetAddendum();

        // check if XML data stored in the document contains schema        
        bool HasSchemaElement(string elementName);

        // toggle Header Visibility
        // If the header is visible, it will hide it and visa versa.
        void ToggleHeaderVisibility();

        // return header visibility
        bool HeaderVisible { get; set; }

        // toggle Footer Visibility
        // If the Footer is visible, it will hide it and visa versa.
        void ToggleFooterVisibility();

        // return Footer visibility
        bool FooterVisible { get; set; }

        /// <summary>
        /// fills the document with default text.
        /// (only those fields which allow empty text and for which text hasn't been specified before)
        /// </summary>
        void ProcessDefaultFields();

        /// <summary>
        /// checks if all fields that should have default text has some text
        /// </summary>
        bool CheckDefaultFields();

        /// <summary>
        /// Freeze the document so that the document will be changed regardless 
        /// of the input.
        /// </summary>
        void FreezeUnchangedData();

        /// <summary>
        /// Reports whether the document is still unchanged since FreezeUnchangedData.
        /// </summary>
        bool IsUnchangedData();

        /// <summary>
        /// Setting this marks the document as changed even when the content itself did not change.
        /// </summary>
        bool ForceDataChanged { get; set; }
        void SetDataChanged();

        /// <summary>
        /// checks if all mandatory fields have some text
        /// </summary>
        /// <returns>true if all mandatory fields are filled</returns>
        bool CheckMandatoryFields();

        /// <summary>
        /// checks if all mandatory sections have some text. If not return false and show a message. 
        /// </summary>
        /// <returns>true if all mandatory sections are filled</returns>
        bool CheckValidForDistribution(ref string missingSections);

        /// <summary>
        /// checks splitter, fields and sections.
        /// </summary>
        /// <returns> return null if true. If structure is not valid, returns and IRange range including
        /// the location of the fault. Can be used to protect region data, autorepair sections, etc.</returns>
        IRange CheckValidDocumentStructure();

        /// <summary>
        /// Returns an inserter for the current position. The flags decide whether tags are replaced
        /// and colour coding is applied on insert.
        /// </summary>
        IAutoTextInserter GetDefaultInserter(bool IsReplaceTags, bool IsApplyColorCoding);

        // Closes the document, deleting data and freeing resources
        void Close();
        /// <summary>
        /// The flag decides whether the template is replaced on close.
        /// </summary>
        void Close(bool bReplaceTemplate);

        // Protects the document for editing
        void Protect();
        /// <summary>
        /// Inverse of Protect.
        /// </summary>
        void Unprotect();
        // Toggles protection wtihin the document.
        void ToggleProtection();

        //True if document is protected
        bool Protected { get; set; }

        /// <summary>
        /// returns true if the selected text is not protected for editing. 
        /// returns true even in readonly
        /// </summary>
        bool IsSelectionEditable { get; }

        /// <summary>
        /// Gets or sets the read-only status of the document.
        /// </summary>
        bool ReadOnly { set; get; }

        // Prepares the document for editing, so that it can be saved back to persistent storage
        void UnprotectFields();   // deprecated
        /// <summary>
        /// Both field methods are kept only for existing callers.
        /// </summary>
        void ProtectFields();     // deprecated

        /// <summary>
        /// Moves the selection to the end or to the start of the document.
        /// </summary>
        void SelectEnd();
        void SelectStart();

        // Gets the end of current document selection
        int End { get; }

        // Gets the start of current document selection
        int Start { get; }

        // Returns the text in the document
        string Text { get; set;}
        
        // Selects all text within the document
        void SelectAll();

        /// <summary>
        /// Read-only range for the current selection.
        /// </summary>
        IRange Selection { get;}

        /// <summary>
        /// Brackets a serialization pass.
        /// </summary>
        void StartSerialization();
        void EndSerialization();

        // Serializes the entire contents of the doc to a file at path
        Infra.RawData Serialize();
        /// <summary>
        /// Writes the content to a file at the path and reports the outcome as a status value.
        /// </summary>
        Infra.Status Serialize(string path);

        /// <summary>
        /// Serializes the entire contents of the doc in the given format; the Invoke form runs on the UI thread.
        /// </summary>
        Infra.RawData SerializeFormatted(string format);
        Infra.RawData SerializeFormattedInvoke(string format);

        /// <summary>
        /// True when the document is a form-based template.
        /// </summary>
        bool IsFormBased { get; }

        void PrepareForSave();
        /// <summary>
        /// The overloads create a processing document from this document or from the given raw
        /// data.
        /// </summary>
        IProcessingDocument CreateProcessingDocument();
        IProcessingDocument CreateProcessingDocument(RawData data);
        
        /// <summary>
        /// Plain-text view of the document with selection offsets.
        /// </summary>
        IDocumentCompatibleText CompatibleText { get; }

        // Searches for text within the document
        void FindText(string text, enDirection direction);
        
        void ScrollIntoView();
        
        /// <summary>
        /// Write-only link to the speech document used for dictation.
        /// </summary>
        ISpeechDocument SpeechDocument { set; }

        //Enables or disables cursors that have to be visible during the recording
        void RecordingStarted();

        /// <summary>
        /// Pairs with RecordingStarted.
        /// </summary>
        void RecordingFinished();

        /// <summary>
        /// Called once the document is on screen. See WaitForShown.
        /// </summary>
        void OnShown();

        void GotoPage(int pageNum);

        /// <summary>
        /// Returns the zoom factor that was actually applied.
        /// </summary>
        int ChangeZoom(int newZoomFactor);

        void Print(PrintDocument printDoc);

        /// <summary>
        /// Undoes colour coding applied to the content.
        /// </summary>
        void RestoreOriginalColors();

        bool ShowToolbars { set; }

        string ViewMode { set; }

        // Returns the total number of pages the the underlying document contains
        int Pages { get; }

        // Enables custom mouse cursor shape in the document
        bool UseAlternativeCursor { set; }

        //Enables showing of grid lines within the tables
        bool ShowGridLines { set; }

		//Disables editor's context menu
		bool EnableContextMenu { set; }

        // Determines whether editor control supports color coding
        bool HasColorCoding { get; }

        /// <summary>
        /// Moves between fields, starting at the first one.
        /// </summary>
        void FocusInitialDocumentField();
        void NextField();
        void PreviousField();

        void GoToBeginningOfLine();
        void GoToEndOfLine();
        void GoToBeginningOfSentence();
        void GoToEndOfSentence();
        void GotoField(string fieldName);
        /// <summary>
        /// Phonetic forms of field names, used for voice navigation with GotoField.
        /// </summary>
        List<PhoneticTranscription> gotoFieldNames { get; }

        /// <summary>
        /// Highlights the current field.
        /// </summary>
        void HighlightField();

        // Inserts section tags from Research Structured Reporting Template
        IRange InsertXML(string s);

        /// <summary>
        /// Editing commands applied at the current selection.
        /// </summary>
        void InsertText(string text);
        void Bold();
        void Italic();
        void Underline();
        void ApplyBulletList();
        void ApplyNumberList();
        void NewParagraph();
        void NewLine();
        void Backspace();

        /// <summary>
        /// True when the host must wait for OnShown before using the document.
        /// </summary>
        bool WaitForShown { get; }

        event EventHandler fieldPropertyAdded;
        event EventHandler fieldPropertyChanged;
        event EventHandler fieldPropertyRemoved;
        event ReportingEventHandler keyboardEvent;
        event SchemaElementChangedHandler schemaElementChangedEvent;
        event InitializedHandler initializedEvent;
        event ClosedHandler closedEvent;
        /// <summary>
        /// PrintPreviewShortcutHandler is declared outside the shared delegates file.
        /// </summary>
        event PrintPreviewShortcutHandler PrintPreviewEvent;
        event HyperlinkEventHandler HyperlinkEvent;
        event AccuracyTrainerCalledHandler AccuracyTrainerCalled;
        event AddReportingCrnHandler AddReportingCrnEvent;

        /// <summary>
        /// Removes key images and the analysis report from the document.
        /// </summary>
        void RemoveKeyImages();
        void RemoveAnalysisReport();
        string GetSelectedTextForCRN();
        /// <summary>
        /// Clipboard content returned as RTF raw data.
        /// </summary>
        RawData RtfFromClipboard { get; }
    }
}
