namespace Talredex 
{
	using System;
	using System.Drawing;
	using WNDM;
	using DevComponents.DotNetBar;
	
	public class AERibbonInterface
	{
		#region Public events

		public event BarClickHandler Click;
		public event PopupMenuCreateHandler PopupCreate;
		#endregion

		#region Private members
		internal WND_UserControl m_aeRibbonContainer;
		
		private WNDM_DefaultBarModel m_aeBarModel;
		
		internal WNDM_AggregateBarModel m_scnAggregateModel;
		
		private bool m_inTransaction;
		#endregion


		#region Public Members
		
		
		/// <summary>
		/// Subscribes to the container's click and popup events before building its bar model, then
		/// registers the buttons for the container's type. The aggregate comes from the shared
		/// popup control, so all screens add to the same aggregate.
		/// </summary>
		public AERibbonInterface(WND_UserControl aeUserControl)
		{
			m_aeRibbonContainer = aeUserControl;			

			m_aeRibbonContainer.ElementsContainer.Click += new WNDM.BarClickHandler(ClickHandler);
			m_aeRibbonContainer.ElementsContainer.PopupCreate += new WNDM.PopupMenuCreateHandler(PopupCreatedHandler);

            // The "as" cast yields null if the shared bar model is not an aggregate. Init would
            // then fail when it adds a bar model.
            WNDM_AggregateBarModel scnAggregateBarModel = Wnd_UiServices.Instance.SharedPopupUserControl.BarModel as WNDM_AggregateBarModel;
            Init(scnAggregateBarModel);
	
		}

        /// <summary>
        /// The typed constructors only cast and delegate. The runtime type is what Init inspects,
        /// so the cast does not change which buttons are registered.
        /// </summary>
        public AERibbonInterface(SNRibbonContainer snRibbonContainer)
            : this((WND_UserControl)snRibbonContainer)
        {
        }

        public AERibbonInterface(VDPRibbonContainer vdpRibbonContainer)
            : this((WND_UserControl)vdpRibbonContainer)
        {
        }

        public AERibbonInterface(VOLRRibbonContainer volrRibbonContainer)
            : this((WND_UserControl)volrRibbonContainer)
        {
        }

		public AERibbonInterface(AESPRibbonContainer aeSPRibbonContainer)
			: this((WND_UserControl)aeSPRibbonContainer) 
        {
		}

		public AERibbonInterface(AETFRibbonContainer aeTFRibbonContainer)
			: this((WND_UserControl)aeTFRibbonContainer) 
        {	
		}
		
		public AERibbonInterface(AERibbonContainer aeRibbonContainer)
			: this((WND_UserControl)aeRibbonContainer) 
        {
		}		
		
		/// <summary>
		/// Used when there is no ribbon container of its own: it hooks the shared popup control's
		/// events instead. The container stays null, so Init registers the DPW buttons.
		/// </summary>
		public AERibbonInterface()
		{
            Wnd_UiServices.Instance.SharedPopupUserControl.ElementsContainer.Click += new WNDM.BarClickHandler(ClickHandler);
            Wnd_UiServices.Instance.SharedPopupUserControl.ElementsContainer.PopupCreate += new WNDM.PopupMenuCreateHandler(PopupCreatedHandler);

            WNDM_AggregateBarModel scnAggregateBarModel = Wnd_UiServices.Instance.SharedPopupUserControl.BarModel as WNDM_AggregateBarModel;
            Init(scnAggregateBarModel);
		}


		public void Init(WNDM_AggregateBarModel scnAggregateBarModel)
		{
			// Dispatch is on the runtime type of the container, so a subclass of one of these
			// containers gets its base's buttons. Only the parameterless constructor leaves the
			// container null, which selects the DPW set.
			if (m_aeRibbonContainer is AERibbonContainer)
			{
				CreateAndRegisterAEModels(scnAggregateBarModel);
				
			}
			else if (m_aeRibbonContainer is AETFRibbonContainer)
			{
				CreateAndRegisterTFModels(scnAggregateBarModel);
			}
			else if (m_aeRibbonContainer is AESPRibbonContainer)
			{
				CreateAndRegisterSPModels(scnAggregateBarModel);
			}
            else if (m_aeRibbonContainer is SNRibbonContainer)
            {
                CreateAndRegisterSNModels(scnAggregateBarModel);
            }
            else if (m_aeRibbonContainer is VDPRibbonContainer)
            {
                CreateAndRegisterVDPModels(scnAggregateBarModel);
            }
            else if (m_aeRibbonContainer is VOLRRibbonContainer)
            {
                CreateAndRegisterVOLRModels(scnAggregateBarModel);
            }
            else if (m_aeRibbonContainer == null)
            {
                CreateAndRegisterDPWModels(scnAggregateBarModel);
            }
        }

