using System;
using System.Windows.Forms;
using System.Drawing;
using UILib;
using UPLib;
using AWINLib;
using Microsoft.Win32;
using System.Security.Permissions;
using System.Security;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using System.Diagnostics;
using FullViewer.Logging.Abstractions;
using FullViewer.Logging.Implementations;
using Qualerex.Infra.LogMinfra.Replacement;

namespace Talredex
{
	#region  NetworkConfigDataObj class
	/// <summary>
	/// Pairs a description with an integer value so the two can travel together, for example as a
	/// list item.
	/// </summary>
	public class NetworkConfigDataObj
	{
		private string mDescription;
		private int mVal;

		public NetworkConfigDataObj(string desc, int val)
		{
			this.mDescription = desc;
			this.mVal = val;
		}
		public string Description
		{
			set
			{
				mDescription = value;
			}
			get
			{
				return mDescription;
			}
		}
		public int Val
		{
			set
			{
				mVal = value;
			}
			get
			{
				return mVal;
			}
		}
	}
	#endregion
	
    #region WND_UPNotificationClass class
    /// <summary>
    /// Notification sink that turns a message id into a localized informational message box with a
    /// single OK button.
    /// </summary>
    public class WND_UPNotificationClass : UP_INotification
    {
        #region UP_INotification methods

        // methods
        public int Notify(int msgID)
        {
            UI_UIClass uiObj = new UI_UIClass();
            // Passed by ref, so it carries the requested button type in and the pressed button
            // out; the caller receives the pressed button.
            int nBtn = (int)UILib.MSG_TYPES.MSGT_OK;
            uiObj.LngMessageBox(msgID, (int)UILib.MSG_ICONS.MSGI_INFORMATION, (UILib.SEVERITY_LEVEL_TYPE)0, ref nBtn);
            return nBtn;
        }

        #endregion
    }
    #endregion

    #region WND_MessageBox

    /// <summary>
    /// Dialog with up to three buttons, either a standard set chosen by MessageBoxButtons or
    /// caller-supplied custom captions, placed on a chosen monitor and position.
    /// </summary>
    public class WND_MessageBox : WND_BaseMultiMon
    {
        #region MessageboxButtons & MessageBoxResult enum

        public enum MessageBoxButtons
        {
            UNDEFINED = 0,
            OK = 1,
            OKCancel = 2,
            AbortRetryIgnore = 3,
            YesNoCancel = 4,
            YesNo = 5,
            RetryCancel = 6
        };

        public enum MessageBoxResult
        {
            UNDEFINED = 0,
            None = 1,
            OK = 2,
            Cancel = 3,
            Abort = 4,
            Retry = 5,
            Ignore = 6,
            Yes = 7,
            No = 8,
            /// <summary>
            /// FirstButton to ThirdButton are returned only when custom buttons are set; the named
            /// results come from the standard sets.
            /// </summary>
            FirstButton = 9,
            SecondButton = 10,
            ThirdButton = 11
        };

        #endregion                    Enums

        #region Define Local variables

        /// <summary>
        /// Horizontal gap in pixels between adjacent buttons, used when centering them.
        /// </summary>
        private int SPACE = 25;
        protected string m_sTitle = "";
        protected string m_sText = "";
        /// <summary>
        /// Set either by the custom button overloads or by set_buttons for the standard sets;
        /// align_buttons and the visibility checks rely on it being 1 to 3.
        /// </summary>
        protected int m_iNumberOfButtons; // It's maximum is 3
        protected bool m_bIsCustomButtons = false;

        protected string m_sButton1Text = "";
        protected string m_sButton2Text = "";
        protected string m_sButton3Text = "";
        private const string ICON_INFO = "msg.alert.info.png";
        protected MessageBoxResult m_oMessageBoxResult = MessageBoxResult.None;
        protected MessageBoxButtons m_oMessageBoxButtons = MessageBoxButtons.OK;
        protected System.Windows.Forms.Label labelText;
        protected System.Windows.Forms.Button button1;
        protected System.Windows.Forms.Button button2;
        protected System.Windows.Forms.Button button3;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.Panel panel1;
        protected DevComponents.DotNetBar.Controls.ReflectionImage m_Image;
        protected static long m_lRes;
        protected UI_Position m_ePosition = UILib.UI_Position.UI_POSITION_CENTER;
        protected UILib.UI_SpecialMonitors m_eMonitor = UILib.UI_SpecialMonitors.UI_SPECIAL_MONITOR_PRIMARY;

