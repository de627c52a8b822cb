/*
 * A settings page that shows the editor's speech recognition, dictation and recording options and
 * writes back only the ones the user changed. The constructor builds the child controls, replaces
 * their captions with localized text, binds the offline sync combo to the enum values, and enables
 * or disables the speech recognition and dictation panels from the session type or role.
 * load_settings copies each DictationConfiguration value into its control. save_settings compares
 * each control with the configuration and calls the matching Write method only on a difference.
 * The Insert and Overwrite handlers keep the two recording mode boxes exclusive, and a public
 * event tells listeners when notification sounds were switched on.
 */
using System;
using System.Windows.Forms;

using REPCFG = Qualerex.NX.Infrastructure.Report.ReportingConfigurator;
using REPINFRA = Qualerex.NX.Infrastructure.Report;
using REPUI = Qualerex.NX.Infrastructure.Report.UI;

using CFGLib;
using UPLib;
using CFGUTIL = Qualerex.NX.Configuration.Infrastructure.Utilities;
using CFGINFRADOM = Qualerex.NX.Configuration.Infrastructure.Domain;
using Infra = NX.Infra;
using REPCFGINFRA = Qualerex.NX.Infrastructure.Report.ReportingConfigurator;
using LNGM = Qualerex.NX.Infrastructure.LanguageManagement;
using Logger = Qualerex.Infra.Logger;

namespace Qualerex.NX.Infrastructure.Report.Editor
{
    /// <summary>
    /// Speech dictation control
    /// </summary>
    internal class SpeechDictationControl : REPCFGINFRA.ApplicationSettingsBaseControl, IApplicationSettingsDictationControl
    {
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxAcousticFeedback;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxAutoPunctuation;
        private DevComponents.DotNetBar.LabelX labelOfflineSync;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxOfflineSync;
        private DevComponents.DotNetBar.LabelX labelHoursSlow;
        private DevComponents.DotNetBar.LabelX labelFast;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxFast;
        /// <summary>
        /// Both sync interval inputs show the stored interval divided by 60, and save_settings
        /// multiplies the entered value by 60 before writing it back.
        /// </summary>
        private DevComponents.Editors.IntegerInput integerInputFast;
        private DevComponents.Editors.IntegerInput integerInputSlow;
        private DevComponents.DotNetBar.LabelX labelHoursFast;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxSlow;
        private DevComponents.DotNetBar.LabelX labelSlow;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelSR;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelDictation;
        private DevComponents.DotNetBar.LabelX labelRecordingMode;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxInsert;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxOverwrite;
        private DevComponents.DotNetBar.LabelX labelAutoBckspInterval;
        /// <summary>
        /// The backspace interval is shown and saved unchanged, limited by InitializeComponent to 0
        /// through 60000 in steps of 250.
        /// </summary>
        private DevComponents.Editors.IntegerInput integerInputAutoBckspInterval;
        private DevComponents.DotNetBar.ButtonX buttonInitialTraining;
        private DevComponents.DotNetBar.LabelX labelMilliseconds;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelRecording;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxPlayNotificationSounds;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxSyncPlayback;