		public void SetVisible(string toolId, bool bVisible)
		{
			m_aeBarModel.SetVisible(toolId, bVisible);
			// While a transaction is open, the model changes but the UI is not refreshed.
			// EndTransaction does one SyncUI for all batched changes.
			if(  ! m_inTransaction )
			{
				m_aeRibbonContainer?.ElementsContainer.SyncUI();
			}
		}

		public bool GetVisible(string toolId)
		{
			return m_aeBarModel.GetVisible(toolId);
		}		

		public void SetEnabled(string toolId, bool bEnabled)
		{
			m_aeBarModel.SetEnabled(toolId, bEnabled);
			if(  ! m_inTransaction )
			{
				m_aeRibbonContainer?.ElementsContainer.SyncUI();
			}
		}
		

		public bool GetEnabled(string toolId)
		{
			return m_aeBarModel.GetEnabled(toolId);
		}

		public void SetChecked(string toolId, bool bChecked)
		{
			m_aeBarModel.SetChecked(toolId, bChecked);
			if(  ! m_inTransaction )
			{
				m_aeRibbonContainer?.ElementsContainer.SyncUI();
			}
		}

		public bool GetChecked(string toolId)
		{
			return m_aeBarModel.GetChecked(toolId);
		}
		

		public void SetText(string toolId, string text)
		{
			m_aeBarModel.SetText(toolId, text);
			if(  ! m_inTransaction )
			{
				m_aeRibbonContainer?.ElementsContainer.SyncUI();
			}
		}		
		

		public string GetText(string toolId)
		{
			WNDM_ElementModel model = m_aeBarModel[toolId];
			return model != null ? model.Text : null;
		}				

		public void SetTooltip(string toolId, string tooltip)
		{
			m_aeBarModel.SetTooltip(toolId, tooltip);
			if(  ! m_inTransaction )
			{
				m_aeRibbonContainer?.ElementsContainer.SyncUI();
			}
		}
		

		public string GetTooltip(string toolId)
		{
			WNDM_ElementModel model = m_aeBarModel[toolId];
			return model != null ? model.Tooltip : null;
		}
		

		public void SetImage(string toolId, System.Drawing.Image btnImage)
		{
			m_aeBarModel.SetImage(toolId, btnImage);
			if(  ! m_inTransaction )
			{
				m_aeRibbonContainer?.ElementsContainer.SyncUI();
			}
		}

		/// <summary>
		/// Unlike the other setters, this does not call SyncUI. The new image appears at the next
		/// sync.
		/// </summary>
		public void SetImageIndex(string toolId, int iImage)
		{
			m_aeBarModel.SetImageIndex(toolId,iImage);
		}

		/// Popup Functions -
		public void ShowPopup(string tag, WND_IPopupListener popupParent = null)
		{
			// Zero is the container ID used when there is no container, that is, for instances
			// built with the parameterless constructor.
			uint containerID = 0;
			if (m_aeRibbonContainer != null)
			{
				containerID = m_aeRibbonContainer.ElementsContainer.ElementsContainerID;
			}
			// The popup is shown through the shared UI services, keyed by container ID and tag.
			// The optional listener hears when the popup that was opened closes.
			Wnd_UiServices.Instance.ShowPopup(containerID, tag);
			ButtonItem openedPopup = Wnd_UiServices.Instance.OpenedFloatingPopup;
			if (popupParent != null && openedPopup != null)
			{
				openedPopup.PopupClose += delegate { popupParent.PopupClosed(); };
			}
		}

		public bool IsPopupForToolID(WNDM.WNDM_IBarBuilder barBuilder, string tag)
		{
			bool retVal = false;

			if(barBuilder.IsForToolID(tag))
			{
				retVal = true;
			}

			return retVal;
		}

		public void SetInsertLocationAfterTag(WNDM.WNDM_IBarBuilder barBuilder, string buttonTag)
		{
			barBuilder.SetInsertLocationAfterTag(buttonTag);
		}

		/// <summary>
		/// Shorter overloads pass -1 as the data index, no group separator, normal font, no image
		/// and an empty tooltip.
		/// </summary>
		public void AddPopupDynamicButton(WNDM.WNDM_IBarBuilder barBuilder, string prefixToolID,  
										 string buttonText, bool bEnabled, 
										 bool bChecked)
		{
			AddPopupDynamicButton(barBuilder, prefixToolID, buttonText, bEnabled, 
								  bChecked, -1, false, false, null, "");
		}


