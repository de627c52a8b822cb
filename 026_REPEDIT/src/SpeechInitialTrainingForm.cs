using System;
using System.Linq;
using System.Windows.Forms;
using Qualerex.Infra.LogMinfra.Replacement;
namespace REPEDIT
{
    /// <summary>
    /// This form is used for asking from the user confirmation before performing *re* Initial Training.
    /// User can cancel and return to the Application Settings form, where voice profiles can be seen.
    /// Note: Initial Training is only about user's pronunciation, does NOT contain information about the words,
    /// that is why there is no need for going back to "speech server", and upload result only the first time is necessary.
    /// </summary>
    public class SpeechInitialTrainingForm : Talredex.WND_BaseForm
    {
        /// <summary>
        /// Created in the constructor and used only by show_error_message.
        /// </summary>
        private UILib.UI_IUI m_UI;

        /// <summary>
        /// Default constructor for form
        /// </summary>
        public SpeechInitialTrainingForm()
        {
            InitializeComponent();
            Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_INITIAL_TRAINING_TITLE");
            buttonCancel.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            buttonOK.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_OK");
            labelMessage.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_INITIAL_TRAINING_WARNING");
            m_UI = new UILib.UI_UIClass();
            // Owner is not yet set while the constructor runs, so this test is false here and the
            // form takes CenterScreen unless StartPosition is changed later.
            if (Owner!=null && Owner.Visible)
            {
                StartPosition = FormStartPosition.CenterParent;
            }
            else
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
        }


        /// <summary>
        /// Handle Cancel button click
        /// </summary>
        /// <param name="sender">Sends the object where the event handler is attached</param>
        /// <param name="e">Contains the event data</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            close_dialog();
        }


        /// <summary>
        /// Handle OK button click
        /// </summary>
        /// <param name="sender">Sends the object where the event handler is attached</param>
        /// <param name="e">Contains the event data</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Log.Notice((PackageID)4810000, "buttonOK_Click entered");

            // Both buttons stay disabled for the rest of the flow, so the only ways out are
            // close_dialog on a failure or the success timer.
            buttonOK.Enabled = false;
            buttonCancel.Enabled = false;

            // The steps must run in this order: training needs an initialized engine, and the
            // upload uses the SynchronizationManager that is initialized together with it.
            if (init_speech_engine_if_needed() == false)
            {
                close_dialog();
                return;
            }
            if (start_initial_training() == false)
                {
                    close_dialog();
                    return;
                }

