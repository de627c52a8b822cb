using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Qualerex.Infra.LogMinfra.Replacement;
using CFGLib;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using Infra;
using LNGM;
using REPINFRA;
using UILib;
using UPLib;
using Talredex;
using BaseItem = DevComponents.DotNetBar.BaseItem;
using Font = System.Drawing.Font;
using WND_BaseControl = Talredex.WND_BaseUserControl;

namespace REPEDIT
{
    /// <summary>
    /// Class responsible for showing NLP alerts.
    /// </summary>
    public class MessagesControl : WND_BaseControl
    {
        public const int NUM_OF_RESOLUTIONS = 3;

        private delegate void UpdateMessageListDelegate(NLPResponseEventArgs response);

        private readonly Hashtable m_hashColors = new Hashtable(2);
        private readonly int[] m_aFontsSize = new int[NUM_OF_RESOLUTIONS];
        private UP_IManager m_pUP;

        public event EventHandler<string> NLPCrnEventReceived;

        private int m_nNumPending;
        private bool disposed = false;
        private int m_processTime;
        private NLPResponseEventArgs m_responseEventArgs;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ItemPanel itemPanel;
        private System.Windows.Forms.Timer processTimer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSubmitRequest;
        private System.Windows.Forms.CheckBox chkUseTimer;
        private System.Windows.Forms.Label lblNumPending;
        private System.Windows.Forms.Label lblProcessTime;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress;

        public MessagesControl()
        {
            InitializeComponent();

            ReadFontsFromCFG(@"reports\appearance\font");
            ReadColorsFromCFG(@"reports\appearance\colors");

            itemPanel.ItemClick += tileControl_ItemClick;
            processTimer.Tick += processTimer_Tick;
            chkUseTimer.CheckedChanged += chkUseTimer_CheckedChanged;

            // Setting Checked to false and then true makes CheckedChanged fire, so the timer-mode
            // layout and the zero pending count are applied by the handler.
            chkUseTimer.Checked = false;
            btnSubmitRequest.Enabled = !chkUseTimer.Checked;
            circularProgress.Visible = false;
            lblProcessTime.Visible = false;
            lblNumPending.Visible = false;
            chkUseTimer.Checked = true;
            // The footer is hidden, so the timer and pending widgets are not seen.
            panel1.Visible = false;      // Not required - prevents button overlap
        }

        /// <summary>
        /// Thread-Safe method to update the message list.
        /// </summary>
        public void UpdateMessageList(NLPResponseEventArgs response = null)
        {
            if (this.InvokeRequired)
            {
                // The call is queued on the UI thread and returns at once; the list is updated
                // later.
                this.BeginInvoke(new UpdateMessageListDelegate(UpdateMessageList), response);
                return;
            }
            // Only a non-null response shows a status; null resets the footer.
            ResponseReceived(response != null);
            update_message_list(response);
        }