		public void AddPopupDynamicButton(WNDM.WNDM_IBarBuilder barBuilder, string prefixToolID,  
			string buttonText, bool bEnabled, 
			bool bChecked, int refDataStructureIdx)
		{
			AddPopupDynamicButton(barBuilder, prefixToolID, buttonText, bEnabled, 
				bChecked, refDataStructureIdx, false, false, null, "");
		}

		public void AddPopupDynamicButton(WNDM.WNDM_IBarBuilder barBuilder, string prefixToolID,  
			string buttonText, bool bEnabled, 
			bool bChecked, int refDataStructureIdx, bool bBeginGroup)
		{
			AddPopupDynamicButton(barBuilder, prefixToolID, buttonText, bEnabled, 
				bChecked, refDataStructureIdx, bBeginGroup, false, null, "");
		}

		/// <summary>
		/// Dynamic popup buttons are created in this instance's bar model. The tool ID is built by
		/// the builder from the prefix, so tags take the form that GetButtonIndex parses.
		/// </summary>
		public void AddPopupDynamicButton(WNDM.WNDM_IBarBuilder barBuilder, string prefixToolID,  
										  string buttonText, bool bEnabled, 
										  bool bChecked, int refDataStructureIdx, 
										  bool bBeginGroup, bool bBoldFont,
										  System.Drawing.Image btnImage, string toolTip)
		{
			barBuilder.CreateDynamicButton(m_aeBarModel, prefixToolID, buttonText, bEnabled, 
										   bChecked, refDataStructureIdx, bBeginGroup, bBoldFont,
										   btnImage, toolTip);
		}

		public void AddPopupDynamicSubMenu(WNDM.WNDM_IBarBuilder barBuilder, int buttonInx)
		{
			barBuilder.CreateDynamicSubMenu(buttonInx);
		}

		public Int64 GetButtonIndex(string tag)
		{
			Int64 inx = -1;

			// The index is whatever follows the last dot. For "ae.batch.sign.3" this returns 3. A
			// tag without a dot returns -1.
			int comaInx = tag.LastIndexOf(".");
			if(comaInx != -1)
			{
				string strInx = tag.Substring(comaInx + 1);
				if(strInx != null)
				{
					// Int32.Parse throws FormatException if the text after the last dot is not a
					// number, for example "ae.load" gives "load". A tag ending in a dot gives an
					// empty string, which also throws. Substring never returns null, so this check
					// always passes.
					inx = Int32.Parse(strInx);
				}
			}

			return inx;
		}
		
		public void AddComboItem(string comboBoxTag, string comboItemTag,
			string text)
		{
			// IntPtr.Zero means the combo item has no image.
			AddComboItem(comboBoxTag, comboItemTag, text, 
				IntPtr.Zero);
		}

		public void AddComboItem(string comboBoxTag, string comboItemTag,
			string text, nint btnImage)
		{
			// The item is added to the named combo box in this model. Like the other setters, it
			// only refreshes the UI outside a transaction.
			m_aeBarModel.AddComboItem(comboBoxTag, comboItemTag, text, btnImage);

			if(  ! m_inTransaction )
			{
				m_aeRibbonContainer?.ElementsContainer.SyncUI();
			}
		}
		
		public void SetComboBoxSelection(string comboBoxTag, string comboItemTag)
		{
			m_aeBarModel.SetComboBoxSelection(comboBoxTag, comboItemTag);
			if(  ! m_inTransaction )
			{
				m_aeRibbonContainer?.ElementsContainer.SyncUI();
			}			
		}

        /// <summary>
        /// This function set an item in end-user dropdown as the selected one
        /// </summary>
        /// <param name="dropDownButton">The tag of the dropdown button, for example 'ae.flag'</param>
        /// <param name="selectedItem">The tag of the item that should be selected, for example 'ae.modality.filter.dx'</param>
        public void SetDropDownSelection(string dropDownButton, string selectedItem)
        {
            m_aeBarModel.SetDropDownSelection(dropDownButton, selectedItem);
            if (!m_inTransaction)
            {
                m_aeRibbonContainer?.ElementsContainer.SyncUI();
            }
        }

		/// <summary>
		/// Use it as a bracket: StartTransaction, then several Set calls, then EndTransaction.
		/// Without EndTransaction the UI is not refreshed by these setters. The flag is a single
		/// bool, not a counter, so nested transactions end at the first EndTransaction.
		/// </summary>
		public void StartTransaction()
		{
			m_inTransaction = true;
		}

