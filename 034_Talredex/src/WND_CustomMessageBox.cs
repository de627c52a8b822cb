using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WNDM;
using System.Drawing;
using LNGM;
using System.Diagnostics;

namespace Talredex
{
    /// <summary>
    /// A windows form message box that allows a custom layout, by fitting a TableLayoutPanel inside
    /// a normal message box.
    /// Allows adding any number of buttons/text (these buttons also act as 'anchor points' for other controls).
    /// If only buttons and text are required, it is recommended to use the builtin
    /// System.Windows.Forms.MessageBox class.
    /// </summary>
    public class WND_CustomMessageBox : WND_BaseMultiMon
    {
        /// <summary>
        /// Defines which button combination to display in the message box.
        /// </summary>
        public enum MessageBoxButtons
        {
            /// <summary>
            /// No buttons will be automatically added.
            /// </summary>
            UNDEFINED,
            /// <summary>
            /// One button "OK"
            /// </summary>
            OK,
            /// <summary>
            /// Two buttons "OK", "Cancel"
            /// </summary>
            OKCancel,
            /// <summary>
            /// Three buttons "Abort", "Retry", "Ignore"
            /// </summary>
            AbortRetryIgnore,
            /// <summary>
            /// Three buttons "Yes", "No", "Cancel"
            /// </summary>
            YesNoCancel,
            /// <summary>
            /// Two buttons "Yes", "No"
            /// </summary>
            YesNo,
            /// <summary>
            /// Two buttons "Retry", "Cancel"
            /// </summary>
            RetryCancel
        }
        /// <summary>
        /// Defines which possible values are returned when closing a message box.
        /// </summary>
        /// <remarks>Opposed to the standard system message box, there is no differentiation of success/failure states
        /// of buttons apart from the button pressed <see cref="GetButtonClickedPosition"/>.</remarks>
        public enum MessageBoxResult
        {
            /// <summary>
            /// Undefined/progam error.
            /// </summary>
            UNDEFINED,
            /// <summary>
            /// No button pressed (e.g. dialog was force-closed).
            /// </summary>
            None,
            /// <summary>
            /// User button "OK"
            /// </summary>
            OK,
            /// <summary>
            /// User button "Cancel"
            /// </summary>
            Cancel,
            /// <summary>
            /// User button "Abort"
            /// </summary>
            Abort,
            /// <summary>
            /// User button "Retry"
            /// </summary>
            Retry,
            /// <summary>
            /// User button "Ignore"
            /// </summary>
            Ignore,
            /// <summary>
            /// User button "Yes"
            /// </summary>
            Yes,
            /// <summary>
            /// User button "No"
            /// </summary>
            No,
            /// <summary>
            /// User made up button's (<see cref="AddButton(int, string)"/>) result <see cref="GetButtonClickedPosition"/>
            /// </summary>
            Custom
        };
        /// <summary>
        /// The inner table holds labels and inputs in row 0 of the outer table; the buttons table
        /// sits in row 1 below it.
        /// </summary>
        private TableLayoutPanel m_innerTableLayout;
        private TableLayoutPanel m_buttonsTableLayout;
        /// <summary>
        /// Column of the clicked button, or -1 until a button is clicked. Stays -1 if the form is
        /// closed another way.
        /// </summary>
        private int m_iButtonClickedPosition;
        /// <summary>
        /// Maps a button column to its result. Only the preset button combinations fill it, so a
        /// button added through AddButton alone gives Custom.
        /// </summary>
        private Dictionary<int, MessageBoxResult> m_buttonToResultMap;
        /// <summary>
        /// One counter is shared by text and numeric inputs, so a handle is unique across both
        /// dictionaries. For example, a numeric input then a text input get handles 0 and 1.
        /// </summary>
        private int m_iNextInputHandle;
        private Dictionary<int, TextBox> m_InputHandles;
        private Dictionary<int, NumericUpDown> m_numericInputHandles;
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel outerTableLayout;

