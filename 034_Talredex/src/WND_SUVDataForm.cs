/*
 * Collects and edits the patient values used for SUV in a modal dialog: weight, height, injected
 * dose, gender and injection time, while showing acquisition time and the decay-correction method
 * read-only. The constructor receives kg, cm and Bq plus times as seconds after 1901-01-01 UTC,
 * loads them, then lets the unit combo boxes convert the shown values in place. Each unit handler
 * rewrites the same numeric controls, so those controls hold values in the currently selected
 * unit. ShowDialog(out ...) shows the form, converts anything in lb, ft or mCi back to kg, cm and
 * Bq, and returns the values with the chosen units and the OK/Cancel result.
 */
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Talredex
{
    public partial class WND_SUVDataForm : WND_BaseMultiMon
    {
        /// <summary>
        /// Weight and height use a separate constant for each direction, while dose multiplies by
        /// BECQUEREL_TO_MILLICURIE for Bq to mCi and divides by it for the way back.
        /// </summary>
        private const double POUND_TO_KG = 0.45359236001968384;
        private const double KG_TO_POUND = 2.2046225070953369;
        private const double CM_TO_FOOT = 0.032808400690555572;
        private const double FOOT_TO_CM = 30.479999542236328;
        private const double INCH_IN_FOOT = 12.0;
        private const double OUNCE_IN_POUND = 16.0;
        /// <summary>
        /// About 1/3.7e7, so 370,000,000 Bq becomes 10 mCi.
        /// </summary>
        private const double BECQUEREL_TO_MILLICURIE = 2.7027027726944652E-08;

        /// <summary>
        /// Local wall-clock injection time, rebuilt from the two pickers whenever either changes
        /// and turned back into UTC seconds by ShowDialog.
        /// </summary>
        private DateTime m_dtInjectionTime;
        /// <summary>
        /// Local acquisition time, fixed at construction and used only as the reference for the
        /// uptake-time label.
        /// </summary>
        private DateTime m_dtAcquisitionTime;
        /// <summary>
        /// Returned by ShowDialog; it stays false unless OK is clicked, so closing the window any
        /// other way reports cancel.
        /// </summary>
        private bool m_bFormResult;

        /// <summary>
        /// Takes weight in kg, height in cm, dose in Bq, and both times as seconds counted from
        /// 1901-01-01 UTC. The unit indices pick the display units (0 for kg, cm, Bq; 1 for lb, ft,
        /// mCi). bFieldsEditingAllowed disables the value fields and gender; injection time is
        /// editable only when both flags are true.
        /// </summary>
        public WND_SUVDataForm(float fWeight, float fHeight, float fDose, int iGender, string sPatientName, uint iStudyTimeSec, uint iInjectionTimeSec, uint iAcquisitionTime, string strDecayCorrectionMethod, int iWeightUnits = 0, int iHeightUnits = 0, int iDoseUnits = 0, bool bFieldsEditingAllowed = true, bool bInjectionTimeEditingAllowed = true)
            : base(true)
        {
            // Interim value until the designer controls exist; it is replaced below with the
            // uptake label's own colour.
            m_defaultTextColor = Color.Black;
            InitializeComponent();
            init_form_params();

            m_defaultTextColor = this.lblDeltaTime.ForeColor;

            lblPatientName.Text = sPatientName;

            // Values go through safe_set_value, so a weight or height above 9000 is shown as 9000.
            this.safe_set_value(this.numericUpDownHeight, Convert.ToDecimal(fHeight));
            this.safe_set_value(this.numericUpDownDose, Convert.ToDecimal(fDose));
            this.safe_set_value(this.numericUpDownWeight, Convert.ToDecimal(fWeight));
            setGender(iGender, bFieldsEditingAllowed);

            // The numeric fields were just loaded in metric units and Bq, and init_form_params
            // already selected index 0. Choosing a nonzero index here fires the SelectedIndexChanged
            // handler, which converts those loaded values into the chosen unit. Setting the values
            // after these lines would skip that conversion.
            comboBoxWeight.SelectedIndex = iWeightUnits;
            comboBoxHeight.SelectedIndex = iHeightUnits;
            comboBoxDoes.SelectedIndex = iDoseUnits;

            // Seconds are added to a 1901-01-01 base whose Kind is Unspecified; ToLocalTime treats
            // such a value as UTC, so the result is the local wall-clock time of acquisition.
            DateTime acqTime = new DateTime(1901, 1, 1);
            acqTime = acqTime.AddSeconds(iAcquisitionTime);
            acqTime = acqTime.ToLocalTime();
            m_dtAcquisitionTime = acqTime;

            String formattedStudyTime = "";
            // The label is filled only when the formatter reports success; otherwise it keeps its
            // previous text.
            if (Infra.MStringFormatter.GetFormattedDateTime(m_dtAcquisitionTime, false, false, false, ref formattedStudyTime))
            {
                lblAcquisitionTime.Text = formattedStudyTime;
            }

            // The date picker uses a Custom format in the designer, so this string decides how the
            // date is displayed.
            String strDateFormat = "";
            Infra.MStringFormatter.GetDateFormatString(ref strDateFormat);
            this.datePickerInjectionDate.CustomFormat = strDateFormat;

            // Same conversion as the acquisition time. The acquisition time must already be set,
            // because assigning the picker values below can fire
            // timePickerInjectionTime_ValueChanged, which measures uptake against
            // m_dtAcquisitionTime.
            DateTime injTime = new DateTime(1901, 1, 1);
            injTime = injTime.AddSeconds(iInjectionTimeSec);
            injTime = injTime.ToLocalTime();
            // The date is assigned first, so the handler may run once with the time picker's old
            // time of day; assigning the time then runs it again with the correct value.
            datePickerInjectionDate.Value = injTime.Date;
            timePickerInjectionTime.Value = injTime;
            // Stores injTime itself rather than the value the handler rebuilt from the pickers.
            m_dtInjectionTime = injTime;

            // Injection time stays editable only when both flags allow it.
            bInjectionTimeEditingAllowed &= bFieldsEditingAllowed;
            this.datePickerInjectionDate.Enabled = bInjectionTimeEditingAllowed;
            this.timePickerInjectionTime.Enabled = bInjectionTimeEditingAllowed;
            this.lblDeltaTime.Enabled = bFieldsEditingAllowed;
            this.numericUpDownDose.Enabled = bFieldsEditingAllowed;
            this.numericUpDownHeight.Enabled = bFieldsEditingAllowed;
            this.numericUpDownHeightInch.Enabled = bFieldsEditingAllowed;
            this.numericUpDownWeight.Enabled = bFieldsEditingAllowed;
            this.numericUpDownWeightOz.Enabled = bFieldsEditingAllowed;
            this.comboBoxGender.Enabled = bFieldsEditingAllowed;
            this.lblDecayCorrectionValue.Text = strDecayCorrectionMethod;
        }

        /// <summary>
        /// Colour lblDeltaTime returns to once the uptake time is no longer negative.
        /// </summary>
        private Color m_defaultTextColor;

        /// <summary>
        /// Loads localized captions and fills the combo boxes. Item order fixes the index meanings
        /// the rest of the class relies on: gender 0 male, 1 female; weight 0 kg, 1 lb; height 0
        /// cm, 1 ft; dose 0 Bq, 1 mCi.
        /// </summary>
        private void init_form_params()
        {
            this.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_TITLE");
            this.lblName.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PATIENT_NAME");
            this.lblAcquisitionTimeTitle.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_ACQUISITION_TIME");
            this.lblGender.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_GENDER");
            this.comboBoxGender.Items.AddRange(new object[] { LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_MALE"),
            LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_FEMALE") });
            this.lblWeight.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_PATIENTS_WEIGHT");
            this.comboBoxWeight.Items.AddRange(new object[] { LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_KG"),
            LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_LB") });
            this.lblWeightKgOrLb.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_KG");
            this.lblWeightOz.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_OZ");
            this.lblHeight.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_PATIENTS_HEIGHT");
            this.comboBoxHeight.Items.AddRange(new object[] { LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_CM"),
            LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_FT") });
            this.lblHeightCmOrFt.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_CM");
            this.lblHeightInch.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_IN");
            this.lblDose.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_INJECTED_DOSE");
            this.comboBoxDoes.Items.AddRange(new object[] { LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_BQ"),
            LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_MCI") });
            this.lblDoseBqOrMci.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_BQ");
            this.lblInjectionTime.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_INJECTION_TIME");
            this.lblUptakeTime.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_UPTAKE_TIME");
            this.btnOK.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_OK");
            this.btnCancel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            this.lblNoGender.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_MISSING_GENDER");
            // Moving from -1 to 0 runs each unit handler's index-0 branch while the numeric
            // controls still hold their initial zero, so those conversions leave zero and the
            // constructor's values arrive untouched.
            this.comboBoxWeight.SelectedIndex = 0;
            this.comboBoxHeight.SelectedIndex = 0;
            this.comboBoxDoes.SelectedIndex = 0;
            this.lblDecayCorrectionTitle.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_DECAY_CORRECTION_TITLE");
        }

        /// <summary>
        /// Clamps only against the control's Maximum (9000 for weight, ounces, height and inches in
        /// the designer); otherwise the value is passed to the control as is.
        /// </summary>
        private void safe_set_value(NumericUpDown controler, decimal newVal)
        {
            controler.Value = Math.Min(controler.Maximum, newVal);
        }

        /// <summary>
        /// Blocks until the form closes, then reads the controls, which stay readable because a
        /// form shown modally is hidden rather than disposed on Close. Weight is returned in kg,
        /// height in cm and dose in Bq whatever unit is displayed; the unit outs report the last
        /// selection in the same index form the constructor accepts. Returns true only after OK.
        /// </summary>
        public bool ShowDialog(out float fWeight, out float fHeight, out float fDose, out int iGender, out uint iInjectionTimeSec, out int iWeightUnits, out int iHeightUnits, out int iDoseUnits)
        {
            this.SetFormPosition(UILib.UI_SpecialMonitors.UI_SPECIAL_MONITOR_DIALOG, AWINLib.AWIN_ClippingType.AWIN_DIALOG_BOX, UILib.UI_Position.UI_POSITION_TOP_RIGHT);

            this.ShowDialog();

            // Rewrites the weight control in kg before it is read; the combo box still shows lb,
            // so that index is returned in iWeightUnits.
            if (this.comboBoxWeight.SelectedIndex != 0) change_weight_pound_to_kg();

            Double weight = (double)this.numericUpDownWeight.Value;
            iWeightUnits = this.comboBoxWeight.SelectedIndex;

            // As with weight, the control is switched to cm in place before it is read.
            if (this.comboBoxHeight.SelectedIndex != 0) change_height_foot_to_cm();

            Double height = (double)this.numericUpDownHeight.Value;
            iHeightUnits = this.comboBoxHeight.SelectedIndex;

            Double dose = (double)this.numericUpDownDose.Value;
            // Dividing by the factor undoes the mCi display: 10 mCi becomes about 370,000,000 Bq.
            if (this.comboBoxDoes.SelectedIndex != 0) dose /= BECQUEREL_TO_MILLICURIE;
            fDose = (float)dose;
            // Is -1 when no gender was chosen, since setGender leaves the combo unselected for any
            // input other than 0 or 1.
            iGender = this.comboBoxGender.SelectedIndex;

            // Inverse of the constructor: the local picker time is moved to UTC and counted from
            // 1901-01-01; the cast drops fractional seconds.
            var injTime = m_dtInjectionTime.ToUniversalTime();
            TimeSpan timeSpan = injTime - new DateTime(1901, 1, 1, 0, 0, 0);
            iInjectionTimeSec = (UInt32)(timeSpan.TotalSeconds);

            iDoseUnits = this.comboBoxDoes.SelectedIndex;

            fWeight = (float)weight;
            fHeight = (float)height;
            fDose = (float)dose;

            return m_bFormResult;
        }

        /// <summary>
        /// Selects gender 0 or 1 directly. Any other value leaves the combo box unselected and,
        /// only when editing is allowed, shows the red missing-gender warning; when editing is off
        /// the combo box is disabled, so no warning is shown.
        /// </summary>
        private void setGender(int iGender, bool bAllowEditing)
        {
            lblNoGender.Visible = false;

            if (iGender == 0 || iGender == 1)
            {
                comboBoxGender.SelectedIndex = iGender;
            }
            else
            {
                if (bAllowEditing)
                {
                    lblNoGender.Visible = true;
                    lblNoGender.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Hides the warning as soon as a valid gender is picked; nothing in this class shows it
        /// again afterwards.
        /// </summary>
        private void comboBoxGender_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxGender.SelectedIndex == 0 || comboBoxGender.SelectedIndex == 1)
            {
                lblNoGender.Visible = false;
            }
        }

        /// <summary>
        /// Wired to SelectedIndexChanged despite its name. Index 0 hides the ounce field and
        /// converts the current lb and oz back to kg; index 1 shows it and splits the kg value into
        /// whole pounds and ounces.
        /// </summary>
        private void comboBoxWeight_TextChanged(object sender, EventArgs e)
        {
            if (comboBoxWeight.SelectedIndex == 0)
            {
                numericUpDownWeightOz.Visible = false;
                lblWeightOz.Visible = false;
                lblWeightKgOrLb.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_KG");
                change_weight_pound_to_kg();
            }
            else
            {
                numericUpDownWeightOz.Visible = true;
                lblWeightOz.Visible = true;
                lblWeightKgOrLb.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_LB");
                lblWeightOz.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_OZ");
                change_weight_kg_to_pound();
            }

        }

        /// <summary>
        /// 70 kg gives 70 × 2.2046 = 154.32 lb, so the weight control gets 154 and the ounce
        /// control 0.32 × 16 ≈ 5.18.
        /// </summary>
        private void change_weight_kg_to_pound()
        {
            decimal weightKg = numericUpDownWeight.Value;
            decimal weightPound = (decimal)KG_TO_POUND * weightKg;
            decimal totalPound = Math.Floor(weightPound);
            decimal totalOz = (weightPound - totalPound) * (decimal)OUNCE_IN_POUND;

            safe_set_value(this.numericUpDownWeight, totalPound);
            safe_set_value(this.numericUpDownWeightOz, totalOz);
        }

        /// <summary>
        /// Combines both fields before converting: 154 lb 5 oz is (154 + 5/16) × 0.4536 ≈ 70.0 kg.
        /// </summary>
        private void change_weight_pound_to_kg()
        {
            decimal totalPound = this.numericUpDownWeight.Value;
            decimal totalOz = this.numericUpDownWeightOz.Value;
            decimal totalKg = (totalPound + (totalOz / (decimal)OUNCE_IN_POUND)) * (decimal)POUND_TO_KG;
            safe_set_value(this.numericUpDownWeight, totalKg);
        }

        /// <summary>
        /// Height counterpart of the weight handler, also wired to SelectedIndexChanged: cm uses
        /// only the main field, ft adds a visible inch field.
        /// </summary>
        private void comboBoxHeight_TextChanged(object sender, EventArgs e)
        {
            if (comboBoxHeight.SelectedIndex == 0)
            {
                this.numericUpDownHeightInch.Visible = false;
                lblHeightInch.Visible = false;
                lblHeightCmOrFt.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_CM");
                change_height_foot_to_cm();
            }
            else
            {
                this.numericUpDownHeightInch.Visible = true;
                lblHeightInch.Visible = true;
                lblHeightCmOrFt.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_FT");
                lblHeightInch.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_IN");
                change_height_cm_to_foot();
            }
        }

        /// <summary>
        /// 175 cm gives 175 × 0.0328 = 5.74 ft, stored as 5 in the main field and 0.74 × 12 ≈ 8.9
        /// in the inch field.
        /// </summary>
        private void change_height_cm_to_foot()
        {
            decimal heightCm = numericUpDownHeight.Value;
            decimal heightFoot = (decimal)CM_TO_FOOT * heightCm;
            decimal totalFoot = Math.Floor(heightFoot);
            decimal totalInch = (heightFoot - totalFoot) * (decimal)INCH_IN_FOOT;

            safe_set_value(this.numericUpDownHeight, totalFoot);
            safe_set_value(this.numericUpDownHeightInch, totalInch);
        }

        /// <summary>
        /// 5 ft 9 in becomes (5 + 9/12) × 30.48 = 175.26 cm.
        /// </summary>
        private void change_height_foot_to_cm()
        {
            decimal totalFoot = this.numericUpDownHeight.Value;
            decimal totalInch = this.numericUpDownHeightInch.Value;
            decimal totalCm = (totalFoot + (totalInch / (decimal)INCH_IN_FOOT)) * (decimal)FOOT_TO_CM;
            safe_set_value(this.numericUpDownHeight, totalCm);
        }

        /// <summary>
        /// Converts the single dose field in place and changes its precision: whole numbers for Bq,
        /// one decimal for mCi. Unlike weight and height, no second field is involved.
        /// </summary>
        private void comboBoxDose_TextChanged(object sender, EventArgs e)
        {
            if (comboBoxDoes.SelectedIndex == 0)
            {
                lblDoseBqOrMci.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_BQ");
                decimal bq = numericUpDownDose.Value / (decimal)BECQUEREL_TO_MILLICURIE;
                safe_set_value(this.numericUpDownDose, bq);
                this.numericUpDownDose.DecimalPlaces = 0;
            }
            else
            {
                lblDoseBqOrMci.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_MCI");
                decimal mci = numericUpDownDose.Value * (decimal)BECQUEREL_TO_MILLICURIE;
                safe_set_value(this.numericUpDownDose, mci);
                this.numericUpDownDose.DecimalPlaces = 1;
            }
        }

        /// <summary>
        /// Close on this modal form ends the ShowDialog call; the flag tells the caller which
        /// button was used.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            m_bFormResult = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_bFormResult = false;
            this.Close();
        }

        /// <summary>
        /// Handles ValueChanged of both the date and the time picker. Joins the date part of one
        /// with the time of day of the other, then shows the uptake time, acquisition minus
        /// injection, in the label.
        /// </summary>
        private void timePickerInjectionTime_ValueChanged(object sender, EventArgs e)
        {
            this.m_dtInjectionTime = this.datePickerInjectionDate.Value.Date + this.timePickerInjectionTime.Value.TimeOfDay; ;
            TimeSpan delta = this.m_dtAcquisitionTime - this.m_dtInjectionTime;
            double hours = delta.TotalHours;
            // Under one hour in either direction only minutes are shown, for example 45 followed
            // by the localized minutes string.
            if ((hours < 1) && (hours > -1))
            {
                lblDeltaTime.Text = delta.Minutes.ToString() + " " + LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_MIN");
            }
            else
            {
                // Hours are truncated toward zero and delta.Minutes is the remainder within the
                // hour: 90 minutes shows 1 hour and 30 minutes. For a negative span both parts
                // carry the minus sign, so -90 minutes shows -1 and -30.
                lblDeltaTime.Text = Math.Truncate(hours).ToString() + " " + LNGM.LanguageSupport.Instance.GetGeneralString("IDS_HOURS");
                lblDeltaTime.Text += " " + delta.Minutes.ToString() + " " + LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_SUV_DATA_FORM_MIN");
            }

            // A negative span means the injection is after the acquisition, which is flagged in
            // red.
            if (hours < 0)
            {
                lblDeltaTime.ForeColor = Color.Red;
            }
            else
            {
                // Only a red label is reset, so any other colour on it is left in place.
                if (lblDeltaTime.ForeColor == Color.Red)
                {
                    lblDeltaTime.ForeColor = m_defaultTextColor;
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// After the base class handles the new scale factor, the label's font is rebuilt from its
        /// current one in bold, matching the bold style set in the designer.
        /// </summary>
        protected override void UIFactorChanged(float nFontSize, string sName, UPLib.MONITOR_RESOLUTION eNewRes, double nCurrFactor, double nOldFactor, int nMonitor)
        {
            base.UIFactorChanged(nFontSize, sName, eNewRes, nCurrFactor, nOldFactor, nMonitor);
            lblDeltaTime.Font = new Font(lblDeltaTime.Font, FontStyle.Bold);
        }
    }
}