		/// <summary>
		/// Clears the batching flag and refreshes the UI once, even if nothing changed while the
		/// transaction was open.
		/// </summary>
		public void EndTransaction()
		{
			m_inTransaction = false;
			m_aeRibbonContainer?.ElementsContainer.SyncUI();
		}

		
		/// <summary>
		/// Forwards the container's click to subscribers of Click, with the original source and
		/// arguments.
		/// </summary>
		private void ClickHandler(object source, WNDM_UiEventArgs eventArgs)
		{			
			Click?.Invoke(source, eventArgs);
		}

		
		/// <summary>
		/// Forwards the popup-creation callback so subscribers can add items through the bar
		/// builder.
		/// </summary>
		private void PopupCreatedHandler(object source, WNDM.WNDM_IBarBuilder barBuilder)
		{
			PopupCreate?.Invoke(source, barBuilder);
		}
		#endregion

		#region Internal Functions
		internal void CreateAndRegisterAEModels(WNDM_AggregateBarModel scnAggregateModel)
		{
			// The first aggregate passed in is kept. Later calls reuse it and ignore the argument,
			// so every model this instance creates lands in the same aggregate.
			if(m_scnAggregateModel == null)
			{
				m_scnAggregateModel = scnAggregateModel;
			}

			
			// Each call creates a new bar model and adds it to the aggregate, so calling Init
			// twice on one instance registers the buttons a second time.
			m_aeBarModel = new WNDM_DefaultBarModel("AE BarModel");
			m_scnAggregateModel.AddBarModel(m_aeBarModel);									  

			// push buttons

			// Menu
			m_aeBarModel.RegisterPushButton("ae.menu");							// Menu
			m_aeBarModel.RegisterPushButton("scn.exit");							// Exit application

			// Tools
			m_aeBarModel.RegisterPushButton("scn.clienttools.menu.loglevelutility");	// Log Level Utility
			m_aeBarModel.RegisterPushButton("scn.clienttools.menu.screenprintcalibration"); // Monitor calibration
			m_aeBarModel.RegisterPushButton("scn.clienttools.menu.dictionarymaintenance");
			m_aeBarModel.RegisterPushButton("scn.clienttools.menu.dprepair");

			// Tools
			m_aeBarModel.RegisterPushButton("scn.applicationsetting");				// ApplicationSettings
			m_aeBarModel.RegisterPushButton("ae.exp.integration.btn.menu");			// Integration menu
			m_aeBarModel.RegisterPushButton("scn.sessions.menu");					// Sessions
			m_aeBarModel.RegisterPushButton("scn.user.lock.workstation");			// Lock Workstation
			
			// File
			m_aeBarModel.RegisterCheckButton("ae.file.menu");

            // Load comp
            m_aeBarModel.RegisterDropDownButton("ae.load.dropdownbase");
            // The default selection is set before "ae.load" is registered below. If the model
            // needs the item to exist first, this order has to change.
            m_aeBarModel.SetDropDownSelection("ae.load.dropdownbase", "ae.load");
			m_aeBarModel.RegisterCheckButton("ae.load");							// Load
			m_aeBarModel.RegisterCheckButton("ae.worklist.from.study");				// Load worklist from study
			m_aeBarModel.RegisterCheckButton("ae.dictation.worklist.from.study");	// Load dictation worklist from study
            m_aeBarModel.RegisterCheckButton("ae.load.for.viewing");                     // Load for viewing
            m_aeBarModel.RegisterCheckButton("ae.load.to");                      // Load to standard monitor
            m_aeBarModel.RegisterCheckButton("ae.load.significant.series");            // Load significant series
			m_aeBarModel.RegisterCheckButton("ae.load.with.presentation");			// Load with PS

			m_aeBarModel.RegisterCheckButton("ae.worklist");						// Worklist
			m_aeBarModel.RegisterCheckButton("ae.dictation.worklist");				// Dictation Worklist
			m_aeBarModel.RegisterCheckButton("ae.load.worklist.with.ps");			// Load worklist with PS
			m_aeBarModel.RegisterCheckButton("ae.push.worklist.enable");			// Push Worklist Enable
			m_aeBarModel.RegisterCheckButton("ae.push.worklist.disable");			// Push Worklist Disable

			m_aeBarModel.RegisterCheckButton("ae.close");							// Close
			m_aeBarModel.RegisterCheckButton("ae.exit");							// Exit

			// Edit
			m_aeBarModel.RegisterCheckButton("ae.edit.menu");						// Edit
			m_aeBarModel.RegisterCheckButton("ae.priorities");						// Priorities
			m_aeBarModel.RegisterCheckButton("ae.select.all");						// Select All
			m_aeBarModel.RegisterCheckButton("ae.deselect.all");					// Deselect All
			m_aeBarModel.RegisterCheckButton("ae.sub.select");						// SubSelect
			m_aeBarModel.RegisterCheckButton("ae.status");							// Status
			m_aeBarModel.RegisterCheckButton("ae.always.assign.to");				// Always Assign to
						
			// View
			m_aeBarModel.RegisterCheckButton("ae.view.menu");						// View
			m_aeBarModel.RegisterCheckButton("ae.go");								// Go
			m_aeBarModel.RegisterCheckButton("ae.reset.filter");					// Reset Filter
			m_aeBarModel.RegisterCheckButton("ae.grid.lines");						// Gridlines
			
			// Tools
			m_aeBarModel.RegisterCheckButton("ae.push.menu");						// Push
			m_aeBarModel.RegisterCheckButton("ae.clean.cache");						// Clean Cache
			m_aeBarModel.RegisterCheckButton("ae.tools.menu");						// Tools
			m_aeBarModel.RegisterCheckButton("ae.dictation");						// Dictation
         
			// Help
			m_aeBarModel.RegisterCheckButton("aeHelpTab&no.model");					// Help tab
			m_aeBarModel.RegisterCheckButton("ae.contents");						// Contents
           
			
			// Worklist toolbar
			m_aeBarModel.RegisterCheckButton("ae.up.one.level");					// Up one level
			
			// Burn toolbar
			m_aeBarModel.RegisterCheckButton("ae.burn");							// Burn
			m_aeBarModel.RegisterCheckButton("ae.burn.significant.series");			// Burn significant series
			

			// Report Toolbar
			m_aeBarModel.RegisterCheckButton("ae.dictate.report");					// Dictate / Edit / View
			m_aeBarModel.RegisterCheckButton("ae.edit.report.sub.item");
			m_aeBarModel.RegisterCheckButton("ae.edit.report");						// Edit
			m_aeBarModel.RegisterCheckButton("ae.dictate.report.sub.item");

            // Each batch sign status has three tags: a main button, a dropdown entry and a submenu
            // item. Keep all three when adding or removing a status.
            m_aeBarModel.RegisterDropDownButton("ae.batch.sign.dropdownbase");
            m_aeBarModel.RegisterPushButton("ae.batch.sign.final");
            m_aeBarModel.RegisterPushButton("ae.batch.sign.dropdown.final");
            m_aeBarModel.RegisterPushButton("ae.batch.sign.subitem.final");
            
            m_aeBarModel.RegisterPushButton("ae.batch.sign.approved");
            m_aeBarModel.RegisterPushButton("ae.batch.sign.dropdown.approved");
            m_aeBarModel.RegisterPushButton("ae.batch.sign.subitem.approved");
            
            m_aeBarModel.RegisterPushButton("ae.batch.sign.preliminary");
            m_aeBarModel.RegisterPushButton("ae.batch.sign.dropdown.preliminary");
            m_aeBarModel.RegisterPushButton("ae.batch.sign.subitem.preliminary");
            
            m_aeBarModel.RegisterPushButton("ae.batch.sign.wetread");
            m_aeBarModel.RegisterPushButton("ae.batch.sign.dropdown.wetread");
            m_aeBarModel.RegisterPushButton("ae.batch.sign.subitem.wetread");
            
            m_aeBarModel.RegisterPushButton("ae.batch.sign.reviewed");
            m_aeBarModel.RegisterPushButton("ae.batch.sign.dropdown.reviewed");
            m_aeBarModel.RegisterPushButton("ae.batch.sign.subitem.reviewed");

            m_aeBarModel.RegisterDropDownButton("ae.batch.sign.dropdownbase.context.menu");
            m_aeBarModel.RegisterPushButton("ae.regenerate.report");

			m_aeBarModel.RegisterCheckButton("ae.add.report");						// Add report
			m_aeBarModel.RegisterCheckButton("ae.create.report.without.study.for.patient");	
																					// create a report for a patient without study
			m_aeBarModel.RegisterCheckButton("ae.create.another.report.for.study");	// Create another report for the study

			m_aeBarModel.RegisterCheckButton("scn.view.only.mode");					// View Only Mode

			m_aeBarModel.RegisterCheckButton("ae.anonymized.mode");					// Patient Anonymized mode
			m_aeBarModel.RegisterCheckButton("ae.load.anonymized");					// Load Patient Anonymized
			m_aeBarModel.RegisterCheckButton("ae.explore");							// Explore
			m_aeBarModel.RegisterPushButton("ae.home");								// Home
			m_aeBarModel.RegisterPushButton("ae.copy");								// Copy
			m_aeBarModel.RegisterCheckButton("ae.spooler");							// Spooler
			m_aeBarModel.RegisterCheckButton("ae.delete");							// Delete
			m_aeBarModel.RegisterCheckButton("ae.stop");							// Stop
			m_aeBarModel.RegisterCheckButton("ae.refresh");							// Refresh

			m_aeBarModel.RegisterComboBox("ae.cb.select.every");					// Select every

			m_aeBarModel.RegisterCheckButton("ae.color.display");					// color indication for worklist requests
			m_aeBarModel.RegisterCheckButton("ae.view.reports");					// View Reports
			m_aeBarModel.RegisterCheckButton("ae.sticky.notes");					// Sticky notes
			m_aeBarModel.RegisterCheckButton("ae.global.query");					// Perform Query on all nodes
			m_aeBarModel.RegisterCheckButton("ae.browse");							// Browse list
			m_aeBarModel.RegisterCheckButton("ae.set.as.home");						// Set as Home
			m_aeBarModel.RegisterCheckButton("ae.folder");							// Change folder 
            m_aeBarModel.RegisterCheckButton("ae.remove.column");                          // Remove column       
            
            m_aeBarModel.RegisterCheckButton("ae.field.chooser");                          // Field Chooser

			m_aeBarModel.RegisterCheckButton("ae.clear.all.filter");				// Clear All Filter
			m_aeBarModel.RegisterCheckButton("ae.reset.view");						// Reset View
			m_aeBarModel.RegisterCheckButton("ae.save.as.folder");					// Save As Folder
			m_aeBarModel.RegisterCheckButton("ae.save.folder");						// Save Folder
			m_aeBarModel.RegisterCheckButton("ae.export.table");					// Export Table
			m_aeBarModel.RegisterCheckButton("ae.clear.field.filter");				// Clear all field filter
			m_aeBarModel.RegisterCheckButton("ae.save.as.default.settings");		// Save As Default Settings
            m_aeBarModel.RegisterCheckButton("ae.load.to");                      // Load to standard monitor
            m_aeBarModel.RegisterCheckButton("ae.flag");                                  // Flag     
            m_aeBarModel.RegisterCheckButton("ae.d3print");                                  // 3D print      
            m_aeBarModel.RegisterCheckButton("ae.load.quick.vue");                       // Load Quick Vue mode
			//LoadKeyImages
			m_aeBarModel.RegisterCheckButton("ae.load.key.images");					// Load Key images

			//Mark Significant Series
			m_aeBarModel.RegisterCheckButton("ae.mark.significant.series");			// Mark Significant Series	
			m_aeBarModel.RegisterCheckButton("ae.unmark.significant.series");		// Unmark Significant Series

			//Remove Teaching File
			m_aeBarModel.RegisterCheckButton("ae.remove.teaching.file");			// Remove Teaching File			

			//Push To Client
			m_aeBarModel.RegisterCheckButton("ae.push.to.client");					// Push To Client			

			 // Push/Receive Worklist
			m_aeBarModel.RegisterCheckButton("ae.receive.studies");					// Receive studies 

			//Clear
			m_aeBarModel.RegisterCheckButton("ae.receive.studies.ok");					// Accept and clear worklist 
			m_aeBarModel.RegisterCheckButton("ae.clear");							// Clear 
            m_aeBarModel.RegisterCheckButton("ae.set.priority");					// Set priority (when right-clicking a STAT button)
            m_aeBarModel.RegisterCheckButton("ae.set.status");                      // Set status
            m_aeBarModel.RegisterCheckButton("ae.assign.to.doctor");                // Assign to doctor
            m_aeBarModel.RegisterCheckButton("ae.assign.to.me");                    // Tools menu->Assign responsible to me
            m_aeBarModel.RegisterCheckButton("ae.lock.unlock");                     // Tools menu->Lock/Unlock
            m_aeBarModel.RegisterCheckButton("ae.new");                             // New
            m_aeBarModel.RegisterCheckButton("ae.print.list");                      // Print List
            m_aeBarModel.RegisterCheckButton("ae.print.images");                    // Print Images
            m_aeBarModel.RegisterCheckButton("ae.auto.refresh");                    // Tools-> Auto refresh
            // One check button per auto-refresh interval. The tag suffix is the interval in
            // seconds.
            m_aeBarModel.RegisterCheckButton("ae.every.2");                         // Tools-> Auto refresh - every 2 seconds
            m_aeBarModel.RegisterCheckButton("ae.every.3");                         // Tools-> Auto refresh - every 3 seconds
            m_aeBarModel.RegisterCheckButton("ae.every.4");                         // Tools-> Auto refresh - every 4 seconds
            m_aeBarModel.RegisterCheckButton("ae.every.5");                         // Tools-> Auto refresh - every 5 seconds
            m_aeBarModel.RegisterCheckButton("ae.every.10");                        // Tools-> Auto refresh - every 10 seconds

            // Ribbon bar control
            m_aeBarModel.RegisterRibbonBar("ae.reports.ribbon.bar");

            // Report Help menus
            m_aeBarModel.RegisterPushButton("scn.help.online");                          // online help menu
            m_aeBarModel.RegisterPushButton("scn.help.print");                           // online print menu
            m_aeBarModel.RegisterCheckButton("scn.help.video.tutorials");                           // online video tutorials menu
            m_aeBarModel.RegisterCheckButton("scn.help.qrc");                            // QRC menu
            m_aeBarModel.RegisterPushButton("scn.help.generate.session.log");            // Generate session log
            m_aeBarModel.RegisterPushButton("scn.help.about");                           // about menu

			// The container is connected to the whole aggregate, not just this screen's model, so
			// it can also show buttons that other models register. SyncUI then draws the buttons
			// registered above.
			this.m_aeRibbonContainer.ElementsContainer.ConnectToModel(m_scnAggregateModel);
			this.m_aeRibbonContainer.ElementsContainer.SyncUI();
		}

		