        #endregion

        #region Constructor methods

        public WND_MessageBox()
            : base(true)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Allows creating of a "MessageBox" 
        /// </summary>
        /// <param name="sTitle"></param>
        public WND_MessageBox(string sTitle)
            : this()
        {
			m_sTitle = sTitle;
        }

        /// <summary>
        /// Allows creating of a "MessageBox" 
        /// </summary>
        /// <param name="sTitle"></param>
        /// <param name="sText"></param>
        public WND_MessageBox(string sTitle, string sText)
            : this(sTitle)
        {
            m_sText = sText;
        }

        /// <summary>
        /// Allows creating of a Information "MessageBox" 
        /// </summary>
        /// <param name="sTitle"></param>
        /// <param name="sText"></param>
        public WND_MessageBox(string sTitle, string sText, MessageBoxButtons oMessageBoxButtons)
            : this(sTitle, sText)
        {
            m_oMessageBoxButtons = oMessageBoxButtons;
        }

        /// <summary>
        /// Allows creating of a Information "MessageBox" 
        /// </summary>
        /// <param name="sTitle"></param>
        /// <param name="sText"></param>
        public WND_MessageBox(string sTitle, string sText, MessageBoxButtons oMessageBoxButtons, UI_Position ePosition)
            : this(sTitle, sText, oMessageBoxButtons)
        {
            m_ePosition = ePosition;
        }

        #endregion

        /// <summary>
        /// Set messageBox buttons
        /// </summary>
        private void set_buttons()
        {
            Log.Info(PackageID.WND,  String.Format("Setting message box buttons. m_iNumberOfCustomButtons = {0} , m_oMessageBoxButtons = {1} .\n", m_iNumberOfButtons.ToString(), m_oMessageBoxButtons.ToString())
);

            if (m_bIsCustomButtons)
            {
                button1.Visible = true;
                if (m_iNumberOfButtons > 1)
                    button2.Visible = true;
                if (m_iNumberOfButtons > 2)
                    button3.Visible = true;
            }

            else
            {
                // Available buttons handling
                switch (m_oMessageBoxButtons)
                {
                    case MessageBoxButtons.AbortRetryIgnore:
                        m_iNumberOfButtons = 3;
                        m_sButton1Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_ABORT");
                        m_sButton2Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_RETRY");
                        m_sButton3Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_IGNORE");
                        button1.Visible = true;
                        button2.Visible = true;
                        button3.Visible = true;
                        break;

                    case MessageBoxButtons.OK:
                        m_iNumberOfButtons = 1;
                        m_sButton1Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_OK");
                        button1.Visible = true;
                        break;

                    case MessageBoxButtons.OKCancel:
                        m_iNumberOfButtons = 2;
                        m_sButton1Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_OK");
                        m_sButton2Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
                        button1.Visible = true;
                        button2.Visible = true;
                        break;

                    case MessageBoxButtons.RetryCancel:
                        m_iNumberOfButtons = 2;
                        // This caption is a literal string, unlike the other captions, which come
                        // from the language resources.
                        m_sButton1Text = "Retry";
                        m_sButton2Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
                        button1.Visible = true;
                        button2.Visible = true;
                        break;

                    case MessageBoxButtons.YesNoCancel:
                        m_iNumberOfButtons = 3;
                        m_sButton1Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_YES");
                        m_sButton2Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_NO");
                        m_sButton3Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
                        button1.Visible = true;
                        button2.Visible = true;
                        button3.Visible = true;
                        break;

                    case MessageBoxButtons.YesNo:
                        m_iNumberOfButtons = 2;
                        m_sButton1Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_YES");
                        m_sButton2Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_NO");
                        button1.Visible = true;
                        button2.Visible = true;
                        break;
                }

            }

            // All three buttons get a caption, including hidden ones, which just receive an empty
            // string.
            button1.Text = m_sButton1Text;
            button2.Text = m_sButton2Text; ;
            button3.Text = m_sButton3Text;
        }

