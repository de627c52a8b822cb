/*
 * Manages the reporting editor's docking layout and ribbon state by switching between a Full and a
 * Limited layout type kept in the editor's appearance configuration. Every configuration path is
 * built from the application type given to the constructor plus the current layout type, so each
 * load, save and restore reads the layout type again. Ribbon commands reach HandleCommand, which
 * toggles, restores, saves or focuses a docked panel, and focusing needs the DocumentManager
 * setter to have run first. The constructor subscribes to two ComponentInfra events and
 * CloseSession removes them, so the two calls belong together.
 */
using System;

using REPINFRA;
using Infra;
using Talredex;
using System.Windows.Forms;

namespace REPEDIT
{
	/// <summary>
	/// LayoutManager - Handles the layout of the editor (controls their creation and positions)
	/// </summary>
	public class LayoutManager : BaseHandler
	{
		/// <summary>
		/// Panel identifiers handed to the docking form's FocusTab to bring the matching docked
		/// panel to the front; the report panel's identifier comes from the document manager
		/// instead.
		/// </summary>
		public static readonly string PANEL_ID_ORDER = "REPEDIT.Order";
		public static readonly string PANEL_ID_AUTO_TEXT = "REPUI.AutoTextControl";
		public static readonly string PANEL_ID_TEMPLATES = "REPUI.TemplateControl";
		public static readonly string PANEL_ID_BROWSER = "REPUI.BrowserControl";

		#region Constructors and Destructor

		/// <summary>
		/// The application type is stored first because PlaybackControlsVisiblePath and LayoutPath,
		/// read a few steps later, build their paths from it; LayoutPath also reads the layout type
		/// from ComponentInfra, so that configuration must already be reachable here.
		/// </summary>
		public LayoutManager(ReportingForm form, enReportingApplicationType LayoutPathExtension)
		{
			m_LayoutPathExtension = LayoutPathExtension;
			m_Form = form;
			m_cfg = new UPLib.UP_ManagerClass();

			m_Form.UpdatePlaybackControlsVisibility(PlaybackControlsVisiblePath);

			m_Form.UICFGPath = LayoutPath;

            // The singleton's events hold a reference to this instance from here on, so it keeps
            // receiving configuration events until CloseSession detaches the same two handlers.
            ComponentInfra.Instance.EditorConfigurationInitialized += OnEditorConfigurationInitialized;
            ComponentInfra.Instance.EditorConfigurationResetLayout += OnEditorConfigurationResetLayout;
		}

        /// <summary>
        /// Undoes exactly the two subscriptions made in the constructor; call it once when the
        /// editor session ends.
        /// </summary>
        public void CloseSession()
        {
            ComponentInfra.Instance.EditorConfigurationInitialized -= OnEditorConfigurationInitialized;
            ComponentInfra.Instance.EditorConfigurationResetLayout -= OnEditorConfigurationResetLayout;
        }

		#endregion
		
		#region Public methods

        //_________________________________________________________________________________
        public void RestoreLayout()
        {
            // Deletes the stored configuration subtree at the current layout type's path, then
            // asks the form to load from that same path, so the reload cannot find what was saved
            // there before; unlike LoadLayout it does not rerun SetButtons.
            m_cfg.DeleteSubTree(LayoutPath);
            m_Form.LoadLayout(LayoutPath);
        }

		//_________________________________________________________________________________
        public void LoadLayout()
        {
            Log.Notice(PackageID.REPEDIT, "LoadLayout entered.");

        	// Buttons, ribbon and LayoutChangedEvent listeners are updated for the current layout
        	// type before the docking layout for that type is applied and the form repainted.
        	SetButtons();

			m_Form.LoadLayout(LayoutPath);
            m_Form.Refresh();

            Log.Notice(PackageID.REPEDIT, "LoadLayout exit.");
        }