		internal void CreateAndRegisterTFModels(WNDM_AggregateBarModel scnAggregateModel)
		{
			if(m_scnAggregateModel == null)
			{
				m_scnAggregateModel = scnAggregateModel;
			}

			m_aeBarModel = new WNDM_DefaultBarModel("AETF BarModel");
			m_scnAggregateModel.AddBarModel(m_aeBarModel);
						
			m_aeBarModel.RegisterCheckButton("tf.submit");										// Submit
			m_aeBarModel.RegisterCheckButton("tf.clear.all");									// Clear all
			m_aeBarModel.RegisterCheckButton("tf.revert");										// Revert
			m_aeBarModel.RegisterCheckButton("tf.design");										// Design
			m_aeBarModel.RegisterCheckButton("tf.save.layout");									// Save Layout
			m_aeBarModel.RegisterCheckButton("tf.reset.layout");								// Reset Layout
			m_aeBarModel.RegisterCheckButton("tf.tables");										// Tables 
			m_aeBarModel.RegisterCheckButton("tf.close");										// Close 
			m_aeBarModel.RegisterCheckButton("tf.remove");										// Remove 
			
			m_aeBarModel.RegisterCheckButton("tf.align.left.label");							// align labels on the left 
			m_aeBarModel.RegisterCheckButton("tf.align.left.text.box");							// align textbox on the left
			m_aeBarModel.RegisterCheckButton("tf.make.same.width");								// make same width
			
			m_aeBarModel.RegisterCheckButton("tf.drop.down.field");								// drop down field 
			m_aeBarModel.RegisterCheckButton("tf.text.field");									// text field

			this.m_aeRibbonContainer.ElementsContainer.ConnectToModel(m_scnAggregateModel);
			this.m_aeRibbonContainer.ElementsContainer.SyncUI();
		}

