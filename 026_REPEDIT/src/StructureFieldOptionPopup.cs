using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Qualerex.Infra.LogMinfra.Replacement;
using CFGLib;
using LNGM;
using REPINFRA;
using REPUI;
using UILib;

namespace REPEDIT
{
	/// <summary>
	/// Summary description for StructureFieldOptionPopup.
	/// </summary>
	public class StructureFieldOptionPopup : ReportingBaseDialog
	{
		/// <summary>
		/// Popup that fills one structured field option either with free text or with an autotext
		/// picked from a Modality &gt; BodyPart &gt; autotext tree, with a read-only preview.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton autoTextRadioButton;
		private System.Windows.Forms.RadioButton freeTextRadioButton;
		private System.Windows.Forms.TextBox freeTextBox;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.RichTextBox autoTextBox;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;  
      	private System.Windows.Forms.Label lbl_ErrorMessage;

		private IAutoTextTemplateContainer m_autotextTemplateContainer;	
		private IProcessingDocumentFactory m_processingDocumentFactory;	
		private bool m_bSetLocation;
		
		/// <summary>
		/// Method to popunate autotextbox with contents
		/// </summary>
		/// <param name="autoTextName"></param>
        private void SetAutoTextContent(String autoTextName)
        {
            Log.Info(PackageID.REPEDIT, "SetAutoTextContent started.");

            IAutoTextTemplate currentTemplate = m_autotextTemplateContainer.Find(autoTextName) as IAutoTextTemplate;
            if (currentTemplate != null)
            {
                // The preview is built by inserting the template into an empty processing document
                // and reading back its text; the document is disposed once the text is read.
                IProcessingDocument processingDocument = m_processingDocumentFactory.CreateProcessingDocument(Infra.RawData.Empty, REPINFRA.ComponentInfra.Instance.IEditorConfiguration);
				if (processingDocument != null)
				{
					IAutoTextInserter inserter = ((IDocument)processingDocument).GetDefaultInserter(false, false);
					currentTemplate.InsertAutoText(inserter);
				}
                autoTextBox.Text = ((IDocument)processingDocument).Text;
                processingDocument.Dispose();
            }
            Log.Info(PackageID.REPEDIT, "SetAutoTextContent ended.");
        }

        /// <summary>
        /// Method to populate the tree view with hierarchy to select autotext
        /// </summary>
        private void PopulateAutotext()
        {
            Log.Info(PackageID.REPEDIT, "PopulateAutotext started.");
       
            // Nodes are keyed by Name, so ContainsKey finds an existing modality or body part node
            // and a template reuses it rather than adding a duplicate branch.
            treeView.BeginUpdate();
            //Loop through the complete list of autotexts
            foreach (IAutoTextTemplate autotext in m_autotextTemplateContainer)
            {
                string modalityName = autotext.Modality;
                string bodypartName = autotext.BodyPart;
                string autotextName = autotext.name;

                //Check if same modality exists in the tree, if yes, add BodyPart node below it if bodypart node is not found 
                if (treeView.Nodes.ContainsKey(modalityName))
                {

                    TreeNode tNodeModality = treeView.Nodes[modalityName];
                    if(tNodeModality.Nodes.ContainsKey(bodypartName))
                    {
                        //make autotext name as another node below body part.(child: body part, autotext)
                        tNodeModality.Nodes[bodypartName].Nodes.Add(autotextName).Name = autotextName;
                    }
                    else
                    {
                        TreeNode tBodyPart = tNodeModality.Nodes.Add(bodypartName);
                        tBodyPart.Name = bodypartName;
                        tBodyPart.Nodes.Add(autotextName).Name=autotextName;
                    }
                }
                else //add modality name as root
                {
                    TreeNode rootNode = treeView.Nodes.Add(modalityName);
                    rootNode.Name = modalityName;
                    TreeNode tBodyPart = rootNode.Nodes.Add(bodypartName);
                    tBodyPart.Name = bodypartName;
                    tBodyPart.Nodes.Add(autotextName).Name = autotextName;
                }
            }
            // Sorting happens once after all nodes are added, inside BeginUpdate/EndUpdate, so the
            // tree is not redrawn per node.
            treeView.Sort();
            treeView.EndUpdate();

            Log.Info(PackageID.REPEDIT, "PopulateAutotext exit.");
        }

        /// <summary>
        /// Once a autotext is selected, populate the autotext box with content
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only a leaf, meaning a node with no children, is an autotext; selecting a modality
            // or body part node disables OK.
            if (treeView.SelectedNode?.Nodes?.Count == 0)
            {
                btnOk.Enabled = true;
                lbl_ErrorMessage.Text = String.Empty;
            }
            else
            {
                autoTextBox.HideSelection = true;
                btnOk.Enabled = false;
            }


