using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AWINLib;
using DevExpress.XtraEditors.Repository;
using LNGM;
using UILib;
using UPLib;
using WND = Talredex;
namespace Talredex
{
    public class WND_SegmentationThresholdDlg : WND_BaseMultiMon
    {
        private const Int32 MULTIPLIER = 10;

        private Boolean _shouldBlockEvents;

        private System.ComponentModel.IContainer components;

        public WND_SegmentationThresholdDlg() : base(true)
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// This overload does not call base(true) and ignores currentUnitType; the first two range
        /// values are passed to Init as the current threshold and its maximum.
        /// </summary>
        public WND_SegmentationThresholdDlg(
            ThresholdUnits currentUnitType,
            Single fUnitRangeMin,
            Single fUnitRangeMax,
            Single fUnitSliderMin,
            Single fUnitSliderMax)
        {
            InitializeComponent();
            Init(fUnitRangeMin, fUnitRangeMax, fUnitSliderMin, fUnitSliderMax);
        }

        /// <summary>
        /// True while values are being set in code; callers can read it to ignore the value-changed
        /// events raised during those updates.
        /// </summary>
        public Boolean BlockEvents
        {
            get
            {
                return _shouldBlockEvents;
            }
        }

        public Single ThresholdMin
        {
            get
            {
                return (Single)numMin.Value;
            }
            set
            {
                numMin.Value = Convert.ToDecimal(value);
            }
        }

        public void AddThresholdMinEventHandler(EventHandler eh)
        {
            numMin.ValueChanged += eh;
        }

        public void AddCloseEventHandler(EventHandler eh)
        {
            // Deactivate fires when the dialog loses focus, so handlers added here run every time
            // the user clicks elsewhere, not only when the dialog closes.
            Deactivate += eh;
        }

        public void AddUnitChangedEventHandler(EventHandler eh)
        {
            cbUnits.SelectedIndexChanged += eh;
        }

        public Single ThresholdMax
        {
            get
            {
                return (Single)numMax.Value;
            }
        }

        public Int32 ThresholdUnits
        {
            get
            {
                return cbUnits.SelectedIndex;
            }
            set
            {
                cbUnits.SelectedIndex = value;
            }
        }

        public void AddTrackBarEventHandler(EventHandler eh)
        {
            rangeTrackBarControl.Properties.ValueChanged += eh;
        }

        public ComboBox ThresholdUnitsComboBox
        {
            get
            {
                return this.cbUnits;
            }
        }

        public void UpdateThresholdUnitsItems(Dictionary<String, Boolean> PermissionsMapToUI)

        {
            cbUnits.Items.Clear();
            // Combo indices follow enum order with the skipped and unpermitted entries left out,
            // so a combo index and an enum value can differ.
            foreach (var unitName in Enum.GetNames(typeof(ThresholdUnits)))
            {
                // The two entries that are not real units are skipped. PermissionsMapToUI must
                // hold every other enum name, or the indexer throws KeyNotFoundException.
                if ((unitName.ToLower() != "units_count") && (unitName.ToLower() != "unknown") &&
                    PermissionsMapToUI[unitName])
                {
                    cbUnits.Items.Add(
                        LanguageSupport.Instance.GetGeneralString("IDS_UICFG_DEFAULT_SUV_UNITS_" +
                                                                  unitName.ToUpper()));
                }
            }
        }

        #region Private methods

        private void LocalizeLabelText()
        {
            Text = LanguageSupport.Instance.GetString("lesions_operations_show_threshold_dialog_text");
            lblUnits.Text = LanguageSupport.Instance.GetGeneralString("IDS_WND_SEG_THRESHOLD_UNITS");
            lblMinRange.Text = LanguageSupport.Instance.GetGeneralString("IDS_WND_SEG_THRESHOLD_RANGE_MIN");
            lblMaxRange.Text = LanguageSupport.Instance.GetGeneralString("IDS_WND_SEG_THRESHOLD_RANGE_MAX");
            btnOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
            btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
        }

        private void Initialize()
        {
            _shouldBlockEvents = true;
            LocalizeLabelText();

            // The spin boxes are opened to the full decimal range so that setting a value never
            // throws; the limits that apply come from the slider bounds in UpdateSliderFromUpDown.
            numMin.Minimum = Decimal.MinValue;
            numMin.Maximum = Decimal.MaxValue;

            numMax.Minimum = Decimal.MinValue;
            numMax.Maximum = Decimal.MaxValue;

            numMax.Enabled = false;

            _shouldBlockEvents = false;
        }