        /// <summary>
        /// Centers the visible buttons in the panel's column. It uses the width of button1 for all
        /// three, so the buttons are assumed to be the same width. Example: a 415 px column with
        /// three 120 px buttons gives (415 - (360 + 50)) / 2 = 2.
        /// </summary>
        protected void align_buttons() 
        {
            int buttonWidth = button1.Size.Width;
            int column = tableLayoutPanel1.GetColumn(panel1);
            int columnWidth = tableLayoutPanel1.GetColumnWidths()[column];
            // If the buttons are wider than the column, the result is negative and the first
            // button starts left of the column.
            int firstButtonIdxPosition = (columnWidth - (buttonWidth * m_iNumberOfButtons + (m_iNumberOfButtons - 1) * SPACE)) / 2;
            button1.Location = new System.Drawing.Point(firstButtonIdxPosition, button1.Location.Y);
            if (m_iNumberOfButtons > 1)
            {
                button2.Location = new System.Drawing.Point(firstButtonIdxPosition + buttonWidth + SPACE, button2.Location.Y);
            }
            if (m_iNumberOfButtons > 2)
            {
                // The fixed 50 here is 2 * SPACE with the default SPACE of 25.
                button3.Location = new System.Drawing.Point(firstButtonIdxPosition + 2 * buttonWidth + 50, button3.Location.Y);
            }
        }

        #region Methods

        /// <summary>
        /// Prepares the form on each show. set_buttons must run before align_buttons, because for
        /// standard sets it is what fixes m_iNumberOfButtons.
        /// </summary>
        private void init_form_params()
        {
            // Reset so that closing without a button, for example from the title bar, yields None
            // instead of a result left from an earlier show.
            m_oMessageBoxResult = MessageBoxResult.None;

            this.TitleText = m_sTitle;
            this.Text = m_sTitle;
            labelText.Text = m_sText;

            //  Set the screen buttons (Ok, cancel, etc.)   
            set_buttons();
            align_buttons();

            //Set Form Position 
            this.SetFormPosition(m_eMonitor, AWIN_ClippingType.AWIN_NO_CLIP, m_ePosition);
        }

        /// <summary>
        /// Fix Size in the case of the lblText is to small  
        /// </summary>
        private void WND_MessageBox_Shown(object sender, EventArgs e)
        {
            // Grows the form when the text needs more height than the label has. The label's width
            // is the wrap limit when measuring.
            using (var graphics = this.CreateGraphics())
            {
                int iLabelRequiredHeightDiff = (int)Math.Ceiling(graphics.MeasureString(labelText.Text, labelText.Font, labelText.ClientSize.Width).Height) - labelText.Size.Height;
                if (iLabelRequiredHeightDiff > 0)
                {
                    Log.Info(PackageID.WND,  String.Format("Changing the MessageBox size to fit the long text. iLabelRequiredHeightDiff = {0} .\n", iLabelRequiredHeightDiff.ToString()) );
                    float fHeightFactor = 1;
                    int r = tableLayoutPanel1.GetRow(labelText);
                    // A percent row receives only its share of any extra height, so the growth is
                    // scaled up. Example: a 50% row needing 20 px more grows the form by 40 px.
                    if (tableLayoutPanel1.RowStyles[r].SizeType == SizeType.Percent)
                    {
                        fHeightFactor = 100 / tableLayoutPanel1.RowStyles[r].Height;
                    }
                    this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height + (int)(iLabelRequiredHeightDiff * fHeightFactor));
                    labelText.ClientSize = new System.Drawing.Size(labelText.Size.Width, labelText.Size.Height + (int)(iLabelRequiredHeightDiff * fHeightFactor));
                }
            }
        }

        /// <summary>
        /// This hides Form.Show and does nothing, so the box can only be shown modally through
        /// ShowDialog.
        /// </summary>
        public void Show()
        {
        }

        /// <summary>
        /// Blocks until a button handler or another close ends the dialog, then returns the result
        /// that handler stored.
        /// </summary>
        public MessageBoxResult ShowDialog()
        {
            init_form_params();
            base.ShowDialog();
            return m_oMessageBoxResult;
        }