        //_________________________________________________________________________________
		public void SaveLayout(DockingFormUtils.enSaveLayoutType saveLayoutType)
		{
			// Hands the form both the per-user save path and the shared layout path, each ending
			// in the current layout type's name.
			this.m_Form.SaveLayout(this.SaveLayoutPath, this.LayoutPath, saveLayoutType);

			// Only the flush variants also write the current layout type, so a plain save keeps
			// the docking arrangement without recording whether Full or Limited was active.
			if(saveLayoutType == DockingFormUtils.enSaveLayoutType.SAVE_AND_FLUSH || saveLayoutType == DockingFormUtils.enSaveLayoutType.FLUSH)
			{
				this.SetLayoutType();
			}
		}

		//_________________________________________________________________________________
		public DocumentManagerBase DocumentManager
		{
			set
			{
				// Write-only; FocusTab reads DocumentBar from this value and the limited report
				// command reads its PanelID, so it must be assigned before any focus command
				// arrives.
				this.m_DocumentManager = value;
			}
		}

		#endregion

		#region Command handling

		//_________________________________________________________________________________
		public override void HandleCommand(object o, BaseEventArgs e)
		{
			// Each recognised command id sets e.handled; any other id leaves the event untouched
			// for other handlers. The limited and full-view variants of a panel command lead to
			// the same panel.
			switch(e.cmdId)
			{
				// Both toggle ids call ToggleView, which does nothing when limited view is
				// disabled, yet the command is still marked handled.
				case "reporting.toggle.view":
				case "reporting.toggle.view.limited":
                    ToggleView();
					e.handled = true;
					break;

				case "reporting.restore.default.layout":
					RestoreLayout();
					e.handled = true;
					break;

				case "reporting.save.layout":
					// SAVE_AND_FLUSH makes SaveLayout also write the current layout type.
					SaveLayout(DockingFormUtils.enSaveLayoutType.SAVE_AND_FLUSH);
					e.handled = true;
					break;

				case "reporting.limited.autotext":
				case "reporting.fullview.autotext":
					FocusTab(LayoutManager.PANEL_ID_AUTO_TEXT);
					e.handled = true;
					break;

				case "reporting.limited.priors":
				case "reporting.fullview.priors":
					FocusTab(LayoutManager.PANEL_ID_BROWSER);
					e.handled = true;
					break;

				case "reporting.limited.report":
					// The report panel only has a limited-layout command, and its identifier is
					// taken from the document manager rather than a constant.
					FocusTab(m_DocumentManager.PanelID);
					e.handled = true;
					break;

				case "reporting.limited.templates":
				case "reporting.fullview.templates":
					FocusTab(LayoutManager.PANEL_ID_TEMPLATES);
					e.handled = true;
					break;

				case "reporting.limited.order":
				case "reporting.fullview.order":
					FocusTab(LayoutManager.PANEL_ID_ORDER);
					e.handled = true;
					break;
			}
		}

		#endregion

		#region Protected methods

		//_________________________________________________________________________________
		protected override void init_button_manager()
		{
			//ribbon tab
			BarModel.RegisterTab("reporting.tab");
			// Only the tab and the full-view panel buttons are made visible here; the limited-view
			// and toggle buttons get their visibility from SetButtons each time a layout is
			// loaded.
			BarModel.SetVisible("reporting.tab", true);

			//Limited layout commands
			BarModel.RegisterPushButton("reporting.limited.autotext");
            BarModel.RegisterPushButton("reporting.limited.priors");
			BarModel.RegisterPushButton("reporting.limited.report");
			BarModel.RegisterPushButton("reporting.limited.templates");
			BarModel.RegisterPushButton("reporting.limited.order");

			//Full layout commands
			BarModel.RegisterPushButton("reporting.fullview.autotext");
			BarModel.RegisterPushButton("reporting.fullview.priors");
			BarModel.RegisterPushButton("reporting.fullview.templates");
			BarModel.RegisterPushButton("reporting.fullview.order");

			//Common commands
			BarModel.RegisterPushButton("reporting.hide.ribbon");
			BarModel.RegisterPushButton("reporting.toggle.view");
			BarModel.RegisterPushButton("reporting.toggle.view.limited");
			BarModel.RegisterPushButton("reporting.restore.default.layout");
			BarModel.RegisterPushButton("reporting.save.layout");

			//Set visible
			BarModel.SetVisible("reporting.fullview.autotext", true);
			BarModel.SetVisible("reporting.fullview.priors", true);
			BarModel.SetVisible("reporting.fullview.templates", true);
			BarModel.SetVisible("reporting.fullview.order", true);
		}