        /// <summary>
        /// Updates the message list without checking if we're on the right thread
        /// </summary>
        private void update_message_list(NLPResponseEventArgs response)
        {
            // The response is kept so the click handlers can map a tile back to its alert.
            m_responseEventArgs = response;
            this.SuspendLayout();
            this.itemPanel.Items.Clear();
            // A null response or status code 0 clears the panel and shows no tiles.
            if (response == null || response.StatusCode == 0)
            {
                this.ResumeLayout();
                this.itemPanel.Refresh();
                return;
            }

            int nNumberOfAlerts = 0;
            foreach (NLPAlert alert in response.Data.Alerts)
            {
                if (alert.IsTurnedOn)
                {
                    ++nNumberOfAlerts;
                }
            }

            string sAlertsMessage = String.Format("{0} ({1})",
                LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_ALERTS"),
                nNumberOfAlerts);

            MONITOR_TYPE eMonitorType = MONITOR_TYPE.RGB_TYPE;
            if (m_pMyAppearanceProperties.MonitorType != GRAPHIC_CONTEXT_TYPE.GCT_GRAYSCALE)
                eMonitorType = MONITOR_TYPE.PALLETTE_TYPE;

            var alertsToUpdate = response.Data.Alerts.Where(a => a.IsTurnedOn).ToArray();
            for (int i = 0; i < alertsToUpdate.Length; ++i)
            {
                NLPAlert alert = alertsToUpdate[i];

                NLPAlertSeverity alertSeverity;
                // A failed parse leaves the enum at its default value, and the tile is then built
                // for that type.
                Enum.TryParse(alert.AlertSeverity, out alertSeverity);
                NLPAlertType alertType;
                Enum.TryParse(alert.AlertType, out alertType);

                MetroTileItem metroTileItem = new MetroTileItem();
                metroTileItem.MouseDown += metroTileItem_MouseDown;
                metroTileItem.Image = NLUHelper.GetAlertTypeImage(alertType);
                metroTileItem.TitleText = NLUHelper.GetAlertType(alertType);
                // build_tile_text takes an index into the full Alerts array, not into the filtered
                // one, so the filtered alert is located in the original array first.
                metroTileItem.Text = build_tile_text(alertType, response, Array.IndexOf(response.Data.Alerts, alert));
                metroTileItem.TileStyle.WordWrap = true;
                metroTileItem.TileStyle.TextLineAlignment = eStyleTextAlignment.Center;
                metroTileItem.ImageTextAlignment = ContentAlignment.MiddleLeft;
                metroTileItem.TitleTextAlignment = ContentAlignment.TopLeft;

                // Colours alternate by position among the shown tiles: even indices take row back
                // colour 2, odd ones row back colour 1.
                apply_colors(eMonitorType, metroTileItem, i);
                apply_font(m_pMyAppearanceProperties.CurrMonitorResolution, metroTileItem);

                this.itemPanel.Items.Add(metroTileItem);
            }
            this.ResumeLayout();
            this.itemPanel.Refresh();
        }

        private void metroTileItem_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    MetroTileItem tileitem = sender as MetroTileItem;
                    int itemindex = this.itemPanel.Items.IndexOf(tileitem);
                    // Tile positions match the turned-on alerts in order, so the tile's index in
                    // the panel picks the alert from the same filter used to build the tiles.
                    NLPAlert alert = m_responseEventArgs.Data.Alerts.Where(a => a.IsTurnedOn).ElementAt(itemindex);

                    NLPAlertType alertType;
                    Enum.TryParse(alert.AlertType, out alertType);
                    // The prompt is shown only for critical results, and only when something
                    // listens to NLPCrnEventReceived.
                    if (alertType == NLPAlertType.CRITICAL_RESULT && NLPCrnEventReceived != null)
                    {
                        int nResultChoice = 0;
                        UIHelper.Instance.MessageBox(String.Empty,
                                                     0,
                                                     LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_CONTEXT_MENU_ADD_CRITICAL_RESULT"),
                                                     48,
                                                     SEVERITY_LEVEL_TYPE.SEVERITY_QUESTION,
                                                     ref nResultChoice);
                        // Choice 1 raises the event with the first keyword's text; choice 2
                        // unchecks the tile; any other choice does nothing.
                        if (nResultChoice == 1)
                        {
                            NLPCrnEventReceived(this, alert.Keywords[0].Text);
                        }
                        else if (nResultChoice == 2)
                        {
                            tileitem.Checked = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, ex.Message);
            }
        }

