/*
 * Defines the argument objects that carry reporting commands, and an abstract speech document that
 * turns voice commands into calls on a wrapped IDocument. Each event-args class passes a fixed
 * command identifier string, plus usually a command origin, to BaseEventArgs and stores its
 * payload in properties set only by its constructors. SpeechDocumentBase forwards navigation,
 * selection, insertion and undo commands to m_oDocument, and many of those calls log and swallow
 * exceptions. Subclasses assign m_oDocument and then call register_document_events, which routes
 * structured-field notifications from the document's field manager to abstract handlers that the
 * subclass implements. PriorlinkEventArgs parses study, accession and patient values out of a URI
 * query, and TonePlayerBase gives ITonePlayer members that do nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using LogMedia = Qualerex.Infra.LogMinfra.Replacement;

namespace REPINFRA
{
    /// <summary>
    /// Carries a URL under the command id "reporting.semantic.search"; unlike the other args here
    /// it uses the base constructor that takes no command origin.
    /// </summary>
    public class SemanticSearchEventArgs : BaseEventArgs
    {
        public SemanticSearchEventArgs(string url) : base("reporting.semantic.search")
        {
            URL = url;
        }

        public string URL { get; private set; }

    }

    /// <summary>
    /// Has the same payload as AppendFieldOptionEventArgs; receivers tell picking an option from
    /// appending one only by the command id ("reporting.pick.field.option" here,
    /// "reporting.append.field.option" there).
    /// </summary>
    public class FieldOptionEventArgs : BaseEventArgs
    {
         
        public string FieldOption { get; private set; }
        public FieldOptionEventArgs(Infra.CommandOrigin commandOrigin, string fieldOption) : base("reporting.pick.field.option", commandOrigin)
        {
            FieldOption = fieldOption;
        }
    }

    public class AppendFieldOptionEventArgs : BaseEventArgs
    {
        public string FieldOption { get; private set; }
        public AppendFieldOptionEventArgs(Infra.CommandOrigin commandOrigin, string fieldOption) : base("reporting.append.field.option", commandOrigin)
        {
            FieldOption = fieldOption;
        }
    }

    public class NamedFieldEventArgs : BaseEventArgs
    {
        public string FieldName { get; private set; }
        public NamedFieldEventArgs(Infra.CommandOrigin commandOrigin, string fieldName) : base("reporting.named.field", commandOrigin)
        {
            FieldName = fieldName;
        }
    }

    /// <summary>
    /// The public constructor fixes the command id to "reporting.insert.macro", while the internal
    /// one lets derived types supply their own id. Both constructors set the same four properties,
    /// so a new property must be assigned in both.
    /// </summary>
    public class AutotextEventArgs : BaseEventArgs
    {
        public string AutotextName { get; private set; }
        public bool ReplaceTags { get; private set; }
        public bool ApplyColorCoding { get; private set; }
        public bool ConvertToStructured { get; private set; }

        public AutotextEventArgs(Infra.CommandOrigin commandOrigin, string autotextName, bool replaceTags, bool applyColorCoding, bool convertToStructured)
        : base("reporting.insert.macro", commandOrigin)
        {
            AutotextName = autotextName;
            ReplaceTags = replaceTags;
            ApplyColorCoding = applyColorCoding;
            ConvertToStructured = convertToStructured;
        }

        /// <summary>
        /// Used by AutotextAsSFEventArgs to send "reporting.insert.macro.sf" while reusing the
        /// autotext payload.
        /// </summary>
        internal AutotextEventArgs(String cmdID, Infra.CommandOrigin commandOrigin, string autotextName, bool replaceTags, bool applyColorCoding, bool convertToStructured)
        : base(cmdID, commandOrigin)
        {
            AutotextName = autotextName;
            ReplaceTags = replaceTags;
            ApplyColorCoding = applyColorCoding;
            ConvertToStructured = convertToStructured;
        }
    }

    public class AutotextAsSFEventArgs : AutotextEventArgs
    {
        /// <summary>
        /// Option number chosen for the structured-field variant of an autotext insert; it is
        /// stored as given, with no range check.
        /// </summary>
        public int SelectedOptionNumber { get; private set; }

        public AutotextAsSFEventArgs(Infra.CommandOrigin commandOrigin,
            string autotextName,
            bool replaceTags,
            bool applyColorCoding,
            bool convertToStructured,
            int selectedOptionNumber)
           : base("reporting.insert.macro.sf",
                 commandOrigin,
                 autotextName,
                 replaceTags,
                 applyColorCoding,
                 convertToStructured)

        {
            SelectedOptionNumber = selectedOptionNumber;
        }
    }

    /// <summary>
    /// Mirrors AutotextEventArgs for templates: the public constructor sends
    /// "reporting.insert.template", and the internal one takes the command id from a derived type.
    /// </summary>
    public class TemplateEventArgs : BaseEventArgs
    {
        public string TemplateName { get; private set; }
        public bool ReplaceTags { get; private set; }
        public bool ApplyColorCoding { get; private set; }
        public bool ConvertToStructured { get; private set; }
        public bool InsertForEditing { get; private set; }

        public TemplateEventArgs(Infra.CommandOrigin commandOrigin, 
                                string templateName, 
                                bool replaceTags, 
                                bool applyColorCoding, 
                                bool convertToStructured,
			                    bool insertForEditing) : base("reporting.insert.template", commandOrigin)
        {
            TemplateName = templateName;
            ReplaceTags = replaceTags;
            ApplyColorCoding = applyColorCoding;
            ConvertToStructured = convertToStructured;
            InsertForEditing = insertForEditing;
        }

        internal TemplateEventArgs(String cmdId,
            Infra.CommandOrigin commandOrigin,
            string templateName,
            bool replaceTags,
            bool applyColorCoding,
            bool convertToStructured,
            bool insertForEditing) : base(cmdId, commandOrigin)
        {
            TemplateName = templateName;
            ReplaceTags = replaceTags;
            ApplyColorCoding = applyColorCoding;
            ConvertToStructured = convertToStructured;
            InsertForEditing = insertForEditing;
        }
    }

    /// <summary>
    /// Unlike its parent's public constructor, this one requires the caller to supply the command
    /// id. The addendum flag defaults to false when omitted.
    /// </summary>
    public class TemplateInsertAtCursorEventArgs : TemplateEventArgs
    {
        public bool InsertModeForAddendum { get; private set; }

        public TemplateInsertAtCursorEventArgs(string cmdId,
                                Infra.CommandOrigin commandOrigin,
                                string templateName,
                                bool replaceTags,
                                bool applyColorCoding,
                                bool convertToStructured,
                                bool insertForEditing,
                                bool insertModeForAddendum = false)
            : base(cmdId, commandOrigin, templateName, replaceTags, applyColorCoding, convertToStructured, insertForEditing)
        {
            this.InsertModeForAddendum = insertModeForAddendum;
        }
    }

    /// <summary>
    /// Uses the same command id, "reporting.copy.key.images", as RasterLayoutArgs, so a receiver
    /// must tell the two apart by their type and not by the id.
    /// </summary>
    public class RasterLayoutSerializebleArgs : BaseEventArgs
    {
        public Guid UID{ get; private set; }
        public RasterLayoutSerializebleArgs(Guid uid, Infra.CommandOrigin commandOrigin) : base("reporting.copy.key.images", commandOrigin)
        {
		    UID = uid;
	    }
    }

    /// <summary>
    /// Carries the same four values that SpeechDocumentBase.InsertRasterLayout takes: target
    /// location, layout, master template data and study instance UID.
    /// </summary>
    public class RasterLayoutArgs : BaseEventArgs
    {
	    public enDocumentField Location { get; private set; }
	    public Infra.RasterLayout Layout  { get; private set; }
	    public Infra.RawData MasterTemplateData { get; private set; }
	    public string StudyInstanceUID { get; private set; }

        public RasterLayoutArgs(Infra.CommandOrigin commandOrigin,
		                    enDocumentField location,
		                    Infra.RasterLayout layout, 
		                    Infra.RawData masterTemplateData, 
		                    string studyInstanceUID) : base("reporting.copy.key.images", commandOrigin)
        {
		    Location = location;
		    Layout = layout;
		    MasterTemplateData = masterTemplateData;
		    StudyInstanceUID = studyInstanceUID;
	    }
    }

    /// <summary>
    /// Carries a target location and an HTML string matching the parameters of InsertHtmlData,
    /// under the id "reporting.copy.vessel.report".
    /// </summary>
    public class HTMLDataArgs : BaseEventArgs
    {
        public enDocumentField Location { get; private set; }
        public string Data { get; private set; }

        public HTMLDataArgs(Infra.CommandOrigin commandOrigin,
                            enDocumentField location,
                            string data) : base("reporting.copy.vessel.report", commandOrigin)
        {
            Location = location;
            Data = data;
        }
    }

    /// <summary>
    /// Subclasses own the lifecycle: they assign m_oDocument and m_sDocumentId, implement the
    /// persistence members and the structured-field handlers, and decide when to register for
    /// document events.
    /// </summary>
    public abstract class SpeechDocumentBase : ISpeechDocument
    {
        /// <summary>
        /// Several members, such as SelectNextWord, Backspace, ScratchThat and
        /// BlockNavigationEvents, dereference this without a null check, so it must be assigned
        /// before those are called.
        /// </summary>
        protected IDocument m_oDocument;
	    protected string m_sDocumentId;

        public IDocument document
        {
		    get { return m_oDocument; }
	    }

        /// <summary>
        /// Plain storage; nothing in this class reads or writes it.
        /// </summary>
        public string ActiveBookmarkId { get; set; }

        public virtual string ID { get { return m_sDocumentId; } }

        /// <summary>
        /// Write-only; the value goes straight to the wrapped document.
        /// </summary>
        public virtual bool BlockNavigationEvents
	    {
            set	{ m_oDocument.BlockNavigationEvents = value; }
        }

        /// <summary>
        /// Forward moves to the next field, and every other direction value moves to the previous
        /// one. Exceptions are logged and not rethrown, so a failed navigation leaves the caller
        /// running.
        /// </summary>
        public virtual void NavigateToField(enDirection dir)
        {
            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "NavigateToField() "+"dir = " + dir.ToString());
            try
            {
                if (dir == enDirection.Forward)
                    m_oDocument.NextField();
                else
                    m_oDocument.PreviousField();
            }
            catch (Exception ex)
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "NavigateToField failed dir = " + dir.ToString(), ex);
            }
        }

        /// <summary>
        /// Does nothing when the document has no structured field manager. The editor
        /// configuration's TalkingFieldsForVoiceCommandNavigation setting is passed along with the
        /// name on every call.
        /// </summary>
        public virtual void NavigateToField(string name)
        {
            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "NavigateToField() "+"name = " + name);
            try
            {
                if (m_oDocument.StructuredFieldManager != null)
                {
                    m_oDocument.StructuredFieldManager.GotoField(name, ComponentInfra.Instance.IEditorConfiguration.StructuredFieldsConfiguration.TalkingFieldsForVoiceCommandNavigation);
                }
            }
            catch (Exception ex)
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "NavigateToField failed name = " + name, ex);
            }
        }

        /// <summary>
        /// Forward jumps to the end of the current field, and any other direction jumps to its
        /// start; failures are logged and swallowed.
        /// </summary>
        public virtual void NavigateToFieldEdge(enDirection dir)
        {
            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "NavigateToFieldEdge() " + "dir = " + dir.ToString());
            try
            {
                if (dir == enDirection.Forward)
                    m_oDocument.FieldEnd();
                else
                    m_oDocument.FieldStart();
            }
            catch (Exception ex)
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "NavigateToFieldEdge failed dir = " + dir.ToString(), ex);
            }
        }

        /// <summary>
        /// Search text and direction pass unchanged to the document; an exception is logged with
        /// both values and not rethrown.
        /// </summary>
        public virtual void FindText(string text,  enDirection dir)
	    {
            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "FindText() " + "text = " + text +" dir = "+dir.ToString());
            try
            {
                m_oDocument.FindText(text, dir);
            }
            catch (Exception ex)
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, String.Format("FindText failed, text = {0} dir = {1}", text, dir), ex);
            }
        }

        /// <summary>
        /// Silently skipped when there is no structured field manager. Select and
        /// InsertStructuredFieldOption below share this guard and logging pattern but call
        /// different manager methods.
        /// </summary>
        public virtual void SelectStructuredFieldOption(string optionName)
        {
            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "SelectStructuredFieldOption() " + "optionName = " + optionName);
            try
            {
                if (m_oDocument.StructuredFieldManager != null)
                {
                    m_oDocument.StructuredFieldManager.SelectStructuredFieldOption(optionName);
                }
            }
            catch (Exception ex)
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "SelectStructuredFieldOption failed name = " + optionName, ex);
            }
        }

        public virtual void InsertStructuredFieldOption(string optionName)
        {
            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "InsertStructuredFieldOption() " + "optionName = " + optionName);
            try
            {
                if (m_oDocument.StructuredFieldManager != null)
                {
                    m_oDocument.StructuredFieldManager.InsertStructuredFieldOption(optionName);
                }
            }
            catch (Exception ex)
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "SelectStructuredFieldOption failed name = " + optionName, ex);
            }
        }

        /// <summary>
        /// Skipped when no document is assigned. A false result from the document is only logged as
        /// a warning, and exceptions are logged as errors.
        /// </summary>
        public virtual void HyperlinkToLoadedPriors()
        {
            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "HyperlinkToLoadedPriors() started");
            try
            {
                if (m_oDocument != null && !m_oDocument.HyperlinkToLoadedPriors())
                {
                    LogMedia.Log.Warning(LogMedia.PackageID.REPINFRA, "Hyperlink to loaded priors could not be added");
                }
            }
            catch (Exception ex)
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "HyperlinkToLoadedPriors() Ended", ex);
            }
        }
        
        /// <summary>
        /// Notice entries are written on entry and on exit even when no document is assigned, and
        /// in that case the measurement call is skipped.
        /// </summary>
        public void HandleAddMeasurment()
        {
            LogMedia.Log.Notice(LogMedia.PackageID.REPINFRA, "Entered.");
            
            if (m_oDocument != null)
            {
                try
                {
		            m_oDocument.AddMeasurement();
                } 
                catch (Exception ex)
                {
                    LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "HandleAddMeasurment() failed.", ex);
                }
            }
            
            LogMedia.Log.Notice(LogMedia.PackageID.REPINFRA, "Completed.");
        }

        /// <summary>
        /// No try/catch here or in SelectPreviousWord, so exceptions from the document reach the
        /// caller.
        /// </summary>
        public virtual void SelectNextWord()
        {
            m_oDocument.SelectNextWord();
        }

        public virtual void SelectPreviousWord()
        {
            m_oDocument.SelectPreviousWord();
        }

        /// <summary>
        /// The target range is resolved from the location through the document property. A null
        /// range is logged and nothing is inserted, while exceptions from GetRange or the insert
        /// propagate.
        /// </summary>
        public virtual void InsertRasterLayout(enDocumentField location, Infra.RasterLayout layout, Infra.RawData masterTemplateData, string studyInstanceUID)
        {
            IRange range = document.GetRange(location);
            if (range != null)
            {
                range.InsertRasterLayout(layout, masterTemplateData, studyInstanceUID);
            }
            else
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "InsertRasterLayout failed to find range to paste layout");
            }
        }

        /// <summary>
        /// Same lookup as InsertRasterLayout: HTML goes into the range found for the location, or
        /// an error is logged when none is found.
        /// </summary>
        public virtual void InsertHtmlData(enDocumentField location, string data)
        {
            IRange range = document.GetRange(location);
            if (range != null)
            {
                range.InsertHtml(data);
            }
            else
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "InsertHtmlData failed to find range to paste layout");
            }
        }

        /// <summary>
        /// RTF counterpart of InsertHtmlData with the same null-range handling.
        /// </summary>
        public virtual void InsertRtfData(enDocumentField location, string data)
        {
            IRange range = document.GetRange(location);
            if (range != null)
            {
                range.InsertRtf(data);
            }
            else
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "InsertRtfData failed to find range to paste layout");
            }
        }

        public virtual void InsertXML(string XML)
        {
            document.InsertXML(XML);
        }

        /// <summary>
        /// Needs both a current selection and a field containing it. If either lookup returns null,
        /// an error is logged and the method returns without toggling.
        /// </summary>
        public virtual void ToggleField()
        {
            IRange sel = document.Selection;
            if (sel == null)
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "ToggleField selection is null.");
                return;
            }
            IField fld = document.GetField(sel);
            if (fld == null)
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "ToggleField field is null.");
                return; //nothing to toggle
            }
            fld.ToggleSelection();
        }

        /// <summary>
        /// Same two lookups as ToggleField; on success the field is selected with the argument
        /// true.
        /// </summary>
        public virtual void SelectField()
        {
            IRange sel = document.Selection;
            if (sel == null)
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "SelectField selection is null.");
                return;
            }
            IField fld = document.GetField(sel);
            if (fld == null)
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "SelectField field is null.");
                return;
            }
            fld.Select(true);
        }

        /// <summary>
        /// The field-management members here return null or do nothing by default, so callers get
        /// null unless a subclass overrides them.
        /// </summary>
        public virtual ISpeechField AddField()
        {
            return null;
        }

        public virtual ISpeechField AddField(int pos)
        {
            return null;
        }

        public virtual ISpeechField GetField(int fieldId)
        {
            return null;
        }

        public virtual void DeleteField(int fieldId)
        {
        }

        /// <summary>
        /// Inserts a single "\n" at the selection through InjectStringToDocument; NewParagraph
        /// inserts "\n\n".
        /// </summary>
        public virtual void NewLine()
        {
            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "Started");
            InjectStringToDocument("\n");
            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "Completed");
        }

        public virtual void NewParagraph()
        {
            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "Started");
            InjectStringToDocument("\n\n");
            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "Completed");
        }

        /// <summary>
        /// PreBackspaceSelection must run first so that DeleteSelection removes whatever selection
        /// it leaves. Because DeleteSelection is virtual, overriding it also changes Backspace.
        /// </summary>
        public virtual void Backspace()
        {
            m_oDocument.PreBackspaceSelection();
            DeleteSelection();
        }

        public virtual void DeleteSelection()
        {
            m_oDocument.DeleteSelection();
        }

        /// <summary>
        /// The "scratch that" command maps to the document's Undo, and UndoScratchThat maps to
        /// Redo.
        /// </summary>
        public virtual void ScratchThat()
        {
            m_oDocument.Undo();
	    }

        public virtual void UndoScratchThat()
        {
	        m_oDocument.Redo();
	    }
        
        public abstract void Close(bool force = false);

        /// <summary>
        /// A call written as Close() binds to this overload instead of the one with the optional
        /// parameter, because C# prefers the candidate that needs no default argument; it then
        /// forwards force = false.
        /// </summary>
        public void Close()
        {
            Close(false);
        }
        /// <summary>
        /// Export, adaptation, removal and the several serialization forms are left entirely to
        /// subclasses.
        /// </summary>
        public abstract void ExportTemplate();
        public abstract void PrepareForExport();
        public abstract void RegisterForAdaptation();
        public abstract void Remove();
        public abstract void SaveLocal( string fileName );
        public abstract void SaveToMemory( out byte[] documentData, out byte[] metaData );
        public abstract void Serialize( out Infra.RawData textData, out Infra.RawData audioData, out Infra.RawData syncData, out Infra.RawData metaData );
        public abstract void Serialize( string path);
        public abstract void Serialize( List< string > paths );

        /// <summary>
        /// Skipped when no document is assigned; failures are logged and swallowed.
        /// </summary>
        public virtual void GoToEndOfLine()
        {
            if (m_oDocument != null)
            {
                try
                {
                    m_oDocument.GoToEndOfLine();
                }
                catch (Exception ex)
                {
                    LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "GoToEndOfLine failed.", ex);
                }
            }
        }

        /// <summary>
        /// Guards register/unregister. It becomes true after any registration call, even one that
        /// subscribed nothing because the document or its manager was null.
        /// </summary>
        protected bool m_bRegisteredToDocumentEvents = false;
        
        /// <summary>
        /// Unregisters first when already registered, so calling this twice does not attach every
        /// handler a second time and fire it twice per event. The two whole-field selection
        /// handlers are attached only when IsPickListVoiceCommandEnabled is true at the time of the
        /// call.
        /// </summary>
        protected void register_document_events()
	    {
            if(m_bRegisteredToDocumentEvents)
            {
                unregister_document_events();
            }

            if (m_oDocument != null && m_oDocument.StructuredFieldManager != null)
		    {
			    m_oDocument.StructuredFieldManager.StructuredFieldAdded += new StructuredFieldEventHandler(structured_field_added);
			    m_oDocument.StructuredFieldManager.StructuredFieldChanged += new StructuredFieldChangedEventHandler(structured_field_changed);
			    m_oDocument.StructuredFieldManager.StructuredFieldDeleted += new EventHandler(structured_field_deleted);
			    m_oDocument.StructuredFieldManager.StructuredFieldEntered += new StructuredFieldEventHandler(structured_field_entered);
			    m_oDocument.StructuredFieldManager.StructuredFieldLeft += new StructuredFieldEventHandler(structured_field_left);
                if (ComponentInfra.Instance.IEditorConfiguration.StructuredFieldsConfiguration.IsPickListVoiceCommandEnabled)
                {
                    m_oDocument.StructuredFieldManager.EntireStructuredFieldSelected += new StructuredFieldEventHandler(entire_structured_field_selected);
                    m_oDocument.StructuredFieldManager.NotEntireStructuredFieldSelected += new StructuredFieldEventHandler(not_entire_structured_field_selected);
                }
            }
            m_bRegisteredToDocumentEvents = true;
        }

        protected abstract void structured_field_added(object sender, StructuredFieldEventArgs e);
        protected abstract void structured_field_changed(object sender, StructuredFieldChangedEventArgs e);
        protected abstract void structured_field_deleted(object sender, EventArgs e);
        protected abstract void structured_field_entered(object sender, StructuredFieldEventArgs e);
        protected abstract void structured_field_left(object sender, StructuredFieldEventArgs e);

        protected abstract void entire_structured_field_selected(object sender, StructuredFieldEventArgs e);
        protected abstract void not_entire_structured_field_selected(object sender, StructuredFieldEventArgs e);

        /// <summary>
        /// Removing a newly created delegate works because delegate removal matches on target and
        /// method, not on the instance. The pick-list setting is read again here, so the two
        /// selection handlers are removed only if the setting has the same value it had at
        /// registration.
        /// </summary>
        protected void unregister_document_events()
	    {
            if (m_bRegisteredToDocumentEvents)
            {
                if (m_oDocument != null && m_oDocument.StructuredFieldManager != null)
                {
                    m_oDocument.StructuredFieldManager.StructuredFieldAdded -= new StructuredFieldEventHandler(structured_field_added);
                    m_oDocument.StructuredFieldManager.StructuredFieldChanged -= new StructuredFieldChangedEventHandler(structured_field_changed);
                    m_oDocument.StructuredFieldManager.StructuredFieldDeleted -= new EventHandler(structured_field_deleted);
                    m_oDocument.StructuredFieldManager.StructuredFieldEntered -= new StructuredFieldEventHandler(structured_field_entered);
                    m_oDocument.StructuredFieldManager.StructuredFieldLeft -= new StructuredFieldEventHandler(structured_field_left);
                    if (ComponentInfra.Instance.IEditorConfiguration.StructuredFieldsConfiguration.IsPickListVoiceCommandEnabled)
                    {
                        m_oDocument.StructuredFieldManager.EntireStructuredFieldSelected -= new StructuredFieldEventHandler(entire_structured_field_selected);
                        m_oDocument.StructuredFieldManager.NotEntireStructuredFieldSelected -= new StructuredFieldEventHandler(not_entire_structured_field_selected);
                    }
                }
                m_bRegisteredToDocumentEvents = false;
            }
        }

        /// <summary>
        /// Checks the current structured field and raises the entered and whole-field selection notifications for it
        /// </summary>
        protected void check_selected_field_on_initialization()
	    {
            // Requires m_oDocument to be set; only the manager is checked for null. The handlers
            // are called directly with a null sender, so overrides must not rely on the sender.
            LogMedia.Log.Notice(LogMedia.PackageID.REPINFRA, "entered.");
            if (m_oDocument.StructuredFieldManager != null)
            {
                IStructuredField field = m_oDocument.StructuredFieldManager.GetCurrentField();
                if (field != null)
                {
                    structured_field_entered(null, new StructuredFieldEventArgs(field));
                    // The selection counts as the whole field when it starts one position before
                    // the field and its length equals the field's length. For example, field Start
                    // 11 and Length 5 with selection 10..15 gives 11 == 10 + 1 and 15 - 10 == 5,
                    // so it is whole; selection 10..12 is not.
                    if (field.Start == m_oDocument.Selection.Start + 1 && (m_oDocument.Selection.End - m_oDocument.Selection.Start == field.Length))
                    {
                        entire_structured_field_selected(null, new StructuredFieldEventArgs(field));
                    }
                    else
                    {
                        not_entire_structured_field_selected(null, new StructuredFieldEventArgs(field));
                    }
                }
            }
            LogMedia.Log.Notice(LogMedia.PackageID.REPINFRA, "complete.");
        }

        /// <summary>
        /// A null or empty string is logged and nothing is inserted. Otherwise the text replaces
        /// the current selection, bracketed by the range's Before/AfterInsertAutoText calls.
        /// </summary>
        private void InjectStringToDocument(string str)
        {
            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "Started");

            if (String.IsNullOrEmpty(str))
            {
                LogMedia.Log.Error(LogMedia.PackageID.REPINFRA, "No string was given for injection");
            }
            else
            {
                IRange range = m_oDocument.Selection;
                range.BeforeInsertAutoText();
                range.Text = str;
                range.AfterInsertAutoText();
            }

            LogMedia.Log.Debug(LogMedia.PackageID.REPINFRA, "Completed");
        }
    }

    /// <summary>
    /// Built either from parsed parts or from a URI. Every value is fixed at construction and
    /// exposed only through getters.
    /// </summary>
    public class PriorlinkEventArgs : BaseEventArgs
    {
        private string m_sName;
        private string m_sReport;
        private string m_sLink;
        private string m_sStudyInstanceUID;
        private string m_sAccession;
        private string m_sPatientID;

        /// <summary>
        /// Report is the URI host in upper case. Parameters are read from PathAndQuery; for
        /// example, "/?study_instance_uid=1.2&amp;accession=A7" yields study "1.2" and accession
        /// "A7". Because the study key is matched with its "/?" prefix, it is found only when it is
        /// the first query parameter.
        /// </summary>
        public PriorlinkEventArgs(string sName, Uri uriTarget) : base("reporting.priorlink.event")
        {
            m_sName = sName;
            m_sReport = uriTarget.Host.ToUpper();
            m_sLink = uriTarget.OriginalString;
            m_sStudyInstanceUID = get_parameter_value(uriTarget.PathAndQuery, "/?study_instance_uid");
            m_sAccession = get_parameter_value(uriTarget.PathAndQuery, "accession");
            m_sPatientID = get_parameter_value(uriTarget.PathAndQuery, "patient_id");
        }

        public PriorlinkEventArgs(string sStudyInstanceUID, string sAccession, string sPatientID, string sName,
           string sReport, string sLink) : base("reporting.priorlink.event")
        {
            m_sName = sName;
            m_sReport = sReport;
            m_sLink = sLink;
            m_sStudyInstanceUID = sStudyInstanceUID;
            m_sAccession = sAccession;
            m_sPatientID = sPatientID;
        }

        /// <summary>
        /// Splits on '&amp;' and then on '='. Keys match exactly and case-sensitively, a later
        /// duplicate key overwrites an earlier one, a missing key yields an empty string, and
        /// values are not URL-decoded. In "a=b=c" the value read is "b". A matching segment with no
        /// '=' throws IndexOutOfRangeException when element 1 is read.
        /// </summary>
        private string get_parameter_value(string sParameterMap, string skeyName)
        {
            String sValue = "";
            if (sParameterMap.Length > 0)
            {
                String[] aParamSeg = sParameterMap.Split('&');
                foreach (String sSeg in aParamSeg)
                {
                    String[] aKeyValue = sSeg.Split('=');
                    if (aKeyValue[0] == skeyName)
                    {
                        sValue = aKeyValue[1];
                    }
                }
            }
            return sValue;
        }

        /// <summary>
        /// Constructing the Uri throws UriFormatException for a string that is not an absolute URI,
        /// so this overload can throw rather than return false.
        /// </summary>
        public static bool IsLink(string sLink)
        {
            return IsLink(new Uri(sLink));
        }

        /// <summary>
        /// A URI counts as a prior link only when its scheme is exactly "priorlink"; Uri reports
        /// schemes in lower case, so a mixed-case scheme in the source string still matches.
        /// </summary>
        public static bool IsLink(Uri uri)
        {
            return uri.Scheme == "priorlink";
        }
        
        public string Name 
        { 
            get 
            { 
                return m_sName; 
            } 
        }

        public string Report
        {
            get 
            { 
                return m_sReport; 
            } 
        }

        public string Link
        {
            get 
            { 
                return m_sLink; 
            }
        }

        public string StudyInstanceUID
        {
            get 
            { 
                return m_sStudyInstanceUID; 
            } 
        }

        public string Accession
        {
            get 
            { 
                return m_sAccession; 
            } 
        }

        public string PatientID
        {
            get 
            { 
                return m_sPatientID; 
            } 
        }
    }

    /// <summary>
    /// Passes the hyperlink id and origin through and supplies empty strings for the base's two
    /// other string arguments; HyperlinkDeletedEventArgs does the same with its own command id.
    /// </summary>
    public class HyperlinkCreatedEventArgs : HyperlinkEventArgs
    {
        public HyperlinkCreatedEventArgs(Infra.CommandOrigin origin, string hyperlinkID) :
            base("reporting.hyperlink.created.event", string.Empty, string.Empty, origin, hyperlinkID)
        {
        }
    }

    public class HyperlinkDeletedEventArgs : HyperlinkEventArgs
    {
        public HyperlinkDeletedEventArgs(Infra.CommandOrigin origin, string hyperlinkID) :
            base("reporting.hyperlink.deleted.event", string.Empty, string.Empty, origin, hyperlinkID)
        {
        }
    }

    /// <summary>
    /// The command id is the fourth constructor argument, after the bookmark id and the two codes,
    /// unlike BaseEventArgs, which takes it first.
    /// </summary>
    public class BaseBookmarkEventArgs : BaseEventArgs
    {
        public BaseBookmarkEventArgs(string sBookmarkID, string sFieldCode, string sFindingsCode, string cmd, Infra.CommandOrigin commandOrigin) : base(cmd, commandOrigin)
        {
            BookmarkID = sBookmarkID;
            FieldCode = sFieldCode;
            FindingsCode = sFindingsCode;
        }

        public string BookmarkID { get; private set; }
        public string FieldCode { get; private set; }
        public string FindingsCode { get; private set; }
    }

    /// <summary>
    /// Only BookmarkCreatedEventArgs supplies field and findings codes; this class, the activated
    /// one and the deleted one leave both empty.
    /// </summary>
    public class BookmarkDetailsUpdatedEventArgs : BaseBookmarkEventArgs
    {
        public BookmarkDetailsUpdatedEventArgs(string sBookmarkID, Infra.CommandOrigin commandOrigin) :
            base(sBookmarkID, string.Empty, string.Empty, "img.update.hyperlink.details", commandOrigin)
        {
        }
    }

    public class BookmarkActivatedEventArgs : BaseBookmarkEventArgs
    {
        public BookmarkActivatedEventArgs(string sBookmarkID, Infra.CommandOrigin commandOrigin) : 
            base(sBookmarkID, string.Empty, string.Empty, "img.bookmark.activated.event", commandOrigin)
        {
        }
    }

    public class BookmarkCreatedEventArgs : BaseBookmarkEventArgs
    {
        /// <summary>
        /// The findings id argument is stored in the FindingsCode property.
        /// </summary>
        public BookmarkCreatedEventArgs(string sBookmarkID, string SFieldCode, string sFindingsID, Infra.CommandOrigin commandOrigin) : 
            base(sBookmarkID, SFieldCode, sFindingsID, "img.bookmark.created.event", commandOrigin)
        {
        }
    }

    public class BookmarkDeletedEventArgs : BaseBookmarkEventArgs
    {
        /// <summary>
        /// Uses the command id "img.remove.hyperlink.on.bookmark.removal" rather than a "deleted"
        /// event name, so receivers listen for that id.
        /// </summary>
        public BookmarkDeletedEventArgs(string sBookmarkID, Infra.CommandOrigin commandOrigin) : 
            base(sBookmarkID, string.Empty, string.Empty, "img.remove.hyperlink.on.bookmark.removal", commandOrigin)
        {
        }
    }

    /// <summary>
    /// Every method is a no-op, and AddTone always returns 0. Both sound ids stay 0 unless a
    /// subclass assigns the protected fields.
    /// </summary>
    public class TonePlayerBase : ITonePlayer
    {
        public TonePlayerBase() { }

        protected int m_iRecordingStartSoundID = 0;
        protected int m_iRecordingEndSoundID = 0;

        public virtual void Initialize(string startSoundPath, string endSoundPath)
        {
        }

        public virtual void PlayTone(int toneID)
        {
        }

        public virtual int AddTone(string fileName)
        {
            return 0;
        }

        public virtual void ITonePlayer_Initialize()
        {
        }

        public int RecordingStartSoundID
        {
            get
            {
                return m_iRecordingStartSoundID;
            }
        }
        
        public int RecordingEndSoundID
        {
            get
            {
                return m_iRecordingEndSoundID;
            }
        }
    }
}
