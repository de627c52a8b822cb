using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraBars.Docking;
using DevComponents.DotNetBar;
using CFGLib;
using SECMCOMLib;
using UPLib;

namespace REPEDIT
{
    // Added to allow subscribers to recieve name changes.
    public class NameChangedEventArgs : EventArgs
    {
        private string m_newName;

        public NameChangedEventArgs(string newName)
        {
            m_newName = newName;
        }

        public string NewName
        {
            get { return m_newName; }
        }
    }
    /// <summary>
    /// I Help with the process of moving a dock-able window between
    /// tabbed areas or floating windows.
    /// </summary>
    /// 
    public class DockingFormUtils
    {
        public enum enSaveLayoutType
        {
            SAVE_TO_MEMORY,
            SAVE_AND_FLUSH,
            FLUSH
        }

        private DockManager m_dockManager;

        private Form m_parentForm;

        private DotNetBarManager m_mdiManager;

        private List<DockPanel> m_floatingPanels;

        private MemoryStream m_LayoutMemoryStream = null;

        private static readonly string DOCUMENT_ID_PREFIX = "DockContainerItem.";

        private Talredex.WND_AppearanceProperties m_appearanceProperties;

        public DockingFormUtils(DockManager dockManager, Form parentForm, DotNetBarManager mdiManager,
            Talredex.WND_AppearanceProperties appearanceProperties)
        {
            m_dockManager = dockManager;
            m_parentForm  = parentForm;
            m_mdiManager  = mdiManager;
            m_appearanceProperties = appearanceProperties;

            // Forced initialization so that panels and layout exist before any Add or LoadLayout
            // call uses the dock manager.
            m_dockManager.ForceInitialize();

            m_dockManager.EndDocking += new EndDockingEventHandler(m_dockManager_EndDocking);
            m_floatingPanels      = new List<DockPanel>();
            // Floating panels are hidden and re-shown by hand when the parent form's visibility
            // changes.
            m_parentForm.VisibleChanged += new EventHandler(m_parentForm_VisibleChanged);
            m_mdiManager.AllowUserBarCustomize = false;
        }

