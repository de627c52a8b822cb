/*
 * Collects patient and study details for a new report that has no existing study, and hands them
 * back to the caller through read-only properties. The constructor localizes every caption and
 * then clears the form. Four fields are mandatory: patient ID, first name, family name and
 * accession. Each has a flag that its TextChanged handler updates, and setting a flag also shows
 * or hides a red asterisk beside the field. The create button checks all four flags together. If
 * any is false it shows an error and leaves the dialog open; otherwise it returns OK, and the
 * caller then reads the properties, which take their values straight from the controls.
 */
using System;
using System.Windows.Forms;
using UILib;

namespace REPEDIT
{
    public partial class ReportWithoutStudyDialog : ReportingBaseDialog
    {
        #region Memebers

        /// <summary>
        /// Each flag starts false, which matches the asterisks the designer leaves visible, so all
        /// four mandatory markers show until text is typed.
        /// </summary>
        private bool m_patientPidValid = false;
        private bool m_patientFirstNameValid = false;
        private bool m_patientFamiliyNameValid = false;
        private bool m_accessionValid = false;

        #endregion

        #region Properties

        private bool IsPatientPidValid
        {
            get
            {
                return m_patientPidValid;
            }
            // Keeps the flag and its asterisk in step: valid hides the marker, invalid shows it.
            // Write through this setter, not the field, or the two drift apart.
            set
            {
                m_patientPidValid = value;
                patientIdValidatorLabel.Visible = !value;
            }
        }

        private bool IsPatientFirstNameValid
        {
            get
            {
                return m_patientFirstNameValid;
            }
            set
            {
                m_patientFirstNameValid = value;
                patientFirstValidatorLabel.Visible = !value;
            }
        }

        private bool IsPatientFamilyNameValid
        {
            get
            {
                return m_patientFamiliyNameValid;
            }
            set
            {
                m_patientFamiliyNameValid = value;
                patientFamilyNameValidatorLabel.Visible = !value;
            }
        }

        private bool IsAccessionValid
        {
            get
            {
                return m_accessionValid;
            }
            set
            {
                m_accessionValid = value;
                accessionValidatorLabel.Visible = !value;
            }
        }
        
        #endregion

        #region Ctor