            // The selection is painted by hand on the node itself and the previous node is reset,
            // so the highlight stays visible while the tree does not have focus.
            e.Node.BackColor = SystemColors.Highlight;
            e.Node.ForeColor = SystemColors.HighlightText;

            if (m_lastSelectedNode != null)
            {
                m_lastSelectedNode.BackColor = SystemColors.Window;
                m_lastSelectedNode.ForeColor = SystemColors.WindowText;
            }

            m_lastSelectedNode = e.Node;
              
        }

        TreeNode m_lastSelectedNode;

        /// <summary>
        /// Toggle between autotext and free editing text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (freeTextRadioButton.Checked)
            {
                freeTextBox.Visible = true;
                // OK follows the free text box, so switching to free text with an empty box
                // disables it.
                btnOk.Enabled = !String.IsNullOrEmpty(freeTextBox.Text);
                treeView.Visible = false;
                autoTextBox.Visible = false;
            }
            else
            {
                freeTextBox.Visible = false;
                treeView.Visible = true;
                autoTextBox.Visible = true;
                btnOk.Enabled = treeView.SelectedNode?.Nodes?.Count == 0;
            }
        }


        /// <summary>
        /// Ok button clicked - Get selected text and set it in structured option instance.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (freeTextRadioButton.Checked)
            {
                CurrentStructuredFieldOption.IsAutotext = false;
                CurrentStructuredFieldOption.OptionContent = freeTextBox.Text;
                CurrentStructuredFieldOption.AutoTextName = String.Empty;
                CurrentStructuredFieldOption.OptionName = String.Empty;
            }
            else
            {
                CurrentStructuredFieldOption.IsAutotext = true;
                CurrentStructuredFieldOption.OptionContent = autoTextBox.Text;
                // This assumes a node is selected, since OK is enabled for autotext only after a
                // leaf has been selected.
                CurrentStructuredFieldOption.AutoTextName = treeView.SelectedNode.Text;
                CurrentStructuredFieldOption.OptionName = String.Empty;
            }
            // The popup is hidden, not closed, so the same instance and its built tree are reused
            // for the next option.
            treeView.HideSelection = false;
            this.Visible = false;
        }

        /// <summary>
        /// Close the popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// Structure field option for free text. While invoking the popup, we would set the popup with
        /// a text that exist on the structure field option
        /// </summary>
        /// <param name="freeText"></param>
        public void setFreeText(String freeText)
        {
            freeTextRadioButton.Checked = true;
            freeTextBox.Text = freeText;
            freeTextBox.Visible = true;
            autoTextBox.Visible = false;
            if (!String.IsNullOrEmpty(freeText))
            {
                btnOk.Enabled = true;
            }
        }

		/// <summary>
		/// Structure field option for autotext. While invoking the popup, we would set the popup with
        /// a autotext that should be selected, and show its preview in autotext box
		/// </summary>
		/// <param name="autoText"></param>
		public void setAutoText(String autoText)
		{
			autoTextRadioButton.Checked = true;

            //Select the given autotext
            foreach(TreeNode tModality in treeView.Nodes)
            { 
                foreach(TreeNode tBodyPart in tModality.Nodes)
                   foreach(TreeNode tItem in tBodyPart.Nodes)
                   {
                        // The search descends exactly three levels, matching the shape
                        // PopulateAutotext builds; the first leaf whose Name matches wins.
                        if (tItem.Name.Equals(autoText))
                        {
                            treeView.Focus();
                            treeView.SelectedNode = tItem;
                            SetAutoTextContent(autoText);
                            treeView.HideSelection = true;
                            // Colors are set after HideSelection so that the chosen node still
                            // looks selected when the tree loses focus.
                            treeView.SelectedNode.ForeColor = SystemColors.HighlightText;
                            treeView.SelectedNode.BackColor = SystemColors.Highlight;
                            lbl_ErrorMessage.Text = String.Empty;
                            autoTextBox.Visible = true;
                            btnOk.Enabled = true;
                            return;
                        }
                  }
               
            }
            //If autotext can't be selected due tovarious reason( autotext might be deleted for any reason,etc),
            //give a message.
            treeView.Visible = true;
            // Falling out of the loop means no leaf carries that name; the tree is shown with the
            // message and OK is left unchanged.
            lbl_ErrorMessage.Font = new Font("Arial", 9);
            lbl_ErrorMessage.Text = AUTOTEXT_NOT_AVAILABLE;
		}

        /// <summary>
        /// Hides the autotext options so that only free text can be edited.
        /// </summary>
        internal void DisableAutotext()
        {
            this.autoTextRadioButton.Visible = false;
            this.freeTextRadioButton.Visible = false;
            this.groupBox1.Visible = false;
            this.freeTextRadioButton.Checked = true;
            // With the radio group hidden, the free text box is moved up and lengthened to cover
            // the space the group used, 80 down to 25 in top and 335 up to 380 in height.
            this.freeTextBox.Location = new Point(14, 25);
            this.freeTextBox.Size = new Size(264, 380);
        }

        /// <summary>
        /// Enable Ok button only if some text i available in the free text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FreeTextBox_TextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = !String.IsNullOrEmpty(freeTextBox.Text);
        }
		#region Public methods

        /// <summary>
        /// Clear all the values in the structure field option popup
        /// </summary>
        public void ClearSelectedItems()
        {
            freeTextBox.Text = String.Empty;
            autoTextBox.Text = String.Empty;
            autoTextRadioButton.Checked = false;
            lbl_ErrorMessage.Text = String.Empty;
            // The option is dropped here, so PopulateStructuredFieldOptionPopUp must be called
            // again before OK is clicked.
            this.CurrentStructuredFieldOption = null;
            treeView.BackColor = SystemColors.Window;
            treeView.ForeColor = SystemColors.WindowText;
            treeView.SelectedNode = null;
            treeView.CollapseAll();
        }
        
        /// <summary>
        /// Major method to populate th structured option popup when user selects an item on a document.
        /// </summary>
        /// <param name="currOption"></param>
        /// <returns></returns>
        public bool PopulateStructuredFieldOptionPopUp(StructuredFieldOption currOption)
        {
            Log.Info(PackageID.REPEDIT, "PopulateStructuredFieldOptionPopUp started.");

            this.CurrentStructuredFieldOption = currOption;
            // When the feature is off, an autotext option returns false so the caller does not
            // show the popup, and free text options get the autotext controls hidden.
            bool bAutotextFeatureEnabled = ComponentInfra.Instance.IEditorConfiguration.StructuredFieldsConfiguration.EnableSFAutotextFeature;
            bool openPopup = true;

            if (this.CurrentStructuredFieldOption.IsAutotext)
            {
                if (bAutotextFeatureEnabled)
                {
                    // An autotext option with an empty name selects nothing and shows no message.
                    if (!string.IsNullOrEmpty(this.CurrentStructuredFieldOption.AutoTextName))
                    {
                        this.setAutoText(this.CurrentStructuredFieldOption.AutoTextName);
                    }
                }
                else
                {
                    Log.Debug(PackageID.REPEDIT, "enable_autotext_feature is set to 0(false) in CFG, popup will not shown for " + this.CurrentStructuredFieldOption.AutoTextName);
                    openPopup = false;
                }
            }
            else
            {
                this.setFreeText(this.CurrentStructuredFieldOption.OptionContent);
            }
            if(!bAutotextFeatureEnabled)
            {
                this.DisableAutotext();
            }
            Log.Info(PackageID.REPEDIT, "PopulateStructuredFieldOptionPopUp exit.");
            return openPopup;
        }

		#endregion

        /// <summary>
        /// Clicking outside the popup hides it without saving, which works the same as Cancel.
        /// </summary>
        private void StructureFieldOptionPopup_Deactivate(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void TreeView_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are swallowed so that keyboard moves do not change the selection; a
            // selection is only made by mouse.
            if (e.KeyValue == Convert.ToChar(Keys.Down) || e.KeyValue == Convert.ToChar(Keys.Up)
                || e.KeyValue == Convert.ToChar(Keys.Left) || e.KeyValue == Convert.ToChar(Keys.Right))
            {
                e.Handled = true;
            }
        }

        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
           
            autoTextBox.Clear();
            // The preview is only loaded when the node under the cursor is the clicked node; the
            // box is cleared before this check either way.
            if(e.Node == (treeView.GetNodeAt(treeView.PointToClient(System.Windows.Forms.Control.MousePosition))))
            {
                //sometimes, when user moves mouse to search the node, item might get selected even it shouldnt select.
                //Present logic will exclude such selections.
              SetAutoTextContent(e.Node.Name);
            }
        }
        
        /// <summary>
        /// Looked up once per process, when the type is first used.
        /// </summary>
        private static readonly String AUTOTEXT_NOT_AVAILABLE = LanguageSupport.Instance.GetGeneralString("IDS_AUTOTEXT_NOT_AVAILABLE");

        private IContainer components;

		public StructureFieldOptionPopup(IAutoTextTemplateContainer autoTextTemplateContainer, IProcessingDocumentFactory processingDocumentFactory)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


            //
			// Initialize Local Strings used in the control
            //
            this.btnOk.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
            this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            this.groupBox1.Text = LanguageSupport.Instance.GetGeneralString("IDS_GROUPBOX_AUTOTEXT");
            this.autoTextRadioButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_AUTOTEXT");
            this.freeTextRadioButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_FREETEXT");
            this.Text = LanguageSupport.Instance.GetGeneralString("IDS_STRUCTURED_FIELD_CONTENT_POPUP_TITLE");

			m_bSetLocation = false;
			this.freeTextBox.Visible = true;
            this.treeView.Visible = false;
            this.autoTextBox.Visible = false;
            this.treeView.HideSelection = false;

			//Initialize with autotext instances
			m_autotextTemplateContainer = autoTextTemplateContainer;
			m_processingDocumentFactory = processingDocumentFactory;

            // The tree is built once here from the container, so templates added later do not show
            // until a new popup is created.
            PopulateAutotext();
            treeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
            treeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(TreeView_NodeMouseClick);
            Deactivate += new EventHandler(StructureFieldOptionPopup_Deactivate);
            treeView.KeyDown += TreeView_KeyDown;
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
                
            }
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.autoTextRadioButton = new System.Windows.Forms.RadioButton();
            this.freeTextRadioButton = new System.Windows.Forms.RadioButton();
            this.freeTextBox = new System.Windows.Forms.TextBox();
            this.treeView = new System.Windows.Forms.TreeView();
            this.autoTextBox = new System.Windows.Forms.RichTextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbl_ErrorMessage = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.autoTextRadioButton);
            this.groupBox1.Controls.Add(this.freeTextRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(264, 57);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Text Type";
            // 
            // autoTextRadioButton
            // 
            this.autoTextRadioButton.AutoSize = true;
            this.autoTextRadioButton.Location = new System.Drawing.Point(146, 19);
            this.autoTextRadioButton.Name = "autoTextRadioButton";
            this.autoTextRadioButton.Size = new System.Drawing.Size(78, 19);
            this.autoTextRadioButton.TabIndex = 1;
            this.autoTextRadioButton.TabStop = true;
            this.autoTextRadioButton.Text = "Autotext";
            this.autoTextRadioButton.UseVisualStyleBackColor = true;
            this.autoTextRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // freeTextRadioButton
            // 
            this.freeTextRadioButton.AutoSize = true;
            this.freeTextRadioButton.Location = new System.Drawing.Point(28, 19);
            this.freeTextRadioButton.Name = "freeTextRadioButton";
            this.freeTextRadioButton.Size = new System.Drawing.Size(79, 19);
            this.freeTextRadioButton.TabIndex = 0;
            this.freeTextRadioButton.TabStop = true;
            this.freeTextRadioButton.Text = "Free Text";
            this.freeTextRadioButton.UseVisualStyleBackColor = true;
            this.freeTextRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // freeTextBox
            // 
            this.freeTextBox.Location = new System.Drawing.Point(14, 80);
            this.freeTextBox.Multiline = true;
            this.freeTextBox.Name = "freeTextBox";
            this.freeTextBox.Size = new System.Drawing.Size(264, 335);
            this.freeTextBox.TabIndex = 14;
            this.freeTextBox.Visible = true;
			this.freeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.freeTextBox.TextChanged += new System.EventHandler(this.FreeTextBox_TextChanged);
            // 
            // treeView
            // 
            this.treeView.Location = new System.Drawing.Point(16, 75);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(256, 222);
            this.treeView.TabIndex = 18;
            // 
            // autoTextBox
            // 
            this.autoTextBox.Location = new System.Drawing.Point(16, 305);
            this.autoTextBox.Multiline = true;
            this.autoTextBox.Name = "autoTextBox";
            this.autoTextBox.Size = new System.Drawing.Size(256, 108);
            this.autoTextBox.TabIndex = 19;
            this.autoTextBox.Visible = true;
            //To make autotext non editable
            this.autoTextBox.ReadOnly = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(97, 420);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(87, 31);
            this.btnOk.TabIndex = 20;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Enabled = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(191, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 31);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbl_ErrorMessage
            // 
            this.lbl_ErrorMessage.AutoSize = true;
            this.lbl_ErrorMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_ErrorMessage.Location = new System.Drawing.Point(9, 63);
            this.lbl_ErrorMessage.Name = "lbl_ErrorMessage";
            this.lbl_ErrorMessage.Size = new System.Drawing.Size(0, 15);
            this.lbl_ErrorMessage.TabIndex = 22;
            // 
            // StructureFieldOptionPopup
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.lbl_ErrorMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.freeTextBox);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.autoTextBox);
            this.Name = "StructureFieldOptionPopup";
            this.Size = new System.Drawing.Size(306, 500);
            this.StartPosition = FormStartPosition.Manual;
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ResizeRedraw = true;
            this.DoubleBuffered = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        private StructuredFieldOption CurrentStructuredFieldOption { get; set; }
    }
}