        /// <summary>
        /// Wrapper around dockmanager AddPanel() method.
        /// </summary>
        /// <param name="identifier">loaded at run time, user can save positions. identifier should be unique 
        /// across list of all Docked controls. (Filename like string is a good one).</param>
        /// <param name="dockedControl">User control you want docked.</param>
        /// <param name="position">Position to dock control.</param>
        /// <param name="caption">Text for tab or floating window.</param>
        /// <param name="height">The short edge of the dock-able control.</param>
        /// <param name="width">The long edge of the dock-able control.</param>
        /// <param name="tabbedPanel">True if you want it in the tabbed panels, false if you want it in floating panel</param>
        /// <returns>The panel that was created by this method.</returns>
        public virtual DockPanel Add(string identifier, Guid guid, Control dockedControl, DockingStyle position,
            string caption, int height, int width, bool tabbedPanel)
        {
            DockPanel panel = m_dockManager.AddPanel(position);
            UpdatePanel(panel, identifier, guid, dockedControl, caption, height, width, tabbedPanel);
            return panel;
        }
        /// <summary>
        /// Allows windows to be "docked" togeather in the same tabbed group.
        /// </summary>
        /// <param name="identifier">Identifies this panel for dock placement purpouses.</param>
        /// <param name="attachToIdentifier">Identifies the panel to attach this panel to.</param>
        /// <param name="dockedControl">Control to hold in the dock panel.</param>
        /// <param name="position">Position for the dock panel.</param>
        /// <param name="caption">Text, Tab caption for dock panel.</param>
        /// <param name="height">Height of the contained control in the dock panel.</param>
        /// <param name="width">Width of the contained control in the dock panel.</param>
        /// <param name="tabbedPanel">Is this panel in a tabbed dock site with a document (true), or in a floating panel (false).</param>
        /// <returns>Dock panel that was created and "attached" to the parent guid.</returns>
        public virtual DockPanel Add(string identifier, Guid guid, string attachToIdentifier,
            Control dockedControl, DockingStyle position, string caption,
            int height, int width, bool tabbedPanel)
        {
			// The new panel is docked as a tab onto the first existing panel whose Tag equals
			// attachToIdentifier and whose dock side equals position. With no such panel it stays
			// where Add put it.
			DockPanel attachThisPanel = Add(identifier, guid, dockedControl, position, caption,
				                                height, width, tabbedPanel);
			foreach (DockPanel panel in m_dockManager.Panels)
			{
				if (attachToIdentifier == panel.Tag as string &&
					position == panel.Dock)
				{
					attachThisPanel.DockAsTab(panel);
					break;
				}
			}
			return attachThisPanel;
        }
        private static string GetDocumentID(string id)
        {
            // Item names carry this prefix. RemoveDocumentFromBar, FocusTab and RemoveDocument all
            // look tabs up by the prefixed name.
            return DOCUMENT_ID_PREFIX + id;
        }
        /// <summary>
        /// </summary>
        /// <returns>True if the specified identifer is a docment.</returns>
        private static bool IsDocumentID(string id)
        {
            // Throws on a null id.
            return id.StartsWith(DOCUMENT_ID_PREFIX);
        }
        /// <summary>
        /// Add a document bar to the DevExpress mdi manager.
        /// </summary>
        /// <param name="caption">The caption for the tab item containing the control.</param>
        /// <param name="documentControl">The user control that is to be the document.</param>
        public virtual Bar AddDocument(string identifier, string caption, Talredex.WND_BaseUserControl documentControl)
        {
			Infra.Log.Notice(Infra.PackageID.REPEDIT, string.Format("AddDocument identifier={0} caption={1}",
				identifier, caption));
            Bar documentBar = new Bar(caption);
            documentBar.Name                = identifier; 
            documentBar.LayoutType          = eLayoutType.DockWindow;
            documentBar.Stretch             = true;
            documentBar.AutoHideAnimationTime = 0;
			documentBar.Text = caption;
			documentBar.GrabHandleStyle = eGrabHandleStyle.None;

			// The bar must belong to the manager before the fill dock site's document manager can
			// dock it.
			m_mdiManager.Bars.Add(documentBar);

			// Observed behavior is that the first MDI Bar does
			// not enter the FillDockSite.GetDocumentUIManager(),
			// therefore actual layout for the first Bar is
			// recalculated the second a new Bar is added. (!)

			DocumentDockUIManager documentUIManager = m_mdiManager.FillDockSite.GetDocumentUIManager();
			// Per the note above, the first bar's real layout is computed only once a second bar
			// is added.
			documentUIManager.Dock(documentBar);

			// In ToolStrip/RibbonBar layout, if the docbar is auto-hide then it still occupies space but
			// it's not shown because it has no size.
            documentBar.AlwaysDisplayDockTab     = true;
            // Locks the document bar in the fill site: it cannot hide, auto-hide, undock, tear off
            // tabs or dock to a side. Tabs can still be reordered.
            documentBar.CanHide                  = false;
            documentBar.CanDockDocument          = true;
            documentBar.CanAutoHide              = false;
            documentBar.CanCustomize             = false;
            documentBar.CanDockBottom            = false;
            documentBar.CanDockLeft              = false;
            documentBar.CanDockRight             = false;
            documentBar.CanDockTab               = false;
            documentBar.CanDockTop               = false;
            documentBar.CanReorderTabs           = true;
            documentBar.CanTearOffTabs           = false;
            documentBar.CanUndock                = false;
            DockContainerItem dockContainerItem = new DockContainerItem(GetDocumentID(identifier), caption);
            // Inserted at index 0 so the document becomes the first tab.
            documentBar.Items.Insert(0, dockContainerItem);
			dockContainerItem.Control = documentControl;
			// Setting Visible on a hidden bar triggers its first layout pass. An already visible
			// bar needs an explicit RecalcLayout.
			if (!documentBar.Visible)
			{
				documentBar.Visible = true; // force initial Layout calc
			}
			else
			{
				documentBar.RecalcLayout(); // force Layout calc
			}
			// Registered listeners are removed in RemoveDocumentFromBar and RemoveDocument. Every
			// add needs a matching remove.
			documentControl.AddListener(m_appearanceProperties);

			return documentBar;
        }