		internal void CreateAndRegisterSPModels(WNDM_AggregateBarModel scnAggregateModel)
		{
			if(m_scnAggregateModel == null)
			{
				m_scnAggregateModel = scnAggregateModel;
			}

			m_aeBarModel = new WNDM_DefaultBarModel("AESP BarModel");
			m_scnAggregateModel.AddBarModel(m_aeBarModel);
						
			m_aeBarModel.RegisterCheckButton("sp.cancel.req");									// cancel req
			m_aeBarModel.RegisterCheckButton("sp.select.all");									// select all
			m_aeBarModel.RegisterCheckButton("sp.select.node");									// select node
			m_aeBarModel.RegisterCheckButton("sp.refresh");										// refresh
			m_aeBarModel.RegisterCheckButton("sp.retry");										// retry

			this.m_aeRibbonContainer.ElementsContainer.ConnectToModel(m_scnAggregateModel);
			this.m_aeRibbonContainer.ElementsContainer.SyncUI();
		}


        internal void CreateAndRegisterSNModels(WNDM_AggregateBarModel scnAggregateModel)
        {
            if (m_scnAggregateModel == null)
            {
                m_scnAggregateModel = scnAggregateModel;
            }

            m_aeBarModel = new WNDM_DefaultBarModel("AESN BarModel");
            m_scnAggregateModel.AddBarModel(m_aeBarModel);

            m_aeBarModel.RegisterCheckButton("notes.new");                                     // new note
            m_aeBarModel.RegisterCheckButton("notes.delete");                                  // delete note
            m_aeBarModel.RegisterCheckButton("notes.save");                                    // save note
            m_aeBarModel.RegisterCheckButton("notes.crn.delivered");
            m_aeBarModel.RegisterCheckButton("notes.crn.inprogress");
            m_aeBarModel.RegisterCheckButton("notes.crn.notification");

            this.m_aeRibbonContainer.ElementsContainer.ConnectToModel(m_scnAggregateModel);
            this.m_aeRibbonContainer.ElementsContainer.SyncUI();
        }