		#endregion

        #region Event Handlers

        /// <summary>
        /// Reapplies the playback-controls setting from the same path the constructor used, once
        /// the editor configuration reports that it has been initialized.
        /// </summary>
        private void OnEditorConfigurationInitialized(object sender, EventArgs e)
        {
            Infra.Log.Notice(PackageID.REPEDIT, "OnEditorConfigurationInitialized entered.");

            m_Form.UpdatePlaybackControlsVisibility(PlaybackControlsVisiblePath);

            Infra.Log.Notice(PackageID.REPEDIT, "OnEditorConfigurationInitialized exit.");
        }

        /// <summary>
        /// A configuration-driven layout reset follows the same path as the restore-default-layout
        /// command.
        /// </summary>
        private void OnEditorConfigurationResetLayout(object sender, EventArgs e)
        {
            Log.Notice(PackageID.REPEDIT, "OnEditorConfigurationResetLayout entered.");
            RestoreLayout();

            Log.Notice(PackageID.REPEDIT, "OnEditorConfigurationResetLayout layout was restored.");
        }

        #endregion

        #region Private properties

        //_________________________________________________________________________________
        private string PlaybackControlsVisiblePath
        {
            // For an application type whose enum name is X this yields
            // reports\layout\X\show_playback_controls; the enum value enters the path through its
            // ToString name.
            get { return "reports\\layout\\" + m_LayoutPathExtension + "\\show_playback_controls"; }
        }

        //_________________________________________________________________________________
		private string LayoutPath 
		{
			// The layout type's name is the last segment, for example reports\layout\X\Limited, so
			// Full and Limited keep separate stored layouts and changing LayoutType changes which
			// path later calls use.
			get { return "reports\\layout\\" + m_LayoutPathExtension + "\\" + this.LayoutType.ToString(); }
		}

        //_________________________________________________________________________________
		private AppearanceConfiguration.enLayoutType LayoutType
		{
            // Reads and writes go straight to AppearanceConfiguration keyed by application type;
            // SetLayoutType separately calls WriteLayoutType, and only after flush saves.
            get { return ComponentInfra.Instance.IEditorConfiguration.AppearanceConfiguration.GetLayoutType(m_LayoutPathExtension); }
            set { ComponentInfra.Instance.IEditorConfiguration.AppearanceConfiguration.SetLayoutType(m_LayoutPathExtension, value); }
		}

        //_________________________________________________________________________________
		private string SaveLayoutPath
		{
			// Per-user counterpart of LayoutPath with the same application-type and layout-type
			// segments, given to the form's SaveLayout together with LayoutPath.
			get { return "imaginet\\users\\<CurrUser>\\applications\\mediprime\\reports\\layout\\" + m_LayoutPathExtension + "\\" + this.LayoutType.ToString(); }
		}

        //_________________________________________________________________________________
        private string DefaultViewTypePath
        {
            get { return "reports\\layout\\" + m_LayoutPathExtension + "\\default_view_type"; }
        }

        private bool EnableLimitedView
        {
            // Gates both ToggleView and the visibility of the two toggle buttons in SetButtons.
            get { return ComponentInfra.Instance.IEditorConfiguration.AppearanceConfiguration.EnableLimitedView; }
        }

		#endregion

		#region Private methods

		//_________________________________________________________________________________
		private void ToggleView()
		{
            // The order matters: the current arrangement is saved under the old layout type's path
            // (and the old type written), then the type is flipped, then the other type's layout
            // is loaded; saving after the flip would store this arrangement under the other
            // layout's path.
            if (EnableLimitedView)
            {
                SaveLayout(DockingFormUtils.enSaveLayoutType.SAVE_AND_FLUSH);
                ToggleLayoutType();
                LoadLayout();
                // The report panel is focused only when a document manager has been assigned.
                if (m_DocumentManager != null)
                    FocusTab(m_DocumentManager.PanelID);
            }
		}

