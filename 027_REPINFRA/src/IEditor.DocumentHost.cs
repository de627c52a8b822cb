using Infra;
using System.Collections.Generic;
using System.Windows.Forms;

namespace REPINFRA
{
    /// <summary>
    /// Hosts report documents, handles opening, protection and view capabilities.
    /// </summary>
    public interface IEditor
    {
        /// <summary>
        /// lateTagReplaceDictionary is a tag filter of the same form as the ReplaceTagsFilter
        /// parameters below.
        /// </summary>
        void Init(string DefaultTemplatePath, Form ParentForm, bool bBackgroundTask, bool bHandleAppSettingChanges, Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> lateTagReplaceDictionary);

        IDocument ActiveDocument { get; set; }

        // Reads data from the file at filename
        // Throws an exception if filename can't be read
        IDocument OpenFile(string filename, bool fileEncrypted);

        // Reads the contents of the file from memory
        IDocumentReplaceTags OpenOffline(Infra.RawData docContent, bool bCache, Dictionary<TagReplacerType, ITagReplacer> tagReplacers);

        // allow to setup tags and insert document per one call
		IDocument Open(Infra.RawData docContent, OpenEditorOptions openEditorOptions);

        /// <summary>
        /// Opens a serialized document from a path, with tag replacers and an optional accuracy
        /// trainer.
        /// </summary>
        IDocument Deserialize(string path,
            string documentName,
            Dictionary<TagReplacerType, ITagReplacer> tagReplacers,
            bool documentEncrypted,
            bool bUseAccuracyTrainer);

        // Remove the document from the UI.
        void Remove(IDocument document);

        // Protects for editing all documents currently opened within the editor
        void Protect(bool bProtect);
        /// <summary>
        /// The extra flag also controls whether the dictation frame changes.
        /// </summary>
        void Protect(bool bProtect, bool bChangeDictationFrame);
        bool IsProtected {get;}

        Form ProtectionForm { get; }

        // Restores the focus to the document that had focus previously to call to Protect()
        void RestoreFocus();

        // Clears the Window control, deallocates memory
        void Cleanup();

        // Creates a document that lives in the editor ane is rendered off-screen.
        IDocument OpenKeepAliveDoc();

        /// <summary>
        /// The control that hosts the editor in the UI.
        /// </summary>
        Control UiControl { get;}

        bool SuppressHostShortcuts { get; }

        /// <summary>
        /// id of the edit control in use
        /// </summary>
        string EditControlID { get; }

        /// <summary>
        /// indicates whether the edit control will open 'keep alive' documents in async mode
        /// </summary>
        bool IsAsync { get; }

        // extension to be used when saving data after a system failure
        string RecoveryFileExt { get; }

        /// <summary>
        /// Lists the zoom levels, font sizes, fonts and view modes the edit control supports.
        /// </summary>
        int[] GetPossibleZoomValues();

        int[] GetPossibleFontValues();

        string[] GetSupportedFonts();

        string[] GetPossibleViewModes();

        IProcessingDocument CreateProcessingDocument(Infra.RawData data);
        /// <summary>
        /// The overloads add tag replacement, a sub-document filter and colour coding.
        /// </summary>
        IProcessingDocument CreateProcessingDocument(Infra.RawData data, 
            Dictionary<TagReplacerType, ITagReplacer> ReplaceTagsDictionary,
            Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> ReplaceTagsFilter);
        IProcessingDocument CreateProcessingDocument(Infra.RawData data, 
            Dictionary<TagReplacerType, ITagReplacer> ReplaceTagsDictionary,
            Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> ReplaceTagsFilter,
            bool bApplyColorCoding);

        /// <summary>
        /// Checks whether raw data can be opened by this editor.
        /// </summary>
        bool ValidateData(Infra.RawData data);
    }
}