                // A true result only means the upload was started; the dialog closes later, from
                // the completion event or the success timer.
                if (upload_initial_training() == false)
                {
                    close_dialog();
                    return;
                }
        }

        /// <summary>
        /// Init synchronization if speech engine has not already been initialized.
        /// </summary>
        /// <returns>True - if speech engine is initialized</returns>
        private bool init_speech_engine_if_needed()
        {
            Log.Notice((PackageID)4810000, "entered.");
            // If the engine is already initialized, the user-name lookup and the
            // SynchronizationManager.Init call are both skipped and the existing state is reused.
            if (REPINFRA.AudioFactory.Instance.Speech.IsInitialized == false)
            {
                Log.Debug((PackageID)4810000, "speech engine was not initialized yet, initializing...");
                string userName = string.Empty;
                SECM_Bridge.SECMB_UserDetailsInformation userInformation = new SECM_Bridge.SECMB_Bridge("0", false).UserDetails;

                // the user name that will be passed to the speech engine is the original entered username,
                // which might be different than the PM login to PACS
                // if a dedicated username for the speech engine exists then we will send it instead
                // the current implementation will support all the other external engines for speech reognition that will plug (AC Migration of types, etc..),
                // hence we have the try - catch mechanism
                try
                {
                    // get speech engine name from SECM
                    if (userInformation.t3rdPartyMap.ContainsKey("speech"))
                    {
                        userName = userInformation.t3rdPartyMap["speech"].Item1;
                    }
                }
                catch(Exception t3rdPartyEx)
                {
                    Log.Error((PackageID)4810000, "Error while getting speech engine username from SECM. Will use PACS username.", t3rdPartyEx);
                    userName = string.Empty;
                }
                // Both a missing entry and an empty name from the map fall back to LoginName.
                if (string.IsNullOrEmpty(userName))
                {
                    Log.Debug((PackageID)4810000, "using PACS username for speech engine.");
                    userName = userInformation.LoginName;
                }
                try
                {
                    // A throwaway context is enough here because training is not tied to a
                    // document.
                    REPINFRA.IRepContext repContext = new REPINFRA.DummyContext();
                    REPINFRA.AudioFactory.Instance.Speech.InitSpeech(repContext, userName, this);
                }

                catch (REPINFRA.SpeechException speechException)
                {
                    show_error_message(speechException.Message);
                    if (speechException.InnerException != null)
                    {
                        Log.Error((PackageID)4810000, "InitSpeech failed.", speechException.InnerException);
                    }
                    return false;
                }
                catch(Exception unknownEx)
                {
                    show_error_message(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SPEECH_INIT_ERROR"));
                    Log.Error((PackageID)4810000, "InitSpeech failed.", unknownEx);

                    return false;
                }
                Log.Debug((PackageID)4810000, "speech engine was successfully initialized.");
                // If this step fails, the speech engine stays initialized, so a later attempt
                // skips the whole init branch and this Init call is not retried.
                try
                {
                    REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.Init(userName);
                }
                catch (Exception syncEx)
                {
                    show_error_message(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SYNCH_MANAGER_INIT_FAILED"));
                    Log.Error((PackageID)4810000, "Init SynchronizationManager failed.", syncEx);
                    return false;
                }
                Log.Debug((PackageID)4810000, "synchronization manager was successfully initialized.");
            }

            Log.Notice((PackageID)4810000, "complete.");
            return true;
        }

        /// <summary>
        /// Start initial training
        /// </summary>
        /// <returns>True - training finished</returns>
        private bool start_initial_training()
        {
            Log.Notice((PackageID)4810000, "entered");
            labelMessage.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_APP_SET_INITIAL_TRAINING_STARTING");
            // Repaint now so the new message is visible before StartInitialTraining takes over the
            // thread.
            Refresh();
            REPINFRA.InitialTrainingEventArgs arg;
            try
            {
                // The form's window handle is passed in, and the method returns only after
                // training has finished or been canceled.
                arg = REPINFRA.AudioFactory.Instance.Speech.StartInitialTraining(REPINFRA.AudioFactory.Instance.Speech.User, Handle.ToInt32());
            }
            catch (Exception startEx)
            {
                show_error_message(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_INITIAL_TRAINING_FAILED"));
                Log.Error((PackageID)4810000, "failed to start initial training.", startEx);
                return false;
            }

            // A canceled or failed training closes the dialog without an error box; only the error
            // text is logged.
            if (arg.Result == REPINFRA.SpeechAsyncEventArgs.enOperationResult.CANCEL)
            {
                Log.Notice((PackageID)4810000, "user canceled the operation.");
                return false;
            }

            if (arg.Result == REPINFRA.SpeechAsyncEventArgs.enOperationResult.FAILURE)
            {
                Log.Error((PackageID)4810000, "failed to start initial training with this error: " + arg.ErrorMessage);
                return false;
            }
            Log.Notice((PackageID)4810000, "complete.");
            return true;
        }

        /// <summary>
        /// Upload initial training
        /// </summary>
        /// <returns>True - evet set up and ready to start</returns>
        private bool upload_initial_training()
        {
            Log.Notice((PackageID)4810000, "entered.");
            // Subscribe before starting the upload so that no completion or progress event raised
            // during the call is missed.
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.UploadInitialTrainingCompleteEvent += new REPINFRA.UploadInitialTrainingEventHandler(upload_initial_training_complete_event);
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent += new REPINFRA.SynchronizationProgressHandler(synchronization_progress_event);
            labelMessage.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_UPLOAD_INITIAL_TRAINING_MESSAGE");

            try
            {
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.UploadInitialTraining();
            }
            catch (Exception uploadEx)
            {
                // Detach the handlers on failure. A new delegate removes the earlier subscription
                // because delegates built from the same instance method compare equal.
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.UploadInitialTrainingCompleteEvent -= new REPINFRA.UploadInitialTrainingEventHandler(upload_initial_training_complete_event);
                REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent -= new REPINFRA.SynchronizationProgressHandler(synchronization_progress_event);
                show_error_message(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_UPLOAD_INITIAL_TRAINING_FAILED"));
                Log.Error((PackageID)4810000, "UploadInitialTraining failed.", uploadEx);
                return false;
            }
            Log.Notice((PackageID)4810000, "complete.");
            return true;
        }

        /// <summary>
        /// Handles event that informs that initial training upload is finished, called on last batch.
        /// </summary>
        /// <param name="sender">Raises the event</param>
        /// <param name="args">+ Where did the operation succeed</param>
        private void upload_initial_training_complete_event(object sender, REPINFRA.UploadInitialTrainingEventArgs args)
        {
            // The synchronization manager may raise this on a worker thread; controls may only be
            // touched on the UI thread, so the call is re-posted there.
            if (this.InvokeRequired)
            {
                // we are in different thread - do BeginInvoke.
                REPINFRA.UploadInitialTrainingEventHandler updateDelegate = upload_initial_training_complete_event;
                this.BeginInvoke(
                    updateDelegate,
                    new object[] { sender, args });
                return;
            }

            Log.Notice((PackageID)4810000, "SynchronizationManager_UploadInitialTrainingCompleteEvent entered.");
            // Unsubscribe first, so a later run of this dialog against the shared
            // SynchronizationManager does not also call into this form.
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.UploadInitialTrainingCompleteEvent -= new REPINFRA.UploadInitialTrainingEventHandler(upload_initial_training_complete_event);
            REPINFRA.AudioFactory.Instance.Speech.SynchronizationManager.SynchronizationProgressEvent -= new REPINFRA.SynchronizationProgressHandler(synchronization_progress_event);

            // if the upload failed - show error and close
           if (args.Result == REPINFRA.SpeechAsyncEventArgs.enOperationResult.FAILURE)
            {
                show_error_message(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_UPLOAD_INITIAL_TRAINING_FAILED"));
                Log.Error((PackageID)4810000, "Failed to upload initial training: " + args.ErrorMessage);
                close_dialog();
                return;
            }
            // if the upload succeed
            {
                labelMessage.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_UPLOAD_INITIAL_TRAINING_COMPLETE");
                // Forces the bar to full even if the last progress event reported less.
                progressBar.Value = 100;
                Log.Debug((PackageID)4810000, "Initial training:was successfully uploaded to the server.");

                // creating a timer to show the user that the message
                // was uploaded successfully for 5 seconds. The user can't cancel this dialog.
                System.Windows.Forms.Timer timerSuccess = new Timer();
                timerSuccess.Tick += new EventHandler(timerSuccess_Tick);
                timerSuccess.Interval = 5000;
                timerSuccess.Start();
                Log.Debug((PackageID)4810000, "Initial training:timer was set.");
            }
        }

        /// <summary>
        /// Result message timer eup; close dialog with OK
        /// </summary>
        /// <param name="sender">The event source</param>
        /// <param name="e">Timer event args</param>
        private void timerSuccess_Tick(object sender, EventArgs e)
        {
            Log.Debug((PackageID)4810000, "timerSuccess_Tick entered.");
            (sender as Timer).Tick -= new EventHandler(timerSuccess_Tick);
            Timer timer = (Timer)sender;
            timer.Stop();
            timer.Dispose();
            // On a modal dialog, setting DialogResult closes it, so no Close call is needed.
            DialogResult = DialogResult.OK;
            Log.Debug((PackageID)4810000, "timerSuccess_Tick exit.");
        }

        /// <summary>
        /// Handles progress event of the synchronization manager during uploading training data, raised on each batch update.
        /// </summary>
        /// <param name="progress_counter">Current amount of progress</param>
        private void synchronization_progress_event(int progress_counter)
        {
            if (this.InvokeRequired)
            {
                // we are in different thread - do BeginInvoke.
                REPINFRA.SynchronizationProgressHandler updateDelegate = synchronization_progress_event;
                this.BeginInvoke(
                    updateDelegate,
                    new object[] { progress_counter });
                return;
            }
            // The value is passed on unchecked; ProgressBar throws ArgumentOutOfRangeException for
            // values outside Minimum to Maximum, which are 0 to 100 by default.
            progressBar.Value = progress_counter;
        }

        /// <summary>
        /// Show an error message.
        /// </summary>
        /// <param name="errorMessage">The error message</param>
        private void show_error_message(string errorMessage)
        {
            // A failure to show the message box must not escape into the training flow.
            try
            {
                int buttonMessageID = 0;
                m_UI.MessageBox(string.Empty, 0, errorMessage, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref buttonMessageID);
            }
            catch (Exception ex)
            {
                string message =
                    LNGM.LanguageSupport.Instance.GetGeneralString(
                        "IDS_REP_UNABLE_TO_SHOW_CONTROLS_SETTING_NOT_SECCESSFULLY");
            }
        }

        /// <summary>
        /// Handles flow while canceling the operation.
        /// </summary>
        private void close_dialog()
        {
            // Every exit except the success timer reports Cancel, including upload failures.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Dispose all objects
        /// </summary>
        /// <param name="disposing">True if managed objects disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize all components of the form
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(10, 23);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(352, 13);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Warning: performing Initial Training will override your existing voice profile.";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(145, 114);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(258, 114);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(13, 62);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(453, 23);
            this.progressBar.TabIndex = 3;
            // 
            // SpeechInitialTraining
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 149);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplicationSettingsInitialTrainingForm";
            this.Text = "Initial Training";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null; ///< Required designer variable.
        private System.Windows.Forms.Label labelMessage; ///< Message box for training
        private System.Windows.Forms.Button buttonOK; ///< OK button
        private System.Windows.Forms.Button buttonCancel; ///< Cancel button
        private System.Windows.Forms.ProgressBar progressBar; ///< Progress while uploading event
    }
}
