/*
 * A user control that stacks three template grids (master, addendum, preliminary) in collapsible
 * panels, with Up and Down buttons beside them and one shared context menu. The constructor
 * registers each grid in a keyed collection, gives each its template interface type and a table of
 * command ids, localizes the texts and hides panels the security settings do not allow. A row
 * click or the SelectedMasterTemplate setter records the active grid and template name. Menu
 * items, double clicks and the Up and Down buttons then raise ButtonClicked with a command id and
 * the active grid's template container. The setter also raises
 * SelectedMasterTemplateChangedHandler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;

namespace REPEDIT
{
    /// <summary>
    /// Container for the different Master Template Grid Controls
    /// </summary>
    public partial class MasterTemplateControlsContainer : UserControl
    {
        #region private properties
        /// <summary>
        /// Backing delegate for ButtonClicked; every command path in this control raises it through
        /// one of the two fireButtonClickEvent overloads.
        /// </summary>
        private REPINFRA.ReportingEventHandler mEventHandler;
        /// <summary>
        /// Backing delegate for SelectedMasterTemplateChangedHandler, raised only from the
        /// SelectedMasterTemplate setter.
        /// </summary>
        private SelectedMasterTemplateChanged mSelectedMasterTemplateChanged;
        /// <summary>
        /// Holds the three grids in the order InitContainers adds them: master, addendum,
        /// preliminary. The SelectedMasterTemplate getter relies on this order.
        /// </summary>
        MasterTemplateControlCollection mMasterTemplateControlCollection;
        /// <summary>
        /// Grid and template name that commands act on. SetActiveControl always sets both together.
        /// </summary>
        MasterTemplateGridControl mActiveMasterTemplateControl;
        private string mActiveMasterTemplateName = string.Empty;
        #endregion

        /// <summary>
        /// Custom accessors store subscribers in mEventHandler so the fire methods can test it for
        /// null before invoking.
        /// </summary>
        public event REPINFRA.ReportingEventHandler ButtonClicked
        {
            add { mEventHandler += value; }
            remove { mEventHandler -= value; }
        }

        public event SelectedMasterTemplateChanged SelectedMasterTemplateChangedHandler
        {
            add { mSelectedMasterTemplateChanged += value; }
            remove { mSelectedMasterTemplateChanged -= value; }
        }

        /// <summary>
        /// InitializeComponent must run first, because every later step uses the designer-created
        /// grids, panels, buttons and menu items.
        /// </summary>
        public MasterTemplateControlsContainer()
        {
            InitializeComponent();

            btnDown.Click += new EventHandler(btnDown_Click);
            btnUp.Click += new EventHandler(btnUp_Click);

            mMasterTemplateControlCollection = new MasterTemplateControlCollection();
            InitContainers();

            // The chained assignment gives the panel title and the grid's Text the same localized
            // string. The setter later passes that grid Text as the masterTemplateType argument of
            // the change event.
            MasterTemplatePanel.TitleText = mMasterTemplateControl.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_MASTER_TEMPLATE");
            AddendumPanel.TitleText = mAddedumMasterTemplateControl.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_ADDENDUM");
            PreliminaryPanel.TitleText = mPreliminaryMasterTemplateControl.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PRELIMINARY");

            // Master and preliminary panels share the AllowSaveSystemHF permission; the addendum
            // panel follows AllowSaveSystemAddendum.
            MasterTemplatePanel.Visible = Infra.SecurityInterface.Instance.AllowSaveSystemHF;
            AddendumPanel.Visible = Infra.SecurityInterface.Instance.AllowSaveSystemAddendum;
            PreliminaryPanel.Visible = Infra.SecurityInterface.Instance.AllowSaveSystemHF;
            // expandableSplitter1 sits between the master and addendum panels, and
            // expandableSplitter2 sits between the addendum and preliminary panels. Without HF
            // rights only the addendum panel can show, so both splitters go. With HF rights but no
            // addendum rights, only splitter1 is hidden and splitter2 still separates the
            // remaining panels.
            if (Infra.SecurityInterface.Instance.AllowSaveSystemHF == false)
            {
                expandableSplitter1.Visible = false;
                expandableSplitter2.Visible = false;
            }

            if (Infra.SecurityInterface.Instance.AllowSaveSystemAddendum == false)
            {
                expandableSplitter1.Visible = false;
            }

            editToolStripMenuItem.Click += new EventHandler(editToolStripMenuItem_Click);
            editPropertiesToolStripMenuItem.Click += new EventHandler(editPropertiesToolStripMenuItem_Click);
            renameToolStripMenuItem.Click += new EventHandler(renameToolStripMenuItem_Click);
            deleteToolStripMenuItem.Click += new EventHandler(deleteToolStripMenuItem_Click);


            // The Edit item's text comes from the "insert for editing" string, while the Edit
            // Properties item uses the plain edit string.
            editToolStripMenuItem.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_TOOLSTRIP_INSERT_FOR_EDITING");
            renameToolStripMenuItem.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_TOOLSTRIP_RENAME");
            deleteToolStripMenuItem.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_TOOLSTRIP_DELETE");
            editPropertiesToolStripMenuItem.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_TOOLSTRIP_EDIT");
        }

        /// <summary>
        /// Initializes the master template grid controls of this container
        /// </summary>
        private void InitContainers()
        {
            //init master template control properties
            InitContainer(mMasterTemplateControl);
            // The interface type picks this grid in the SelectedMasterTemplate setter. The
            // operation table maps each of the four operations to the command id that
            // fireButtonClickEvent sends.
            mMasterTemplateControl.MasterTemplateObjType = typeof(REPINFRA.IMasterTemplate);
            mMasterTemplateControl.MasterTemplateOperations[MasterTemplateGridControl.enMasterTemplateOperation.EditProperties] = "reporting.edit.properties.master.template";
            mMasterTemplateControl.MasterTemplateOperations[MasterTemplateGridControl.enMasterTemplateOperation.Edit] = "reporting.edit.master.template";
            mMasterTemplateControl.MasterTemplateOperations[MasterTemplateGridControl.enMasterTemplateOperation.Rename] = "reporting.rename.master.template";
            mMasterTemplateControl.MasterTemplateOperations[MasterTemplateGridControl.enMasterTemplateOperation.Delete] = "reporting.del.master.template";

            //init addendum master template control properties
            InitContainer(mAddedumMasterTemplateControl);
            // Same setup for the addendum grid, with addendum-specific command ids.
            mAddedumMasterTemplateControl.MasterTemplateObjType = typeof(REPINFRA.IAddendumMasterTemplate);
            mAddedumMasterTemplateControl.MasterTemplateOperations[MasterTemplateGridControl.enMasterTemplateOperation.EditProperties] = "reporting.edit.properties.addendum.master.template";
            mAddedumMasterTemplateControl.MasterTemplateOperations[MasterTemplateGridControl.enMasterTemplateOperation.Edit] = "reporting.edit.addendum.master.template";
            mAddedumMasterTemplateControl.MasterTemplateOperations[MasterTemplateGridControl.enMasterTemplateOperation.Rename] = "reporting.rename.addendum.master.template";
            mAddedumMasterTemplateControl.MasterTemplateOperations[MasterTemplateGridControl.enMasterTemplateOperation.Delete] = "reporting.del.addendum.master.template";

            InitContainer(mPreliminaryMasterTemplateControl);
            // Same setup for the preliminary grid; its panel's visibility follows the HF
            // permission.
            mPreliminaryMasterTemplateControl.MasterTemplateObjType = typeof(REPINFRA.IPreliminaryMasterTemplate);
            mPreliminaryMasterTemplateControl.MasterTemplateOperations[MasterTemplateGridControl.enMasterTemplateOperation.EditProperties] = "reporting.edit.properties.preliminary.master.template";
            mPreliminaryMasterTemplateControl.MasterTemplateOperations[MasterTemplateGridControl.enMasterTemplateOperation.Edit] = "reporting.edit.preliminary.master.template";
            mPreliminaryMasterTemplateControl.MasterTemplateOperations[MasterTemplateGridControl.enMasterTemplateOperation.Rename] = "reporting.rename.preliminary.master.template";
            mPreliminaryMasterTemplateControl.MasterTemplateOperations[MasterTemplateGridControl.enMasterTemplateOperation.Delete] = "reporting.del.preliminary.master.template";
        }

        /// <summary>
        /// initialize MasterTemplateControls
        /// </summary>
        /// <param name="masterTemplateControl"></param>
        private void InitContainer(MasterTemplateGridControl masterTemplateControl)
        {
            // The collection is keyed by the grid's Tag string, so a grid whose Tag is null or
            // repeats another grid's Tag makes Add throw.
            mMasterTemplateControlCollection.Add(masterTemplateControl);
            // All three grids share the same three handlers, and each handler tells the grids
            // apart by the sender argument or by the active grid.
            masterTemplateControl.OnRowClickHandler += new MasterTemplateGridControl.OnRowClicked(MasterTemplateControl_OnRowClickHandler);
            masterTemplateControl.OnRightClickHandler += new MasterTemplateGridControl.OnRightClicked(MasterTemplateControl_OnRightClickHandler);
            masterTemplateControl.OnRowDoubleClickedHandler += new MasterTemplateGridControl.OnRowDoubleClicked(MasterTemplateControl_OnRowDoubleClickedHandler);
        }

        /// <summary>
        /// The Master template tempates container
        /// </summary>
        public MasterTemplateGridControl MasterTemplateControl
        {
            get { return mMasterTemplateControl; }
        }
        /// <summary>
        /// The Addendum template tempates container
        /// </summary>
        public MasterTemplateGridControl AddendumMasterTemplateControl
        {
            get { return mAddedumMasterTemplateControl; }
        }

        /// <summary>
        /// The Preliminary template tempates container
        /// </summary>
        public MasterTemplateGridControl PreliminaryMasterTemplateControl
        {
            get { return mPreliminaryMasterTemplateControl; }
        }

        /// <summary>
        /// Gets or sets the current active master template control
        /// </summary>
        internal MasterTemplateGridControl ActiveMasterTemplateControl
        {
            // Set only through SetActiveControl, which runs on a row click or from the
            // SelectedMasterTemplate setter.
            get { return mActiveMasterTemplateControl; }
            set { mActiveMasterTemplateControl = value; }
        }

        /// <summary>
        /// Gets or sets the active master template name
        /// </summary>
        private string ActiveMasterTemplateName
        {
            get { return mActiveMasterTemplateName; }
            set { mActiveMasterTemplateName = value; }
        }

        /// <summary>
        /// Gets or sets the selected master template
        /// </summary>
        public REPINFRA.IMasterTemplateBase SelectedMasterTemplate
        {
            // Returns the selection of the first grid, in collection order, that has one. If the
            // master and addendum grids both had selections, the master one wins. Returns null
            // when no grid has a selection.
            get
            {
                REPINFRA.IMasterTemplateBase retValue = null;
                foreach (MasterTemplateGridControl ctrl in mMasterTemplateControlCollection)
                {
                    if (ctrl.SelectedMasterTemplate != null)
                    {
                        retValue = ctrl.SelectedMasterTemplate;
                        break;
                    }
                }
                return retValue;
            }
            set
            {
                // Needs a non-null value. GetInterface looks up the grid's interface by its full
                // type name. A matching grid selects the template by name, becomes active and
                // raises the change event, and every other grid is cleared. If the value
                // implements the interfaces of more than one grid, each of those grids selects it,
                // the last match stays active and the event fires once per match.
                foreach (MasterTemplateGridControl ctrl in mMasterTemplateControlCollection)
                {
                    if (value.GetType().GetInterface(ctrl.MasterTemplateObjType.ToString()) != null)
                    {
                        ctrl.SetIsSelected(value.name);
                        SetActiveControl(ctrl, value.name);
                        if (mSelectedMasterTemplateChanged != null)
                            mSelectedMasterTemplateChanged(value.name, ctrl.Text);
                    }
                    else
                        ctrl.ClearSelection();
                }
            }
        }

        /// <summary>
        /// The four menu handlers differ only in the operation they pass. That operation is turned
        /// into a command id from the active grid's table.
        /// </summary>
        void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fireButtonClickEvent(MasterTemplateGridControl.enMasterTemplateOperation.Edit);
        }

        void editPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fireButtonClickEvent(MasterTemplateGridControl.enMasterTemplateOperation.EditProperties);
        }

        void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fireButtonClickEvent(MasterTemplateGridControl.enMasterTemplateOperation.Rename);
        }

        void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fireButtonClickEvent(MasterTemplateGridControl.enMasterTemplateOperation.Delete);
        }

        #region OnRowClick
        /// <summary>
        /// A plain row click only records the grid and name and raises no event.
        /// </summary>
        private void MasterTemplateControl_OnRowClickHandler(MasterTemplateGridControl sender, string masterTemplateName)
        {
            SetActiveControl(sender, masterTemplateName);
        }
        #endregion

        #region OnRightClick
        /// <summary>
        /// ContextMenuStrip.Show(Point) treats the point as screen coordinates.
        /// </summary>
        private void MasterTemplateControl_OnRightClickHandler(Point location)
        {
            contextMenuStrip1.Show(location);
        }
        #endregion

        /// <summary>
        /// A double click does the same as the Edit menu item.
        /// </summary>
        private void MasterTemplateControl_OnRowDoubleClickedHandler()
        {
            fireButtonClickEvent(MasterTemplateGridControl.enMasterTemplateOperation.Edit);
        }

        #region Events
        /// <summary>
        /// Up moves the template one position toward the start (-1), and Down moves it one toward
        /// the end (+1).
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            ChangeMasterTemplateIndex(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            ChangeMasterTemplateIndex(1);
        }
        #endregion

        /// <summary>
        /// Looks up the active template by name in the active grid's container and sends a fixed
        /// reorder command id rather than one from the operation table. The new index is passed on
        /// unclamped: at index 3, Up sends 2, but at index 0 it sends -1. Handlers run
        /// synchronously, so SetFocusRow runs after they have handled the move.
        /// </summary>
        private void ChangeMasterTemplateIndex(int indexChange)
        {
            if (ActiveMasterTemplateControl != null)
            {
                REPINFRA.IMasterTemplateBase templateToMove = (REPINFRA.IMasterTemplateBase)
                    ActiveMasterTemplateControl.MasterTemplateContainer.Find(ActiveMasterTemplateName);

                if (templateToMove != null)
                {
                    int newIndex = templateToMove.Index + indexChange;

                    fireButtonClickEvent(new MasterTemplatesControlChangeIndexEventArgs("reporting.change.master.template.index",
                        templateToMove.name, ActiveMasterTemplateControl.MasterTemplateContainer, newIndex));
                    ActiveMasterTemplateControl.SetFocusRow(templateToMove);
                }
            }
        }
        #region fireButtonClickEvent
        /// <summary>
        /// Reads the active grid's operation table, so a grid must first be made active by a row
        /// click or by the SelectedMasterTemplate setter. The event args carry the command id, the
        /// active template name and the active grid's container.
        /// </summary>
        private void fireButtonClickEvent(MasterTemplateGridControl.enMasterTemplateOperation masterTemplateOperation)
        {
            if (mEventHandler != null)
            {
                string cmdId = ActiveMasterTemplateControl.MasterTemplateOperations[masterTemplateOperation];
                //create the event args
                mEventHandler(this, new TemplatesControlEventArgs(cmdId, ActiveMasterTemplateName,
                    mActiveMasterTemplateControl.MasterTemplateContainer));
            }
        }

        /// <summary>
        /// Used when the caller has already built the args, such as the reorder args with NewIndex.
        /// </summary>
        private void fireButtonClickEvent(TemplatesControlEventArgs eventArgs)
        {
            if (mEventHandler != null)
            {
                mEventHandler(this, eventArgs);
            }
        }
        #endregion

        #region SetActiveControl
        /// <summary>
        /// Name and grid are stored as a pair so that commands always refer to a template within
        /// the grid it came from.
        /// </summary>
        private void SetActiveControl(MasterTemplateGridControl sender, string masterTemplateName)
        {
            ActiveMasterTemplateName = masterTemplateName;
            ActiveMasterTemplateControl = sender;
        }
        #endregion

        #region ClearSelection
        /// <summary>
        /// Clears only grids that have a selection. The active grid and name stay as they were, so
        /// later commands still target them.
        /// </summary>
        internal void ClearSelection()
        {
            foreach (MasterTemplateGridControl ctrl in mMasterTemplateControlCollection)
            {
                if (ctrl.SelectedMasterTemplate != null)
                    ctrl.ClearSelection();
            }
        }
        #endregion

        /// <summary>
        /// The second argument receives the selected grid's localized Text, not a type name.
        /// </summary>
        public delegate void SelectedMasterTemplateChanged(string masterTemplateName, string masterTemplateType);

        /// <summary>
        /// Keyed collection that finds a grid by its Tag string.
        /// </summary>
        public class MasterTemplateControlCollection : KeyedCollection<string, MasterTemplateGridControl>
        {
            protected override string GetKeyForItem(MasterTemplateGridControl item)
            {
                // Calls ToString on Tag, so every added grid needs a non-null Tag.
                return item.Tag.ToString();
            }
        }

        /// <summary>
        /// Reorder event args that add the target index to the command id, template name and
        /// container.
        /// </summary>
        public class MasterTemplatesControlChangeIndexEventArgs : TemplatesControlEventArgs
        {
            private int m_newIndex;

            public MasterTemplatesControlChangeIndexEventArgs(string cmdId, string _templateName, REPINFRA.ITemplateContainerBase _templateContainer, int _newIndex)
                : base(cmdId, _templateName, _templateContainer)
            {
                m_newIndex = _newIndex;
            }

            /// <summary>
            /// The target index as computed by ChangeMasterTemplateIndex; it can fall outside the
            /// container's range.
            /// </summary>
            public int NewIndex { get { return m_newIndex; } }

        }
    }
}