        /// <summary>
        /// Instantiates the speech dictation control
        /// </summary>
        public SpeechDictationControl()
        {
            // Must run first, because every following line sets properties on controls that
            // InitializeComponent creates; before it the fields are null.
            InitializeComponent();

            //Localize strings
            checkBoxSyncPlayback.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_SYNC_PLAYBACK");
            checkBoxAcousticFeedback.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_ACOUSTIC_FEEDBACK");
            checkBoxAutoPunctuation.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_AUTO_PUNCTUATION");
            labelOfflineSync.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_OFFLINE_SYNC");
            // DropDownList stops free typing, so SelectedItem can only be one of the enum items
            // bound on the next line.
            comboBoxOfflineSync.DropDownStyle = ComboBoxStyle.DropDownList;
            // SelectedItem stays the enum value itself, which load_settings assigns and
            // save_settings casts and compares directly; only the displayed text is changed, by
            // the Format handler subscribed below.
            comboBoxOfflineSync.DataSource = Enum.GetValues(typeof(REPINFRA.VoiceProfileOfflineSyncMode));
            comboBoxOfflineSync.Format += new ListControlConvertEventHandler(comboBoxOfflineSync_Format);
            labelHoursSlow.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_HOURS");
            labelFast.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_FAST");
            checkBoxFast.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_SYNCH_EVERY");
            // A minimum of 1 for both sync inputs means the smallest interval save_settings can
            // write is 1 * 60 = 60.
            integerInputFast.MinValue = 1;
            integerInputFast.MaxValue = int.MaxValue;
            integerInputSlow.MinValue = 1;
            integerInputSlow.MaxValue = int.MaxValue;
            labelHoursFast.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_HOURS");
            checkBoxSlow.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_SYNCH_EVERY");
            labelSlow.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_SLOW");
            groupPanelSR.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_SPEECH_RECOGNITION");
            groupPanelDictation.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_DICTATION");
            groupPanelRecording.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_RECORDING");
            labelRecordingMode.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_REC_MODE");
            checkBoxInsert.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_INSERT");
            checkBoxOverwrite.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_OVERWRITE");
            checkBoxInsert.CheckedChanged += new EventHandler(checkBoxInsert_CheckedChanged);
            checkBoxOverwrite.CheckedChanged += new EventHandler(checkBoxOverwrite_CheckedChanged);
            labelAutoBckspInterval.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_AUTO_BCKSP");
            buttonInitialTraining.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_INITIAL_TRAINING_TITLE");

            // The panel is enabled if the session is a speech recognition session or the role is
            // master or super master; disabling the panel also disables its children, including
            // the initial training button.
            if (Infra.SecurityInterface.Instance.IsSpeechRecognitionSession ||
                m_Role == UP_LEVEL.UP_SUPER_MASTER ||
                m_Role == UP_LEVEL.UP_MASTER)
            {
                groupPanelSR.Enabled = true;
            }
            else
            {
                groupPanelSR.Enabled = false;
            }

            // Same rule for the dictation panel, using the dictation-only session flag; the
            // recording panel has no such check and is always enabled.
            if (Infra.SecurityInterface.Instance.IsDictationOnlySession ||
                m_Role == UP_LEVEL.UP_SUPER_MASTER ||
                m_Role == UP_LEVEL.UP_MASTER)
            {
                groupPanelDictation.Enabled = true;
            }
            else
            {
                groupPanelDictation.Enabled = false;
            }

            labelMilliseconds.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_MILLISECONDS");
            checkBoxPlayNotificationSounds.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_PLAY_SOUNDS");
        }

        /// <summary>
        /// Load settings
        /// </summary>
        /// <returns>Success flag</returns>
        protected override bool load_settings()
        {
            checkBoxSyncPlayback.Checked = m_EditorConfiguration.DictationConfiguration.SynchronousPlayback;
            checkBoxAcousticFeedback.Checked = m_EditorConfiguration.DictationConfiguration.AcousticFeedback;
            checkBoxAutoPunctuation.Checked = m_EditorConfiguration.DictationConfiguration.EnableAutoPunctuation;

            comboBoxOfflineSync.SelectedItem = m_EditorConfiguration.DictationConfiguration.OfflineSyncMode;
            checkBoxFast.Checked = m_EditorConfiguration.DictationConfiguration.GetSyncOnLogin(false);
            // Integer division truncates: a stored value of 150 is shown as 2.
            integerInputFast.Value = m_EditorConfiguration.DictationConfiguration.GetSyncMinInterval(false) / 60;
            integerInputSlow.Value = m_EditorConfiguration.DictationConfiguration.GetSyncMinInterval(true) / 60;
            checkBoxSlow.Checked = m_EditorConfiguration.DictationConfiguration.GetSyncOnLogin(true);

            // Each box is set by equality, so a RecordingMode that is neither Insert nor Overwrite
            // leaves both unchecked; checking Insert here also fires its handler, which unchecks
            // Overwrite.
            checkBoxInsert.Checked = (m_EditorConfiguration.DictationConfiguration.RecordingMode == REPINFRA.RecordingMode.Insert);
            checkBoxOverwrite.Checked = (m_EditorConfiguration.DictationConfiguration.RecordingMode == REPINFRA.RecordingMode.Overwrite);
            checkBoxPlayNotificationSounds.Checked = m_EditorConfiguration.DictationConfiguration.PlayRecordingNotificationSounds;

            integerInputAutoBckspInterval.Value = m_EditorConfiguration.DictationConfiguration.AutoBackspaceInterval;
            
            return true;
        }