        public void Init(Single fThresholdMin, Single fThresholdMax,
            Single fUnitSliderMin, Single fUnitSliderMax)
        {
            Initialize();
            _shouldBlockEvents = true;

            // The bounds are scaled to slider ticks before rounding, so 2.6 becomes a slider
            // minimum of 26 ticks; fractional slider bounds are kept to a tenth of a unit.
            rangeTrackBarControl.Properties.Minimum = Convert.ToInt32(fUnitSliderMin * MULTIPLIER);
            rangeTrackBarControl.Properties.Maximum = Convert.ToInt32(fUnitSliderMax * MULTIPLIER);

            if (rangeTrackBarControl != null)
            {
                rangeTrackBarControl.Properties.SmallChange = 1;
            }

            // numMax must be set before MinMaxValuesChanged, because that call reads numMax to
            // place the upper thumb of the slider.
            numMax.Value = Convert.ToDecimal(fUnitSliderMax);

            MinMaxValuesChanged(Convert.ToDecimal(fThresholdMin));

            _shouldBlockEvents = false;
        }

        public void SetUnitType(Int32 selectedIndexInUI)
        {
            cbUnits.SelectedIndex = selectedIndexInUI;
        }

        public void ShowDialog(ThresholdUnits currentUnitType, Int32 selectedIndexInUI,
            Single fUnitRangeMin, Single fUnitRangeMax, Single fUnitSliderMin, Single fUnitSliderMax,
            Int32 posX, Int32 posY, AnchorStyles anchor, IWin32Window owner)
        {
            // Init runs before the unit is selected, so a unit-changed handler already sees the
            // new range when it fires.
            Init(fUnitRangeMin, fUnitRangeMax, fUnitSliderMin, fUnitSliderMax);
            cbUnits.SelectedIndex = selectedIndexInUI;
            AnchoredPosition = anchor;
            m_WndMultiMon.Location = new Point(posX, posY);
            SetFormPosition(UI_SpecialMonitors.UI_SPECIAL_MONITOR_PRIMARY, AWIN_ClippingType.AWIN_NO_CLIP,
                UI_Position.UI_POSITION_TOP_RIGHT);
            Show();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                return;
            }

            // Closing only hides the form, so the same instance and its handlers can be shown
            // again; a Windows shutdown is the one case where it is allowed to close.
            e.Cancel = true;
            Hide();
        }

        protected override void UIFactorChanged(Single nFontSize, String sName,
            MONITOR_RESOLUTION eRes, Double nFactor, Double nOldFactor, Int32 nMonitor)
        {
            ResizeByFactor(nFactor);
        }

        private void numMin_ValueChanged(object sender, EventArgs e)
        {
            if (!_shouldBlockEvents)
            {
                MinMaxValuesChanged(numMin.Value);
            }
        }

        private void numMax_ValueChanged(object sender, EventArgs e)
        {
        }

        private void MinMaxValuesChanged(Decimal newMin)
        {
            UpdateSliderFromUpDown(newMin);
        }

        private void UpdateSliderFromUpDown(Decimal newMin)
        {
            // Raises the block flag so that setting numMin and the slider below does not re-enter
            // numMin_ValueChanged or trackBarControl_ValueChanged; it is cleared at the end, so
            // Init sets it again after calling this.
            _shouldBlockEvents = true;

            // Slider ticks are tenths of a unit, so dividing by MULTIPLIER gives the allowed range
            // in units; for example slider bounds 20..150 give 2.0..15.0.
            Decimal minLimit = (Decimal)rangeTrackBarControl.Properties.Minimum / MULTIPLIER;
            Decimal maxLimit = (Decimal)rangeTrackBarControl.Properties.Maximum / MULTIPLIER;

            Decimal newMinLimited;
            newMinLimited = 0;
            // Clamps the requested minimum into the slider range: with limits 2.0..15.0, 1.5
            // becomes 2.0, 16 becomes 15.0 and 7.3 stays 7.3.
            if ((newMin >= minLimit) && (newMin <= maxLimit))
            {
                newMinLimited = newMin;
            }
            else
            {
                if (newMin < minLimit)
                {
                    newMinLimited = minLimit;
                }

                if (newMin > maxLimit)
                {
                    newMinLimited = maxLimit;
                }
            }

            numMin.Value = newMinLimited;
            // The upper thumb is taken from numMax, which Init sets to the slider maximum, so only
            // the lower thumb follows the user's value.
            rangeTrackBarControl.Value =
                new TrackBarRange(Convert.ToInt32(newMinLimited * MULTIPLIER),
                    Convert.ToInt32(numMax.Value * MULTIPLIER));

            _shouldBlockEvents = false;
        }

        private void TrackBarValueChanged()
        {
            // The lower thumb's tick count becomes the minimum in units, for example 37 ticks
            // gives 3.7; the upper thumb is then reset to the slider maximum.
            numMin.Value = (Decimal)rangeTrackBarControl.Value.Minimum / MULTIPLIER;
            rangeTrackBarControl.Value =
                new TrackBarRange(Convert.ToInt32(numMin.Value * MULTIPLIER),
                    rangeTrackBarControl.Properties.Maximum);
        }