        public ReportWithoutStudyDialog()
        {
            InitializeComponent();
           
            //Language support
            this.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_CREATE_REPORT_WITHOUT_STUDY");
            patientGroupBox.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PATIENT_INFO");
            NameLabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_FIRST_NAME");
            MiddleNamelabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_MIDDLE_NAME");
            FamilyNameLabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_LAST_NAME");
            PatientIDLabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMUI_STRIP_PATIENT_ID");
            GenderLabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_GENDER");
            BirthDateLabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_BIRTH_DATE");
            studyGroupBox.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_STUDY_DETAILS");
            AccessionLabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMUI_STRIP_ACCESSION");
            StudyDesclabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_DESCRIPTION");
            BodyPartLabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_BODY_PART");
            ModLabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_MODALITY");
            SiteIDLabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_SITE_ID");
            StudyDatelabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMUI_STRIP_STUDY_DATE");
            ProcedureCodelabel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PROCEDURE_CODE");
            CreateNewReportButton.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_CREATE_NEW_REPORT");
            CancelDialogButton.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");

            // One shared tooltip text explains all four asterisks.
            string validatorToolTip = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_WITHOUT_STUDY_MANDTORY_FIELDS_TOOLTIP");
            toolTip.SetToolTip(this.patientIdValidatorLabel, validatorToolTip);
            toolTip.SetToolTip(this.patientFirstValidatorLabel, validatorToolTip);
            toolTip.SetToolTip(this.patientFamilyNameValidatorLabel, validatorToolTip);
            toolTip.SetToolTip(this.accessionValidatorLabel, validatorToolTip);

            //Gender list
            comboBoxGender.Items.Clear();
            // These localized gender strings replace the designer's items. Because the combo has
            // Sorted set, the list is shown in alphabetical order of the translated text, not in
            // the order they are added here.
            comboBoxGender.Items.Add(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_GENDER_OTHER"));
            comboBoxGender.Items.Add(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_GENDER_MALE"));
            comboBoxGender.Items.Add(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_GENDER_FEMALE"));

            //Validators events
            this.PatientIDTextBox.TextChanged += new EventHandler(PatientIDTextBox_TextChanged);
            // These handlers must be attached before the Clear call below. That way, clearing a
            // field that holds text raises TextChanged, resets its flag to invalid and shows the
            // asterisk again.
            this.PatientFirstNameTextBox.TextChanged += new EventHandler(FirstNameTextBox_TextChanged);
            this.PatientFamilyNameTextBox.TextChanged += new EventHandler(FamilyNameTextBox_TextChanged);
            this.AccessionTextBox.TextChanged += new EventHandler(AccessionTextBox_TextChanged);


            Clear();
        }
        #endregion Ctor

        #region Override methods

        /// <summary>
        /// Resets every field before the dialog opens, so values from the previous use never carry
        /// over. This method hides the base ShowDialog, so the reset happens only when the call is
        /// made through this class type.
        /// </summary>
        public DialogResult ShowDialog()
        {
            Clear();
            return base.ShowDialog();
        }

        #endregion Override methods


        #region Methods

        public void Clear()
        {
            PatientIDTextBox.Text = String.Empty;
            PatientFirstNameTextBox.Text = String.Empty;
            PatientMiddleNameTextBox.Text = String.Empty;
            PatientFamilyNameTextBox.Text = String.Empty;
            // An index of -1 removes the gender selection.
            comboBoxGender.SelectedIndex = -1;
            AccessionTextBox.Text = String.Empty;
            ModTextBox.Text = String.Empty;
            SiteIDTextBox.Text = String.Empty;
            StudyDescTextBox.Text = String.Empty;
            BodyPartTextBox.Text = String.Empty;
            ProcedureCodetextBox.Text = String.Empty;
            // Both pickers are set to the current moment, so each Value also holds the current
            // time of day even though only the date is displayed.
            birthDateTimePicker.Value = DateTime.Now;
            studyDateTimePicker.Value = DateTime.Now;
        }

        #region Properties

        public String PatientID
        {
            get { return PatientIDTextBox.Text; }
        }

        public String PatientFirstName
        {
            get { return PatientFirstNameTextBox.Text; }
        }

        public String PatientMiddleName
        {
            get { return PatientMiddleNameTextBox.Text; }
        }

        public String PatientFamilyName
        {
            get { return PatientFamilyNameTextBox.Text; }
        }

        public String PatientGender
        {
            // Returns the combo's text, which is the localized gender string chosen. It is empty
            // after Clear, and it can be free text, because the combo's default style lets the
            // user type.
            get { return comboBoxGender.Text; }
        }

        public String PatientBirthDate
        {
            // Formats the date as year-month-day, so 26 July 2012 becomes "2012-07-26". The time
            // part is dropped.
            get { return birthDateTimePicker.Value.ToString("yyyy-MM-dd"); }
        }

        public String AccessionNumber
        {
            get { return AccessionTextBox.Text; }
        }

        public String Modality
        {
            get { return ModTextBox.Text; }
        }

        public String SiteID
        {
            get { return SiteIDTextBox.Text; }
        }

        public String StudyDescription
        {
            get { return StudyDescTextBox.Text; }
        }

        public String BodyPart
        {
            get { return BodyPartTextBox.Text; }
        }

        public DateTime StudyDate
        {
            // Unlike the birth date, this returns the whole DateTime, including the time of day
            // set by Clear.
            get { return studyDateTimePicker.Value; }
        }

        public String ProcedureCode
        {
            get { return ProcedureCodetextBox.Text; }
        }
        #endregion Properties


        #endregion Methods

        #region Event Handlers

        private void CreateNewReportButtonClick(object sender, EventArgs e)
        {
            // IsValid reads the four flags, not the text boxes, so its answer depends on the
            // TextChanged handlers having run for every edit.
            if (!IsValid())
            {

                UI_IUI objUi = new UI_UIClass();
                int messageResult = 0;
                String messageString = LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_CREATE_REPORT_WITHOUT_STUDY_MISSING_MANDATORY_FIELDS");

                // The message box is owned by this dialog's window handle. The early return keeps
                // the dialog open so the user can fill in the missing fields.
                objUi.MessageBoxWithParent(this.Text, 0, messageString, 1, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.Handle.ToInt32(), out messageResult);
                return;
            }


            // OK is set before Hide so the caller's ShowDialog returns OK, and the caller can then
            // read the public properties.
            DialogResult = DialogResult.OK;
            Hide();
        }

        private void CancelButtonClick(object sender, EventArgs e)
        {
            // Cancel tells the caller to ignore the entered values.
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        private void AccessionTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text counts as valid, so a single space (length 1) clears the
            // asterisk; only an empty box gives false.
            IsAccessionValid = AccessionTextBox.TextLength > 0;
        }

        private void FamilyNameTextBox_TextChanged(object sender, EventArgs e)
        {
            IsPatientFamilyNameValid = PatientFamilyNameTextBox.TextLength > 0;
        }

        private void FirstNameTextBox_TextChanged(object sender, EventArgs e)
        {
            IsPatientFirstNameValid = PatientFirstNameTextBox.TextLength > 0;
        }

        private void PatientIDTextBox_TextChanged(object sender, EventArgs e)
        {
            IsPatientPidValid = PatientIDTextBox.TextLength > 0;
        }
        #endregion Event Handlers


        #region Internal methods
        /// <summary>
        ///  Returns true if all mandatory fields are valid
        /// </summary>
        /// <returns>true if all mandatory fields are valid and false otherwise</returns>
        internal bool IsValid()
        {
            // All four mandatory flags must be true; for example, a filled patient ID and both
            // names with an empty accession returns false.
            return ( IsPatientPidValid && IsPatientFirstNameValid && IsPatientFamilyNameValid && IsAccessionValid );
        }
        #endregion Internal methods
    }
}