        internal void CreateAndRegisterVDPModels(WNDM_AggregateBarModel scnAggregateModel)
        {
            if (m_scnAggregateModel == null)
            {
                m_scnAggregateModel = scnAggregateModel;
            }

            // The VDP model is looked up by name first, so several VDP screens share one
            // registered model in the aggregate rather than each adding its own copy with the same
            // buttons.
            m_aeBarModel = (WNDM_DefaultBarModel)m_scnAggregateModel.GetBarModelByName("AEVDP BarModel");
            // The cast above throws rather than yielding null if a model with this name exists but
            // is not a WNDM_DefaultBarModel. Null here only means no model of that name is
            // registered yet.
            if (m_aeBarModel == null)
            {
                m_aeBarModel = new WNDM_DefaultBarModel("AEVDP BarModel");
                m_scnAggregateModel.AddBarModel(m_aeBarModel);

                m_aeBarModel.RegisterCheckButton("vdp.add.user.point");
                m_aeBarModel.RegisterCheckButton("vdp.close");
                m_aeBarModel.RegisterCheckButton("vdp.delete.all.points");
                m_aeBarModel.RegisterCheckButton("vdp.delete.last.point");
                m_aeBarModel.RegisterCheckButton("vdp.next");
            }

            this.m_aeRibbonContainer.ElementsContainer.ConnectToModel(m_scnAggregateModel);
            this.m_aeRibbonContainer.ElementsContainer.SyncUI();
        }


