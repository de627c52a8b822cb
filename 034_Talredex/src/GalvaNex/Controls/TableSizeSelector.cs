/*
 * A button that opens a table-size drop-down when clicked and closes it on the next click. It
 * copies its display settings into the drop-down and raises the drop-down's size events as its
 * own. The settings live in the fields below. Each setter writes its field and, while a drop-down
 * is open, also pushes the value into it, so a change reaches both the current pop-up and the next
 * one. TableSize is reset to 0x0 when a drop-down opens. After that it is updated from the
 * drop-down's change and OK events, and from the drop-down itself when it closes. The
 * TableSizeSelectorDropDown field also serves as the open/closed state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalvaNex.Controls
{
	public class TableSizeSelector : System.Windows.Forms.Button
	{
        /// <summary>
        /// Raised with the drop-down's own event args whenever it reports a new size. TableSize has
        /// already been updated by the time handlers run.
        /// </summary>
        public event TableSizeChangedEventHandler TableSizeChanged;
        public event TableSizeSelectedOKEventHandler TableSizeSelectedOK;
        /// <summary>
        /// Raised when the drop-down reports cancel. This path leaves TableSize alone, so it keeps
        /// whatever the last change event set.
        /// </summary>
        public event TableSizeSelectedCancelEventHandler TableSizeSelectedCancel;

        /// <summary>
        /// The three On* methods raise their event only when it has subscribers. Derived classes
        /// can override them to act around the handlers.
        /// </summary>
        protected virtual void OnTableSizeChanged(TableSizeEventArgs e)
        {
            if (TableSizeChanged != null)
                TableSizeChanged(this, e);
        }

        protected virtual void OnTableSizeSelectedOK(TableSizeEventArgs e)
        {
            if (TableSizeSelectedOK != null)
                TableSizeSelectedOK(this, e);
        }

        protected virtual void OnTableSizeSelectedCancel(EventArgs e)
        {
            if (TableSizeSelectedCancel != null)
                TableSizeSelectedCancel(this, e);
        }

        /// <summary>
        /// Cached settings that outlast each pop-up. A drop-down is built fresh in OnClick and
        /// receives these values at that point.
        /// </summary>
        private int cellSpacing = 4;
        private int displayCellSize = 20;
        private Size displaySize = new Size(4, 4);
        private Size tableSize = new Size(0, 0);
        private Size maxTableSize = new Size(0, 0);
        private Color selectedRectColor = SystemColors.Highlight;
        private Color textColor = SystemColors.WindowText;
        private Color outlineRectColor = SystemColors.WindowText;
        /// <summary>
        /// Non-null while a pop-up created by OnClick is live. OnClick and the Closed handler set
        /// it back to null, and every setter checks it before forwarding a value.
        /// </summary>
        private TableSizeSelectorDropDown TableSizeSelectorDropDown;
		private System.ComponentModel.Container components = null;

		public TableSizeSelector()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		}
		#endregion

        #region Dispose Override
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

		#region Overrides

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            //We're playing a little trick here with the TableSizeSelectorDropDown
            //so if casting fails and it's NULL, then we entered this function
            //because the form is closing (the DropDown lost focus) after the
            //user clicked in the button
            if (TableSizeSelectorDropDown != null)
            {
                // A click while the pop-up exists closes it: the pop-up is disposed and the field
                // cleared, so the next click builds a new one.
                TableSizeSelectorDropDown.Dispose();
                TableSizeSelectorDropDown = null;
            }
            else
            {
                // The drop-down receives this button. Its handlers are attached before Show, so
                // the pop-up's events are wired from the moment it appears.
                TableSizeSelectorDropDown = new TableSizeSelectorDropDown(this);

                TableSizeSelectorDropDown.Closed += new EventHandler(TableSizeSelectorDropDown_Closed);
                TableSizeSelectorDropDown.TableSizeChanged += new TableSizeChangedEventHandler(TableSizeSelectorDropDown_TableSizeChanged);
                TableSizeSelectorDropDown.TableSizeSelectedOK += new TableSizeSelectedOKEventHandler(TableSizeSelectorDropDown_TableSizeSelectedOK);
                TableSizeSelectorDropDown.TableSizeSelectedCancel += new TableSizeSelectedCancelEventHandler(TableSizeSelectorDropDown_TableSizeSelectedCancel);

                // Each pop-up starts with no selection. TableSize reads 0x0 until the drop-down
                // reports a size or closes.
                tableSize.Height = tableSize.Width = 0;

                // Every cached setting is copied, because the drop-down is created anew on each
                // open and has seen none of the values set while it was closed.
                TableSizeSelectorDropDown.CellSpacing = cellSpacing;
                TableSizeSelectorDropDown.DisplayCellSize = displayCellSize;
                TableSizeSelectorDropDown.DisplaySize = displaySize;
                TableSizeSelectorDropDown.MaxTableSize = maxTableSize;
                TableSizeSelectorDropDown.SelectedRectColor = selectedRectColor;
                TableSizeSelectorDropDown.TextColor = textColor;
                TableSizeSelectorDropDown.OutlineRectColor = outlineRectColor;

                TableSizeSelectorDropDown.Show();
            }
        }

		#endregion

		#region Properties

        public int CellSpacing
        {
            get { return cellSpacing; }
            set
            {
                cellSpacing = value;
                if (TableSizeSelectorDropDown != null)
                    TableSizeSelectorDropDown.CellSpacing = value;
            }
        }

		public int DisplayCellSize
		{
            get { return displayCellSize; }
            set
            {
                displayCellSize = value;
                if (TableSizeSelectorDropDown != null)
                    TableSizeSelectorDropDown.DisplayCellSize = value;
            }
		}

        public Size DisplaySize
        {
            get
            {
                // While a pop-up is open, the drop-down's value is returned instead of the cached
                // one. That value is never copied back into displaySize, so after closing the
                // getter returns the last value set here.
                if (TableSizeSelectorDropDown == null)
                    return displaySize;
                return TableSizeSelectorDropDown.DisplaySize;
            }
            set
            {
                displaySize = value;
                if (TableSizeSelectorDropDown != null)
                    TableSizeSelectorDropDown.DisplaySize = value;
            }
        }

        public Size TableSize
        {
            // Read-only. It is set by the drop-down's change and OK events and by the drop-down's
            // value at close, and reset to 0x0 on each open.
            get
            {
                return tableSize;
            }
        }

        public Size MaxTableSize
        {
            get
            {
                return maxTableSize;
            }
            set
            {
                maxTableSize = value;
                if (TableSizeSelectorDropDown != null)
                    TableSizeSelectorDropDown.MaxTableSize = value;
            }
        }

        public Color SelectedRectColor
        {
            get
            {
                return selectedRectColor;
            }
            set
            {
                selectedRectColor = value;
                if (TableSizeSelectorDropDown != null)
                    TableSizeSelectorDropDown.SelectedRectColor = value;
            }
        }

        public Color TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                textColor = value;
                if (TableSizeSelectorDropDown != null)
                    TableSizeSelectorDropDown.TextColor = value;
            }
        }

        public Color OutlineRectColor
        {
            get
            {
                return outlineRectColor;
            }
            set
            {
                outlineRectColor = value;
                if (TableSizeSelectorDropDown != null)
                    TableSizeSelectorDropDown.OutlineRectColor = value;
            }
        }

		#endregion

        #region Child Events
        private void TableSizeSelectorDropDown_Closed(object sender, EventArgs e)
        {
            //We're playing a little trick here with the TableSizeSelectorDropDown
            //so if casting fails and it's NULL, then we entered this function
            //because the user selected a size, so we're not corrupting the event route
            if (TableSizeSelectorDropDown != null)
            {
                // Takes the drop-down's final size before dropping the reference. Clearing the
                // field makes the next OnClick open a new pop-up instead of treating the click as
                // a close.
                tableSize = TableSizeSelectorDropDown.TableSize;
                TableSizeSelectorDropDown = null;
            }
        }

        private void TableSizeSelectorDropDown_TableSizeChanged(object sender, TableSizeEventArgs e)
        {
            tableSize = e.NewTableSize;
            OnTableSizeChanged(e);
        }

        private void TableSizeSelectorDropDown_TableSizeSelectedOK(object sender, TableSizeEventArgs e)
        {
            // The confirmed size is stored before the event is raised, so subscribers reading
            // TableSize see the chosen value.
            tableSize = e.NewTableSize;
            OnTableSizeSelectedOK(e);
        }

        private void TableSizeSelectorDropDown_TableSizeSelectedCancel(object sender, EventArgs e)
        {
            // Cancel is only relayed; no stored value changes.
            OnTableSizeSelectedCancel(e);
        }
        #endregion
    }
}