        /// <summary>
        /// Only Asterisk changes the image; any other icon leaves the current one as it is.
        /// </summary>
        public void SetIcon(MessageBoxIcon icon)
        {
            if (icon == MessageBoxIcon.Asterisk && this.m_Image != null)
            {
                //change image
                this.m_Image.Image = Wnd_UiServices.Instance.GetLargeImage(m_lRes, ICON_INFO);
            }
        }

        public MessageBoxResult ShowDialog(IWin32Window owner = null)
        {
            init_form_params();
            base.ShowDialog(owner);
            return m_oMessageBoxResult;
        }

        /// <summary>
        /// The custom button overloads take priority over the standard set only when they are
        /// called before ShowDialog, because set_buttons reads these fields there.
        /// </summary>
        public void SetCustomButton(string sFirstCustomButtonName)
        {
            m_bIsCustomButtons = true;
            m_iNumberOfButtons = 1;
            m_sButton1Text = sFirstCustomButtonName;
        }

        public void SetCustomButton(string sFirstCustomButtonName, string sSecondCustomButtonName)
        {
            m_bIsCustomButtons = true;
            m_iNumberOfButtons = 2;
            m_sButton1Text = sFirstCustomButtonName;
            m_sButton2Text = sSecondCustomButtonName;
        }

        public void SetCustomButton(string sFirstCustomButtonName, string sSecondCustomButtonName, string sThirdCustomButtonName)
        {
            m_bIsCustomButtons = true;
            m_iNumberOfButtons = 3;
            m_sButton1Text = sFirstCustomButtonName;
            m_sButton2Text = sSecondCustomButtonName;
            m_sButton3Text = sThirdCustomButtonName;
        }

        public void setMessagePosition(UILib.UI_Position ePosition)
        {
            m_ePosition = ePosition;
        }

        /// <summary>
        /// The long is cast straight to the enum with no range check, so the caller must pass a
        /// valid UI_SpecialMonitors value.
        /// </summary>
        public void setMessageMonitor(long lMonitor)
        {
            m_eMonitor = (UILib.UI_SpecialMonitors)lMonitor;
        }

        public MessageBoxResult GetMessageBoxResult()
        {
            return m_oMessageBoxResult;
        }
        #endregion

        #region Form Event Handlers