		//_________________________________________________________________________________
		private void ToggleLayoutType()
		{
			// Only Full and Limited swap with each other; any other layout type value is left as
			// it is. The getter is read again in the else branch.
			if(this.LayoutType == AppearanceConfiguration.enLayoutType.Full)
			{
				this.LayoutType = AppearanceConfiguration.enLayoutType.Limited;
			}
			else
			{
				if(this.LayoutType == AppearanceConfiguration.enLayoutType.Limited)
				{
					this.LayoutType = AppearanceConfiguration.enLayoutType.Full;
				}
			}
		}

        //_________________________________________________________________________________
		private FormPosition GetPosition()
		{
			// Snapshot of the form's bounds and window state.
			FormPosition formPos = new FormPosition();
			formPos.Top = m_Form.Top;
			formPos.Left = m_Form.Left;
			formPos.Height = m_Form.Height;
			formPos.Width = m_Form.Width;
			formPos.State = m_Form.WindowState;

			return formPos;
		}

        //_________________________________________________________________________________
		private void RestorePosition(FormPosition formPos)
		{
			// A null snapshot leaves the form unchanged; WindowState is applied after the bounds.
			if(formPos != null)
			{
				m_Form.Top = formPos.Top;
				m_Form.Left = formPos.Left;
				m_Form.Height = formPos.Height;
				m_Form.Width = formPos.Width;
				m_Form.WindowState = formPos.State;
			}
		}

		//_________________________________________________________________________________
		private void SetButtons()
		{
			//announce LayoutChangedEvent
			fireLayoutChangedEvent(new LayoutChangedEventArgs(LayoutType));
            
			// Listeners hear of the layout type before the ribbon changes. Each case sets every
			// layout-specific button explicitly so switching in either direction leaves nothing
			// from the previous layout; in Full only the "to limited" toggle can show, in Limited
			// only the plain toggle. Any other layout type changes nothing here.
			switch(this.LayoutType)
			{
				case AppearanceConfiguration.enLayoutType.Full:
					//Show Ribbon
					m_Form.ToggleRibbon(true);
					m_Form.Ribbon.hideRibonBtn.Visible = true;
					m_Form.Ribbon.labelPatientDetails.Visible = true;

					//Button toggling
					BarModel.SetVisible("scn.patient.name", true);

					BarModel.SetVisible("reporting.tab.dictate", true);
					BarModel.SetVisible("reporting.tab.distribute", true);
					BarModel.SetVisible("reporting.tab.layout", true);
					BarModel.SetVisible("reporting.tab.templates", true);
					// The switch to the limited view is offered only when limited view is enabled
					// in configuration.
					BarModel.SetVisible("reporting.toggle.view.limited", this.EnableLimitedView);

					BarModel.SetVisible("reporting.limited.autotext", false);
					BarModel.SetVisible("reporting.limited.priors", false);
					BarModel.SetVisible("reporting.limited.report", false);
					BarModel.SetVisible("reporting.limited.templates", false);
					BarModel.SetVisible("reporting.limited.order", false);
					BarModel.SetVisible("reporting.toggle.view", false);

					//old strucure
					BarModel.SetChecked("reporting.tab.dictate", true);

					//Status bar visible
					m_Form.statusBar.Show();

					break;

				case AppearanceConfiguration.enLayoutType.Limited:
					//Hide Ribbon
					m_Form.ToggleRibbon(false);
					m_Form.Ribbon.hideRibonBtn.Visible = false;
					m_Form.Ribbon.labelPatientDetails.Visible = false;

					//Button toggling
					BarModel.SetVisible("scn.patient.name", false);

					//Changes the tab color
					BarModel.SetChecked("reporting.tab", false);
					// Unchecking before checking makes sure the tab's checked state actually
					// changes even when it was already checked.
					BarModel.SetChecked("reporting.tab", true);

					BarModel.SetVisible("reporting.tab.dictate", false);
					BarModel.SetVisible("reporting.tab.distribute", false);
					BarModel.SetVisible("reporting.tab.layout", false);
					BarModel.SetVisible("reporting.tab.templates", false);
					BarModel.SetVisible("reporting.toggle.view.limited", false);

					BarModel.SetVisible("reporting.limited.autotext", true);
					BarModel.SetVisible("reporting.limited.priors", true);
					BarModel.SetVisible("reporting.limited.report", true);
					BarModel.SetVisible("reporting.limited.templates", true);
					BarModel.SetVisible("reporting.limited.order", true);
					BarModel.SetVisible("reporting.toggle.view", EnableLimitedView);

					//status bar is not visible for users
					m_Form.statusBar.Hide();
					
					break;
			}
		}