        private void btnOK_MouseClick(Object sender, MouseEventArgs e)
        {
            Hide();
        }

        private void btnCancel_MouseClick(Object sender, MouseEventArgs e)
        {
            Hide();
        }

        private void trackBarControl_ValueChanged(Object sender, EventArgs e)
        {
            if (!_shouldBlockEvents)
            {
                TrackBarValueChanged();
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// Required method for Designer support - do not modify the contents of this method with the
        /// code editor.
        private void InitializeComponent()
        {
            this.cbUnits = new System.Windows.Forms.ComboBox();
            this.lblUnits = new System.Windows.Forms.Label();
            this.numMax = new System.Windows.Forms.NumericUpDown();
            this.lblMinRange = new System.Windows.Forms.Label();
            this.lblMaxRange = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.rangeTrackBarControl = new DevExpress.XtraEditors.RangeTrackBarControl();
            this.numMin = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).BeginInit();
            this.SuspendLayout();
            // 
            // cbUnits
            // 
            this.cbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnits.FormattingEnabled = true;
            this.cbUnits.Location = new System.Drawing.Point(112, 8);
            this.cbUnits.Name = "cbUnits";
            this.cbUnits.Size = new System.Drawing.Size(125, 21);
            this.cbUnits.TabIndex = 31;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblUnits.Location = new System.Drawing.Point(4, 11);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(102, 16);
            this.lblUnits.TabIndex = 32;
            this.lblUnits.Text = "Threshold units:";
            // 
            // numMax
            // 
            this.numMax.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numMax.DecimalPlaces = 1;
            this.numMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numMax.Location = new System.Drawing.Point(164, 50);
            this.numMax.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.numMax.Name = "numMax";
            this.numMax.Size = new System.Drawing.Size(69, 20);
            this.numMax.TabIndex = 34;
            this.numMax.ValueChanged += new System.EventHandler(this.numMax_ValueChanged);
            this.numMax.ReadOnly = true;
            // 
            // lblMinRange
            // 
            this.lblMinRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMinRange.AutoSize = true;
            this.lblMinRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblMinRange.Location = new System.Drawing.Point(6, 53);
            this.lblMinRange.Name = "lblMinRange";
            this.lblMinRange.Size = new System.Drawing.Size(32, 16);
            this.lblMinRange.TabIndex = 35;
            this.lblMinRange.Text = "Min:";
            // 
            // lblMaxRange
            // 
            this.lblMaxRange.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMaxRange.AutoSize = true;
            this.lblMaxRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblMaxRange.Location = new System.Drawing.Point(124, 52);
            this.lblMaxRange.Name = "lblMaxRange";
            this.lblMaxRange.Size = new System.Drawing.Size(36, 16);
            this.lblMaxRange.TabIndex = 36;
            this.lblMaxRange.Text = "Max:";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(160, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnCancel_MouseClick);
            this.btnCancel.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(160, 132);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnOK_MouseClick);
            // 
            // rangeTrackBarControl
            // 
            this.rangeTrackBarControl.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 50);
            this.rangeTrackBarControl.Location = new System.Drawing.Point(7, 81);
            this.rangeTrackBarControl.Name = "rangeTrackBarControl";
            this.rangeTrackBarControl.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rangeTrackBarControl.Properties.Appearance.Options.UseBackColor = true;
            this.rangeTrackBarControl.Properties.Maximum = 100;
            this.rangeTrackBarControl.Size = new System.Drawing.Size(230, 45);
            this.rangeTrackBarControl.TabIndex = 37;
            this.rangeTrackBarControl.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(0, 50);
            this.rangeTrackBarControl.ValueChanged += new System.EventHandler(this.trackBarControl_ValueChanged);
            // 
            // numMin
            // 
            this.numMin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numMin.DecimalPlaces = 1;
            this.numMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numMin.Location = new System.Drawing.Point(44, 50);
            this.numMin.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.numMin.Name = "numMin";
            this.numMin.Size = new System.Drawing.Size(69, 20);
            this.numMin.TabIndex = 38;
            this.numMin.ValueChanged += new System.EventHandler(this.numMin_ValueChanged);
            // 
            // WND_SegmentationThresholdDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 167);
            this.Controls.Add(this.numMin);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.rangeTrackBarControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMaxRange);
            this.Controls.Add(this.lblMinRange);
            this.Controls.Add(this.numMax);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.cbUnits);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WND_SegmentationThresholdDlg";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Segmentation Threshold";
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rangeTrackBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        public ComboBox cbUnits;
        private Label lblUnits;
        public NumericUpDown numMax;
        private Label lblMinRange;
        private Label lblMaxRange;
        private Button btnCancel;
        private Button btnOK;
        public DevExpress.XtraEditors.RangeTrackBarControl rangeTrackBarControl;
        public NumericUpDown numMin;
    }
}
