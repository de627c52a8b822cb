/*
 * Edits one structured field in a modal dialog: its name, an optional phonetic name, a grid of
 * choice options, comma- or semicolon-separated codes and attribute checkboxes. The constructor
 * fills the controls from an existing field, or leaves them blank for a new one, and binds the
 * option list to the grid. It attaches the name-box and live-checkbox handlers only after loading,
 * so loading values does not trigger their side effects. In speech recognition sessions, OK turns
 * phonetic names into transcriptions before any check runs. OK then validates options locally and
 * asks the structured field manager whether the field is unique, and hides the dialog with an OK
 * result only if both checks pass.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using Talredex;
using REPINFRA;
using LNGM;
using UILib;

using REPCORE;
using Talredex;
using Qualerex.Infra.LogMinfra.Replacement;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace REPEDIT
{
    public class StructuredFieldsWizardDialog : ReportingBaseDialog
    {
        /// <summary>
        /// Localized texts are fetched once, when the class is first used. The save error text is a
        /// format string whose placeholder receives the specific reason in ValidateFieldOptions and
        /// IsUniqueField.
        /// </summary>
        private static readonly string CANNOT_SAVE_FIELD_ERROR_MESSAGE =
            LanguageSupport.Instance.GetMsgString("IDS_REP_STRUCTURED_SAVE_FIELD_PROPERTIES_ERROR");

        private static readonly string AUTOTEXT_COL_NAME =
            LanguageSupport.Instance.GetGeneralString("IDS_AUTOTEXT");

        /// <summary>
        /// Format string that receives the comma-joined names of missing autotexts in
        /// CheckForAutoTextExistence.
        /// </summary>
        private static readonly string DELETED_AUTOTEXT_CONFIRMATION_MESSAGE =
            LanguageSupport.Instance.GetGeneralString("IDS_DELETED_AUTOTEXT_CONFIRMATION_MESSAGE");

        private static readonly string DELETED_AUTOTEXTS =
            LanguageSupport.Instance.GetGeneralString("IDS_DELETED_AUTOTEXTS");

        /// <summary>
        /// Package identifier passed to Log.Debug when the popup visibility handler ignores an
        /// event.
        /// </summary>
        private const PackageID REP_PACKAGE_ID = (PackageID)4810000;

        /// <summary>
        /// Backing list for the choices grid and for the Options property. Grid row handles and
        /// data-source indices are both used to index it.
        /// </summary>
        private BindingList<StructuredFieldOption> m_optionsDatasource;

        private bool m_bIsSpeechRecognitionSession;

        private InsertDataFieldDialog m_dataFieldDialog;
        /// <summary>
        /// Supplies the autotext container and the uniqueness checks, and is told to clear live
        /// flags on other fields. It is assigned in the constructor before the popup is built and
        /// before the autotext check runs, because both read it.
        /// </summary>
        private IStructuredFieldManager m_structuredFieldManager;
        /// <summary>
        /// Schema string attached to every code parsed by StringToFieldCodeArray.
        /// </summary>
        private const string LANVIRIO_CODE_SCHAMA = "Lanvirio";

        private static readonly char[] CODES_SEPARATORS = new char[] { ',', ';' };

        /// <summary>
        /// ID of the field being edited, or -1 when adding a new one. The manager receives it so
        /// that it can compare the field against the others and clear their live flags.
        /// </summary>
        private int m_currentFieldID = -1;

        /// <summary>
        /// Set on every name edit and cleared once a phonetic name has been derived on Leave. A
        /// name that was only loaded, or left unchanged, therefore keeps its stored phonetic name.
        /// </summary>
        private bool m_bFieldNameChanged;
        /// <summary>
        /// Set when an OptionName cell starts changing and cleared by set_options_phonetic_name.
        /// One edit therefore recomputes the option's phonetic name once, at whichever of row
        /// update or column change comes first.
        /// </summary>
        private bool m_bSouldUpdateOptionPhoneticName;
        private IProcessingDocumentFactory m_processingDocumentFactory;
        /// <summary>
        /// Read from the editor configuration. When it is false, requiring a text change also
        /// forces and locks "should be filled".
        /// </summary>
        private bool m_bAllowEmptyWhenTextMustBeChanged;
        private StructureFieldOptionPopup m_structureFieldOptionPopup;
        /// <summary>
        /// Grid row whose content cell opened the popup, or -1 when no popup result is pending.
        /// </summary>
        private int m_popupRowIndex = -1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label FieldNameLabel;
        private System.Windows.Forms.TextBox fieldNameTextBox;
        private System.Windows.Forms.Button btnSpokenLike;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label attributesLabel;
        private System.Windows.Forms.CheckBox shouldBeFilledCheckBox;
        private System.Windows.Forms.Label CodesLabel;
        private System.Windows.Forms.Label choicesLabel;
        private Talredex.WND_BaseGridControl ChoicesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn choiseNameCol;
        private DevExpress.XtraGrid.Columns.GridColumn contentCol;
        private DevExpress.XtraGrid.Columns.GridColumn autoTextNameCol;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.RichTextBox codesRichTextBox;
        private System.Windows.Forms.Panel ChoicesPanel;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.Button btnMapField;
        private DevExpress.XtraGrid.Columns.GridColumn spokenLikeCol;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit spokenLikeButtonEdit;
        private System.Windows.Forms.CheckBox shouldTextBeChangedcheckBox;
        private System.Windows.Forms.CheckBox IsReadOnlyCheckBox;
        private System.Windows.Forms.CheckBox LoadedPriorsFieldCheckBox;
        private System.Windows.Forms.CheckBox LiveProcedureFieldCheckBox;

        public StructuredFieldsWizardDialog(Form owner, bool speechRecognitionSession,
            IStructuredFieldManager structuredFieldManager,
            IProcessingDocumentFactory processingDocumentFactory,
            IStructuredField currentField = null)
            : base(owner)
        {
            // Designer setup must run first, because every line after it touches the controls it
            // creates.
            InitializeComponent();

            this.btnOk.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
            this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            this.FieldNameLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_NAME_LABEL");
            this.choicesLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_CHOICES_LABEL");
            this.CodesLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_CODE_LABEL");
            this.attributesLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_ATTRIBUTES_LABEL");
            this.shouldBeFilledCheckBox.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_SHOULD_BE_FILLED_CHECKBOX");
            this.shouldTextBeChangedcheckBox.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_SHOULD_TEXT_BE_CHANGED_CHECKBOX");
            this.IsReadOnlyCheckBox.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_IS_READ_ONLY_CHECKBOX");
            this.btnMapField.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_MAP_DATA_FIELD");
            this.btnAdd.Text = LanguageSupport.Instance.GetGeneralString("IDS_ADD");
            this.btnRemove.Text = LanguageSupport.Instance.GetGeneralString("IDS_REMOVE");
            this.btnSpokenLike.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SHOW_SPOKEN_LIKE_DIALOG");
            this.choiseNameCol.Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_OPTION_NAME_COLUMN");
            this.contentCol.Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_OPTION_CONTENT_COLUMN");
            this.spokenLikeCol.Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_SPOKEN_LIKE_COLUMN");
            this.LoadedPriorsFieldCheckBox.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_LOADED_PRIORS_FIELD");
            this.LiveProcedureFieldCheckBox.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_INSERT_PROCEDURE_FIELD");

            // The configuration object is cast to its base class to read this flag, so the cast
            // throws if another configuration type is supplied.
            m_bAllowEmptyWhenTextMustBeChanged = ((StructuredFieldsConfigurationBase)ComponentInfra.Instance.IEditorConfiguration.StructuredFieldsConfiguration).AllowEmptyWhenTextMustBeChanged;
            m_bIsSpeechRecognitionSession = speechRecognitionSession;
            btnSpokenLike.Enabled = m_bIsSpeechRecognitionSession;
            // The per-row "spoken like" button follows the same rule as the name-level button: it
            // is usable only in a speech session.
            spokenLikeButtonEdit.Buttons[0].Enabled = m_bIsSpeechRecognitionSession;
            spokenLikeButtonEdit.Buttons[0].Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_FIELD_SPOKEN_LIKE_COLUMN");

            // The list must exist before updateProperties, because the Options setter appends to
            // it.
            m_optionsDatasource = new BindingList<StructuredFieldOption>();
            m_processingDocumentFactory = processingDocumentFactory;

            set_title(currentField != null);
            // For a new field this returns at once, leaving the designer defaults: OK is disabled
            // and read-only is disabled.
            updateProperties(currentField);

            // The grid is bound after loading, so it shows any options that were just appended.
            ChoicesGridControl.DataSource = m_optionsDatasource;
            ChoicesGridControl.RefreshDataSource();

            m_structuredFieldManager = structuredFieldManager;

            InitializeStructureFieldOptionPopup();
            // Runs after loading, so it sees the existing field's options. For a new field the
            // list is empty and nothing is shown.
            CheckForAutoTextExistence();

            btnMapField.Visible = false;

            // The name-box handlers are attached after loading. The loaded name therefore does not
            // set m_bFieldNameChanged or replace the stored phonetic name.
            fieldNameTextBox.Leave += new EventHandler(fieldNameTextBox_Leave);
            fieldNameTextBox.TextChanged += new EventHandler(fieldNameTextBox_TextChanged);

            gridView1.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(gridView1_RowUpdated);
            gridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gridView1_FocusedColumnChanged);

            // The mutual-exclusion handlers are attached last, so loading both live flags from a
            // stored field does not uncheck one or call the manager.
            this.LoadedPriorsFieldCheckBox.CheckStateChanged += LoadedPriorsFieldCheckBox_CheckStateChanged;
            this.LiveProcedureFieldCheckBox.CheckStateChanged += LiveProcedureFieldCheckBox_CheckStateChanged;

        }

        /// <summary>
        /// The popup needs both the autotext container from the manager and the document factory,
        /// so it can only be built once both fields are set.
        /// </summary>
        private void InitializeStructureFieldOptionPopup()
        {
            m_structureFieldOptionPopup = new StructureFieldOptionPopup(m_structuredFieldManager.AutoTextTemplateContainer, m_processingDocumentFactory);
            m_structureFieldOptionPopup.VisibleChanged += StructureFieldOptionPopup_VisibleChanged;
        }

        /// <summary>
        /// Lists every autotext option whose name the container no longer finds and shows a single
        /// warning. For example, missing "A" and "B" produce the message with "A, B". The options
        /// themselves are kept.
        /// </summary>
        private void CheckForAutoTextExistence()
        {
            List<string> deletedAutotexts = new List<string>();

            foreach (StructuredFieldOption option in m_optionsDatasource)
            {
                if (option.IsAutotext && m_structuredFieldManager.AutoTextTemplateContainer.Find(option.AutoTextName) as IAutoTextTemplate == null)
                {
                    deletedAutotexts.Add(option.AutoTextName);
                }
            }

            if (deletedAutotexts.Count > 0)
            {
                int returnValue = 0;
                SEVERITY_LEVEL_TYPE severityLevel = SEVERITY_LEVEL_TYPE.SEVERITY_WARNING;
                string message = string.Format(DELETED_AUTOTEXT_CONFIRMATION_MESSAGE, string.Join(", ", deletedAutotexts));
                UIHelper.Instance.MessageBox(DELETED_AUTOTEXTS, 0, message, 1, severityLevel, ref returnValue);
            }
        }

        /// <summary>
        /// The popup's row index is stored only after Show, so a visibility change raised while
        /// showing still sees -1 and is logged and ignored. The next change, when the popup hides,
        /// resets the index and refreshes the grid so the edited option appears.
        /// </summary>
        private void StructureFieldOptionPopup_VisibleChanged(object sender, EventArgs e)
        {
            if (m_popupRowIndex == -1)
            {
                Log.Debug(REP_PACKAGE_ID, "Invalid Pop row index - " + m_popupRowIndex);
                return;
            }

            // Reseting the grid after the options popup pressed.
            m_popupRowIndex = -1;
            gridView1.RefreshData();
            ChoicesGridControl.RefreshDataSource();
            this.Focus();
        }

        /// <summary>
        /// Checking "loaded priors" while "live procedure" is checked unchecks the procedure box
        /// and asks the manager to clear the related flag for this field ID. Unchecking the other
        /// box raises its own handler, which only rechecks read-only availability because its
        /// condition is now false.
        /// </summary>
        private void LoadedPriorsFieldCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            CheckReadOnlyPossibility();
            if (this.IsLivePrior && this.IsLiveProcedure)
            {
                IsLiveProcedure = false;
                m_structuredFieldManager.ClearFieldProperty(m_currentFieldID, FieldUniqueness.LivePriorsFieldIsNotUnique);
            }
        }

        /// <summary>
        /// Mirror of the priors handler, so at most one of the two live flags stays checked.
        /// </summary>
        private void LiveProcedureFieldCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            CheckReadOnlyPossibility();
            if (this.IsLiveProcedure && this.IsLivePrior)
            {
                this.IsLivePrior = false;
                m_structuredFieldManager.ClearFieldProperty(m_currentFieldID, FieldUniqueness.LiveProcedureIsNotUnique);
            }
        }

        /// <summary>
        /// Splits on ',' or ';', trims, and drops blanks, giving every code the Lanvirio schema.
        /// Example: " A1; B2,, ;C3" gives A1, B2, C3. Null or whitespace input gives an empty
        /// array.
        /// </summary>
        internal static FieldCode[] StringToFieldCodeArray(string codesStr)
        {
            if (!string.IsNullOrWhiteSpace(codesStr))
            {
                // RemoveEmptyEntries drops only zero-length pieces. The Where step also drops
                // pieces made only of spaces, such as the " " in "A; ;B".
                return codesStr.Split(CODES_SEPARATORS, StringSplitOptions.RemoveEmptyEntries)
                    .Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => new FieldCode(x.Trim(), LANVIRIO_CODE_SCHAMA)).ToArray();
            }
            return new FieldCode[0];
        }

        /// <summary>
        /// Receives a data field chosen in the insert dialog and stores it as DefaultValue.
        /// </summary>
        void insertDataFieldDialog_OnInsertDataFieldEvent(string dataField, InsertDataFieldDialog.enFieldOptions fieldOption)
        {
            DefaultValue = dataField;
        }

        /// <summary>
        /// Copies a stored field into the controls and records its ID. A null field leaves the
        /// dialog in add mode.
        /// </summary>
        private void updateProperties(IStructuredField currentField)
        {
            if (currentField == null)
            {
                return;
            }
            m_currentFieldID = currentField.ID;

            IStructuredFieldProperties properties = currentField.Properties;

            this.fieldNameTextBox.Text = properties.Name;
            // Set here directly because the TextChanged handler that normally updates OK is not
            // attached yet.
            this.btnOk.Enabled = this.fieldNameTextBox.Text.Length > 0;
            // ShouldTextBeChanged is set first. Its handler may force ShouldBeFilled, and the next
            // line then overwrites that with the stored value.
            this.ShouldTextBeChanged = properties.ShouldTextBeChanged;
            this.ShouldBeFilled = properties.ShouldBeFilled;
            this.IsReadOnly = properties.IsReadOnly;
            this.IsLivePrior = properties.IsLivePrior;
            this.IsLiveProcedure = properties.IsLiveProcedure;

            if (properties.HasOptions)
            {
                // The setter appends, so these options join the list created in the constructor.
                Options = properties.Options;
            }

            PhoneticName = properties.PhoneticName;

            if (properties.Codes != null && properties.Codes.Length > 0)
            {
                // Stored codes are shown joined by ", ". Only their Code text is shown, and
                // IsUniqueField parses it back with the same separators.
                Code = string.Join(", ", properties.Codes.Select(x => x.Code));
            }

            // "Should be filled" stays editable unless empty values are disallowed and a text
            // change is required.
            shouldBeFilledCheckBox.Enabled = m_bAllowEmptyWhenTextMustBeChanged || !ShouldTextBeChanged;
            // Same rule as CheckReadOnlyPossibility: read-only needs options or a live flag.
            IsReadOnlyCheckBox.Enabled = properties.HasOptions || IsLivePrior || IsLiveProcedure;
        }

        public string FieldName
        {
            get { return this.fieldNameTextBox.Text; }
            set { this.fieldNameTextBox.Text = value; }
        }

        public bool ShouldBeFilled
        {
            get { return this.shouldBeFilledCheckBox.Checked; }
            set { this.shouldBeFilledCheckBox.Checked = value; }
        }

        public bool ShouldTextBeChanged
        {
            get => this.shouldTextBeChangedcheckBox.Checked;
            set => this.shouldTextBeChangedcheckBox.Checked = value;
        }

        public string Code
        {
            get { return this.codesRichTextBox.Text; }
            set { this.codesRichTextBox.Text = value; }
        }

        /// <summary>
        /// The getter returns a new array holding the list's option objects. The setter only adds
        /// and never clears.
        /// </summary>
        public StructuredFieldOption[] Options
        {
            get { return this.m_optionsDatasource.ToArray(); }
            set { value.ToList().ForEach(option => m_optionsDatasource.Add(option)); }
        }

        /// <summary>
        /// Filled by the data field dialog's insert event.
        /// </summary>
        public string DefaultValue { get; set; }

        public string PhoneticName { get; set; }

        /// <summary>
        /// Set only by OK in a speech session with a non-empty PhoneticName. Otherwise it keeps its
        /// previous value, null at first, and that value is passed to the uniqueness check as is.
        /// </summary>
        public string[] FieldNamePhoneticTranscription { get; private set; }

        public bool IsReadOnly
        {
            get { return this.IsReadOnlyCheckBox.Checked; }
            set { this.IsReadOnlyCheckBox.Checked = value; }
        }

        public bool IsLivePrior
        {
            get { return this.LoadedPriorsFieldCheckBox.Checked; }
            set { this.LoadedPriorsFieldCheckBox.Checked = value; }
        }

        public bool IsLiveProcedure
        {
            get { return this.LiveProcedureFieldCheckBox.Checked; }
            set { this.LiveProcedureFieldCheckBox.Checked = value; }
        }

        /// <summary>
        /// Chooses the add or edit title. The constructor passes whether a field was supplied.
        /// </summary>
        private void set_title(bool editMode)
        {
            if (!editMode)
            {
                this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_ADD_STRUCTURED_FIELD_TITLE");
            }
            else
            {
                this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_EDIT_STRUCTURED_FIELD_TITLE");
            }
        }

        /// <summary>
        /// Hiding with a Cancel result ends the modal loop without running any validation.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Hide();
        }

        /// <summary>
        /// Transcriptions must be built before validation, because ValidateFieldOptions compares
        /// option transcriptions and IsUniqueField sends the name transcription. Option checks run
        /// first, so a failing option skips the manager call. On failure the dialog stays open with
        /// the error already shown.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (m_bIsSpeechRecognitionSession)
            {
                set_field_name_phonetic_transcription();
                set_options_phonetic_transcription();
            }
            if (ValidateFieldOptions() && IsUniqueField())
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Hide();
            }
        }

        /// <summary>
        /// Opens the phonetic dialog seeded with the name and the current phonetic name. Only an OK
        /// reply replaces PhoneticName.
        /// </summary>
        private void btnSpokenLike_Click(object sender, EventArgs e)
        {
            using (TemplateSavePhoneticDialog dlg = new TemplateSavePhoneticDialog(this, FieldName, PhoneticName, null))
            {
                dlg.SetForStructuredFields = true;
                if (dlg.ShowDialog(false) == DialogResult.OK)
                {
                    PhoneticName = dlg.PhoneticName;
                }
            }
        }

        /// <summary>
        /// Derives a phonetic name from the field name through the transcriber. An empty name
        /// clears it.
        /// </summary>
        private void set_phonetic_field_name()
        {
            if (!string.IsNullOrEmpty(FieldName))
            {
                PhoneticName = AudioFactory.Instance.Transcriber.ConvertForTranscription(FieldName);
            }
            else
            {
                PhoneticName = string.Empty;
            }
        }

        /// <summary>
        /// An empty PhoneticName, or a null result from Transcribe, leaves
        /// FieldNamePhoneticTranscription unchanged.
        /// </summary>
        private void set_field_name_phonetic_transcription()
        {
            if (!string.IsNullOrEmpty(PhoneticName))
            {
                StringCollection transcribers = AudioFactory.Instance.Transcriber.Transcribe(PhoneticName);

                if (transcribers != null)
                {
                    FieldNamePhoneticTranscription = new string[transcribers.Count];
                    transcribers.CopyTo(this.FieldNamePhoneticTranscription, 0);
                }
            }
        }

        /// <summary>
        /// Recomputes the phonetic name of the option at the given index, only in a speech session
        /// and only after an OptionName edit. The flag is cleared afterwards, so later row or
        /// column events do not overwrite a phonetic name set through the spoken-like button.
        /// </summary>
        private void set_options_phonetic_name(int optionIndex)
        {
            if (m_bIsSpeechRecognitionSession && m_bSouldUpdateOptionPhoneticName)
            {
                StructuredFieldOption option = m_optionsDatasource[optionIndex];
                if (!string.IsNullOrEmpty(option.OptionName))
                {
                    option.OptionPhoneticName = AudioFactory.Instance.Transcriber.ConvertForTranscription(option.OptionName);
                }
                else
                {
                    option.OptionPhoneticName = string.Empty;
                }
                m_bSouldUpdateOptionPhoneticName = false;
            }
        }

        /// <summary>
        /// The Options array holds the same option objects as the list, so the transcriptions
        /// written here reach the bound options that ValidateFieldOptions reads next.
        /// </summary>
        private void set_options_phonetic_transcription()
        {
            foreach (StructuredFieldOption option in Options)
            {
                if (!string.IsNullOrEmpty(option.OptionPhoneticName))
                {
                    StringCollection transcribers = AudioFactory.Instance.Transcriber.Transcribe(option.OptionPhoneticName);

                    if (transcribers != null)
                    {
                        option.OptionPhoneticTranscriptions = new string[transcribers.Count];
                        transcribers.CopyTo(option.OptionPhoneticTranscriptions, 0);
                    }
                }
            }
        }

        /// <summary>
        /// OK is enabled only while the name is non-empty. For example, a name of one space still
        /// enables it.
        /// </summary>
        private void fieldNameTextBox_TextChanged(object sender, EventArgs e)
        {
            m_bFieldNameChanged = true;
            this.btnOk.Enabled = this.fieldNameTextBox.Text.Length > 0;
        }

        /// <summary>
        /// The phonetic name is derived once, when focus leaves the box, rather than on every
        /// keystroke.
        /// </summary>
        private void fieldNameTextBox_Leave(object sender, EventArgs e)
        {
            if (m_bIsSpeechRecognitionSession && m_bFieldNameChanged)
            {
                set_phonetic_field_name();
                m_bFieldNameChanged = false;
            }
        }

        /// <summary>
        /// A new blank option must be given a name before OK succeeds, because ValidateFieldOptions
        /// rejects empty names. Adding one also makes read-only available.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            m_optionsDatasource.Add(new StructuredFieldOption());
            CheckReadOnlyPossibility();
        }

        /// <summary>
        /// Removes the selected rows by mapping each grid row handle to its list index, then
        /// rechecks whether read-only is still allowed.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            int[] selectedRows = gridView1.GetSelectedRows();
            if (selectedRows != null)
            {
                foreach (var rowHandle in selectedRows)
                {
                    m_optionsDatasource.RemoveAt(gridView1.GetDataSourceRowIndex(rowHandle));
                }
            }
            CheckReadOnlyPossibility();
        }

        /// <summary>
        /// An OptionName edit marks the row for a new phonetic name. Content or autotext changes
        /// refresh the grid display.
        /// </summary>
        private void gridView1_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "OptionName")
            {
                m_bSouldUpdateOptionPhoneticName = true;
            }
            if (e.Column.FieldName == "OptionContent" || e.Column.FieldName == "AutoTextName")
            {
                var option = m_optionsDatasource[e.RowHandle];
                gridView1.RefreshData();
            }
        }

        /// <summary>
        /// Content cells are read-only in the grid and are edited through the popup instead. The
        /// popup opens at the cursor only if it could be filled for the clicked option.
        /// </summary>
        private void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "OptionContent")
            {
                int dataSourceRowIndex = gridView1.GetDataSourceRowIndex(e.RowHandle);
                StructuredFieldOption selectedOption = m_optionsDatasource[dataSourceRowIndex];

                m_structureFieldOptionPopup.ClearSelectedItems();
                bool isPopulationSucceeded = m_structureFieldOptionPopup.PopulateStructuredFieldOptionPopUp(selectedOption);

                if (isPopulationSucceeded)
                {
                    this.m_structureFieldOptionPopup.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                    this.m_structureFieldOptionPopup.Show();
                    gridView1.RefreshData();
                    ChoicesGridControl.RefreshDataSource();
                    m_popupRowIndex = e.RowHandle;
                    this.m_structureFieldOptionPopup.TopMost = true;
                }
            }
        }

        /// <summary>
        /// A committed row edit is one of the two points where a pending option phonetic name is
        /// computed.
        /// </summary>
        private void gridView1_RowUpdated(object sender, RowObjectEventArgs e)
        {
            set_options_phonetic_name(e.RowHandle);
        }

        /// <summary>
        /// Moving to another column also applies a pending option phonetic name, covering an edit
        /// that has not yet raised RowUpdated.
        /// </summary>
        private void gridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn != null)
            {
                set_options_phonetic_name(gridView1.FocusedRowHandle);
            }
        }

        #region Insert fields to autotext

        /// <summary>
        /// Keeps at most one insert dialog. Closing it clears the field, so the next click builds a
        /// new one with a fresh event subscription.
        /// </summary>
        private void btmMapField_Click(object sender, EventArgs e)
        {
            if (m_dataFieldDialog == null)
            {
                m_dataFieldDialog = new InsertDataFieldDialog(this);
                m_dataFieldDialog.OnInsertDataFieldEvent += new InsertDataFieldDialog.OnInsertDataField(insertDataFieldDialog_OnInsertDataFieldEvent);
                m_dataFieldDialog.FormClosed += (sndr, arg) => m_dataFieldDialog = null;
            }
            m_dataFieldDialog.Show();
        }

        #endregion

        /// <summary>
        /// Checks options in list order and stops at the first problem after showing its message.
        /// Names must not be blank and must not repeat exactly: "Left" twice fails, while "Left"
        /// and "left" pass under the default string comparer. No phonetic transcription may be
        /// shared by two options. An empty content is filled with the option's name, and this also
        /// happens to options checked before a later failure.
        /// </summary>
        private bool ValidateFieldOptions()
        {
            int returnVal = 0;

            HashSet<string> options = new HashSet<string>();
            HashSet<string> optionPhoneticTranscriptions = new HashSet<string>();

            foreach (var option in m_optionsDatasource)
            {
                if (string.IsNullOrWhiteSpace(option.OptionName))
                {
                    string message = string.Format(CANNOT_SAVE_FIELD_ERROR_MESSAGE, LanguageSupport.Instance.GetMsgString("IDS_REP_STRUCTURED_FIELD_OPTION_NAME_IS_EMPTY"));
                    UIHelper.Instance.MessageBox(string.Empty, 0, message, 1, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref returnVal);
                    return false;
                }

                if (options.Contains(option.OptionName))
                {
                    string message = string.Format(CANNOT_SAVE_FIELD_ERROR_MESSAGE, LanguageSupport.Instance.GetMsgString("IDS_REP_STRUCTURED_FIELD_OPTION_NAME_IS_DUPLICATED"));
                    UIHelper.Instance.MessageBox(string.Empty, 0, message, 1, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref returnVal);
                    return false;
                }

                options.Add(option.OptionName);

                if (option.OptionPhoneticTranscriptions != null)
                {
                    foreach (string transcriber in option.OptionPhoneticTranscriptions)
                    {
                        if (optionPhoneticTranscriptions.Contains(transcriber))
                        {
                            string message = string.Format(CANNOT_SAVE_FIELD_ERROR_MESSAGE, LanguageSupport.Instance.GetMsgString("IDS_REP_STRUCTURED_FIELD_OPTION_PRONUNCIATION_IS_DUPLICATED"));
                            UIHelper.Instance.MessageBox(string.Empty, 0, message, 1, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref returnVal);
                            return false;
                        }

                        optionPhoneticTranscriptions.Add(transcriber);
                    }
                }

                if (string.IsNullOrEmpty(option.OptionContent))
                {
                    option.OptionContent = option.OptionName;
                }
            }
            return true;
        }

        /// <summary>
        /// Parses the codes and sends the name, codes, name transcription and live flags to the
        /// manager, which returns uniqueness flags. The flags are checked in order: name,
        /// transcription, codes, then live flags. Only the first failure among the first three is
        /// reported.
        /// </summary>
        private bool IsUniqueField()
        {
            int returnVal = 0;
            FieldCode[] codes = StringToFieldCodeArray(Code);

            UniqueFieldProperties current = new UniqueFieldProperties(FieldName, codes, FieldNamePhoneticTranscription, IsLivePrior, IsLiveProcedure);

            UniqueFieldProperties currentId;
            string uniquenessMessage;

            FieldUniqueness uniqueness = m_structuredFieldManager.VerifyFieldUniqueness(m_currentFieldID, current, out currentId, out uniquenessMessage);

            if ((uniqueness & FieldUniqueness.NameIsNotUnique) != 0)
            {
                string message = string.Format(CANNOT_SAVE_FIELD_ERROR_MESSAGE, LanguageSupport.Instance.GetMsgString("IDS_REP_STRUCTURED_FIELD_NAME_EXISTS"));
                UIHelper.Instance.MessageBox(string.Empty, 0, message, 1, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref returnVal);
                return false;
            }

            if ((uniqueness & FieldUniqueness.PhoneticTranscriptionIsNotUnique) != 0)
            {
                string message = string.Format(CANNOT_SAVE_FIELD_ERROR_MESSAGE, LanguageSupport.Instance.GetMsgString("IDS_REP_STRUCTURED_FIELD_PHONETIC_NAME_EXISTS"));
                UIHelper.Instance.MessageBox(string.Empty, 0, message, 1, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref returnVal);
                return false;
            }

            if ((uniqueness & FieldUniqueness.CodeIsNotUnique) != 0)
            {
                // Names the first non-blank code found in the returned properties. If all of them
                // are blank, no message is shown and the live-flag check still runs.
                foreach (FieldCode code in currentId.Codes)
                {
                    if (code != null && !string.IsNullOrWhiteSpace(code.Code))
                    {
                        string message = string.Format(CANNOT_SAVE_FIELD_ERROR_MESSAGE, string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_STRUCTURED_FIELD_CODE_EXISTS"), code.Code));
                        UIHelper.Instance.MessageBox(string.Empty, 0, message, 1, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref returnVal);
                        return false;
                    }
                }
            }

            if ((uniqueness & FieldUniqueness.LivePriorsFieldIsNotUnique) != 0 || (uniqueness & FieldUniqueness.LiveProcedureIsNotUnique) != 0)
            {
                // When both live flags are reported, the priors message is chosen. The manager's
                // message fills its placeholder.
                string messageKey = (uniqueness & FieldUniqueness.LivePriorsFieldIsNotUnique) != 0 ? "IDS_REP_STRUCTURED_FIELD_PRIORS_FIELD_CHANGED" : "IDS_REP_STRUCTURED_FIELD_PROCEDURE_FIELD_CHANGED";
                string message = string.Format(LanguageSupport.Instance.GetMsgString(messageKey), uniquenessMessage);
                UIHelper.Instance.MessageBox(string.Empty, 0, message, 18, SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, ref returnVal);
                // A reply value of 2 abandons the save. Any other reply keeps it, and the manager
                // then clears the live flags of the other fields for this field ID.
                if (returnVal == 2)
                {
                    return false;
                }

                m_structuredFieldManager.ClearOtherLiveFields(m_currentFieldID, uniqueness);
            }

            return true;
        }

        private void optionSpokenLikeButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            StructuredFieldOption currentOption = this.m_optionsDatasource[gridView1.FocusedRowHandle];
            using (TemplateSavePhoneticDialog dlg = new TemplateSavePhoneticDialog(this, currentOption.OptionName, currentOption.OptionPhoneticName, null))
            {
                dlg.SetForStructuredFields = true;
                if (dlg.ShowDialog(false) == DialogResult.OK)
                {
                    currentOption.OptionPhoneticName = dlg.PhoneticName;
                }
            }
        }

        /// <summary>
        /// Has an effect only when empty values are disallowed. Requiring a text change then checks
        /// and locks "should be filled", and unrequiring it unchecks and unlocks the box.
        /// </summary>
        private void shouldTextBeChangedcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bAllowEmptyWhenTextMustBeChanged)
            {
                if (shouldTextBeChangedcheckBox.Checked)
                {
                    this.ShouldBeFilled = true;
                    shouldBeFilledCheckBox.Enabled = false;
                }
                else
                {
                    this.ShouldBeFilled = false;
                    shouldBeFilledCheckBox.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Read-only is allowed only when there is at least one option or a live flag is set.
        /// Otherwise the box is unchecked and disabled, so a field with no options and no live flag
        /// is never saved as read-only.
        /// </summary>
        private void CheckReadOnlyPossibility()
        {
            if (Options.Count() == 0 && !LoadedPriorsFieldCheckBox.Checked && !LiveProcedureFieldCheckBox.Checked)
            {
                IsReadOnlyCheckBox.Enabled = false;
                IsReadOnly = false;
            }
            else
            {
                IsReadOnlyCheckBox.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer container's components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. OK and read-only start disabled, and the content and autotext columns
        /// are read-only, so they change only through the popup. Grid editors open on a single
        /// click, and the spoken-like column uses a button editor whose text cannot be typed. Its
        /// button opens the per-option phonetic dialog.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StructuredFieldsWizardDialog));
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.FieldNameLabel = new System.Windows.Forms.Label();
            this.fieldNameTextBox = new System.Windows.Forms.TextBox();
            this.btnSpokenLike = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.attributesLabel = new System.Windows.Forms.Label();
            this.shouldBeFilledCheckBox = new System.Windows.Forms.CheckBox();
            this.CodesLabel = new System.Windows.Forms.Label();
            this.choicesLabel = new System.Windows.Forms.Label();
            this.ChoicesGridControl = new Talredex.WND_BaseGridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.choiseNameCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.contentCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.autoTextNameCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.spokenLikeCol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.spokenLikeButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.codesRichTextBox = new System.Windows.Forms.RichTextBox();
            this.ChoicesPanel = new System.Windows.Forms.Panel();
            this.btnMapField = new System.Windows.Forms.Button();
            this.shouldTextBeChangedcheckBox = new System.Windows.Forms.CheckBox();
            this.IsReadOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.LoadedPriorsFieldCheckBox = new System.Windows.Forms.CheckBox();
            this.LiveProcedureFieldCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChoicesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spokenLikeButtonEdit)).BeginInit();
            this.ChoicesPanel.SuspendLayout();
            this.SuspendLayout();

            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";

            this.FieldNameLabel.AutoSize = true;
            this.FieldNameLabel.Location = new System.Drawing.Point(12, 13);
            this.FieldNameLabel.Name = "FieldNameLabel";
            this.FieldNameLabel.Size = new System.Drawing.Size(63, 13);
            this.FieldNameLabel.TabIndex = 0;
            this.FieldNameLabel.Text = "FieldName$";

            this.fieldNameTextBox.Location = new System.Drawing.Point(98, 10);
            this.fieldNameTextBox.Name = "fieldNameTextBox";
            this.fieldNameTextBox.Size = new System.Drawing.Size(294, 20);
            this.fieldNameTextBox.TabIndex = 2;

            this.btnSpokenLike.Location = new System.Drawing.Point(403, 6);
            this.btnSpokenLike.Name = "btnSpokenLike";
            this.btnSpokenLike.Size = new System.Drawing.Size(118, 27);
            this.btnSpokenLike.TabIndex = 30;
            this.btnSpokenLike.Text = "Spoken Like...";
            this.btnSpokenLike.UseVisualStyleBackColor = true;
            this.btnSpokenLike.Click += new System.EventHandler(this.btnSpokenLike_Click);

            this.btnCancel.Location = new System.Drawing.Point(446, 345);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 29);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(365, 345);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 29);
            this.btnOk.TabIndex = 32;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);

            this.attributesLabel.AutoSize = true;
            this.attributesLabel.Location = new System.Drawing.Point(13, 275);
            this.attributesLabel.Name = "attributesLabel";
            this.attributesLabel.Size = new System.Drawing.Size(57, 13);
            this.attributesLabel.TabIndex = 33;
            this.attributesLabel.Text = "Attributes$";

            this.shouldBeFilledCheckBox.AutoSize = true;
            this.shouldBeFilledCheckBox.Location = new System.Drawing.Point(98, 296);
            this.shouldBeFilledCheckBox.Name = "shouldBeFilledCheckBox";
            this.shouldBeFilledCheckBox.Size = new System.Drawing.Size(102, 17);
            this.shouldBeFilledCheckBox.TabIndex = 34;
            this.shouldBeFilledCheckBox.Text = "ShouldBeFilled$";
            this.shouldBeFilledCheckBox.UseVisualStyleBackColor = true;

            this.CodesLabel.AutoSize = true;
            this.CodesLabel.Location = new System.Drawing.Point(13, 244);
            this.CodesLabel.Name = "CodesLabel";
            this.CodesLabel.Size = new System.Drawing.Size(38, 13);
            this.CodesLabel.TabIndex = 37;
            this.CodesLabel.Text = "Code$";

            this.choicesLabel.AutoSize = true;
            this.choicesLabel.Location = new System.Drawing.Point(13, 43);
            this.choicesLabel.Name = "choicesLabel";
            this.choicesLabel.Size = new System.Drawing.Size(51, 13);
            this.choicesLabel.TabIndex = 41;
            this.choicesLabel.Text = "Choices$";

            this.ChoicesGridControl.Location = new System.Drawing.Point(8, 4);
            this.ChoicesGridControl.MainView = this.gridView1;
            this.ChoicesGridControl.Name = "ChoicesGridControl";
            this.ChoicesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemCheckEdit1,
                this.spokenLikeButtonEdit});
            this.ChoicesGridControl.Size = new System.Drawing.Size(294, 178);
            this.ChoicesGridControl.TabIndex = 43;
            this.ChoicesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView1});

            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.choiseNameCol,
                this.contentCol,
                this.autoTextNameCol,
                this.spokenLikeCol});
            this.gridView1.GridControl = this.ChoicesGridControl;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsPrint.PrintFooter = false;
            this.gridView1.OptionsPrint.PrintGroupFooter = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanging);
            this.gridView1.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gridView_RowCellClick);
            this.gridView1.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;

            this.choiseNameCol.Caption = "Choise$";
            this.choiseNameCol.FieldName = "OptionName";
            this.choiseNameCol.Name = "choiseNameCol";
            this.choiseNameCol.OptionsColumn.AllowMove = false;
            this.choiseNameCol.Visible = true;
            this.choiseNameCol.VisibleIndex = 0;
            this.choiseNameCol.Width = 294;
            this.choiseNameCol.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            this.contentCol.Caption = "Content$";
            this.contentCol.FieldName = "OptionContent";
            this.contentCol.Name = "contentCol";
            this.contentCol.OptionsColumn.AllowMove = false;
            this.contentCol.Visible = true;
            this.contentCol.VisibleIndex = 1;
            this.contentCol.Width = 403;
            this.contentCol.OptionsColumn.ReadOnly = true;
            this.contentCol.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            this.autoTextNameCol.Caption = "AutoTextName";
            this.autoTextNameCol.FieldName = "AutoTextName";
            this.autoTextNameCol.Name = "autoTextNameCol";
            this.autoTextNameCol.OptionsColumn.AllowMove = false;
            this.autoTextNameCol.Visible = true;
            this.autoTextNameCol.VisibleIndex = 1;
            this.autoTextNameCol.Width = 403;
            this.autoTextNameCol.OptionsColumn.ReadOnly = true;
            this.autoTextNameCol.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            this.spokenLikeCol.Caption = "SpokenLike$";
            this.spokenLikeCol.ColumnEdit = this.spokenLikeButtonEdit;
            this.spokenLikeCol.FieldName = "SpokenLike";
            this.spokenLikeCol.Name = "spokenLikeCol";
            this.spokenLikeCol.OptionsColumn.AllowMove = false;
            this.spokenLikeCol.Visible = true;
            this.spokenLikeCol.VisibleIndex = 3;
            this.spokenLikeCol.Width = 255;

            this.spokenLikeButtonEdit.Appearance.Image = Properties.Resources.info;
            this.spokenLikeButtonEdit.Appearance.Options.UseImage = true;
            this.spokenLikeButtonEdit.AutoHeight = false;
            this.spokenLikeButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Spoken Like", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.spokenLikeButtonEdit.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.spokenLikeButtonEdit.Name = "spokenLikeButtonEdit";
            this.spokenLikeButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.spokenLikeButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.optionSpokenLikeButtonEdit_ButtonClick);

            this.btnAdd.Location = new System.Drawing.Point(313, 4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(118, 29);
            this.btnAdd.TabIndex = 44;
            this.btnAdd.Text = "Add$";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);

            this.btnRemove.Location = new System.Drawing.Point(313, 39);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(118, 29);
            this.btnRemove.TabIndex = 45;
            this.btnRemove.Text = "Remove$";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);

            this.codesRichTextBox.Location = new System.Drawing.Point(98, 241);
            this.codesRichTextBox.Name = "codesRichTextBox";
            this.codesRichTextBox.Size = new System.Drawing.Size(294, 20);
            this.codesRichTextBox.TabIndex = 47;
            this.codesRichTextBox.Text = "";

            this.ChoicesPanel.Controls.Add(this.ChoicesGridControl);
            this.ChoicesPanel.Controls.Add(this.btnAdd);
            this.ChoicesPanel.Controls.Add(this.btnRemove);
            this.ChoicesPanel.Location = new System.Drawing.Point(90, 40);
            this.ChoicesPanel.Name = "ChoicesPanel";
            this.ChoicesPanel.Size = new System.Drawing.Size(445, 184);
            this.ChoicesPanel.TabIndex = 49;

            this.btnMapField.Location = new System.Drawing.Point(98, 348);
            this.btnMapField.Name = "btnMapField";
            this.btnMapField.Size = new System.Drawing.Size(118, 27);
            this.btnMapField.TabIndex = 51;
            this.btnMapField.Text = "Map Field$";
            this.btnMapField.UseVisualStyleBackColor = true;
            this.btnMapField.Click += new System.EventHandler(this.btmMapField_Click);

            this.shouldTextBeChangedcheckBox.AutoSize = true;
            this.shouldTextBeChangedcheckBox.Location = new System.Drawing.Point(98, 271);
            this.shouldTextBeChangedcheckBox.Name = "shouldTextBeChangedcheckBox";
            this.shouldTextBeChangedcheckBox.Size = new System.Drawing.Size(142, 17);
            this.shouldTextBeChangedcheckBox.TabIndex = 52;
            this.shouldTextBeChangedcheckBox.Text = "ShouldTextBeChanged$";
            this.shouldTextBeChangedcheckBox.UseVisualStyleBackColor = true;
            this.shouldTextBeChangedcheckBox.CheckedChanged += new System.EventHandler(this.shouldTextBeChangedcheckBox_CheckedChanged);

            this.IsReadOnlyCheckBox.AutoSize = true;
            this.IsReadOnlyCheckBox.Enabled = false;
            this.IsReadOnlyCheckBox.Location = new System.Drawing.Point(98, 321);
            this.IsReadOnlyCheckBox.Name = "IsReadOnlyCheckBox";
            this.IsReadOnlyCheckBox.Size = new System.Drawing.Size(87, 17);
            this.IsReadOnlyCheckBox.TabIndex = 53;
            this.IsReadOnlyCheckBox.Text = "IsReadOnly$";
            this.IsReadOnlyCheckBox.UseVisualStyleBackColor = true;

            this.LoadedPriorsFieldCheckBox.AutoSize = true;
            this.LoadedPriorsFieldCheckBox.Location = new System.Drawing.Point(324, 271);
            this.LoadedPriorsFieldCheckBox.Name = "LoadedPriorsFieldCheckBox";
            this.LoadedPriorsFieldCheckBox.Size = new System.Drawing.Size(116, 17);
            this.LoadedPriorsFieldCheckBox.TabIndex = 55;
            this.LoadedPriorsFieldCheckBox.Text = "LoadedPriorsField$";
            this.LoadedPriorsFieldCheckBox.UseVisualStyleBackColor = true;

            this.LiveProcedureFieldCheckBox.AutoSize = true;
            this.LiveProcedureFieldCheckBox.Location = new System.Drawing.Point(324, 296);
            this.LiveProcedureFieldCheckBox.Name = "LiveProcedureFieldCheckBox";
            this.LiveProcedureFieldCheckBox.Size = new System.Drawing.Size(129, 17);
            this.LiveProcedureFieldCheckBox.TabIndex = 56;
            this.LiveProcedureFieldCheckBox.Text = "LiveProceduredField$";
            this.LiveProcedureFieldCheckBox.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(527, 379);
            this.Controls.Add(this.LiveProcedureFieldCheckBox);
            this.Controls.Add(this.LoadedPriorsFieldCheckBox);
            this.Controls.Add(this.IsReadOnlyCheckBox);
            this.Controls.Add(this.shouldTextBeChangedcheckBox);
            this.Controls.Add(this.btnMapField);
            this.Controls.Add(this.ChoicesPanel);
            this.Controls.Add(this.codesRichTextBox);
            this.Controls.Add(this.choicesLabel);
            this.Controls.Add(this.CodesLabel);
            this.Controls.Add(this.shouldBeFilledCheckBox);
            this.Controls.Add(this.attributesLabel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSpokenLike);
            this.Controls.Add(this.fieldNameTextBox);
            this.Controls.Add(this.FieldNameLabel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StructuredFieldsWizardDialog";
            this.Text = "StructuredFieldsWizardForm";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChoicesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spokenLikeButtonEdit)).EndInit();
            this.ChoicesPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
