/*
 * Advanced save panel for master templates, built on the base control's conditions grid. The
 * constructor docks that grid, fills the tag combo box from a configuration tree, then sets the
 * group caption from a localized string. GetTemplateConditionList hands the base class's condition
 * list to callers.
 */
using System;

namespace REPEDIT
{
    internal class MasterTemplateSaveAdvancedControl : AdvancedTemplateSaveBaseControl
    {
        #region Dispose & Initialize Component
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components                     = null;

        public MasterTemplateSaveAdvancedControl()
        {
            InitializeComponent();

            this.conditionsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;

            // Runs after InitializeComponent, so the base controls already exist when the tag
            // editor is replaced.
            init_tags_repository();

            this.groupBox1.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_ADVANCED_CONDITIONS");
        }

        /// <summary>
        /// Replaces m_tags_editor with a new combo box and loads it from the "field types" subtree.
        /// Each child's key name is upper-cased and added in child order; empty names are skipped,
        /// and a missing subtree leaves the list empty.
        /// </summary>
        protected override void init_tags_repository()
        {
            this.m_tags_editor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();

            CFGLib.CFG_ITree tree = new UPLib.UP_ManagerClass();

            CFGLib.CFG_ITree ft_tree = tree.get_SubTree("ae\\node types\\study\\field types");
            if (ft_tree != null)
            {
                int n = ft_tree.get_SubTreeNum("");
                for (int i = 0; i < n; i++)
                {
                    CFGLib.CFG_ITree node = ft_tree.get_SubTrees("", i);
                    if (node != null)
                    {
                        string keyName = node.KeyName.ToUpper();
                        if (keyName != string.Empty)
                            m_tags_editor.Items.Add(keyName);
                    }
                }
            }
        }

        internal REPINFRA.ITemplateConditionList GetTemplateConditionList()
        {
            // Returns the base class's field as is, without copying it.
            return m_conditions;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.m_condition_type_editor)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Size = new System.Drawing.Size(533, 242);
            // 
            // MasterTemplateSaveAdvancedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Name = "MasterTemplateSaveAdvancedControl";
            this.Size = new System.Drawing.Size(533, 237);
            ((System.ComponentModel.ISupportInitialize)(this.m_condition_type_editor)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
