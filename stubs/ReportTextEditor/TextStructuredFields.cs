// Stand-in for the structured fields of the report editor component's document (REPINFRA.IStructuredFieldManager,
// IStructuredField, IStructuredFieldProperties): the outside word processor is not available, so a field is a span
// of the TextDocument's RichTextBox holding the field's text (its default value, or "[name]" when it has none).
// Spans keep the place they were given when added; edits through the manager and the document (typing) move the
// later fields, and the field holding an edit takes its text (its state, empty or default text, follows it).
// Going to fields, lookup by code, option selection and field events from the text box are absent here
// (their members do nothing or answer "none").
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using REPINFRA;

namespace ReportTextEditor
{
    public class TextStructuredFieldManager : IStructuredFieldManager
    {
        private readonly TextDocument m_document;
        private readonly List<IStructuredField> m_fields = new List<IStructuredField>();
        private int m_nextId = 1;
        private IAutoTextTemplateContainer m_autoTexts;

        public TextStructuredFieldManager(TextDocument document)
        {
            m_document = document;
        }

        /// <summary>The auto-texts set here, else those the report editor publishes to the component (SchemaManager).</summary>
        public IAutoTextTemplateContainer AutoTextTemplateContainer
        {
            get { return m_autoTexts ?? SchemaManager.Instance.AutoTextTemplateContainer; }
            set { m_autoTexts = value; }
        }

        public IStructuredFieldProperties CreateStructuredFieldProperties()
        {
            return new TextStructuredFieldProperties();
        }

        public IStructuredFieldProperties CreateStructuredFieldProperties(IStructuredFieldProperties origin)
        {
            TextStructuredFieldProperties copy = new TextStructuredFieldProperties();
            copy.Name = origin.Name;
            copy.Options = origin.Options == null ? null : (StructuredFieldOption[])origin.Options.Clone();
            copy.PhoneticName = origin.PhoneticName;
            copy.PhoneticTranscriptions = origin.PhoneticTranscriptions;
            copy.ShouldBeFilled = origin.ShouldBeFilled;
            copy.ShouldTextBeChanged = origin.ShouldTextBeChanged;
            copy.IsReadOnly = origin.IsReadOnly;
            copy.MappedField = origin.MappedField;
            copy.Codes = origin.Codes;
            copy.DefaultValue = origin.DefaultValue;
            copy.IsEmpty = origin.IsEmpty;
            copy.IsTextDefaultValue = origin.IsTextDefaultValue;
            copy.SelectedOption = origin.SelectedOption;
            copy.IsLivePrior = origin.IsLivePrior;
            copy.IsLiveProcedure = origin.IsLiveProcedure;
            return copy;
        }

        /// <summary>The field's text replaces the selection; the field is that span.</summary>
        public void AddStructuredField(IStructuredFieldProperties properties)
        {
            string text = TextStructuredField.FirstText(properties);
            int start = m_document.Box.SelectionStart;
            Replace(start, m_document.Box.SelectionLength, text);
            TextStructuredField field = new TextStructuredField(this, m_nextId++, start, text.Length, properties);
            m_fields.Add(field);
            StructuredFieldAdded?.Invoke(this, new StructuredFieldEventArgs(field));
        }

        public void UpdateStructuredField(IStructuredField field, IStructuredFieldProperties newProperties)
        {
            IStructuredFieldProperties old = field.Properties;
            field.Properties = newProperties;
            StructuredFieldChanged?.Invoke(this, new StructuredFieldChangedEventArgs(field, new TextStructuredField(this, field.ID, field.Start, field.Length, old)));
        }

