/*
 * Hosts the template editor window: a ribbon, a side panel of master template lists and one
 * document tab that shows the text control of the open document. OpenMasterTemplate opens a
 * template's data through Editor, makes it the active document, applies the configured view mode
 * and docks its control into the tab. CloseDocument undoes this by closing the active document,
 * emptying the tab and clearing the list selection. A user close is turned into hiding, after
 * asking the optional FormClosingHandler, so the same instance can be shown again.
 */
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors;

using Talredex;
using WNDM;
using WLLib;
using UPLib;
using UILib;
using LNGM;
using MINFRA;
using CFGLib;

using REPINFRA;

namespace REPEDIT
{
	public partial class TemplateEditorForm : ReportingBaseForm, WND_IAppearanceListener
    {
        /// <summary>
        /// Read from configuration in the editor constructor, defaulting to "PageView", and applied
        /// to every document opened by OpenMasterTemplate; the parameterless constructor leaves it
        /// null.
        /// </summary>
        string m_ViewMode;
        WND_BaseUserControl m_TextControl;
      
        /// <summary>
        /// Unlike the parameterless constructor, this one registers the ribbon's elements container
        /// with the shared registry and subscribes to master template selection changes and to
        /// FormClosing.
        /// </summary>
        public TemplateEditorForm(IEditor editor)
            : base(editor)
        {
            Init();

            InitializeComponent();

            RibbonControl = this.Ribbon.Ribbon;

            EnableChangeToFieldAfterReplacement = false;

            WNDM_ContainersRegistry containersRegistry = WNDM_ContainersRegistry.GetInstance();
            containersRegistry.RegisterElementsContainer(m_editorRibbon.ElementsContainer);


            this.m_masterTemplatesControl.SelectedMasterTemplateChangedHandler +=
                new MasterTemplateControlsContainer.SelectedMasterTemplateChanged(
                MasterTemplatesControl_SelectedMasterTemplateChangedHandler);

            CFG_ITree cfg = new UP_Manager();
			m_ViewMode = cfg.get_DefaultValue("reports\\editor\\tx\\template_editor_view_mode", "PageView");

            this.Text = LanguageSupport.Instance.GetString("reporting_bar_template_editor_text");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(TemplateEditorForm_FormClosing);

		}