        internal void CreateAndRegisterVOLRModels(WNDM_AggregateBarModel scnAggregateModel)
        {
            if (m_scnAggregateModel == null)
            {
                m_scnAggregateModel = scnAggregateModel;
            }

            m_aeBarModel = new WNDM_DefaultBarModel("AEVOLR BarModel");
            m_scnAggregateModel.AddBarModel(m_aeBarModel);

            m_aeBarModel.RegisterCheckButton("volr.delete");
            m_aeBarModel.RegisterCheckButton("volr.full.scale");
            m_aeBarModel.RegisterCheckButton("volr.grayscale");
            m_aeBarModel.RegisterCheckButton("volr.lighting");
            m_aeBarModel.RegisterCheckButton("volr.new.class");
            m_aeBarModel.RegisterCheckButton("volr.save");
            m_aeBarModel.RegisterCheckButton("volr.show.all.classes");

            this.m_aeRibbonContainer.ElementsContainer.ConnectToModel(m_scnAggregateModel);
            this.m_aeRibbonContainer.ElementsContainer.SyncUI();
        }

        /// <summary>
        /// This set has no ConnectToModel or SyncUI call, unlike the other sets. That matches the
        /// parameterless constructor, which has no container of its own to sync.
        /// </summary>
        internal void CreateAndRegisterDPWModels(WNDM_AggregateBarModel scnAggregateModel)
        {
            if (m_scnAggregateModel == null)
            {
                m_scnAggregateModel = scnAggregateModel;
            }

            m_aeBarModel = new WNDM_DefaultBarModel("DPW BarModel");
            m_scnAggregateModel.AddBarModel(m_aeBarModel);

            m_aeBarModel.RegisterCheckButton("dpw.copy");
            m_aeBarModel.RegisterCheckButton("dpw.paste");
            m_aeBarModel.RegisterCheckButton("dpw.viewer");
            m_aeBarModel.RegisterCheckButton("dpw.power.viewer");
            m_aeBarModel.RegisterCheckButton("dpw.volr.volume.viewer");
            m_aeBarModel.RegisterCheckButton("dpw.mpr");
            m_aeBarModel.RegisterCheckButton("dpw.mip");
			m_aeBarModel.RegisterCheckButton("dpw.cardiac");
			m_aeBarModel.RegisterCheckButton("dpw.coronary");
			m_aeBarModel.RegisterCheckButton("dpw.calcium.scoring");
            m_aeBarModel.RegisterCheckButton("dpw.3d");
            m_aeBarModel.RegisterCheckButton("dpw.group.selection");
            m_aeBarModel.RegisterCheckButton("dpw.group.definition");
            m_aeBarModel.RegisterCheckButton("dpw.params");
        }

		#endregion
	}

}