        /// <summary>
        /// Save settings
        /// </summary>
        /// <returns>Success flag</returns>
        protected override bool save_settings()
        {
            // Each setting is written only when the control differs from the configuration, so
            // unchanged values cause no Write call.
            if (checkBoxSyncPlayback.Checked != m_EditorConfiguration.DictationConfiguration.SynchronousPlayback)
            {
                m_EditorConfiguration.DictationConfiguration.WriteSynchronousPlayback(checkBoxSyncPlayback.Checked);
            }

            if (checkBoxAcousticFeedback.Checked != m_EditorConfiguration.DictationConfiguration.AcousticFeedback)
            {
                m_EditorConfiguration.DictationConfiguration.WriteAcousticFeedback(checkBoxAcousticFeedback.Checked);
            }

            if (checkBoxAutoPunctuation.Checked != m_EditorConfiguration.DictationConfiguration.EnableAutoPunctuation)
            {
                m_EditorConfiguration.DictationConfiguration.WriteEnableAutoPunctuation(checkBoxAutoPunctuation.Checked);
            }

            if ((REPINFRA.VoiceProfileOfflineSyncMode)comboBoxOfflineSync.SelectedItem != m_EditorConfiguration.DictationConfiguration.OfflineSyncMode)
            {
                m_EditorConfiguration.DictationConfiguration.WriteOfflineSyncMode((REPINFRA.VoiceProfileOfflineSyncMode)comboBoxOfflineSync.SelectedItem);
            }

            if (checkBoxFast.Checked != m_EditorConfiguration.DictationConfiguration.GetSyncOnLogin(false))
            {
                m_EditorConfiguration.DictationConfiguration.WriteSyncOnLogin(false, checkBoxFast.Checked);
            }

            // The comparison uses the same truncated value as load_settings, so an untouched input
            // writes nothing: stored 150 shows 2, 2 == 150 / 60, and 150 is kept. If the user
            // enters 3, 180 is written.
            if (integerInputFast.Value != m_EditorConfiguration.DictationConfiguration.GetSyncMinInterval(false) / 60)
            {
                m_EditorConfiguration.DictationConfiguration.WriteSyncMinInterval(false, integerInputFast.Value * 60);
            }

            if (integerInputSlow.Value != m_EditorConfiguration.DictationConfiguration.GetSyncMinInterval(true) / 60)
            {
                m_EditorConfiguration.DictationConfiguration.WriteSyncMinInterval(true, integerInputSlow.Value * 60);
            }

            if (checkBoxSlow.Checked != m_EditorConfiguration.DictationConfiguration.GetSyncOnLogin(true))
            {
                m_EditorConfiguration.DictationConfiguration.WriteSyncOnLogin(true, checkBoxSlow.Checked);
            }

            // Only the Insert box decides the written mode: checked writes Insert, unchecked
            // writes Overwrite. If both boxes are unchecked and the stored mode is Insert, the
            // comparison differs and Overwrite is written.
            if (checkBoxInsert.Checked != (m_EditorConfiguration.DictationConfiguration.RecordingMode == REPINFRA.RecordingMode.Insert))
            {
                m_EditorConfiguration.DictationConfiguration.WriteRecordingMode(
                    (checkBoxInsert.Checked ? REPINFRA.RecordingMode.Insert : REPINFRA.RecordingMode.Overwrite));
            }

            if (integerInputAutoBckspInterval.Value != m_EditorConfiguration.DictationConfiguration.AutoBackspaceInterval)
            {
                m_EditorConfiguration.DictationConfiguration.WriteAutoBackspaceInterval(integerInputAutoBckspInterval.Value);
            }

            if (checkBoxPlayNotificationSounds.Checked != m_EditorConfiguration.DictationConfiguration.PlayRecordingNotificationSounds)
            {
                m_EditorConfiguration.DictationConfiguration.WritePlayRecordingNotificationSounds(checkBoxPlayNotificationSounds.Checked);
                // The event is raised only when this setting actually changed and is now on, after
                // the new value has been written; the null check skips the call when nobody has
                // subscribed.
                if (checkBoxPlayNotificationSounds.Checked && PlayRecordingNotificationSounds != null)
                {
                    // The event is raised with null event arguments, so handlers must not rely on
                    // e.
                    PlayRecordingNotificationSounds.Invoke(this, null);
                }
            }

            // Always reports success; a Write call that throws leaves the settings written before
            // it in place.
            return true;
        }

