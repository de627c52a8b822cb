/*
 * Wires the editor to the shared audio recorder and microphone and keeps the app bar's transport
 * controls in step with them. init_audio sets up the AudioFactory and MicManager singletons, and
 * HandleCommand sends command ids to the play, record, wind and stop actions, all of which run on
 * the same AudioFactory recorder. Recorder buffer events are moved onto the form's UI thread and
 * sent again as commands, which drive the progress bar and time label. Slider drags go the other
 * way and seek the recorder from the thread pool. Two flags guard against buffer and slider
 * updates feeding back into each other. StateChangedHandler and stop_before_transition use
 * RepContext's dictation state to start or stop event streams and to resume workflow stages that
 * waited for audio to stop.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;

using IGALib;
using Infra;
using LNGM;
using SECMCOMLib;
using Talredex;
using REPUI;
using REPINFRA;
using System.Threading;

namespace REPEDIT
{
    /// <summary>
    /// Provides audio recording and playback functionality for the editor.
    /// </summary>
    abstract internal class EditorAudioBase : EditorBase
    {
        /// <summary>
        /// Set in Recorder_BufferEvent just before the buffer command is produced on the UI thread,
        /// and cleared only in handle_buffer_event's finally block. While it is set, further
        /// recorder buffer events are dropped and slider seeks are skipped, so a progress update
        /// cannot start a seek.
        /// </summary>
        bool m_bInBufferEvent = false;
        /// <summary>
        /// Read with m_bInBufferEvent in Recorder_BufferEvent; while it is true, incoming recorder
        /// buffer events are dropped.
        /// </summary>
        bool m_bInSliderEvent = false;

        /// <summary>
        /// Carries the command id "reporting.update.slider.time". HandleCommand sends that id to
        /// update_slider_text_data, so only the time label is refreshed and the progress bar is
        /// left alone.
        /// </summary>
        protected class UpdateSliderTimeArgs : BufferEventArgs
        {
            public UpdateSliderTimeArgs( int bufferLength, int bufferPosition ) : base("reporting.update.slider.time", bufferLength, bufferPosition )
            {
            }
        }
        
        /// <summary>
        /// Called by init_audio after MicManager.Init and before the device command handler is
        /// attached.
        /// </summary>
        protected abstract void set_idle_mic_mapping();
        /// <summary>
        /// continue_state_changed_handler compares this with RepContext's previous dictation state
        /// to decide whether to write recovery data.
        /// </summary>
        protected abstract DictationState GetLastRecordingState();
        
        /// <summary>
        /// The order matters: AudioFactory.Init must come first, because MicManager.Init reads
        /// AudioFactory.Instance.Mic. The OnCommand subscription is added on every call, so calling
        /// init_audio twice would send each device command to UI_Device_OnCommand twice.
        /// </summary>
        protected override void init_audio( String currUser, String currGroup, String currApp )
        {
            // The configuration path is the fixed audio prefix joined to the extension that
            // GetCFGPathExtension returns.
            String audio_factory_path = "reports\\objects\\audio\\" + GetCFGPathExtension();

            #region Adding trace logging to Recording
            Log.Notice(PackageID.REPEDIT, string.Format("init_audio entered, audio_factory_path = {0}", audio_factory_path));
            #endregion

            REPINFRA.AudioFactory.Instance.Init(audio_factory_path, currUser, currGroup, currApp);
            init_mic();
            REPINFRA.MicManager.Instance.Init(RepContext.Instance, REPINFRA.AudioFactory.Instance.Mic, currUser, currGroup, MicrophoneType);

            set_idle_mic_mapping();
            REPINFRA.MicManager.Instance.OnCommand += new REPINFRA.ReportingEventHandler(UI_Device_OnCommand);
            init_recorder();
            #region Adding trace logging to Recording
            Log.Notice(PackageID.REPEDIT, "init_audio exit.");
            #endregion

        }

        /// <summary>
        /// Read from the profile default at "reports\\speech\\mic_model", or an empty string when
        /// that is unset. It is passed to MicManager.Init and loaded again in
        /// update_editor_configuration.
        /// </summary>
        protected virtual string MicrophoneType
        {
            get
            {
                return m_up_manager.get_DefaultValue("reports\\speech\\mic_model", string.Empty);
            }
        }

        protected override void activate_microphone()
        {
            REPINFRA.AudioFactory.Instance.Mic.Activate();
        }

        /// <summary>
        /// Returns true only when Record() returns without throwing. Invalid-state and
        /// held-playback exceptions are expected and are logged at debug level, while any other
        /// exception is logged as an error. check_audio_position runs outside the try, so its
        /// exceptions go to the caller. post_recording_beginning is in the finally block, so it
        /// runs even when pre_recording_beginning or Record() fails.
        /// </summary>
        protected virtual bool start_recording()
        {
            Log.Debug(PackageID.REPEDIT, "start_recording entered");
            check_audio_position();

            try
            {
                pre_recording_beginning();
                Log.Debug(PackageID.REPEDIT, "start_recording: before Recorder.Record()");
                REPINFRA.AudioFactory.Instance.Recorder.Record();
                Log.Debug(PackageID.REPEDIT, "start_recording: after Recorder.Record()");
            }
            catch (REPINFRA.InvalidStateException e)
            {
                Log.Debug(PackageID.REPEDIT, "start_recording was entered in invalid state " + e.state.ToString());
                return false;
            }
            catch (REPINFRA.PlaybackActionsHeldException e)
            {
                Log.Debug(PackageID.REPEDIT, "start_recording recording is currently inhibited.", e);
                return false;
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "start_recording failed.", e);
                return false;
            }
            finally
            {
                post_recording_beginning();
            }

            Log.Debug(PackageID.REPEDIT, "start_recording finished.");
            return true;
        }

        /// <summary>
        /// StateChangedHandler calls this when the state has just become Recording, which is after
        /// the recorder reports the change and not when Record() returns.
        /// </summary>
        protected virtual void on_after_recording_started()
        {
        }

        protected virtual void check_audio_position()
        {
        }

        protected virtual void pre_recording_beginning()
        {
        }

        protected virtual void post_recording_beginning()
        {
        }

        /// <summary>
        /// Failures are logged but not returned, so the caller cannot tell a rejected play from a
        /// successful one. Only exceptions other than the two expected ones go to PrintErrorStatus,
        /// under the name "Play".
        /// </summary>
        protected void OnPlay()
        {
            Log.Debug(PackageID.REPEDIT, "OnPlay() entered");

            try
            {
                REPINFRA.AudioFactory.Instance.Recorder.Play();
            }
            catch (REPINFRA.InvalidStateException e)
            {
                Log.Debug(PackageID.REPEDIT, "OnPlay() was entered in invalid state " + e.state.ToString());
                return;
            }
            catch (REPINFRA.PlaybackActionsHeldException e)
            {
                Log.Debug(PackageID.REPEDIT, "OnPlay() playback is currently inhibited.", e);
                return;
            }
            catch (Exception exception)
            {
                PrintErrorStatus("Play", exception);
                return;
            }

            Log.Debug(PackageID.REPEDIT, "OnPlay() exit");
        }

        /// <summary>
        /// Follows the same three-way exception handling as OnPlay, for FastRewind.
        /// </summary>
        protected void OnRwd()
        {
            Log.Debug(PackageID.REPEDIT, "OnRwd() entered");

            try
            {
                REPINFRA.AudioFactory.Instance.Recorder.FastRewind();
            }
            catch (REPINFRA.InvalidStateException e)
            {
                Log.Debug(PackageID.REPEDIT, "OnRwd() was entered in invalid state " + e.state.ToString());
                return;
            }
            catch (REPINFRA.PlaybackActionsHeldException e)
            {
                Log.Debug(PackageID.REPEDIT, "OnRwd() playback is currently inhibited.", e);
                return;
            }
            catch (Exception exception)
            {
                PrintErrorStatus("Rewind", exception);
                return;
            }

            Log.Debug(PackageID.REPEDIT, "OnRwd() exit");
        }

        /// <summary>
        /// Follows the same three-way exception handling as OnPlay, for FastForward.
        /// </summary>
        protected void OnFwd()
        {
            Log.Debug(PackageID.REPEDIT, "OnFwd() entered");

            try
            {
                REPINFRA.AudioFactory.Instance.Recorder.FastForward();
            }
            catch (REPINFRA.InvalidStateException e)
            {
                Log.Debug(PackageID.REPEDIT, "OnFwd() was entered in invalid state " + e.state.ToString());
                return;
            }
            catch (REPINFRA.PlaybackActionsHeldException e)
            {
                Log.Debug(PackageID.REPEDIT, "OnFwd() playback is currently inhibited.", e);
                return;
            }
            catch (Exception exception)
            {
                PrintErrorStatus("Forward", exception);
                return;
            }

            Log.Debug(PackageID.REPEDIT, "OnFwd() exit");
        }

        /// <summary>
        /// The result of try_stop is thrown away here. stop_before_transition is the caller that
        /// uses it.
        /// </summary>
        void OnStop()
        {
            Log.Debug(PackageID.REPEDIT, "OnStop() entered");
            
            try_stop();
            
            Log.Debug(PackageID.REPEDIT, "OnStop() exit");
        }

        /// <summary>
        /// True means only that Stop() did not throw; the dictation state may still be active while
        /// the stop finishes. No separate catch exists for InvalidStateException, so one is logged
        /// as an error.
        /// </summary>
        protected virtual bool try_stop()
        {
            try
            {
                REPINFRA.AudioFactory.Instance.Recorder.Stop();
            }
            catch (REPINFRA.PlaybackActionsHeldException e)
            {
                Log.Debug(PackageID.REPEDIT, "try_stop() playback is currently inhibited.", e);
                return false;
            }
            catch (Exception exception)
            {
                Log.Error(PackageID.REPEDIT, "try_stop stop failed", exception);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The document is told recording started before start_recording runs, and
        /// start_recording's result is ignored.
        /// </summary>
        protected virtual void OnRecord()
        {
            #region Adding trace logging to Recording
			Log.Debug(PackageID.REPEDIT, "OnRecord() started");
			#endregion

            #region Recovery Framework: Notify that the user has started recording
            if(m_DocumentManager != null && m_DocumentManager.Document != null)
            {
                m_DocumentManager.Document.RecordingStarted();
            }
			#endregion

			start_recording();

			#region Adding trace logging to Recording
			Log.Debug(PackageID.REPEDIT, "OnRecord() exit");
			#endregion

		}

        /// <summary>
        /// Each recognised id is marked handled. The base class still sees the command when no case
        /// matched or when the command is a broadcast. For example, a non-broadcast
        /// "reporting.play" runs only OnPlay, while a broadcast "reporting.play" runs OnPlay and
        /// then base.HandleCommand.
        /// </summary>
        public override void HandleCommand(object o, BaseEventArgs e)
        {
            switch (e.cmdId)
            {
                case "reporting.record":
                    OnRecord();
                    e.handled = true;
                    break;

                case "reporting.play":
                    OnPlay();
                    e.handled = true;
                    break;

                case "reporting.rewind":
                    OnRwd();
                    e.handled = true;
                    break;

                case "reporting.forward":
                    OnFwd();
                    e.handled = true;
                    break;

                case "reporting.stop":
                    OnStop();
                    e.handled = true;
                    break;

                // Comes from Recorder_BufferEvent on the UI thread; handling it also clears
                // m_bInBufferEvent.
                case "recorder.buffer.event":
                    handle_buffer_event(o, e as BufferEventArgs);
                    e.handled = true;
                    break;

                case "reporting.slider":

                    handle_slider_event(e as VolumeSliderArgs);
                    e.handled = true;
                    break;

                // Produced by produce_async_slider_time_event after a seek or after document
                // initialisation.
                case "reporting.update.slider.time":
                    update_slider_text_data(o, e as BufferEventArgs);
                    e.handled = true;
                    break;
            }

            if (!e.handled || e.IsBroadcast)
            {
                base.HandleCommand(o, e);
            }
        }

        #region Init/Close Window and AppBar

        /// <summary>
        /// Enables all five transport buttons.
        /// </summary>
        protected override void initialize_editor_ui()
        {
            BarModel.SetEnabled("reporting.play", true);
            BarModel.SetEnabled("reporting.forward", true);
            BarModel.SetEnabled("reporting.rewind", true);
            BarModel.SetEnabled("reporting.stop", true);
            BarModel.SetEnabled("reporting.record", true);
        }

        /// <summary>
        /// Play, forward and rewind are disabled, but stop and record stay enabled. A BarModel
        /// failure is logged and swallowed, so closing goes on.
        /// </summary>
        protected override void close_app_bar()
        {
            try
            {
                BarModel.SetEnabled("reporting.play", false);
                BarModel.SetEnabled("reporting.forward", false);
                BarModel.SetEnabled("reporting.rewind", false);
                BarModel.SetEnabled("reporting.stop", true);
                BarModel.SetEnabled("reporting.record", true);
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "close_app_bar failed to disable button.", e);
            }
        }

        protected override void InitLayout()
        {
            base.InitLayout();
        }

        /// <summary>
        /// Record is disabled before signing starts, and is enabled again only if base.PreSign
        /// throws; the bare throw keeps the original stack trace. After a successful PreSign,
        /// record stays disabled.
        /// </summary>
        public override void PreSign(ref bool bPending)
        {

            BarModel.SetEnabled("reporting.record", false);
            try
            {
                base.PreSign(ref bPending);
            }
            catch
            {
                BarModel.SetEnabled("reporting.record", true);
                throw;
            }
        }

        /// <summary>
        /// UnregisterRecorderEvents can remove handlers using new delegate instances because
        /// delegates with the same target and method compare equal.
        /// </summary>
        protected void RegisterRecorderEvents()
        {
            REPINFRA.AudioFactory.Instance.Recorder.ErrorEvent += new REPINFRA.ErrorEventHandler(Recorder_ErrorEvent);
            REPINFRA.AudioFactory.Instance.Recorder.StateEvent += new REPINFRA.StateEventHandler(Recorder_StateEvent);
        }

        protected void UnregisterRecorderEvents()
        {
            REPINFRA.AudioFactory.Instance.Recorder.ErrorEvent -= new REPINFRA.ErrorEventHandler(Recorder_ErrorEvent);
            REPINFRA.AudioFactory.Instance.Recorder.StateEvent -= new REPINFRA.StateEventHandler(Recorder_StateEvent);
        }

        /// <summary>
        /// Stops volume events, then buffer events, then any timers a subclass adds.
        /// StateChangedHandler calls this whenever the state is Idle.
        /// </summary>
        protected virtual void StopAllTimers()
        {
            #region Adding trace logging to Recording
            Log.Debug(PackageID.REPEDIT, "StopAllTimers() entered");
            #endregion 
            
            REPINFRA.AudioFactory.Instance.Recorder.StopVolumeEvents();
            stop_buffer_events();
            stop_timers();
        }

        protected virtual void start_buffer_events()
        {
            REPINFRA.AudioFactory.Instance.Recorder.StartBufferEvents();
        }

        protected virtual void stop_buffer_events()
        {
            REPINFRA.AudioFactory.Instance.Recorder.StopBufferEvents();
        }

        protected virtual void stop_timers()
        {
        }

		/// <summary>
		/// Only logs the new state; subclasses override it to react.
		/// </summary>
		protected virtual void Recorder_StateEvent(object sender, RecorderStateEventArgs args)
		{
			#region Adding trace logging to Recording
			Log.Debug(PackageID.REPEDIT, "Recorder_StateEvent() from recorder, state=" + args.NewState);
			#endregion
		}

		private void Recorder_ErrorEvent(object sender, RecorderErrorEventArgs args)
		{
            Infra.Log.Error(PackageID.REPEDIT, 
                "Recorder_ErrorEvent() from recorder, id=" + args.ID + ", message: " + args.Message);
		}

		/// <summary>
		/// Recorder events may arrive on a worker thread. BeginInvoke posts this same handler to
		/// the form's thread without waiting, and the flag check runs again there before anything
		/// is produced.
		/// </summary>
		protected void Recorder_BufferEvent(object sender, BufferEventArgs args)
		{
			if (m_bInSliderEvent	|| 
				m_bInBufferEvent)
			{
				return; // don't respond in module thread
			}

			if (m_form.InvokeRequired)
			{
				// may occur on a non-UI thread, force marshal to form's UI thread context.
				m_form.BeginInvoke(new BufferEventHandler(Recorder_BufferEvent), new object[] { sender, args });
			}
			else
			{
				m_bInBufferEvent = true;
				Producer.ProduceCommand(sender, args);
			}
		}

		/// <summary>
		/// Turns the position into a whole percentage. For example, position 30000 with length
		/// 120000 gives 0.25 × 100 = 25. A zero length leaves the value at 0 so no division takes
		/// place. The finally block clears m_bInBufferEvent even if a BarModel call throws, so
		/// later buffer events are not blocked for good.
		/// </summary>
		void handle_buffer_event(object sender, BufferEventArgs args)
		{
			try
			{
				int percentagePosition = 0;

				if (args.NewbufferLength != 0)
				{
					percentagePosition = (int)(((float)args.NewbufferPosition / (float)args.NewbufferLength) * 100F);
				}

				BarModel.SetProgressBarValue("reporting.slider", percentagePosition);
				update_slider_text_data(sender, args);
			}
			finally
			{
				m_bInBufferEvent = false;
			}
		}

		/// <summary>
		/// The seek is queued to the thread pool so the UI thread does not wait on the recorder.
		/// The progress bar moves to the dragged position at once, before the seek has run.
		/// </summary>
		void handle_slider_event(VolumeSliderArgs args)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(handle_slider_event_async), args);
			
			BarModel.SetProgressBarValue("reporting.slider", args.Position);
		}

		/// <summary>
		/// Maps the 0–100 slider position to a buffer position. For example, 40 with a length of
		/// 90000 gives 0.4 × 90000 = 36000. The seek is skipped while a buffer event is being
		/// handled. Afterwards, a slider-time command is posted to the UI thread so the label shows
		/// the new position.
		/// </summary>
		void handle_slider_event_async(object o)
		{
			VolumeSliderArgs args = o as VolumeSliderArgs;

			if (!m_bInBufferEvent)	// don't respond in module thread
			{
				float fraction = args.Position / 100F;
				float buflen = AudioFactory.Instance.Recorder.BufferLength;
				float newpos = buflen * fraction;

				AudioFactory.Instance.Recorder.BufferPosition = (int)newpos;

				produce_async_slider_time_event(null);
			}
		}

		/// <summary>
		/// Treats buffer values as milliseconds and shows minutes:seconds/minutes:seconds. For
		/// example, position 75500 gives 75 s, shown as "1:15". A length of 62000 would give 62 s,
		/// but the Math.Max raises the duration to 75, so the label reads "1:15/1:15" and the total
		/// is never shown as less than the current time.
		/// </summary>
		protected virtual void update_slider_text_data(object sender, BufferEventArgs e)
		{
            int currSec = e.NewbufferPosition / 1000;
            int duration = Math.Max(e.NewbufferLength / 1000, currSec);

            String sTime = String.Format("{0}:{1:00}/{2}:{3:00}",
                currSec / 60, currSec % 60, duration / 60, duration % 60);

            BarModel.SetText("reporting.slider.time", sTime);
		}

		/// <summary>
		/// Only logs. ex.ToString() includes the exception type and stack trace.
		/// </summary>
		void PrintErrorStatus(string operation, Exception ex)
		{
            string message = operation + " failed, " + ex.ToString();
            Log.Error(PackageID.REPEDIT, message);
		}

		/// <summary>
		/// Subclasses override this to stop handle_scene_activate from turning on the microphone.
		/// </summary>
		protected virtual bool can_activate_mic()
		{
			return true;
		}

        protected override void handle_scene_activate()
        {
            Log.Notice(PackageID.REPEDIT, "handle_scene_activate entered.");
            if (can_activate_mic())
            {
                Log.Notice(PackageID.REPEDIT, "handle_scene_activate activating.");
                activate_microphone();
            }
            else
            {
                Log.Notice(PackageID.REPEDIT, "handle_scene_activate not activating.");
            }
        }

        /// <summary>
        /// Exceptions from Resume are logged and swallowed. hold_recorder, by contrast, lets
        /// exceptions from Hold go to its caller.
        /// </summary>
        protected override void resume_recorder()
        {
            Log.Notice(PackageID.REPEDIT, "resume_recorder entered.");
            try
            {
                REPINFRA.AudioFactory.Instance.Recorder.Resume();
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "resume_recorder failed to resume playback actions!", e);
            }
        }

        protected override void hold_recorder()
        {
            Log.Notice(PackageID.REPEDIT, "hold_recorder entered.");
            REPINFRA.AudioFactory.Instance.Recorder.Hold();
        }

        /// <summary>
        /// Acts only while Recording; playing or winding is left running.
        /// </summary>
        protected override void stop_recorder()
        {
            if (RepContext.Instance.dictationState == DictationState.Recording)
            {
                REPINFRA.AudioFactory.Instance.Recorder.Stop();
            }
        }

        /// <summary>
        /// Recording, Winding and Playing count as active. For example, if the state is Playing and
        /// try_stop succeeds while the state is still Playing, the recorder is held and the method
        /// returns true. If the state is Idle, the recorder is held and the method returns false.
        /// </summary>
        protected override bool stop_before_transition()
        {
            if (RepContext.Instance.dictationState == DictationState.Recording || 
                RepContext.Instance.dictationState == DictationState.Winding     || 
                RepContext.Instance.dictationState == DictationState.Playing      )
            {
                Log.Debug(PackageID.REPEDIT, "stop_before_transition recording in progress, wait for completion");
                Wnd_UiServices.Instance.ShowStatusBarMsg(LanguageSupport.Instance.GetMsgString("IDS_REP_STOP_RECORDING_STATUS"), 5000);

                if (try_stop())
                {
                    // A state other than Idle after a successful stop means the stop completes
                    // asynchronously. Returning true lets the caller wait for the stop to finish;
                    // continue_state_changed_handler later resumes the pending stage.
                    if (RepContext.Instance.dictationState != DictationState.Idle)
                    {
                        Log.Debug(PackageID.REPEDIT, "stop_before_transition fired stop.");
                        hold_recorder();
                        return true;
                    }
                    else
                    {
                        Log.Debug(PackageID.REPEDIT, "stop_before_transition stop was synchronous.");
                    }
                }
                else 
                {
                    Log.Warning(PackageID.REPEDIT, "stop_before_transition try stop failed.");
                }
            }

            // Reached when nothing was active, when the stop was synchronous, or when the stop
            // failed. The recorder is held in every case. Only Uninitialized returns true; every other
            // state returns false.
            hold_recorder();
            if (RepContext.Instance.dictationState == DictationState.Uninitialized)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Focus is given back to the editor only when no audio action is running, so it is not
        /// taken during playback or recording.
        /// </summary>
        protected override void restore_editor_focus()
        {
            if (RepContext.Instance.dictationState == DictationState.Idle ||
            RepContext.Instance.dictationState == DictationState.Undefined)
            {
                m_IEditor.RestoreFocus();
            }
        }

        /// <summary>
        /// Unsaved document changes are checked first. When the document is missing or unchanged,
        /// the recorder's own unsaved-audio flag decides the result.
        /// </summary>
        protected override bool has_unsaved_data
        {
            get
            {
                if ((null != m_DocumentManager && null != m_DocumentManager.Document) &&
                     !m_DocumentManager.Document.IsUnchangedData())
                {
                    return true;
                }

                return REPINFRA.AudioFactory.Instance.Recorder.HasUnsavedData;
            }
        }

        /// <summary>
        /// The base configuration is refreshed first, then the microphone mapping is reloaded for
        /// the current MicrophoneType.
        /// </summary>
        protected override void update_editor_configuration()
        {
            base.update_editor_configuration();
            REPINFRA.MicManager.Instance.LoadMapper(MicrophoneType);
        }

        /// <summary>
        /// When audio initialisation is synchronous, the slider is set straight away from the
        /// recorder's current length and position. This direct call also clears m_bInBufferEvent.
        /// </summary>
        protected override void init_audio_document(DocumentManagerBase.InitAudioDocumentHandler handler)
        {
            m_DocumentManager.InitAudioDocument(handler);
            if (!m_DocumentManager.AsyncAudioInitialization)
            {
                handle_buffer_event(this, new BufferEventArgs(REPINFRA.AudioFactory.Instance.Recorder.BufferLength, REPINFRA.AudioFactory.Instance.Recorder.BufferPosition));
            }
        }

        /// <summary>
        /// Two work items are queued. Each posts a command back to the form's UI thread: one
        /// updates the progress bar and label, the other updates only the label.
        /// </summary>
        protected override void post_init_audio_document()
        {
            base.post_init_audio_document();

            ThreadPool.QueueUserWorkItem(new WaitCallback(produce_async_buffer_event)); // initialize slider bar
            ThreadPool.QueueUserWorkItem(new WaitCallback(produce_async_slider_time_event));
        }

        /// <summary>
        /// The recorder's length and position are read on the thread-pool thread before posting.
        /// Failures, such as a BeginInvoke on a form whose handle is not yet created, are logged
        /// rather than thrown.
        /// </summary>
        private void produce_async_buffer_event(object o)
        {
            try
            {
                m_form.BeginInvoke(new ProduceCommandHandler(ProduceCommand), 
                    new object[] { this, new BufferEventArgs(REPINFRA.AudioFactory.Instance.Recorder.BufferLength, REPINFRA.AudioFactory.Instance.Recorder.BufferPosition) });
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "produce_async_buffer_event failed:", e);
            }
        }

        /// <summary>
        /// The argument is not used; handle_slider_event_async calls this with null.
        /// </summary>
        private void produce_async_slider_time_event(object o)
        {
            try
            {
                m_form.BeginInvoke(new ProduceCommandHandler(ProduceCommand),
                    new object[] { this, new UpdateSliderTimeArgs(REPINFRA.AudioFactory.Instance.Recorder.BufferLength, REPINFRA.AudioFactory.Instance.Recorder.BufferPosition) });
            }
            catch (Exception e)
            {
                Log.Error(PackageID.REPEDIT, "produce_async_slider_time_event failed:", e);
            }
        }
        #endregion

        /// <summary>
        /// Idle is handled on every call, whether or not the state is new: timers stop, the
        /// document is told recording finished, and pending work continues. Other states act only
        /// when new: Recording, Winding and Playing start volume and buffer events, and Recording
        /// also runs on_after_recording_started. Exceptions are logged and not rethrown.
        /// </summary>
        protected void StateChangedHandler()
        {
            Log.Info(PackageID.REPEDIT, "StateChangedHandler state = " + RepContext.Instance.dictationState);

            try
            {
                if (RepContext.Instance.dictationState == DictationState.Idle)
                {
                    StopAllTimers();

                    #region Recovery Framework: Notify that the user has stopped recording
                    if(m_DocumentManager != null && m_DocumentManager.Document != null)
                    {
                        m_DocumentManager.Document.RecordingFinished();
                    }
                    #endregion

                    continue_state_changed_handler();
                }
                else if (RepContext.Instance.IsNewState)
                {
                    if (RepContext.Instance.dictationState == DictationState.Recording ||
                        RepContext.Instance.dictationState == DictationState.Winding ||
                        RepContext.Instance.dictationState == DictationState.Playing)
                    {
                        REPINFRA.AudioFactory.Instance.Recorder.StartVolumeEvents();
                        start_buffer_events();

                        if (RepContext.Instance.dictationState == DictationState.Recording)
                        {
                            on_after_recording_started();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "StateChangedHandler failed.", ex);
            }

            Log.Info(PackageID.REPEDIT, "StateChangedHandler exit");
        }

        /// <summary>
        /// Only the first matching branch runs. Template replacement waiting on a stop comes first,
        /// then any sign, save, close, cancel or pre-sign stage waiting on STOP_RECORDING, and
        /// otherwise recovery data is written when the previous state equals
        /// GetLastRecordingState(). The method always returns true.
        /// </summary>
        protected virtual bool continue_state_changed_handler()
        {
            Log.Info(PackageID.REPEDIT, "continue_state_changed_handler started");

            if (m_ReplaceTemplateStage == ReplaceStage.STOP_RECORDING || m_ReplaceTemplateStage == ReplaceStage.CLOSE_DOCUMENT)
            {
                replace_template(this, new AsyncStageArgs());
            }
            else if (
                    (m_SignReportStage   == WorkflowStage.STOP_RECORDING) || 
                    (m_SaveReportStage   == WorkflowStage.STOP_RECORDING) ||
                    (m_CloseReportStage  == WorkflowStage.STOP_RECORDING) ||
                    (m_CancelReportStage == WorkflowStage.STOP_RECORDING) ||
                    (m_PreSignReportStage == WorkflowStage.STOP_RECORDING) 
                    )
            {
                resume_async_stage(this, WorkflowStage.STOP_RECORDING, false, String.Empty);
            }
			else if (RepContext.Instance.dictationPrevState == GetLastRecordingState())
			{
                m_recoveryHelper.WriteRecoveryOnStopRecording(m_initMode, m_DocumentManager);
			}

            Log.Info(PackageID.REPEDIT, "continue_state_changed_handler exit");

            return true;
        }

        protected delegate void OnMessageCallback(Infra.MessageEventArgs args);
        /// <summary>
        /// The localised error text gets the speech message as its format argument and is shown on
        /// the status bar before being logged.
        /// </summary>
        protected void OnError(Infra.MessageEventArgs args)
        {
            Wnd_UiServices.Instance.ShowStatusBarMsg(
                String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_SPEECH_RECOGNITION_ERROR"), args.Message), 5000);

            Log.Error(PackageID.REPEDIT, 
                "OnError() from speech, id=" + args.ID + ", message: " + args.Message);
        }

        /// <summary>
        /// Volume warnings are counted only when m_bVolumeWarnings is set, and only for the
        /// too-soft, too-loud and no-signal ids. When the count reaches m_iMaxVolumeWarnings it is
        /// reset to 0 and the audio-wizard alert is shown. For example, with a maximum of 3, the
        /// third such warning shows the alert. Other warning ids leave the count unchanged.
        /// </summary>
        protected void OnWarning(Infra.MessageEventArgs args)
        {
            Wnd_UiServices.Instance.ShowStatusBarMsg(
                String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_SPEECH_RECOGNITION_WARNING"), args.Message), 5000);

            Log.Warning(PackageID.REPEDIT, "OnWarning() from speech, id=" + args.ID + ", message: " + args.Message);

            if (m_bVolumeWarnings)
            {
                if (args.ID == (int)IGAError.TOO_SOFTLY ||
                    args.ID == (int)IGAError.TOO_LOUDLY ||
                    args.ID == (int)IGAError.NO_SIGNAL)
                {
                    ++m_iCountVolumeWarnings;
                    if (m_iCountVolumeWarnings >= m_iMaxVolumeWarnings)
                    {
                        m_iCountVolumeWarnings = 0;
                        Wnd_UiServices.Instance.ShowMessageAlert(WND_ALERT_MSG_TYPE.WND_AM_TRAINING, "IDS_SPEECH_REDO_AUDIO_WIZARD",
                            LanguageSupport.Instance.GetMsgString("IDS_SPEECH_REDO_AUDIO_WIZARD_TITLE"),
                            LanguageSupport.Instance.GetMsgString("IDS_SPEECH_REDO_AUDIO_WIZARD"), 5);
                    }
                }
            }
        }

        /// <summary>
        /// Registers the transport buttons, the "reporting.slider" progress bar and the
        /// "reporting.slider.time" label that the outer class updates by id. Values sent to the
        /// slider are percentages from 0 to 100.
        /// </summary>
        protected abstract class EditorAudioBaseHandler : EditorBaseHandler
        {
            public EditorAudioBaseHandler(EditorBase editor) : base(editor) { }

            protected override void init_button_manager()
            {
                base.init_button_manager();
                BarModel.RegisterPushButton("reporting.record");
                BarModel.RegisterPushButton("reporting.play");
                BarModel.RegisterPushButton("reporting.stop");
                BarModel.RegisterPushButton("reporting.rewind");
                BarModel.RegisterPushButton("reporting.forward");
                BarModel.RegisterProgressBar("reporting.slider", 0, 100, 1, 0);
                BarModel.RegisterLabelElement("reporting.slider.time");

                BarModel.RegisterPushButton("reporting.what.can.i.say");
                BarModel.RegisterPushButton("reporting.next.field");
                BarModel.RegisterPushButton("reporting.previous.field");
                BarModel.RegisterPushButton("reporting.toggle.field.selection");
            }
        }
    }
}