        /// <summary>
        /// Add a document tab to an existing document bar.
        /// </summary>
        /// <param name="bar">The bar that receives the document tab.</param>
        /// <param name="identifier"></param>
        /// <param name="caption"></param>
        /// <param name="documentControl"></param>
        /// <param name="position">Position index for the document tab.</param>
        public void AddDocumentToBar(Bar bar, string identifier, string caption, Talredex.WND_BaseUserControl documentControl, int position, bool bFocus)
        {
            DockContainerItem tabItem = new DockContainerItem(GetDocumentID(identifier), caption);
            // The position is passed through to the item collection unchecked.
            bar.Items.Add(tabItem, position);
            tabItem.Control     = documentControl;
			// See notes in AddDocument()
			if (!bar.Visible)
			{
				bar.Visible = true;
			}
			else
			{
				bar.RecalcLayout();
			}
            documentControl.AddListener(m_appearanceProperties);
            // Selecting and refreshing the item brings this tab to the front.
            if (bFocus)
            {
                tabItem.Selected = true;
                tabItem.Refresh();
            }
        }

		/// <summary>
        /// Remove a document tab from a document bar.
        /// </summary>
		/// <param name="identifier">The identifier of the document to remove.</param>
        public void RemoveDocumentFromBar(Bar bar, string identifier)
        {
            // A null bar or null item list is logged and ignored. A null or empty identifier
            // quietly does nothing.
            if (bar == null)
            {
				Infra.Log.Error(Infra.PackageID.REPEDIT, "RemoveDocumentFromBar bar is null.");
                return;
            }
            if (bar.Items == null)
            {
				Infra.Log.Error(Infra.PackageID.REPEDIT, "RemoveDocumentFromBar bar.Items is null.");
                return;
            }
            try
            {
                if (bar != null && identifier != null && identifier != string.Empty && bar.Items != null)
                {
                    // The lookup is by prefixed item name. An unknown identifier gives -1 and
                    // nothing is removed.
                    int ti = bar.Items.IndexOf(GetDocumentID(identifier));
                    if (ti >= 0 && ti < bar.Items.Count)
                    {
                        DockContainerItem item = bar.Items[ti] as DockContainerItem;
                        if (item != null)
                        {
                            Talredex.WND_BaseUserControl userControl = item.Control as Talredex.WND_BaseUserControl;
                            if (userControl != null)
                            {
                                // The appearance listener is detached before the tab is removed,
                                // balancing AddDocumentToBar.
                                userControl.RemoveListener(m_appearanceProperties);
                            }
                        }
                        bar.Items.RemoveAt(ti);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so callers never see an exception.
                Infra.Log.Error(Infra.PackageID.REPEDIT, "RemoveDocumentFromBar failed.", e);
            }
        }
        /// <summary>
        /// Give FocusTab to a control in a Bar, if the control is not one of the bar items, it will not be
        /// focused.
        /// </summary>
        /// <param name="identifier">Identifier for the document to focus.</param>
        public void FocusTab(string identifier, Bar documentBar, bool hideOthers)
        {
			Infra.Log.Info(Infra.PackageID.REPEDIT, string.Format("FocusTab identifier = {0} hideOthers = {1}.",
				identifier, hideOthers));

			// Painting is suspended while panels hide and show to avoid flicker. The finally block
			// always resumes painting.
			Talredex.Wnd_BaseWndImpl.SuspendPaint (m_parentForm.Handle);
			try
			{
				bool bFoundPanel = false;

				// It's not a good idea to enumerate the Panels collection while you're hiding from it
				// because the panel gets removed. Copying the collection solves that.
				List<DockPanel> panels = new List<DockPanel>();
				foreach (DockPanel panel in m_dockManager.Panels)
				{
					panels.Add(panel);
				}

				// With hideOthers, every panel is hidden, including the one about to be shown
				// again.
				if (hideOthers)
				{
					foreach (DockPanel panel in panels)
					{
						panel.Hide();
					}
				}

				// Dock panels are searched first, by Tag. Document tabs in documentBar are tried
				// only if no panel matched.
				foreach (DockPanel panel in panels)
				{
					if (string.Compare(panel.Tag as string, identifier) == 0)
					{
						Infra.Log.Info(Infra.PackageID.REPEDIT, "FocusTab found panel.");
						panel.Show();

						bFoundPanel = true;
						break;
					}
				}
				if (!bFoundPanel && documentBar != null)
				{
					foreach (BaseItem item in documentBar.Items)
					{
						Infra.Log.Debug(Infra.PackageID.REPEDIT, "FocusTab found panel.");
						DockContainerItem elementNext = item as DockContainerItem;
						if (elementNext != null)
						{
							if (string.Compare(elementNext.Name, "DockContainerItem." + identifier) == 0)
							{
								elementNext.Selected = true;
								elementNext.Refresh();
								bFoundPanel = true;
								break;

							}
						}
					}
				}
				// A miss is only logged. Nothing is thrown or returned.
				if (!bFoundPanel)
				{
					Infra.Log.Error(Infra.PackageID.REPEDIT, 
						String.Format("FocusTab failed to find panel {0} hideOthers = {1}", identifier, hideOthers));
				}
			}
			finally
			{
				Talredex.Wnd_BaseWndImpl.ResumePaint(m_parentForm.Handle);
				m_parentForm.Refresh();
			}
        }
        /// <summary>
        /// Hides all docking panels that are directly below the root.
        /// </summary>
        public void HideAll()
        {
            // Only root panels are hidden. Nested panels go with their root.
            foreach (DockPanel panel in m_dockManager.RootPanels)
            {
                panel.Hide();
            }

        }

        /// <summary>
        /// Remove a document bar from the DevExpress mdi manager.
        /// </summary>
        /// <param name="barIdentifier">The caption used from AddDocument() this will be the Name of the 
        /// bar to remove.</param>
        public virtual void RemoveDocument(Bar bar)
        {
            if (bar != null)
            {
				Infra.Log.Debug(Infra.PackageID.REPEDIT, "RemoveDocument will remove bar with name " + bar.Name);
            }
            else
            {
				Infra.Log.Error(Infra.PackageID.REPEDIT, "RemoveDocument bar is null!.");
                return;
            }
            try
            {
                // Each document tab's listener is detached and its control released before the
                // items are cleared.
                foreach (BaseItem item in bar.Items)
                {
                    DockContainerItem di = item as DockContainerItem;
                    if (di != null && IsDocumentID(di.Name))
                    {
                        Talredex.WND_BaseUserControl bc = di.Control as Talredex.WND_BaseUserControl;
                        if (bc != null)
                        {
                            bc.RemoveListener(m_appearanceProperties);
                        }
                        di.Control = null;
                    }
                }
                // Order matters: items are cleared, then the bar is undocked from the document
                // site, then it is removed from the manager.
                bar.Items.Clear();
                DocumentDockUIManager documentUIManager = m_mdiManager.FillDockSite.GetDocumentUIManager();
                documentUIManager.UnDock(bar);
                m_mdiManager.RemoveBar(bar);
            }
            catch (Exception e)
            {
				// On failure every bar name is logged so the state can be inspected. The exception
				// is not rethrown.
				Infra.Log.Error(Infra.PackageID.REPEDIT, 
					"RemoveDocument failed for bar.Name " + bar.Name + ",printing bar names.", e);
				Infra.Log.Error(Infra.PackageID.REPEDIT, "RemoveDocument printing existing bars.");
                foreach (Bar barNext in m_mdiManager.Bars)
                {
                    if (barNext == null)
                    {
						Infra.Log.Error(Infra.PackageID.REPEDIT, "RemoveDocument bar is null.");
                    }
                    else if (barNext.Name == null)
                    {
						Infra.Log.Error(Infra.PackageID.REPEDIT, "RemoveDocument bar.Name is null.");
                    }
                    else if (barNext.Name == string.Empty)
                    {
						Infra.Log.Error(Infra.PackageID.REPEDIT, "RemoveDocument bar.Name is empty.");
                    }
                    else
                    {
						Infra.Log.Error(Infra.PackageID.REPEDIT, "RemoveDocument Bar.Name = " + barNext.Name);
                    }
                }
            }
        }

		/// <summary>
		/// Save the DevExpress layout to the memory stream 
		/// </summary>
		/// <param name="cfgPath">The CFG path to save the layout to</param>
		public virtual void SaveLayout(string cfgPath, enSaveLayoutType saveLayoutType)
		{
			Infra.Log.Notice (Infra.PackageID.REPEDIT, "SaveLayout started.");
			// SAVE_TO_MEMORY only captures the layout. FLUSH writes the last capture to the
			// settings store. SAVE_AND_FLUSH does both.
			if (saveLayoutType == enSaveLayoutType.SAVE_TO_MEMORY ||
			    saveLayoutType == enSaveLayoutType.SAVE_AND_FLUSH)
			{
				// Each capture replaces the previous stream.
				m_LayoutMemoryStream = new MemoryStream();
				m_dockManager.SaveLayoutToStream(m_LayoutMemoryStream);
			}

			if (saveLayoutType == enSaveLayoutType.SAVE_AND_FLUSH ||
			    saveLayoutType == enSaveLayoutType.FLUSH)
			{
				// A FLUSH with no earlier capture writes nothing.
				if (m_LayoutMemoryStream != null)
				{
					// Written to "<cfgPath>\layout\contents", where LoadLayout reads it.
					Infra.CFGHelperImp.WriteBlobFromData(cfgPath + "\\layout\\contents", m_LayoutMemoryStream.ToArray());
				}
				else
				{
					Infra.Log.Debug(Infra.PackageID.REPEDIT, "SaveLayout was called with FLUSH before any layout was created.");
				}
			}
			Infra.Log.Notice (Infra.PackageID.REPEDIT, "SaveLayout exit.");

		}

		/// <summary>
		/// Load the DevExpress layout from the stored cfg item for this plugin.
		/// </summary>
		public virtual void LoadLayout(string cfgPath)
		{
			UP_IManager pUPI = new UP_ManagerClass(); 
			CFG_IPathList pPL = pUPI.SearchPath;

			byte[] barray = new byte[1];
			// Read through the user-profile search path. On failure the current layout stays and
			// the error is logged.
			if (Infra.CFGHelperImp.ReadBlobData(cfgPath + "\\layout\\contents", pPL, out barray))
			{
				MemoryStream mem = new MemoryStream(barray, false);
				m_dockManager.RestoreLayoutFromStream(mem);
			}
			else
			{
				Infra.Log.Error(Infra.PackageID.REPEDIT, "LoadLayout failed to load layout.");
			}
		}

		public DockPanel GetPanel(Guid GUID)
		{
			// Returns the first panel whose ID matches, or null.
			foreach (DockPanel panel in m_dockManager.Panels)
			{
				if (panel.ID == GUID)
				{
					return panel;
				}
			}
			return null;
 		}
        #region private functions
        private Bar CreateBar(string identifier, Control dockedControl, string caption,
            int width, int height, eGrabHandleStyle grabHandleStyle)
        {
            Bar bar = new Bar(caption);
            bar.Name                = identifier;
            bar.LayoutType          = eLayoutType.DockWindow;
            bar.Stretch             = true;
            bar.AutoHideAnimationTime = 0;
			bar.Text = caption;
			bar.GrabHandleStyle = grabHandleStyle;
			m_mdiManager.Bars.Add(bar);
            DockContainerItem dockContainerItem = new DockContainerItem("DockContainerItem." + identifier, caption);
            bar.Items.Add(dockContainerItem);
			dockContainerItem.Control = dockedControl;

			dockContainerItem.Height = height;
			dockContainerItem.Width = width;
			bar.RecalcLayout();

            return bar;
        }
        /// <summary>
        /// Returns the bar that matches the identifier, or null if no bar is found.
        /// </summary>
        /// <param name="identifier">Identifies the Bar</param>
        /// <returns>null, or the DotNetBar.Bar that was requested.</returns>
        private Bar GetBar(string identifier)
        {
            foreach (Bar item in m_mdiManager.Bars)
            {
                if (item != null && item.Name == identifier)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// I hide and show all the floating panels. I would use docking panel's Hide() method but 
        /// it seems to be very buggy, so I have created my own hack to get around the problem..
        /// </summary>
        private void m_parentForm_VisibleChanged(object sender, EventArgs e)
        {
            // BeginUpdate/EndUpdate batch the visibility changes into one layout update.
            m_dockManager.BeginUpdate();
            if (m_parentForm.Visible)
            {
                foreach (DockPanel panel in m_floatingPanels)
                {
                    panel.Visibility = DockVisibility.Visible;
                }
            }
            else
            {
                // On hide, the floating panels that are currently shown are recorded and hidden.
                // On the next show, exactly those are restored.
                m_floatingPanels.Clear();
                foreach (DockPanel panel in m_dockManager.Panels)
                {
                    if (panel.Dock == DockingStyle.Float &&
                        panel.Visibility != DockVisibility.Hidden)
                    {
                        m_floatingPanels.Add(panel);
                        panel.Visibility = DockVisibility.Hidden;
                    }
                }
            }
            m_dockManager.EndUpdate();
        }

		private void UpdatePanel(DockPanel panel, string identifier, Guid guid, Control dockedControl, string caption,
			int height, int width, bool tabbedPanel)
		{
			panel.Tag = identifier;
			panel.Name = caption;
			panel.Text = caption;
			panel.Height = height;
			panel.Width = width;
			panel.Tabbed = tabbedPanel;
			panel.TabText = caption;
			panel.ID = guid;
			panel.Options.ShowCloseButton = false;

			// Add the control.
			if (dockedControl != null)
			{
				// Fill docking makes the control size with the panel's container.
				dockedControl.Dock = System.Windows.Forms.DockStyle.Fill;
				panel.ControlContainer.Controls.Add(dockedControl);
			}
		}

		private delegate void ShowPanelHandler(DockPanel panel, ControlContainer controlContainer);

        private void ControlContainer_VisibleChanged(object sender, EventArgs e)
        {
            ControlContainer controlContainer = sender as ControlContainer;
            if (controlContainer != null && controlContainer.Visible)
            {
                DockPanel panel = controlContainer.Parent as DockPanel;
                // Walks up to the top-level panel so the whole group becomes visible.
                while (panel.ParentPanel != null)
                {
                    panel = panel.ParentPanel;
                }
                if (panel != null && !panel.Visible)
                {
                    // Showing is deferred through BeginInvoke. ShowPanel re-checks visibility when
                    // it runs.
                    panel.BeginInvoke(new ShowPanelHandler(ShowPanel), panel, controlContainer);
                }
            }
        }

        private void ShowPanel(DockPanel panel, ControlContainer controlContainer)
        {
            if (controlContainer.Visible)
            {
                panel.Visibility = DockVisibility.Visible;
            }
        }

        private void m_dockManager_EndDocking(object sender, EndDockingEventArgs e)
        {
            // A panel docked wider than 90% of the form is shrunk to 40%. On a 1000-pixel form,
            // anything over 900 becomes 400.
            if (e.Panel.Width > m_parentForm.Width * 9 / 10)
            {
                
                e.Panel.Width = m_parentForm.Width * 4 / 10;
            }
        }
        #endregion
    }
}