        /// <summary>The field's text leaves the document with the field.</summary>
        public void DeleteStructuredField(IStructuredField field)
        {
            if (m_fields.Remove(field))
            {
                Replace(field.Start, field.Length, string.Empty);
                StructuredFieldDeleted?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The field the caret is in (between its first and last character).</summary>
        public IStructuredField GetCurrentField()
        {
            int caret = m_document.Box.SelectionStart;
            return m_fields.FirstOrDefault(f => caret > f.Start && caret < f.Start + f.Length);
        }

        public IStructuredField GetFieldByID(int ID)
        {
            return m_fields.FirstOrDefault(f => f.ID == ID);
        }

        public List<IStructuredField> GetStructuredFieldCollection()
        {
            return new List<IStructuredField>(m_fields);
        }

        /// <summary>Another field with the same name, phonetic transcription, code or live flag makes the properties not unique.</summary>
        public FieldUniqueness VerifyFieldUniqueness(int fieldID, UniqueFieldProperties propertiesToVerify, out UniqueFieldProperties notUniqueProperties, out string otherFieldName)
        {
            FieldUniqueness result = FieldUniqueness.Unique;
            notUniqueProperties = new UniqueFieldProperties();
            otherFieldName = null;
            foreach (IStructuredField other in m_fields.Where(f => f.ID != fieldID))
            {
                IStructuredFieldProperties p = other.Properties;
                FieldUniqueness found = FieldUniqueness.Unique;
                if (string.Equals(p.Name, propertiesToVerify.Name, StringComparison.OrdinalIgnoreCase)) found |= FieldUniqueness.NameIsNotUnique;
                if (p.PhoneticTranscriptions != null && p.PhoneticTranscriptions.Intersect(propertiesToVerify.PhoneticTranscriptions).Any()) found |= FieldUniqueness.PhoneticTranscriptionIsNotUnique;
                FieldCode[] codes = (p.Codes ?? new FieldCode[0]).Where(c => propertiesToVerify.Codes.Any(v => v.Code == c.Code)).ToArray();
                if (codes.Length > 0) { found |= FieldUniqueness.CodeIsNotUnique; notUniqueProperties.Codes = codes; }
                if (p.IsLivePrior && propertiesToVerify.IsLivePrior) found |= FieldUniqueness.LivePriorsFieldIsNotUnique;
                if (p.IsLiveProcedure && propertiesToVerify.IsLiveProcedure) found |= FieldUniqueness.LiveProcedureIsNotUnique;
                if (found != FieldUniqueness.Unique) { result |= found; otherFieldName = p.Name; }
            }
            return result;
        }

        public void ClearFieldProperty(int fieldID, FieldUniqueness uniqueResult)
        {
            IStructuredField field = GetFieldByID(fieldID);
            if (field == null) return;
            if ((uniqueResult & FieldUniqueness.LivePriorsFieldIsNotUnique) != 0) field.Properties.IsLivePrior = false;
            if ((uniqueResult & FieldUniqueness.LiveProcedureIsNotUnique) != 0) field.Properties.IsLiveProcedure = false;
            if ((uniqueResult & FieldUniqueness.CodeIsNotUnique) != 0) field.Properties.Codes = new FieldCode[0];
        }

        public void ClearOtherLiveFields(int FieldId, FieldUniqueness uniqueResult)
        {
            foreach (IStructuredField other in m_fields.Where(f => f.ID != FieldId).ToList())
            {
                ClearFieldProperty(other.ID, uniqueResult);
            }
        }

        public IStructuredField GetLivePriorField() { return m_fields.FirstOrDefault(f => f.Properties.IsLivePrior); }
        public IStructuredField GetLiveProcedureField() { return m_fields.FirstOrDefault(f => f.Properties.IsLiveProcedure); }

        public IStructuredField GetFieldByCode(string code) { return null; }
        public void GotoField(string name, bool playFieldName) { }
        public IStructuredField GotoFieldByCode(string code) { return null; }
        public void GoToFieldEdge(int fieldID, FieldEdge side) { }
        public void SelectStructuredFieldOption(int ID, int selectedOption) { }
        public void SelectStructuredFieldOption(string optionName) { }
        public void InsertStructuredFieldOption(string optionName) { }
        public void InsertStructuredFieldOption(int ID, int selectedOption) { }
        public void FieldOptionSelectionEnded(int fieldID, PropertyType eventType) { }
        public void UpdateStructuredFieldsDefault() { }
        public void ForceAllFieldsEditingPermissions(bool editable) { }
        public bool IsStructuredFieldOptionSelectedAnAutoText(string optionName) { return false; }
        public void HandleStructuredFieldOptionEventsForAutoText(int ID, int selectedOption, bool isInsert = false) { }

        internal TextDocument Document
        {
            get { return m_document; }
        }

        /// <summary>
        /// Puts text in place of the span: the field holding the span takes it, the other fields starting at or after
        /// the span's end move with the text after it.
        /// </summary>
        internal void Replace(int start, int length, string text)
        {
            m_document.Box.Select(start, length);
            m_document.Box.SelectedText = text;
            TextStructuredField holder = m_fields.OfType<TextStructuredField>().FirstOrDefault(f => start >= f.Start && start + length <= f.Start + f.Length);
            foreach (TextStructuredField f in m_fields.OfType<TextStructuredField>().Where(f => f != holder && f.Start >= start + length))
            {
                f.Move(text.Length - length);
            }
            if (holder != null)
            {
                holder.Resize(text.Length - length);
            }
        }

#pragma warning disable CS0067 // the text box raises no field clicks, entries, leaves or selections
        public event EventHandler InsertFieldClicked;
        public event EventHandler EditFieldClicked;
        public event EventHandler DeleteFieldClicked;
        public event StructuredFieldEventHandler StructuredFieldEntered;
        public event StructuredFieldEventHandler StructuredFieldLeft;
        public event StructuredFieldEventHandler EntireStructuredFieldSelected;
        public event StructuredFieldEventHandler NotEntireStructuredFieldSelected;
        public event StructuredFieldEventHandler StructuredFieldOptionsChanged;
#pragma warning restore CS0067
        public event EventHandler StructuredFieldDeleted;
        public event StructuredFieldEventHandler StructuredFieldAdded;
        public event StructuredFieldChangedEventHandler StructuredFieldChanged;
    }

    /// <summary>A field: a span of the document's text box.</summary>
    public class TextStructuredField : IStructuredField
    {
        private readonly TextStructuredFieldManager m_manager;

        public TextStructuredField(TextStructuredFieldManager manager, int id, int start, int length, IStructuredFieldProperties properties)
        {
            m_manager = manager;
            ID = id;
            Start = start;
            Length = length;
            Properties = properties;
        }

        public IStructuredFieldProperties Properties { get; set; }
        public int ID { get; set; }
        public int Start { get; private set; }
        public int Length { get; private set; }
        public string Name { get { return Properties.Name; } }
        public bool ForceEditingPermissions { set { } }

        public string Text
        {
            get { return m_manager.Document.Box.Text.Substring(Start, Length); }
            set
            {
                string text = value ?? string.Empty;
                m_manager.Replace(Start, Length, text);
                Length = text.Length;
            }
        }

        internal void Move(int delta)
        {
            Start += delta;
        }

        /// <summary>The text a field is given when added: its default value, else its name in brackets.</summary>
        internal static string FirstText(IStructuredFieldProperties properties)
        {
            return string.IsNullOrEmpty(properties.DefaultValue) ? "[" + properties.Name + "]" : properties.DefaultValue;
        }

        /// <summary>The field's text changed by delta characters: it is empty with no text or its name in brackets, default while its first text.</summary>
        internal void Resize(int delta)
        {
            Length += delta;
            string text = Text;
            Properties.IsEmpty = text.Length == 0 || text == "[" + Name + "]";
            Properties.IsTextDefaultValue = text == FirstText(Properties);
        }

        public void ScrollTo() { }
        public void SelectField() { m_manager.Document.Box.Select(Start, Length); }
        public void GoToFieldEdge(FieldEdge side) { }
        public int GetOptionIndexByName(string optionName) { return -1; }
        public void InsertOption(int optionIndex) { }
    }

    /// <summary>A field's properties, as set.</summary>
    public class TextStructuredFieldProperties : IStructuredFieldProperties
    {
        public string Name { get; set; }
        public StructuredFieldOption[] Options { get; set; }
        public string PhoneticName { get; set; }
        public string[] PhoneticTranscriptions { get; set; }
        public Color Color { get { return Color.Blue; } }
        public bool ShouldBeFilled { get; set; }
        public bool ShouldTextBeChanged { get; set; }
        public bool IsReadOnly { get; set; }
        public string MappedField { get; set; }
        public FieldCode[] Codes { get; set; }
        public bool HasOptions { get { return Options != null && Options.Length > 0; } }
        public bool HasPhoneticTranscriptions { get { return PhoneticTranscriptions != null && PhoneticTranscriptions.Length > 0; } }
        public string DefaultValue { get; set; }
        public bool IsEmpty { get; set; }
        public bool IsTextDefaultValue { get; set; }
        public int SelectedOption { get; set; } = -1;
        public bool SatisfiedMandatory { get { return !ShouldBeFilled || !IsEmpty; } }
        public bool IsLivePrior { get; set; }
        public bool IsLiveProcedure { get; set; }
#pragma warning disable CS0067 // properties are set whole; no change is announced
        public event StructuredFieldPropertyChanged PropertyChanged;
#pragma warning restore CS0067
    }
}