        /// <summary>
        /// Default Constructor.
        /// Constructs a Wnd_CustomMessageBox with no initial Title and no default buttons or input fields.
        /// </summary>
        public WND_CustomMessageBox() : base(true)
        {
            InitializeComponent();
            m_iButtonClickedPosition = -1;
            m_iNextInputHandle = 0;

            m_innerTableLayout = new TableLayoutPanel();
            m_buttonsTableLayout = new TableLayoutPanel();
            m_buttonToResultMap = new Dictionary<int, MessageBoxResult>();
            m_InputHandles = new Dictionary<int, TextBox>();
            m_numericInputHandles = new Dictionary<int, NumericUpDown>();

            m_innerTableLayout.AutoSize = true;
            m_innerTableLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_innerTableLayout.Dock = DockStyle.Fill;
            m_innerTableLayout.Anchor = AnchorStyles.None;
            m_buttonsTableLayout.AutoSize = true;
            m_buttonsTableLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_buttonsTableLayout.Dock = DockStyle.Fill;
            m_buttonsTableLayout.Anchor = AnchorStyles.None;

            // The inner tables must be placed in the outer table created by InitializeComponent,
            // so this has to come after that call.
            outerTableLayout.Controls.Add(m_innerTableLayout, 0, 0);
            outerTableLayout.Controls.Add(m_buttonsTableLayout, 0, 1);

            // The form grows and shrinks to fit whatever controls are added later, starting from
            // the 300x30 minimum size.
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }


        /// <summary>
        /// Constructs a Wnd_CustomMessageBox with an initial title, but no buttons.
        /// </summary>
        /// <param name="sTitle">The initial title of the message box.</param>
        public WND_CustomMessageBox(string sTitle) : this()
        {
            this.Text = sTitle;
            this.TitleText = sTitle;
        }
        /// <summary>
        /// Constructs a Wnd_CustomMessageBox with an initial title and buttons, but no text.
        /// </summary>
        /// <param name="sTitle">The initial title of the message box.</param>
        /// <param name="oMessageBoxButtons">Which button combination to display in the message box.</param>
        public WND_CustomMessageBox(string sTitle, MessageBoxButtons oMessageBoxButtons) : this(sTitle)
        {
            // A button's column doubles as its result key. The map entries must use the same
            // column numbers as the AddButton calls or the result will be wrong.
            switch(oMessageBoxButtons)
            {
                case MessageBoxButtons.OK:
                    AddButton(0, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_OK"));
                    m_buttonToResultMap[0] = MessageBoxResult.OK;
                    break;
                case MessageBoxButtons.OKCancel:
                    AddButton(0, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_OK"));
                    AddButton(1, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_CANCEL"));
                    m_buttonToResultMap[0] = MessageBoxResult.OK;
                    m_buttonToResultMap[1] = MessageBoxResult.Cancel;
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    AddButton(0, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_ABORT"));
                    AddButton(1, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_RETRY"));
                    AddButton(2, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_IGNORE"));
                    m_buttonToResultMap[0] = MessageBoxResult.Abort;
                    m_buttonToResultMap[1] = MessageBoxResult.Retry;
                    m_buttonToResultMap[2] = MessageBoxResult.Ignore;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    AddButton(0, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_YES"));
                    AddButton(1, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_NO"));
                    AddButton(2, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_CANCEL"));
                    m_buttonToResultMap[0] = MessageBoxResult.Yes;
                    m_buttonToResultMap[1] = MessageBoxResult.No;
                    m_buttonToResultMap[2] = MessageBoxResult.Cancel;
                    break;
                case MessageBoxButtons.YesNo:
                    AddButton(0, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_YES"));
                    AddButton(1, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_NO"));
                    m_buttonToResultMap[0] = MessageBoxResult.Yes;
                    m_buttonToResultMap[1] = MessageBoxResult.No;
                    break;
                case MessageBoxButtons.RetryCancel:
                    AddButton(0, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_RETRY"));
                    AddButton(1, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_CANCEL"));
                    m_buttonToResultMap[0] = MessageBoxResult.Retry;
                    m_buttonToResultMap[1] = MessageBoxResult.Cancel;
                    break;
                // UNDEFINED adds no buttons. The caller must add buttons itself, or the dialog can
                // only be closed without a result.
                default:
                    break;
            }
        }
        /// <summary>
        /// Constructs a Wnd_CustomMessageBox with an initial title, buttons and a label.
        /// </summary>
        /// <param name="sTitle">The initial title of the message box.</param>
        /// <param name="sText">The initial text to display in the center position.</param>
        /// <param name="oMessageBoxButtons">Which button combination to display in the message box.</param>
        public WND_CustomMessageBox(string sTitle, string sText, MessageBoxButtons oMessageBoxButtons = MessageBoxButtons.OK) : this(sTitle, oMessageBoxButtons)
        {
            // The text goes into cell 0,0 of the inner table. A later control added at 0,0
            // replaces it.
            AddLabel(0,0, sText, AnchorStyles.None, 1, 1);
        }

        /// <summary>
        /// Hides Form.Show with an empty body, so a non-modal show displays nothing. Use
        /// ShowDialog.
        /// </summary>
        public new void Show()
        {

        }

        /// <summary>
        /// Displays a modal screen. Use the return value and <see cref="GetButtonClickedPosition"/> to determine which user button was pressed.
        /// </summary>
        /// <returns><see cref="MessageBoxResult"/> The result type as determined by which button the user clicked.</returns>
        public new MessageBoxResult ShowDialog()
        {
            // The DialogResult from the base call is ignored. The result comes only from the
            // clicked button's column.
            base.ShowDialog();
            return GetMessageBoxResult();
        }
        /// <summary>
        /// Displays a modal screen. Use the return value and <see cref="GetButtonClickedPosition"/> to determine which user button was pressed.
        /// </summary>
        /// <param name="owner">The IWin32Window the dialog will show on top of.</param>
        /// <returns><see cref="MessageBoxResult"/> The result type as determined by which button the user clicked.</returns>
        public new MessageBoxResult ShowDialog(IWin32Window owner)
        {
            base.ShowDialog(owner);
            return GetMessageBoxResult();
        }

        /// <summary>
        /// Returns the result of pressing a button to close the screen.
        /// </summary>
        /// <returns><see cref="MessageBoxResult"/> The result type as determined by which button the user clicked.</returns>
        /// <seealso cref="GetButtonClickedPosition"/>
        public MessageBoxResult GetMessageBoxResult()
        {
            MessageBoxResult resultValue;
            // No button was clicked (position -1), e.g. the dialog was closed from the title bar.
            if (m_iButtonClickedPosition < 0)
            {
                return MessageBoxResult.None;
            }
            if (m_buttonToResultMap.TryGetValue(m_iButtonClickedPosition, out resultValue))
            {
                return resultValue;
            }
            // Returned for custom buttons that have no map entry.
            return MessageBoxResult.Custom;
        }

        /// <summary>
        /// Adds the control to a TableLayoutPanel, if there was another control on that position, it is replaced.
        /// </summary>
        /// <param name="tlPanel">TableLayoutPanel, can be null, in which case nothing happens.</param>
        /// <param name="control">Control to add, can be any System.Windows.Forms.Control.</param>
        /// <param name="iCol">Position of column.</param>
        /// <param name="iRow">Position of row.</param>
        /// <param name="colspan">How many columns the control should span.</param>
        /// <param name="rowspan">How many rows the control should span.</param>
        private void add_control(TableLayoutPanel tlPanel, Control control, int iCol, int iRow, int colspan = 1, int rowspan = 1)
        {
            if (tlPanel == null) return;

            // A cell holds one control: adding at an occupied position removes the old control
            // first. A spanned control is only found from its top-left cell.
            Control existingControl = tlPanel.GetControlFromPosition(iCol, iRow);
            if (existingControl != null)
                tlPanel.Controls.Remove(existingControl);

            tlPanel.Controls.Add(control, iCol, iRow);
            // A span of 1 or less leaves the default span unchanged.
            if (colspan > 1) tlPanel.SetColumnSpan(control, colspan);
            if (rowspan > 1) tlPanel.SetRowSpan(control, rowspan);
        }

        /// <summary>
        /// Adds a label at the speciied position. This can also be used to anchor other controls.
        /// </summary>
        /// <param name="iCol">Position of column.</param>
        /// <param name="iRow">Position of row.</param>
        /// <param name="sText">Text to display.</param>
        /// <param name="anchor">Windows.Forms.AnchorStyles for the panel, e.g. center.</param>
        /// <param name="colspan">How many columns the control should span.</param>
        /// <param name="rowspan">How many rows the control should span.</param>
        public void AddLabel(int iCol, int iRow, string sText, AnchorStyles anchor = AnchorStyles.None, int colspan = 1, int rowspan = 1)
        {
            Label txt = new Label();
            txt.Text = sText;
            txt.Anchor = anchor;
            txt.AutoSize = true;
            add_control(m_innerTableLayout, txt, iCol, iRow, colspan, rowspan);
        }

        /// <summary>
        /// Adds a number input (spin box).
        /// </summary>
        /// <param name="iCol">Position of column.</param>
        /// <param name="iRow">Position of row.</param>
        /// <param name="defaultVal">Default value to set.</param>
        /// <param name="step">Step size for the spinbox - scroll wheel and up/down keys.</param>
        /// <param name="colspan">How many columns the control should span.</param>
        /// <param name="rowspan">How many rows the control should span.</param>
        /// <param name="minValue">Minimum accepted value.</param>
        /// <param name="maxValue">Maximum accepted value.</param>
        /// <returns>An unsigned integer that can be used to retrieve the value an input has currently. Returns -1 if an error occurred.</returns>
        public int AddNumericInput(int iCol, int iRow, double defaultVal,
            double step, int colspan = 1, int rowspan = 1, double minValue = 0.0, double maxValue = 10000000000.0)
        {
            int iHandle = -1;
            NumericUpDown numupdown = new NumericUpDown();
            try
            {
                // Reversed bounds are swapped rather than rejected. For example, min 10 and max 2
                // become 2 and 10.
                if (minValue > maxValue)
                {
                    double dSwapValue = minValue;
                    minValue = maxValue;
                    maxValue = dSwapValue;
                }
                // Casting a double outside the decimal range, or NaN, throws OverflowException,
                // which is caught below and gives -1.
                numupdown.Minimum = (decimal)minValue;
                numupdown.Maximum = (decimal)maxValue;
                // The default is clamped into the range before Value is set. Setting Value outside
                // Minimum and Maximum would throw.
                if (defaultVal < minValue)
                    defaultVal = minValue;
                if (defaultVal > maxValue)
                    defaultVal = maxValue;

                numupdown.Value = (decimal)defaultVal;
                numupdown.Increment = (decimal)step;
                // Note: Winforms controls are really weird.
                // The NumericUpDownControl does not really provide a method to set amount of decimal places displayed.
                // By far the easiest way to set it is, to use the amount of decimal places of the 'increment' member.
                // To get that value, we need to convert the decimal.GetBits export into a byte array, in this
                // byte field, the 3rd value contains the "reasoned" decimal value. So we get increment properties,
                // get them as byte array, get the 3rd value and apply it to Decimal Places...
                numupdown.DecimalPlaces = (int)System.BitConverter.GetBytes(decimal.GetBits(numupdown.Increment)[3])[2];
                // The handle is only taken after every setting has succeeded, so a failed call
                // does not use up a handle number.
                iHandle = m_iNextInputHandle;
                m_numericInputHandles[iHandle] = numupdown;
                m_iNextInputHandle++;
            }
            catch (OverflowException)
            {
                Debug.WriteLine("Overflow Exception occured, out of range");
                return -1;
            }
            catch (ArgumentOutOfRangeException)
            {
                Debug.WriteLine("ArgumentOutOfRangeException, increments byte array not correct size");
                return -1;
            }
                
            // The control is placed outside the try block, so a failed numeric input is never
            // added to the layout.
            add_control(m_innerTableLayout, numupdown, iCol, iRow, colspan, rowspan);
            return iHandle;
        }
        /// <summary>
        /// Adds a custom multi-line input box (text box).
        /// </summary>
        /// <param name="iCol">Position of column.</param>
        /// <param name="iRow">Position of row.</param>
        /// <param name="colspan">How many columns the control should span.</param>
        /// <param name="rowspan">How many rows the control should span.</param>
        public int AddMultiLineInput(int iCol, int iRow, int colspan = 1, int rowspan = 1)
        {
            // Returns a handle for TryGetTextInput. Text boxes are kept separate from numeric
            // inputs, so each getter only finds its own kind.
            int iHandle = m_iNextInputHandle;
            m_iNextInputHandle++;
            TextBox textBox = new TextBox();
            textBox.Multiline = true;
            m_InputHandles[iHandle] = textBox;
            add_control(m_innerTableLayout, textBox, iCol, iRow, colspan, rowspan);
            return iHandle;
        }

        /// <summary>
        /// Manually add a user button.
        /// </summary>
        /// <param name="iCol">Column of table to add button to.</param>
        /// <param name="sButtonText">Display text for the button.</param>
        public void AddButton(int iCol, string sButtonText)
        {
            Button btn = new Button();
            btn.Text = sButtonText;
            btn.Click += new EventHandler(button_Click);
            // Buttons always go in row 0. Their column is what GetButtonClickedPosition later
            // reports.
            add_control(m_buttonsTableLayout, btn, iCol, 0);
        }

        /// <summary>
        /// Query which button the user selected.
        /// </summary>
        /// <returns>Returns -1 if window closed without user interaction, Column number of the button clicked otherwise.</returns>
        public int GetButtonClickedPosition()
        {
            return m_iButtonClickedPosition;
        }
        /// <summary>
        /// Event Handler for user button clicked event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Click(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null) return;
            try
            {
                // The position must be recorded before Close, because ShowDialog reads it as soon
                // as the modal loop ends.
                m_iButtonClickedPosition = m_buttonsTableLayout.GetColumn(ctrl);
                Close();
            }
            catch(ArgumentNullException)
            {
                Debug.WriteLine("ArgumentNullException, Invalid parameters ?");
            }
            catch(NotSupportedException)
            {
                Debug.WriteLine("NotSupportedException, Control not in TableLayoutPanel");
            }
            
        }

        /// <summary>
        /// Retrieve an integer value from a specific input.
        /// </summary>
        /// <param name="handle">Input handle to query.</param>
        /// <param name="dUserInput">Value to receive the inputs current value.</param>
        /// <returns>False if handle is invalid, true otherwise.</returns>
        public bool TryGetNumericInput(int handle, out double dUserInput)
        {
            // An empty displayed text counts as no input, even though Value still holds a number.
            // NaN is returned in that case.
            if (!m_numericInputHandles.ContainsKey(handle) || m_numericInputHandles[handle].Text == "")
            {
                dUserInput = Double.NaN;
                return false;
            }
            dUserInput = (double)m_numericInputHandles[handle].Value;
            return true;
        }
        /// <summary>
        /// Retrieve a string value from a specific input.
        /// </summary>
        /// <param name="handle">Input handle to query.</param>
        /// <param name="sUserInput">Value to receive the inputs current value.</param>
        /// <returns>False if handle is invalid, true otherwise.</returns>
        public bool TryGetTextInput(int handle, out string sUserInput)
        {
            if (!m_InputHandles.ContainsKey(handle))
            {
                sUserInput = "";
                return false;
            }
            // The text is readable after the dialog has closed, for as long as the form is not
            // disposed.
            sUserInput = m_InputHandles[handle].Text;
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.outerTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // outerTableLayout
            // 
            this.outerTableLayout.AutoScroll = true;
            this.outerTableLayout.AutoSize = true;
            this.outerTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.outerTableLayout.ColumnCount = 1;
            this.outerTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.outerTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outerTableLayout.Location = new System.Drawing.Point(0, 0);
            this.outerTableLayout.Name = "outerTableLayout";
            this.outerTableLayout.RowCount = 2;
            this.outerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.outerTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.outerTableLayout.Size = new System.Drawing.Size(284, 262);
            this.outerTableLayout.TabIndex = 0;
            // 
            // WND_CustomMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.outerTableLayout);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 30);
            this.Name = "WND_CustomMessageBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