        private void tileControl_ItemClick(object sender, EventArgs e)
        {
            this.SuspendLayout();
            try
            {
                int itemIndex = this.itemPanel.Items.IndexOf((sender as MetroTileItem));
                // This uses the same mapping as the right-click handler: tile index to position
                // among the turned-on alerts of the last response.
                NLPAlert alert = m_responseEventArgs.Data.Alerts.Where(a => a.IsTurnedOn).ElementAt(itemIndex);

                int nStartOffset = alert.Keywords[0].StartPosition;
                int nEndOffset = alert.Keywords[0].EndPosition;

                // The service's offsets count each newline as a character; subtracting the
                // newlines before the keyword maps them onto document positions. Example: a
                // keyword at 120 with 3 newlines before it becomes 117 to 117 plus its length.
                int nNewLineCount = m_responseEventArgs.DocumentMgr.Document.Text.Substring(0,nStartOffset).Count(x => x == '\n');
                nStartOffset -= nNewLineCount;
                nEndOffset -= nNewLineCount;
                IDocument doc = m_responseEventArgs.DocumentMgr.Document;

                // When the mapped range doesn't hold the keyword, the end is widened by
                // NLUHelper.FindTextOffset, capped at doc.End, and searched backward; a second
                // miss is only logged.
                if (doc.GetRange(nStartOffset, nEndOffset).FindText(alert.Keywords[0].Text, enDirection.Forward) < 0)
                {
                    Infra.Log.Debug(Infra.PackageID.REPEDIT, "Keyword not found inside given range. Search again inside a larger range.\n");
                    int nRangeToSearch = NLUHelper.FindTextOffset;
                    nEndOffset = (nEndOffset + nRangeToSearch) > doc.End ? doc.End : nEndOffset + nRangeToSearch;

                    if (doc.GetRange(nStartOffset, nEndOffset).FindText(alert.Keywords[0].Text, enDirection.Reverse) < 0)
                    {
                        Infra.Log.Error(Infra.PackageID.REPEDIT, "Keyword not found.\n");
                    }
                }
            }
            catch (Exception ex)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, ex.Message);
            }
            this.ResumeLayout();
        }

        protected string build_tile_text(NLPAlertType eAlertType, NLPResponseEventArgs response, int alertIndex)
        {
            string text = "";
            string sType = "";
            string sMismatch = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_ALERT_TYPE_UNKNOWN");
            try
            {
                if (eAlertType == NLPAlertType.BODY_PART_MISMATCH)
                {
                    try
                    {
                        // A missing or failing tag lookup leaves the text as the unknown-type
                        // string.
                        string sVal = ((IOD_MsgWrapper)response.DocumentMgr.Report).GetTag("TAMAR_STUDY_BODY_PART");
                        if (sVal.Length > 0)
                        {
                            sMismatch = sVal;
                        }
                    }
                    catch (Exception){ /* For Unit Tests */ }
                    sType = LanguageSupport.Instance.GetGeneralString("IDS_BODY_PART");
                    text = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_ALERT_TEXT"),
                        response.Data.Alerts[alertIndex].Keywords[0].Text, sType.ToLower(), sMismatch.ToUpper());
                }
                else if (eAlertType == NLPAlertType.GENDER_MISMATCH)
                {
                    try
                    {
                        // Values other than "F" or "M" leave the unknown-type string in place.
                        if (((IOD_MsgWrapper)response.DocumentMgr.Report).GetTag("PATIENTS_SEX") == "F")
                        {
                            sMismatch = LanguageSupport.Instance.GetGeneralString("IDS_FEMALE");
                        }
                        else if (((IOD_MsgWrapper)response.DocumentMgr.Report).GetTag("PATIENTS_SEX") == "M")
                        {
                            sMismatch = LanguageSupport.Instance.GetGeneralString("IDS_MALE");
                        }
                    }
                    catch (Exception){ /* For Unit Tests */ }
                    sType = LanguageSupport.Instance.GetGeneralString("IDS_GENDER");
                    text = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_ALERT_TEXT"),
                        response.Data.Alerts[alertIndex].Keywords[0].Text, sType.ToLower(), sMismatch.ToUpper());
                }
                else if (eAlertType == NLPAlertType.CRITICAL_RESULT)
                {
                    text = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_ALERT_CRN_TEXT"),
                                         response.Data.Alerts[alertIndex].Keywords[0].Text);


                }
            }
            catch (Exception ex)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, ex.Message);
            }

            return text;
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                if (m_pMyAppearanceProperties != null)
                {
                    m_pMyAppearanceProperties.ForceRemoveListener(this);
                }

                // The handlers are detached once, guarded by the disposed flag, before base
                // disposal.
                this.itemPanel.ItemClick -= tileControl_ItemClick;
                this.processTimer.Tick -= processTimer_Tick;
                this.chkUseTimer.CheckedChanged -= chkUseTimer_CheckedChanged;

                disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads the font sized from cfg
        /// </summary>
        /// <param name="sPath"> Path to read from CFG </param>
        public void ReadFontsFromCFG(string sPath)
        {
            init_UP_manager();
            // Read font size
            CFG_ITree pCurTree = m_pUP.get_SubTreeOnlyWithValues(sPath);
            if (pCurTree != null)
            {
                for (int i = 0; i < pCurTree.get_SubTreeNum(""); ++i)
                {
                    //  get resolution
                    CFG_ITree pResolutionTree = pCurTree.get_SubTrees("", i);
                    if (pResolutionTree != null)
                    {
                        string resolution = pResolutionTree.get_Value("resolution");
                        int fontsize = pResolutionTree.get_DefaultIntValue("list_font_size", 10);
                        // "normal" and "high" map to their slots; any other resolution value fills
                        // MEDIUM.
                        if (resolution.ToLower() == "normal")
                            m_aFontsSize[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW] = fontsize;
                        else if (resolution.ToLower() == "high")
                            m_aFontsSize[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH] = fontsize;
                        else
                            m_aFontsSize[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM] = fontsize;


                    }
                }
            }
            // Missing sizes fall back in a chain: NORMAL to 10, MEDIUM to NORMAL, and MEDIUM5MP to
            // MEDIUM. That order is why MEDIUM must be filled before MEDIUM5MP.
            if (m_aFontsSize[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW] == 0)
            {
                Infra.Log.Debug(Infra.PackageID.WND, "No Normal CFG font size");
                m_aFontsSize[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW] = 10;
            }
            if (m_aFontsSize[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM] == 0)
            {
                Infra.Log.Debug(Infra.PackageID.WND, "No Medium CFG font size. Take normal font for the medium");
                m_aFontsSize[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM] =
                    m_aFontsSize[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW];
            }
            if (m_aFontsSize[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH] == 0)
            {
                Infra.Log.Debug(Infra.PackageID.WND, "No HIGH_5MP CFG font size");
                m_aFontsSize[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH] =
                    m_aFontsSize[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM];
            }
        }

        /// <summary>
        /// Reads colors info from cfg
        /// </summary>
        /// <param name="sPath"> Path to read from CFG </param>
        public void ReadColorsFromCFG(string sPath)
        {
            init_UP_manager();
            // Read colors
            CFG_ITree pCurTree = m_pUP.get_SubTreeOnlyWithValues(sPath);
            if (pCurTree != null)
            {
                for (int i = 0; i < pCurTree.get_SubTreeNum(""); ++i)
                {
                    //  get color scheme
                    CFG_ITree pColorTree = pCurTree.get_SubTrees("", i);
                    if (pColorTree != null)
                    {
                        string type = pColorTree.get_Value("type");
                        CFG_ITree pDataTree = pColorTree.get_SubTree("data");
                        if (pDataTree != null)
                        {
                            // The slots are indexed by MONITOR_COLORS values, and each value is
                            // parsed as "R,G,B" in decimal.
                            Color[] colors = new Color[4];
                            string strClr = pDataTree.get_Value("grid row backcolor 1");
                            colors[(int)MONITOR_COLORS.GRID_BACK1_COLOR] = get_color_from_string(strClr);
                            strClr = pDataTree.get_Value("grid row backcolor 2");
                            colors[(int)MONITOR_COLORS.GRID_BACK2_COLOR] = get_color_from_string(strClr);
                            strClr = pDataTree.get_Value("foreground color");
                            colors[(int)MONITOR_COLORS.FORE_COLOR] = get_color_from_string(strClr);
                            strClr = pDataTree.get_Value("background color");
                            colors[(int)MONITOR_COLORS.BACK_COLOR] = get_color_from_string(strClr);

                            // Hashtable.Add throws on a duplicate key, so two schemes of the same
                            // kind in config make construction fail.
                            if (type.ToLower() == "rgb")
                                m_hashColors.Add(MONITOR_TYPE.RGB_TYPE, colors);
                            else
                                m_hashColors.Add(MONITOR_TYPE.PALLETTE_TYPE, colors);
                        }
                    }
                }
            }
        }

        private void init_UP_manager()
        {
            if (m_pUP == null)
                m_pUP = new UP_ManagerClass();
        }

        private Color get_color_from_string(string sClr)
        {
            // The input must have at least three comma-separated integers in 0 to 255; anything
            // else throws.
            string[] aClrParts = sClr.Split(',');
            return Color.FromArgb(System.Convert.ToInt32(aClrParts[0]),
                                  System.Convert.ToInt32(aClrParts[1]),
                                  System.Convert.ToInt32(aClrParts[2]));
        }


        public override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor,
                                     int nMonitor)
        {
            ApplyFont(eRes);
        }

        public override void MonitorTypeChanged(int nNewMonitor, int nOldMonitor, GRAPHIC_CONTEXT_TYPE eNewType)
        {
            if (eNewType == GRAPHIC_CONTEXT_TYPE.GCT_GRAYSCALE)
            {
                ApplyColors(MONITOR_TYPE.RGB_TYPE);
            }
            else
            {
                ApplyColors(MONITOR_TYPE.PALLETTE_TYPE);
            }
        }

        private void ApplyColors(MONITOR_TYPE monitorType)
        {
            for (int i = 0; i < this.itemPanel.Items.Count; i++)
            {
                MetroTileItem metroTileItem = this.itemPanel.Items[i] as MetroTileItem;
                apply_colors(monitorType, metroTileItem, i);
            }
        }

        private void apply_colors(MONITOR_TYPE monitorType, MetroTileItem metroTileItem, int itemIndex)
        {
            // A monitor type with no scheme in config yields null, and indexing it throws.
            Color[] colors = (Color[])m_hashColors[monitorType];
            Color backgroundColor;
            if (itemIndex % 2 == 0)
                backgroundColor = colors[(int)MONITOR_COLORS.GRID_BACK2_COLOR];
            else
                backgroundColor = colors[(int)MONITOR_COLORS.GRID_BACK1_COLOR];

            // Index 3 is read here directly instead of through MONITOR_COLORS.
            metroTileItem.TileStyle.TextColor = colors[3];
            metroTileItem.TileStyle.BackColor = backgroundColor;
            metroTileItem.TileStyle.BackColor2 = backgroundColor;
        }

        public void ApplyFont(MONITOR_RESOLUTION eRes)
        {
            for (int i = 0; i < this.itemPanel.Items.Count; i++)
            {
                MetroTileItem metroTileItem = this.itemPanel.Items[i] as MetroTileItem;
                apply_font(eRes, metroTileItem);
            }
        }

        private void apply_font(MONITOR_RESOLUTION eRes, MetroTileItem metroTileItem)
        {
            // The font below is built at the configured size for the resolution.
            int nFontSize = m_aFontsSize[(int)eRes];

            Font font = new Font(WND_AppearanceObj.Instance.FontName, nFontSize);

            metroTileItem.TileStyle.Font = font;
            metroTileItem.TitleTextFont = new Font(font, FontStyle.Bold);
        }

        public void SetAppearanceProperties(WND_AppearanceProperties appearanceProperties)
        {
            AddListener(appearanceProperties);
        }

        #region "timer processing"

        internal void ReportSent(bool bSent)
        {
            if (!chkUseTimer.Checked)
            {
                if (bSent)
                {
                    circularProgress.Value = 0;
                    circularProgress.BringToFront();
                    circularProgress.Visible = true;
                    lblProcessTime.Text = "";
                    processTimer.Enabled = true;
                    lblProcessTime.Visible = false;
                    lblProcessTime.SendToBack();
                }
                else
                {
                    circularProgress.SendToBack();
                    lblProcessTime.Visible = true;
                    lblProcessTime.BringToFront();
                    lblProcessTime.Text = "Text not changed";
                }
            }
            else
            {
                // In timer mode each sent report increments the pending count and each received
                // response decrements it; an unsent report only adds a note.
                if (bSent)
                    ++m_nNumPending;
                lblNumPending.Text = String.Format("# pending: {0:0}", m_nNumPending);
                if (!bSent)
                    lblNumPending.Text += "\nText not changed";
            }
        }

        internal void ResponseReceived(bool bShowStatus = true)
        {
            if (!chkUseTimer.Checked)
            {

                if (bShowStatus)
                {
                    circularProgress.Value = 100;
                    lblProcessTime.Visible = true;
                    lblProcessTime.BringToFront();
                    // The elapsed time is the sum of timer intervals in milliseconds, shown in
                    // seconds. Example: 25 ticks of 100 ms show "2.500 sec.".
                    lblProcessTime.Text = String.Format("{0:0.000} sec.", m_processTime / 1000.0);
                }
                else
                {
                    circularProgress.Value = 0;
                    lblProcessTime.Visible = false;
                    lblProcessTime.SendToBack();
                    lblProcessTime.Text = "";
                }
                m_processTime = 0;
                processTimer.Enabled = false;
            }
            else
            {
                if (bShowStatus)
                    lblNumPending.Text = String.Format("# pending: {0:0}", --m_nNumPending);
            }
        }

        internal void RegisterOnBtnClick(EventHandler submitHandler, EventHandler clearHandler = null)
        {
            // clearHandler is accepted, but only the submit handler is attached.
            btnSubmitRequest.Click += submitHandler;
        }

        internal void RegisterOnToggleUseTimer(EventHandler toggleHandler)
        {
            chkUseTimer.CheckedChanged += toggleHandler;
        }

        private void processTimer_Tick(object sender, EventArgs e)
        {
            int nVal = circularProgress.Value;
            ++circularProgress.Value;
            // The progress value wraps from 99 back to 0, so the indicator spins without end while
            // waiting.
            circularProgress.Value %= 100;

            m_processTime += processTimer.Interval;
        }

        private void chkUseTimer_CheckedChanged(object sender, EventArgs e)
        {
            btnSubmitRequest.Enabled = !chkUseTimer.Checked;
            circularProgress.Visible = !chkUseTimer.Checked;
            lblProcessTime.Visible = !chkUseTimer.Checked;
            lblNumPending.Visible = chkUseTimer.Checked;
            if (chkUseTimer.Checked)
            {
                // Entering timer mode resets the pending count to zero.
                m_nNumPending = 0;
                lblNumPending.Text = String.Format("# pending: {0:0}", m_nNumPending);
            }
        }
        #endregion

        internal bool IsUsingTimer()
        {
            return chkUseTimer.Checked;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.itemPanel = new DevComponents.DotNetBar.ItemPanel();
            this.processTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNumPending = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSubmitRequest = new System.Windows.Forms.Button();
            this.chkUseTimer = new System.Windows.Forms.CheckBox();
            this.lblProcessTime = new System.Windows.Forms.Label();
            this.circularProgress = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemPanel
            // 
            this.itemPanel.AutoScroll = true;
            this.itemPanel.BackgroundStyle.BackColor = System.Drawing.Color.Silver;
            this.itemPanel.BackgroundStyle.Class = "ItemPanel";
            this.itemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel.ContainerControlProcessDialogKey = true;
            this.itemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel.Location = new System.Drawing.Point(0, 0);
            this.itemPanel.Name = "itemPanel";
            this.itemPanel.Size = new System.Drawing.Size(210, 533);
            this.itemPanel.TabIndex = 4;
            this.itemPanel.Text = "itemPanel1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Controls.Add(this.circularProgress);
            this.panel1.Controls.Add(this.lblNumPending);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lblProcessTime);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 482);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(210, 51);
            this.panel1.TabIndex = 5;
            // 
            // lblNumPending
            // 
            this.lblNumPending.AutoSize = true;
            this.lblNumPending.Location = new System.Drawing.Point(107, 2);
            this.lblNumPending.Name = "lblNumPending";
            this.lblNumPending.Size = new System.Drawing.Size(0, 13);
            this.lblNumPending.TabIndex = 15;
            this.lblNumPending.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnSubmitRequest);
            this.panel2.Controls.Add(this.chkUseTimer);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(102, 51);
            this.panel2.TabIndex = 13;
            // 
            // btnSubmitRequest
            // 
            this.btnSubmitRequest.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSubmitRequest.Location = new System.Drawing.Point(0, 23);
            this.btnSubmitRequest.Name = "btnSubmitRequest";
            this.btnSubmitRequest.Size = new System.Drawing.Size(102, 23);
            this.btnSubmitRequest.TabIndex = 8;
            this.btnSubmitRequest.Text = "Submit Report";
            this.btnSubmitRequest.UseVisualStyleBackColor = true;
            // 
            // chkUseTimer
            // 
            this.chkUseTimer.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkUseTimer.AutoSize = true;
            this.chkUseTimer.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkUseTimer.Location = new System.Drawing.Point(0, 0);
            this.chkUseTimer.Name = "chkUseTimer";
            this.chkUseTimer.Size = new System.Drawing.Size(102, 23);
            this.chkUseTimer.TabIndex = 6;
            this.chkUseTimer.Text = "Use Timer";
            this.chkUseTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkUseTimer.UseVisualStyleBackColor = true;
            // 
            // lblProcessTime
            // 
            this.lblProcessTime.BackColor = System.Drawing.Color.Silver;
            this.lblProcessTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProcessTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblProcessTime.Location = new System.Drawing.Point(0, 0);
            this.lblProcessTime.Name = "lblProcessTime";
            this.lblProcessTime.Padding = new System.Windows.Forms.Padding(5);
            this.lblProcessTime.Size = new System.Drawing.Size(210, 51);
            this.lblProcessTime.TabIndex = 12;
            this.lblProcessTime.Text = "00.0000 sec.";
            this.lblProcessTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // circularProgress
            // 
            this.circularProgress.BackColor = System.Drawing.Color.Silver;
            this.circularProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgress.Dock = System.Windows.Forms.DockStyle.Right;
            this.circularProgress.Location = new System.Drawing.Point(110, 0);
            this.circularProgress.Margin = new System.Windows.Forms.Padding(5);
            this.circularProgress.Name = "circularProgress";
            this.circularProgress.Padding = new System.Windows.Forms.Padding(5);
            this.circularProgress.PieBorderDark = System.Drawing.Color.Black;
            this.circularProgress.PieBorderLight = System.Drawing.Color.White;
            this.circularProgress.ProgressColor = System.Drawing.Color.MediumBlue;
            this.circularProgress.Size = new System.Drawing.Size(100, 51);
            this.circularProgress.SpokeBorderDark = System.Drawing.Color.Black;
            this.circularProgress.SpokeBorderLight = System.Drawing.Color.White;
            this.circularProgress.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgress.TabIndex = 14;
            // 
            // MessagesControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.itemPanel);
            this.Name = "MessagesControl";
            this.Size = new System.Drawing.Size(210, 533);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