        /// <summary>
        /// A standard set with no matching case leaves the result unchanged; the dialog still
        /// closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (m_bIsCustomButtons)
            {
                m_oMessageBoxResult = MessageBoxResult.FirstButton;
            }
            else
            {
                switch (m_oMessageBoxButtons)
                {
                    case MessageBoxButtons.AbortRetryIgnore:
                        m_oMessageBoxResult = MessageBoxResult.Abort;
                        break;
                    case MessageBoxButtons.OK:
                    case MessageBoxButtons.OKCancel:
                        m_oMessageBoxResult = MessageBoxResult.OK;
                        break;
                    case MessageBoxButtons.YesNo:
                    case MessageBoxButtons.YesNoCancel:
                        m_oMessageBoxResult = MessageBoxResult.Yes;
                        break;
                    case MessageBoxButtons.RetryCancel:
                        m_oMessageBoxResult = MessageBoxResult.Retry;
                        break;
                }
            }
            Log.Info(PackageID.WND,  String.Format("First button was pressed. m_oMessageBoxResult = {0} .\n", m_oMessageBoxResult.ToString()) );
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (m_bIsCustomButtons)
            {
                m_oMessageBoxResult = MessageBoxResult.SecondButton;
            }
            else
            {
                switch (m_oMessageBoxButtons)
                {
                    case MessageBoxButtons.AbortRetryIgnore:
                        m_oMessageBoxResult = MessageBoxResult.Retry;
                        break;
                    case MessageBoxButtons.OKCancel:
                    case MessageBoxButtons.RetryCancel:
                        m_oMessageBoxResult = MessageBoxResult.Cancel;
                        break;
                    case MessageBoxButtons.YesNo:
                    case MessageBoxButtons.YesNoCancel:
                        m_oMessageBoxResult = MessageBoxResult.No;
                        break;
                }
            }
            Log.Info(PackageID.WND,  String.Format("Second button was pressed. m_oMessageBoxResult = {0} .\n", m_oMessageBoxResult.ToString()) );
            Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (m_bIsCustomButtons)
            {
                m_oMessageBoxResult = MessageBoxResult.ThirdButton;
            }
            else
            {
                switch (m_oMessageBoxButtons)
                {
                    case MessageBoxButtons.AbortRetryIgnore:
                        m_oMessageBoxResult = MessageBoxResult.Ignore;
                        break;
                    case MessageBoxButtons.YesNoCancel:
                        m_oMessageBoxResult = MessageBoxResult.Cancel;
                        break;
                }
            }
            Log.Info(PackageID.WND,  String.Format("Third button was pressed. m_oMessageBoxResult = {0} .\n", m_oMessageBoxResult.ToString()) );
            Close();
        }
        #endregion

        #region UIManager events

        /// <summary>
        /// Scales the size from the current size, so each call multiplies the previous size by the
        /// configured factor.
        /// </summary>
        protected override void UIFactorChanged(float nNewFontSize, string sFontName, UPLib.MONITOR_RESOLUTION eNewRes, double nNewFactor,
                                                double nCurrFactor, int nMonitor)
        {
            base.UIFactorChanged(nNewFontSize, sFontName, eNewRes, nNewFactor, nCurrFactor, nMonitor);

            //Change font
            this.Font = m_pMyAppearanceProperties.CurrFont;
            this.CaptionFont = m_pMyAppearanceProperties.CurrFont;

            //Change size
            double factor = Wnd_UiServices.Instance.GetCfgDoubleValueAccordingToResolution(eNewRes, Wnd_UiServices.ALERT_MSG_IMAGE_FACTOR);
            Size = new Size((int)(Size.Width * factor), (int)(Size.Height * factor));
        }

        #endregion
        private void InitializeComponent()
        {
            this.labelText = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // labelText
            this.labelText.AutoSize = false;
            this.labelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelText.Location = new System.Drawing.Point(3, 10);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(415, 47);
            this.labelText.TabIndex = 0;
            this.labelText.Text = "labelText";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.labelText, 0, 1);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(421, 197);
            this.tableLayoutPanel1.TabIndex = 3;
            // button1
            button1.Anchor = System.Windows.Forms.AnchorStyles.None;
            button1.Location = new System.Drawing.Point(285, 3);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(120, 30);
            button1.TabIndex = 2;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Visible = false;
            button1.Click += new System.EventHandler(this.button1_Click);
            // button2
            button2.Anchor = System.Windows.Forms.AnchorStyles.None;
            button2.Location = new System.Drawing.Point(144, 3);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(120, 30);
            button2.TabIndex = 3;
            button2.Text = "button2";
            button2.UseVisualStyleBackColor = true;
            button2.Visible = false;
            button2.Click += new System.EventHandler(this.button2_Click);
            // button3
            button3.Anchor = System.Windows.Forms.AnchorStyles.None;
            button3.Location = new System.Drawing.Point(3, 3);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(120, 30);
            button3.TabIndex = 4;
            button3.Text = "button3";
            button3.UseVisualStyleBackColor = true;
            button3.Visible = false;
            button3.Click += new System.EventHandler(this.button3_Click);
            panel1.Controls.Add(button3);
            panel1.Controls.Add(button1);
            panel1.Controls.Add(button2);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(3, 155);
            panel1.Name = "panel1";
            panel1.Size = new Size(415, 39);
            panel1.TabIndex = 5;
            //
            // WND_MessageBox
            //
            this.ClientSize = new System.Drawing.Size(421, 197);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WND_MessageBox";
            this.StartPosition = FormStartPosition.Manual;
            this.Shown += new System.EventHandler(this.WND_MessageBox_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
    #endregion WND_MessageBox

    #region WND_OpenUicfgDlg

    /// <summary>
    /// Notice dialog with no buttons. It starts the external configuration tool when it is built
    /// and closes itself once the tool exits. The process state is static, so all instances share
    /// it.
    /// </summary>
    public class WND_OpenUicfgDlg : WND_MessageBox
    {
        #region Define Local variables

        string m_sCommandArgs;
        private System.Threading.Thread workerThread;
        int m_exitCode;
        private delegate void ProcessExitDelegate();
        ProcessExitDelegate processExitDelegate;

        // process handling variables
        static bool m_bIsIntegration = false;
        /// <summary>
        /// Written by the worker thread and read from other threads without locks.
        /// </summary>
        static bool m_processRunning = false;
        static Process m_process = null;
        private const string ICON_INFO = "msg.alert.info.png";
        #endregion

        #region Constructor methods

        /// <summary>
        /// Allows creating of a "OpenUicfg MessageBox" 
        /// </summary>
        /// <param name="sTitle"></param>
        public WND_OpenUicfgDlg(string sTitle, string sText, string commandArgs)
            : base(sTitle, sText, MessageBoxButtons.UNDEFINED, UI_Position.UI_POSITION_BOTTOM)
        {
            // Rebuilds the inherited layout as an image and text grid with no button row.
            InitializeComponent();

            m_sCommandArgs = commandArgs;
            // delegate for sending notification about process exit
            processExitDelegate = new ProcessExitDelegate(HandleProcessExit);
            // The tool is started on a background thread so that waiting for it to exit does not
            // block the UI thread.
            workerThread = new System.Threading.Thread(RunProcess);
            workerThread.Start();
        }

        #endregion

        public int GetExitCode()
        {
            return m_exitCode;
        }

        public static bool GetIsProcessRunning()
        {
            return m_processRunning;
        }

        /// <summary>
        /// Marks the process as finished from outside. With isIntegration true, the worker skips
        /// storing the exit code and auto-closing the dialog after the wait returns.
        /// </summary>
        public static void NotifyProcessTermination(bool isIntegration)
        {
            m_bIsIntegration = isIntegration;
            m_processRunning = false;
        }

        public static Process GetProcess()
        {
            return m_process;
        }

        #region Methods

        private void InitializeComponent()
        {
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.ColumnStyles.Clear();
            this.m_Image = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.SuspendLayout();

            this.m_Image.BackColor = System.Drawing.Color.Transparent;
            this.m_Image.Location = new System.Drawing.Point(4, 50);
            this.m_Image.Name = "m_Image";
            this.m_Image.Size = new System.Drawing.Size(39, 41);
            this.m_Image.TabIndex = 0;
            this.m_Image.Dock = DockStyle.Fill;

            this.labelText.Dock = DockStyle.Bottom;

            this.tableLayoutPanel1.Controls.Add(this.m_Image, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelText, 2, 1);
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.SetRowSpan(this.m_Image, 2);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.ClientSize = new System.Drawing.Size(471, 70);
            m_Image.Image = Wnd_UiServices.Instance.GetLargeImage(m_lRes, ICON_INFO);

            this.Name = "WND_OpenUicfgMessageBox";
            this.FormClosing += new FormClosingEventHandler(Form1_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs on the worker thread. The Close call is sent back to the UI thread through Invoke,
        /// and that needs the form's window handle to already exist.
        /// </summary>
        private void RunProcess()
        {
            Process theProcess = new Process();
            m_process = theProcess;
            theProcess.StartInfo.FileName = "uicfg_exe.exe";
            theProcess.StartInfo.Arguments = m_sCommandArgs;
            theProcess.Start();
            // Reset here, after Start, so a notification made before this run does not carry over.
            m_processRunning = true;
            m_bIsIntegration = false;
            theProcess.WaitForExit();
            if (m_bIsIntegration == false)
            {
                m_exitCode = theProcess.ExitCode;
                m_processRunning = false;
                m_process = null;
                try
                {
                    Invoke(processExitDelegate);
                }
                catch (InvalidOperationException)
                {
                    // The window handle does not exist or is already gone; there is nothing to close.
                }
            }
        }

        private void HandleProcessExit()
        {
            Close();
        }

        /// <summary>
        /// Closing is cancelled while the tool is still running, so the user cannot dismiss the
        /// dialog before it exits.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_processRunning == true)
            {
                e.Cancel = true;
            }
        }

        #endregion
    }

    #endregion
}