        //_________________________________________________________________________________
		public delegate void LayoutChangedEventHandler(object o, LayoutChangedEventArgs e);

        //_________________________________________________________________________________
		private LayoutChangedEventHandler m_layoutChangedHandler;

        //_________________________________________________________________________________
		public event LayoutChangedEventHandler LayoutChangedEvent
		{
			// Explicit accessors combine subscribers into the private delegate field that
			// fireLayoutChangedEvent invokes.
			add{m_layoutChangedHandler += value;}
			remove{m_layoutChangedHandler -= value;}
		}

        //_________________________________________________________________________________
		private void fireLayoutChangedEvent(LayoutChangedEventArgs e)
		{
			// With no subscribers the delegate field is null, so it is checked before the call.
			if(m_layoutChangedHandler != null)
			{
				m_layoutChangedHandler(this,e);
			}
		}

        //_________________________________________________________________________________
		private void FocusTab(string ControlIdentifier)
		{
			// The last argument is true only in the Limited layout; m_DocumentManager must be set
			// because its DocumentBar is read.
			this.m_Form.dockingForm.FocusTab(ControlIdentifier, m_DocumentManager.DocumentBar, (LayoutType == AppearanceConfiguration.enLayoutType.Limited)?true:false);
		}

        private void SetLayoutType()
        {
            // Persists the layout type currently held in AppearanceConfiguration for this
            // application type.
            ComponentInfra.Instance.IEditorConfiguration.AppearanceConfiguration.WriteLayoutType(m_LayoutPathExtension, LayoutType);
        }

		#endregion

		#region

		//_________________________________________________________________________________
		private class FormPosition
		{
			/// <summary>
			/// Bounds start at int.MinValue and State at the enum's default until GetPosition fills
			/// them.
			/// </summary>
			public FormWindowState State;
			public int Top = int.MinValue;
			public int Left = int.MinValue;
			public int Height = int.MinValue;
			public int Width = int.MinValue;
		}

		//_________________________________________________________________________________
		public class LayoutChangedEventArgs: EventArgs
		{
			//_________________________________________________________________________________
			public LayoutChangedEventArgs(AppearanceConfiguration.enLayoutType layout_type) : base()
			{
				// Carries the layout type that was current when SetButtons raised the event.
				m_layoutType = layout_type;
			}

			public AppearanceConfiguration.enLayoutType LayoutType
			{
				get{return m_layoutType;}
			}

			private AppearanceConfiguration.enLayoutType m_layoutType;
		}

		#endregion

		#region Private members

		//_________________________________________________________________________________
		private enReportingApplicationType m_LayoutPathExtension;
		/// <summary>
		/// The reporting form whose ribbon, docking layout and status bar this class drives.
		/// </summary>
		private ReportingForm m_Form = null;
		/// <summary>
		/// Used only by RestoreLayout to delete the stored layout subtree.
		/// </summary>
		private CFGLib.CFG_ITree m_cfg = null;
		/// <summary>
		/// Assigned through the DocumentManager setter; supplies the report panel id and the
		/// document bar used when focusing tabs.
		/// </summary>
		private DocumentManagerBase m_DocumentManager = null;

		#endregion
	}
}