        /// <summary>
        /// Only a user close is cancelled; for other close reasons the document is still closed and
        /// the form hidden, but the close goes ahead. If the handler returns false, nothing is
        /// hidden, and a user close leaves the form open.
        /// </summary>
        private void TemplateEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {   // Cancel just for close button clicked 
            if (e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;

            // Try to close secondary form.
            if (FormClosingHandler != null)
            {
                // Ok, secondary form is closed, so just hide our form.
                if (FormClosingHandler())
                    HideForm();
            }
            else
            {   // No handler? Just hide form.
                HideForm();
            }
        }

        /// <summary>
        /// The document is closed before hiding, so the tab is emptied and the list selection
        /// cleared before the form disappears.
        /// </summary>
        private void HideForm()
        {
            CloseDocument();

            this.Hide();
        }

        /// <summary>
        /// The tab caption becomes "type, name", for example type "A" and name "B" give "A, B".
        /// </summary>
        private void MasterTemplatesControl_SelectedMasterTemplateChangedHandler(string masterTemplateName, string masterTemplateType)
        {
            if (docTabItem != null)
                docTabItem.Text = masterTemplateType + ", " + masterTemplateName;
        }

        public TemplateEditorForm()
        {
            InitializeComponent();

            RibbonControl = this.Ribbon.Ribbon;
        }

        public void InitTemplateEditorForm (WNDM_IBarModel barModel)
        {
             m_editorRibbon.BarModel = barModel;
        }

        public MasterTemplateGridControl MasterTemplateControl
        {
            get 
            {
                return m_masterTemplatesControl.MasterTemplateControl; 
            }
        }

        public MasterTemplateGridControl AddendumMasterTemplateControl
        {
            get
            {
                return m_masterTemplatesControl.AddendumMasterTemplateControl;
            }
        }

        public MasterTemplateGridControl PreliminaryMasterTemplateControl
        {
            get
            {
                return m_masterTemplatesControl.PreliminaryMasterTemplateControl;
            }
        }

        public MasterTemplateControlsContainer MasterTemplateControlsContainer
        {
            get
            {
                return m_masterTemplatesControl;
            }
        }

        public WND_BaseUserControl TextControl
        {
            get { return m_TextControl; }
            private set { m_TextControl = value; }
        }

        public TemplateEditorRibbon Ribbon
        {
            get { return m_editorRibbon; }
        }

        #region Operations
        /// <summary>
        /// A null template opens nothing, and the method returns true in every case. The view mode
        /// is set only after the document is made active, and OnShown runs after its control is
        /// docked.
        /// </summary>
        public bool OpenMasterTemplate(IMasterTemplateBase masterTemplate, bool isNewMasterTemplate)
        {
            if (masterTemplate != null)
            {
                IDocument doc;

                OpenEditorOptions optoins = new OpenMasterTemplateEditorOptions();

                doc = Editor.Open(masterTemplate.data, optoins);
                Editor.ActiveDocument = doc;
                Editor.ActiveDocument.ViewMode = m_ViewMode;
                AddTextControl(doc.ParentControl, masterTemplate.name);
                doc.OnShown();
                // A new template is marked as changed, while an existing one has its current data
                // frozen as its unchanged state.
                if (isNewMasterTemplate)
                {
                    doc.SetDataChanged();
                }
                else
                {
                    doc.FreezeUnchangedData();
                }
                
            }
                      
            return true;
        }

        /// <summary>
        /// Any previous control is removed from the panel first, so the tab holds one document at a
        /// time.
        /// </summary>
        public void AddTextControl(WND_BaseUserControl textControl, string name)
        {
            TextControl = textControl;

            // Fill document tab control
            this.documentTabControl.Visible = true;

            this.docTabItem.Text = name;

            this.docTabControlPanel.Controls.Clear();
            this.docTabControlPanel.Controls.Add(textControl);

            textControl.BackColor = System.Drawing.SystemColors.Control;
            textControl.Dock = System.Windows.Forms.DockStyle.Fill;
            textControl.Location = new System.Drawing.Point(0, 0);
        }
    
        /// <summary>
        /// Tolerates a missing Editor or active document; the tab reset and selection clearing run
        /// either way.
        /// </summary>
        public void CloseDocument()
        {            
            
            if (this.Editor != null)
            {
                if (this.Editor.ActiveDocument != null)
                {
                    this.Editor.ActiveDocument.Close();
                    this.Editor.ActiveDocument = null;
                }
            }

            
            this.documentTabControl.Visible = false;
            this.docTabItem.Text = string.Empty;
            this.docTabControlPanel.Controls.Clear();
            this.MasterTemplateControlsContainer.ClearSelection();
        }


        #endregion

        /// <summary>
        /// Refreshes only the list that the container reports as active.
        /// </summary>
        internal void RefreshFilter()
        {
            m_masterTemplatesControl.ActiveMasterTemplateControl.RefreshFilter();
        }

        public IMasterTemplateBase SelectedMasterTemplate
        {
            get { return m_masterTemplatesControl.SelectedMasterTemplate;}
            set { m_masterTemplatesControl.SelectedMasterTemplate = value; }
        }

        #region WND_IAppearanceListener Members

        /// <summary>
        /// Returns true; the two change callbacks below ignore their notifications.
        /// </summary>
        public bool UseRootWnd()
        {
            return true;
        }

        public void MonitorTypeChanged(int nMonitor, int nCurrMonitor, GRAPHIC_CONTEXT_TYPE eNewType)
        {
            // nothing
        }

        public void UIFactorChanged(float nNewFontSize, string sFontName, MONITOR_RESOLUTION eNewRes, double nNewFactor, double nCurrFactor, int nMonitor)
        {
            // nothing
        }
        #endregion
    }

}