        /// <summary>
        /// Event raised when user checks the "Play notification sounds at beginning and end of recording" checkbox
        /// </summary>
        public event EventHandler PlayRecordingNotificationSounds;

        /// <summary>
        /// Ensures only 1 checkbox (Insert and Overwrite checkboxes) are checked per time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            // Only acts when Overwrite becomes checked; unchecking Overwrite does not check
            // Insert. Unchecking Insert fires its handler, which does nothing because Insert is
            // now unchecked, so the two handlers do not loop.
            if (checkBoxOverwrite.Checked == true)
            {
                checkBoxInsert.Checked = false;
            }
        }


        /// <summary>
        /// Ensures only 1 checkbox (Insert and Overwrite checkboxes) are checked per time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxInsert_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the Overwrite handler: only the transition to checked clears the other
            // box.
            if (checkBoxInsert.Checked == true)
            {
                checkBoxOverwrite.Checked = false;
            }
        }

        /// <summary>
        /// Shows the localized text of each offline sync mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxOfflineSync_Format(object sender, ListControlConvertEventArgs e)
        {
            // e.Value arrives as the enum item, and string concatenation uses its name, so an item
            // named X looks up the key IDS_REP_APP_SET_OFF_SYNC_X. Adding an enum member therefore
            // needs a matching language string.
            e.Value = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_OFF_SYNC_" + e.Value);
        }

        /// <summary>
        /// Open initial training
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonInitialTraining_Click(object sender, EventArgs e)
        {
            // The form is shown modally and disposed by the using block once it closes; its dialog
            // result is not used.
            using (SpeechInitialTrainingForm form = new SpeechInitialTrainingForm())
            {
                form.ShowDialog();
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates and lays out the child controls
        /// </summary>
        private void InitializeComponent()
        {
            checkBoxSyncPlayback = new DevComponents.DotNetBar.Controls.CheckBoxX();
            checkBoxAcousticFeedback = new DevComponents.DotNetBar.Controls.CheckBoxX();
            checkBoxAutoPunctuation = new DevComponents.DotNetBar.Controls.CheckBoxX();
            labelOfflineSync = new DevComponents.DotNetBar.LabelX();
            comboBoxOfflineSync = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            labelFast = new DevComponents.DotNetBar.LabelX();
            checkBoxFast = new DevComponents.DotNetBar.Controls.CheckBoxX();
            integerInputFast = new DevComponents.Editors.IntegerInput();
            labelHoursFast = new DevComponents.DotNetBar.LabelX();
            labelHoursSlow = new DevComponents.DotNetBar.LabelX();
            integerInputSlow = new DevComponents.Editors.IntegerInput();
            checkBoxSlow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            labelSlow = new DevComponents.DotNetBar.LabelX();
            groupPanelSR = new DevComponents.DotNetBar.Controls.GroupPanel();
            buttonInitialTraining = new DevComponents.DotNetBar.ButtonX();
            groupPanelDictation = new DevComponents.DotNetBar.Controls.GroupPanel();
            labelMilliseconds = new DevComponents.DotNetBar.LabelX();
            integerInputAutoBckspInterval = new DevComponents.Editors.IntegerInput();
            labelAutoBckspInterval = new DevComponents.DotNetBar.LabelX();
            checkBoxInsert = new DevComponents.DotNetBar.Controls.CheckBoxX();
            checkBoxOverwrite = new DevComponents.DotNetBar.Controls.CheckBoxX();
            labelRecordingMode = new DevComponents.DotNetBar.LabelX();
            groupPanelRecording = new DevComponents.DotNetBar.Controls.GroupPanel();
            checkBoxPlayNotificationSounds = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(integerInputFast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(integerInputSlow)).BeginInit();
            groupPanelSR.SuspendLayout();
            groupPanelDictation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(integerInputAutoBckspInterval)).BeginInit();
            groupPanelRecording.SuspendLayout();
            SuspendLayout();
            // 
            // checkBoxSyncPlayback
            // 
            checkBoxSyncPlayback.BackColor = System.Drawing.Color.Transparent;
            checkBoxSyncPlayback.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            checkBoxSyncPlayback.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            checkBoxSyncPlayback.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxSyncPlayback.Location = new System.Drawing.Point(26, 159);
            checkBoxSyncPlayback.Name = "checkBoxSyncPlayback";
            checkBoxSyncPlayback.Size = new System.Drawing.Size(192, 23);
            checkBoxSyncPlayback.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxSyncPlayback.TabIndex = 0;
            checkBoxSyncPlayback.Text = "Synchronous Playback";
            // 
            // checkBoxAcousticFeedback
            // 
            checkBoxAcousticFeedback.BackColor = System.Drawing.Color.Transparent;
            checkBoxAcousticFeedback.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            checkBoxAcousticFeedback.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            checkBoxAcousticFeedback.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxAcousticFeedback.Location = new System.Drawing.Point(26, 189);
            checkBoxAcousticFeedback.Name = "checkBoxAcousticFeedback";
            checkBoxAcousticFeedback.Size = new System.Drawing.Size(238, 23);
            checkBoxAcousticFeedback.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxAcousticFeedback.TabIndex = 1;
            checkBoxAcousticFeedback.Text = "Acoustic Feedback (\"Monkey Chatter\")";
            // 
            // checkBoxAutoPunctuation
            // 
            checkBoxAutoPunctuation.BackColor = System.Drawing.Color.Transparent;
            checkBoxAutoPunctuation.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            checkBoxAutoPunctuation.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            checkBoxAutoPunctuation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxAutoPunctuation.Location = new System.Drawing.Point(26, 130);
            checkBoxAutoPunctuation.Name = "checkBoxAutoPunctuation";
            checkBoxAutoPunctuation.Size = new System.Drawing.Size(219, 23);
            checkBoxAutoPunctuation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxAutoPunctuation.TabIndex = 2;
            checkBoxAutoPunctuation.Text = "Automatic Punctuation";
            // 
            // labelOfflineSync
            // 
            labelOfflineSync.BackColor = System.Drawing.Color.Transparent;
            labelOfflineSync.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            labelOfflineSync.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            labelOfflineSync.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelOfflineSync.Location = new System.Drawing.Point(26, 29);
            labelOfflineSync.Name = "labelOfflineSync";
            labelOfflineSync.Size = new System.Drawing.Size(260, 23);
            labelOfflineSync.TabIndex = 3;
            labelOfflineSync.Text = "Speech Profile Synchronization on Slow Network";
            // 
            // comboBoxOfflineSync
            // 
            comboBoxOfflineSync.DisplayMember = "Text";
            comboBoxOfflineSync.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            comboBoxOfflineSync.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            comboBoxOfflineSync.FormattingEnabled = true;
            comboBoxOfflineSync.ItemHeight = 14;
            comboBoxOfflineSync.Location = new System.Drawing.Point(292, 30);
            comboBoxOfflineSync.Name = "comboBoxOfflineSync";
            comboBoxOfflineSync.Size = new System.Drawing.Size(322, 20);
            comboBoxOfflineSync.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            comboBoxOfflineSync.TabIndex = 4;
            // 
            // labelFast
            // 
            labelFast.BackColor = System.Drawing.Color.Transparent;
            labelFast.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            labelFast.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            labelFast.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelFast.Location = new System.Drawing.Point(26, 68);
            labelFast.Name = "labelFast";
            labelFast.Size = new System.Drawing.Size(75, 23);
            labelFast.TabIndex = 5;
            labelFast.Text = "Fast Network:";
            // 
            // checkBoxFast
            // 
            checkBoxFast.BackColor = System.Drawing.Color.Transparent;
            checkBoxFast.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            checkBoxFast.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            checkBoxFast.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxFast.Location = new System.Drawing.Point(124, 68);
            checkBoxFast.Name = "checkBoxFast";
            checkBoxFast.Size = new System.Drawing.Size(181, 23);
            checkBoxFast.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxFast.TabIndex = 6;
            checkBoxFast.Text = "Synchronize On Login Every";
            // 
            // integerInputFast
            // 
            integerInputFast.BackgroundStyle.Class = "DateTimeInputBackground";
            integerInputFast.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            integerInputFast.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            integerInputFast.Location = new System.Drawing.Point(291, 71);
            integerInputFast.Name = "integerInputFast";
            integerInputFast.ShowUpDown = true;
            integerInputFast.Size = new System.Drawing.Size(80, 20);
            integerInputFast.TabIndex = 7;
            // 
            // labelHoursFast
            // 
            labelHoursFast.BackColor = System.Drawing.Color.Transparent;
            labelHoursFast.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            labelHoursFast.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            labelHoursFast.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelHoursFast.Location = new System.Drawing.Point(378, 69);
            labelHoursFast.Name = "labelHoursFast";
            labelHoursFast.Size = new System.Drawing.Size(75, 23);
            labelHoursFast.TabIndex = 8;
            labelHoursFast.Text = "Hours";
            // 
            // labelHoursSlow
            // 
            labelHoursSlow.BackColor = System.Drawing.Color.Transparent;
            labelHoursSlow.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            labelHoursSlow.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            labelHoursSlow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelHoursSlow.Location = new System.Drawing.Point(378, 98);
            labelHoursSlow.Name = "labelHoursSlow";
            labelHoursSlow.Size = new System.Drawing.Size(75, 23);
            labelHoursSlow.TabIndex = 12;
            labelHoursSlow.Text = "Hours";
            // 
            // integerInputSlow
            // 
            integerInputSlow.BackgroundStyle.Class = "DateTimeInputBackground";
            integerInputSlow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            integerInputSlow.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            integerInputSlow.Location = new System.Drawing.Point(291, 100);
            integerInputSlow.Name = "integerInputSlow";
            integerInputSlow.ShowUpDown = true;
            integerInputSlow.Size = new System.Drawing.Size(80, 20);
            integerInputSlow.TabIndex = 11;
            // 
            // checkBoxSlow
            // 
            checkBoxSlow.BackColor = System.Drawing.Color.Transparent;
            checkBoxSlow.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            checkBoxSlow.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            checkBoxSlow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxSlow.Location = new System.Drawing.Point(124, 97);
            checkBoxSlow.Name = "checkBoxSlow";
            checkBoxSlow.Size = new System.Drawing.Size(181, 23);
            checkBoxSlow.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxSlow.TabIndex = 10;
            checkBoxSlow.Text = "Synchronize On Login Every";
            // 
            // labelSlow
            // 
            labelSlow.BackColor = System.Drawing.Color.Transparent;
            labelSlow.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            labelSlow.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            labelSlow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelSlow.Location = new System.Drawing.Point(26, 97);
            labelSlow.Name = "labelSlow";
            labelSlow.Size = new System.Drawing.Size(75, 23);
            labelSlow.TabIndex = 9;
            labelSlow.Text = "Slow Network:";
            // 
            // groupPanelSR
            // 
            groupPanelSR.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanelSR.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            groupPanelSR.Controls.Add(buttonInitialTraining);
            groupPanelSR.Controls.Add(labelHoursSlow);
            groupPanelSR.Controls.Add(integerInputSlow);
            groupPanelSR.Controls.Add(checkBoxSlow);
            groupPanelSR.Controls.Add(labelSlow);
            groupPanelSR.Controls.Add(labelHoursFast);
            groupPanelSR.Controls.Add(integerInputFast);
            groupPanelSR.Controls.Add(checkBoxFast);
            groupPanelSR.Controls.Add(labelFast);
            groupPanelSR.Controls.Add(comboBoxOfflineSync);
            groupPanelSR.Controls.Add(labelOfflineSync);
            groupPanelSR.Controls.Add(checkBoxAutoPunctuation);
            groupPanelSR.Controls.Add(checkBoxAcousticFeedback);
            groupPanelSR.Controls.Add(checkBoxSyncPlayback);
            groupPanelSR.DisabledBackColor = System.Drawing.Color.Empty;
            groupPanelSR.Dock = System.Windows.Forms.DockStyle.Top;
            groupPanelSR.Location = new System.Drawing.Point(0, 0);
            groupPanelSR.Name = "groupPanelSR";
            groupPanelSR.Size = new System.Drawing.Size(736, 276);
            groupPanelSR.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            groupPanelSR.Style.BackColorGradientAngle = 90;
            groupPanelSR.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            groupPanelSR.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanelSR.Style.BorderBottomWidth = 1;
            groupPanelSR.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupPanelSR.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanelSR.Style.BorderLeftWidth = 1;
            groupPanelSR.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanelSR.Style.BorderRightWidth = 1;
            groupPanelSR.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanelSR.Style.BorderTopWidth = 1;
            groupPanelSR.Style.CornerDiameter = 4;
            groupPanelSR.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            groupPanelSR.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            groupPanelSR.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            groupPanelSR.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanelSR.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanelSR.TabIndex = 20;
            groupPanelSR.Text = "Speech Recognition";
            // 
            // buttonInitialTraining
            // 
            buttonInitialTraining.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            buttonInitialTraining.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            buttonInitialTraining.Location = new System.Drawing.Point(26, 218);
            buttonInitialTraining.Name = "buttonInitialTraining";
            buttonInitialTraining.Size = new System.Drawing.Size(257, 23);
            buttonInitialTraining.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            buttonInitialTraining.TabIndex = 22;
            buttonInitialTraining.Text = "Initial Training";
            buttonInitialTraining.Click += new System.EventHandler(buttonInitialTraining_Click);
            // 
            // groupPanelDictation
            // 
            groupPanelDictation.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanelDictation.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            groupPanelDictation.Controls.Add(labelMilliseconds);
            groupPanelDictation.Controls.Add(integerInputAutoBckspInterval);
            groupPanelDictation.Controls.Add(labelAutoBckspInterval);
            groupPanelDictation.Controls.Add(checkBoxInsert);
            groupPanelDictation.Controls.Add(checkBoxOverwrite);
            groupPanelDictation.Controls.Add(labelRecordingMode);
            groupPanelDictation.DisabledBackColor = System.Drawing.Color.Empty;
            groupPanelDictation.Dock = System.Windows.Forms.DockStyle.Top;
            groupPanelDictation.Location = new System.Drawing.Point(0, 384);
            groupPanelDictation.Name = "groupPanelDictation";
            groupPanelDictation.Size = new System.Drawing.Size(736, 103);
            groupPanelDictation.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            groupPanelDictation.Style.BackColorGradientAngle = 90;
            groupPanelDictation.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            groupPanelDictation.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanelDictation.Style.BorderBottomWidth = 1;
            groupPanelDictation.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupPanelDictation.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanelDictation.Style.BorderLeftWidth = 1;
            groupPanelDictation.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanelDictation.Style.BorderRightWidth = 1;
            groupPanelDictation.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanelDictation.Style.BorderTopWidth = 1;
            groupPanelDictation.Style.CornerDiameter = 4;
            groupPanelDictation.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            groupPanelDictation.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            groupPanelDictation.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            groupPanelDictation.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanelDictation.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanelDictation.TabIndex = 21;
            groupPanelDictation.Text = "Dictation";
            // 
            // labelMilliseconds
            // 
            labelMilliseconds.BackColor = System.Drawing.Color.Transparent;
            labelMilliseconds.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            labelMilliseconds.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            labelMilliseconds.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelMilliseconds.Location = new System.Drawing.Point(300, 46);
            labelMilliseconds.Name = "labelMilliseconds";
            labelMilliseconds.Size = new System.Drawing.Size(100, 23);
            labelMilliseconds.TabIndex = 18;
            labelMilliseconds.Text = "Milliseconds";
            // 
            // integerInputAutoBckspInterval
            // 
            integerInputAutoBckspInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            integerInputAutoBckspInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            integerInputAutoBckspInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            integerInputAutoBckspInterval.Increment = 250;
            integerInputAutoBckspInterval.Location = new System.Drawing.Point(214, 49);
            integerInputAutoBckspInterval.MaxValue = 60000;
            integerInputAutoBckspInterval.MinValue = 0;
            integerInputAutoBckspInterval.Name = "integerInputAutoBckspInterval";
            integerInputAutoBckspInterval.ShowUpDown = true;
            integerInputAutoBckspInterval.Size = new System.Drawing.Size(80, 20);
            integerInputAutoBckspInterval.TabIndex = 17;
            // 
            // labelAutoBckspInterval
            // 
            labelAutoBckspInterval.BackColor = System.Drawing.Color.Transparent;
            labelAutoBckspInterval.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            labelAutoBckspInterval.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            labelAutoBckspInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelAutoBckspInterval.Location = new System.Drawing.Point(26, 46);
            labelAutoBckspInterval.Name = "labelAutoBckspInterval";
            labelAutoBckspInterval.Size = new System.Drawing.Size(181, 23);
            labelAutoBckspInterval.TabIndex = 3;
            labelAutoBckspInterval.Text = "Automatic Backspace Interval";
            // 
            // checkBoxInsert
            // 
            checkBoxInsert.BackColor = System.Drawing.Color.Transparent;
            checkBoxInsert.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            checkBoxInsert.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            checkBoxInsert.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxInsert.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            checkBoxInsert.Location = new System.Drawing.Point(306, 14);
            checkBoxInsert.Name = "checkBoxInsert";
            checkBoxInsert.Size = new System.Drawing.Size(100, 23);
            checkBoxInsert.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxInsert.TabIndex = 2;
            checkBoxInsert.Text = "Insert";
            // 
            // checkBoxOverwrite
            // 
            checkBoxOverwrite.BackColor = System.Drawing.Color.Transparent;
            checkBoxOverwrite.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            checkBoxOverwrite.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            checkBoxOverwrite.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxOverwrite.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            checkBoxOverwrite.Location = new System.Drawing.Point(214, 14);
            checkBoxOverwrite.Name = "checkBoxOverwrite";
            checkBoxOverwrite.Size = new System.Drawing.Size(100, 23);
            checkBoxOverwrite.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxOverwrite.TabIndex = 1;
            checkBoxOverwrite.Text = "Overwrite";
            // 
            // labelRecordingMode
            // 
            labelRecordingMode.BackColor = System.Drawing.Color.Transparent;
            labelRecordingMode.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            labelRecordingMode.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            labelRecordingMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelRecordingMode.Location = new System.Drawing.Point(26, 15);
            labelRecordingMode.Name = "labelRecordingMode";
            labelRecordingMode.Size = new System.Drawing.Size(181, 23);
            labelRecordingMode.TabIndex = 0;
            labelRecordingMode.Text = "Default Recording Mode";
            // 
            // groupPanelRecording
            // 
            groupPanelRecording.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanelRecording.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            groupPanelRecording.Controls.Add(checkBoxPlayNotificationSounds);
            groupPanelRecording.DisabledBackColor = System.Drawing.Color.Empty;
            groupPanelRecording.Dock = System.Windows.Forms.DockStyle.Top;
            groupPanelRecording.Location = new System.Drawing.Point(0, 487);
            groupPanelRecording.Name = "groupPanelRecording";
            groupPanelRecording.Size = new System.Drawing.Size(736, 69);
            groupPanelRecording.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            groupPanelRecording.Style.BackColorGradientAngle = 90;
            groupPanelRecording.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            groupPanelRecording.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanelRecording.Style.BorderBottomWidth = 1;
            groupPanelRecording.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupPanelRecording.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanelRecording.Style.BorderLeftWidth = 1;
            groupPanelRecording.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanelRecording.Style.BorderRightWidth = 1;
            groupPanelRecording.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanelRecording.Style.BorderTopWidth = 1;
            groupPanelRecording.Style.CornerDiameter = 4;
            groupPanelRecording.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            groupPanelRecording.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            groupPanelRecording.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            groupPanelRecording.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanelRecording.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanelRecording.TabIndex = 22;
            groupPanelRecording.Text = "Recording";
            // 
            // checkBoxPlayNotificationSounds
            // 
            checkBoxPlayNotificationSounds.BackColor = System.Drawing.Color.Transparent;
            checkBoxPlayNotificationSounds.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            checkBoxPlayNotificationSounds.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            checkBoxPlayNotificationSounds.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            checkBoxPlayNotificationSounds.Location = new System.Drawing.Point(26, 11);
            checkBoxPlayNotificationSounds.Name = "checkBoxPlayNotificationSounds";
            checkBoxPlayNotificationSounds.Size = new System.Drawing.Size(309, 23);
            checkBoxPlayNotificationSounds.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            checkBoxPlayNotificationSounds.TabIndex = 19;
            checkBoxPlayNotificationSounds.Text = "Play notification sounds at beginning and end of recording";
            // 
            // SpeechDictationControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(groupPanelRecording);
            Controls.Add(groupPanelDictation);
            Controls.Add(groupPanelSR);
            ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            Name = "ApplicationSettingsDictationControl";
            Size = new System.Drawing.Size(736, 626);
            ((System.ComponentModel.ISupportInitialize)(integerInputFast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(integerInputSlow)).EndInit();
            groupPanelSR.ResumeLayout(false);
            groupPanelDictation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(integerInputAutoBckspInterval)).EndInit();
            groupPanelRecording.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
