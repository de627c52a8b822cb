/*
 * Shows a summary box for one study node: a bold, underlined patient-name header, then lines for
 * date with image count, modality with body part, description, and availability with accession.
 * Below them sits a replaceable strip of buttons. Init reads every value through the node helper,
 * so NodeHelper and StudyBarModel must be set before the first Init. Init and UIFactorChanged both
 * rebuild the button panel and then re-run the label layout, fonts and panel sizing for the
 * current monitor resolution and height. The patient-name label carries a rich tooltip that lists
 * all fields, and Init sizes that tooltip by measuring its text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LNGM;
using Talredex;
using DevComponents.DotNetBar;
using PM;
using UPLib;

namespace PMUI
{
    public class PMUI_StStudyDetailsBox : WND_BaseUserControl
    {
        /// <summary>
        /// Height thresholds below which the compact layout is used and the availability line is
        /// hidden. The first applies at high and medium resolution, the second at all other
        /// resolutions.
        /// </summary>
        private const int BOX_SMALL_SIZE     = 110;
        private const int BOX_SMALL_SIZE_5MP = 170;
        /// <summary>
        /// The node whose values are displayed. Init assigns it and ClearAll sets it to null.
        /// </summary>
        private PM_BaseNodeBindingWrapper m_pNode;
        /// <summary>
        /// Source of the formatted tag values read in Init; it has to be assigned before Init runs.
        /// </summary>
        private PMUI_StudyNodeHelper m_pNodeHelper;
        private PMUI_StStudyItemPanel pmui_StudyItemPanel;
        /// <summary>
        /// Handed to each newly built item panel, so it must be set before Init or UIFactorChanged
        /// rebuilds the panel.
        /// </summary>
        private WNDM.WNDM_DefaultBarModel m_StudyBarModel;
        /// <summary>
        /// These two fonts are owned by this box: set_font recreates them when the target size
        /// changes, and Dispose releases them.
        /// </summary>
        private Font m_pTagValueFont;
        private Font m_pHeaderFont;
        /// <summary>
        /// Tooltip content, rebuilt on every Init and attached to the patient-name label.
        /// </summary>
        private SuperTooltipInfo m_pSuperToolTipStudyInfo;
        private System.ComponentModel.IContainer components;
        private Label lblPatientName;
        private Label lblDesc;
        private Label lblMod;
        private Label lblAva;
        private Label lblDate;
        private SuperTooltip superTooltip1;

        /// <summary>
        /// The box starts hidden and has no item panel until Init or UIFactorChanged creates one.
        /// The tooltip waits 1000 before hiding and is not forced below the control.
        /// </summary>
        public PMUI_StStudyDetailsBox(WND_AppearanceProperties pAppearanceProperties) : base(true)
        {
            InitializeComponent();
            Visible = false;
            m_bUseRootNode = false;
            BackColor      = System.Drawing.Color.FromArgb(201,211,224);
            lblPatientName.BackColor = System.Drawing.Color.FromArgb(201,211,224);

            m_pSuperToolTipStudyInfo            = new SuperTooltipInfo();
            m_pSuperToolTipStudyInfo.HeaderVisible = true;
            superTooltip1.DelayTooltipHideDuration = 1000;
            superTooltip1.PositionBelowControl = false;
            superTooltip1.AntiAlias = false;
        }

        /// <summary>
        /// The arguments are not used; the resolution is read again from the appearance properties.
        /// The panel is rebuilt first, so the later sizing steps act on the new panel.
        /// </summary>
        public override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            Init_ItemPanel(m_pMyAppearanceProperties.CurrMonitorResolution);
            set_labels_locations();
            set_font();
            set_panel_item_size();
        }

        /// <summary>
        /// The item panel is uninitialized and removed from Controls before the reference is
        /// dropped, the same teardown ClearAll and Init_ItemPanel use.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_pHeaderFont != null) { m_pHeaderFont.Dispose(); m_pHeaderFont = null; }
                if (m_pTagValueFont != null) { m_pTagValueFont.Dispose(); m_pTagValueFont = null; }
                if (pmui_StudyItemPanel != null) { pmui_StudyItemPanel.Uninitialize(); Controls.Remove(pmui_StudyItemPanel); pmui_StudyItemPanel = null; }
                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

        public bool IsToolTipVisible()
        {
            return (superTooltip1.IsTooltipVisible);
        }

        private bool is_cursor_within_view()
        {
            Point loc = this.PointToClient(Cursor.Position);
            if (this.ClientRectangle.Contains(loc))
            {
                return true;
            }
            return false;
        }

        public virtual PM_BaseNodeBindingWrapper Node
        {
            get
            {
                return (m_pNode);
            }
            set
            {
                m_pNode = value;
            }
        }

        public virtual WNDM.WNDM_DefaultBarModel StudyBarModel
        {
            set
            {
                m_StudyBarModel = value;
            }
        }

        public PMUI_StudyNodeHelper NodeHelper
        {
            set
            {
                m_pNodeHelper = value;
            }
        }

        /// <summary>
        /// Returns the box to an empty state, with no node, blank labels, no item panel and the
        /// tooltip hidden. A later Init rebuilds the panel.
        /// </summary>
        public void ClearAll()
        {
            Node = null;
            lblDate.Text = "";
            lblAva.Text  = "";
            lblMod.Text  = "";
            lblDesc.Text = "";
            lblPatientName.Text = "";
            if (pmui_StudyItemPanel != null) { pmui_StudyItemPanel.Uninitialize(); Controls.Remove(pmui_StudyItemPanel); pmui_StudyItemPanel = null; }
            superTooltip1.HideTooltip();
        }

        /// <summary>
        /// Replaces any existing item panel with a new one built for the given resolution. Its
        /// height is the medium button height plus 6; for a 32-pixel button that gives 38.
        /// </summary>
        private void Init_ItemPanel(MONITOR_RESOLUTION eRes)
        {
            if (pmui_StudyItemPanel != null) { pmui_StudyItemPanel.Uninitialize(); Controls.Remove(pmui_StudyItemPanel); pmui_StudyItemPanel = null; }

            pmui_StudyItemPanel                  = new PMUI_StStudyItemPanel(eRes);
            pmui_StudyItemPanel.BackColor        = System.Drawing.Color.FromArgb(201,211,224);
            pmui_StudyItemPanel.TabIndex         = 0;
            pmui_StudyItemPanel.Visible          = true;
            pmui_StudyItemPanel.Enabled          = true;              
            pmui_StudyItemPanel.Left             = 7;
            pmui_StudyItemPanel.Height           = Talredex.Wnd_UiServices.Instance.GetResolutionDepandantButtonSize(eRes, ImageListContainer.eLogicButtonsSize.MEDIUM).Height + 6;
            // This is only a provisional position; set_panel_item_size later pins the panel to the
            // bottom edge.
            pmui_StudyItemPanel.Top              = lblAva.Top + lblAva.Height;
            pmui_StudyItemPanel.Width            = Width;
            // Clicks on the panel's buttons are routed to ElementsContainer_Click, which re-raises
            // them as clicks of this box.
            pmui_StudyItemPanel.ElementsContainer.Click += new WNDM.BarClickHandler(ElementsContainer_Click);
            Controls.Add(pmui_StudyItemPanel);
            // The bar model is attached only after the panel has been added to Controls.
            pmui_StudyItemPanel.BarModel         = m_StudyBarModel;

        }

        private void ElementsContainer_Click(object sender, EventArgs e)
        {
            // Owners of this box receive panel button clicks through the base class event, as if
            // the box raised them itself.
            base.RaiseButtonClicked(sender,e);
        }



        /// <summary>
        /// Hides the previous tooltip, rebuilds the panel, clears the labels, then fills them and
        /// the tooltip from eight formatted values of pNode.
        /// </summary>
        public void Init(PM_BaseNodeBindingWrapper pNode)
        {
            superTooltip1.HideTooltip();

            Init_ItemPanel(m_pMyAppearanceProperties.CurrMonitorResolution);

            Node = pNode;
            lblDate.Text = "";
            lblAva.Text  = "";
            lblMod.Text  = "";
            lblDesc.Text = "";
            lblPatientName.Text = "";

            // Each value is cast to string. sBodyPart, sAccession and sStudyDesc must not be null,
            // because Equals is called on them below.
            string sStudyDate          = (string)m_pNodeHelper.GetFormattedValue("STUDY_DATE_AND_TIME_NO_SEC", m_pNode);
            string sStudyModality      = (string)m_pNodeHelper.GetFormattedValue("MODALITIES_IN_STUDY", m_pNode);
            string sStudyTAMARAvailability  = (string)m_pNodeHelper.GetFormattedValue("TAMAR_STUDY_AVAILABILITY", m_pNode);
            string sBodyPart           = (string)m_pNodeHelper.GetFormattedValue("BODY_PART_EXAMINED", m_pNode);
            string sStudyDesc          = (string)m_pNodeHelper.GetFormattedValue("STUDY_DESCRIPTION", m_pNode);
            string sStudyImageNum      = (string)m_pNodeHelper.GetFormattedValue("NUMBER_OF_STUDY_RELATED_IMAGES", m_pNode);
            string sAccession          = (string)m_pNodeHelper.GetFormattedValue("ACCESSION_NUMBER", m_pNode);
            string sPatientName        = (string)m_pNodeHelper.GetFormattedValue("PATIENTS_NAME", m_pNode);
            
            lblPatientName.Text        = sPatientName;
            string sAvailability;
            // The localized image-count text is formatted with the image count and shown after the
            // date and a comma.
            string sNumImages          = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_PMA_IMG"), sStudyImageNum);
            lblDate.Text = sStudyDate + ", " + sNumImages;
            // The body part is appended after a comma only when it is non-empty; for example "CT,
            // CHEST", or just "CT".
            if (!sBodyPart.Equals(""))
            {
                lblMod.Text = sStudyModality + ", " + sBodyPart;
            }
            else
            {
                lblMod.Text = sStudyModality;
            }
            lblDesc.Text = sStudyDesc;
            // The accession is joined to the availability in the same way, only when present.
            if (!sAccession.Equals(""))
            {
                sAvailability       = sStudyTAMARAvailability + ", " + sAccession;
            }
            else
            {
                sAvailability       = sStudyTAMARAvailability;
            }
            
            set_labels_locations();
            set_font();
            
            // When the description is empty, the availability text takes the description slot so
            // no blank line appears, and lblAva keeps the empty text set above. In the compact
            // layout lblAva is hidden, so availability shows there only through this fallback.
            if (!sStudyDesc.Equals(""))
            {
                lblAva.Text  = sAvailability;
            }
            else
            {
                lblDesc.Text  = sAvailability;
            }
            // One line per field with a localized caption. The date line reuses lblDate.Text, so
            // it includes the image count.
            string sBody                = LanguageSupport.Instance.GetGeneralString("IDS_PMUI_STRIP_STUDY_DATE") + ": " + lblDate.Text + "\n"
                                        + LanguageSupport.Instance.GetGeneralString("IDS_PMUI_STRIP_MODALITY") + ": " + sStudyModality + "\n"
                                        + LanguageSupport.Instance.GetGeneralString("IDS_PMUI_STRIP_BODY_PART") + ": " + sBodyPart + "\n"
                                        + LanguageSupport.Instance.GetGeneralString("IDS_PMUI_STRIP_STUDY_DESC") + ": " + sStudyDesc + "\n"
                                        + LanguageSupport.Instance.GetGeneralString("IDS_PMUI_STRIP_ACCESSION") + ": " + sAccession + "\n"
                                        + LanguageSupport.Instance.GetGeneralString("IDS_PMUI_STRIP_IMAGE_NUMBER") + ": " + sStudyImageNum + "\n"
                                        + LanguageSupport.Instance.GetGeneralString("IDS_PMUI_STRIP_AVAILABILITY") + ": " + sStudyTAMARAvailability;

            m_pSuperToolTipStudyInfo.BodyText =  sBody;
            m_pSuperToolTipStudyInfo.HeaderText = sPatientName;


            // The tooltip size is computed by hand. The body is measured in the current font and
            // the header in bold; if the header is wider, it sets the width plus 3. One font line
            // height plus 3 is added for the header row. For example, a 200x90 body, a 230-wide
            // header and a font height of 15 give 233x108.
            Size bodySize = TextRenderer.MeasureText(sBody, m_pMyAppearanceProperties.CurrFont);
            Size headerSize = TextRenderer.MeasureText(sPatientName, new Font(m_pMyAppearanceProperties.CurrFont.Name,
                                                                    m_pMyAppearanceProperties.CurrFont.Size,
                                                                    FontStyle.Bold));
            if (headerSize.Width > bodySize.Width)
            {
                bodySize = new Size(headerSize.Width + 3, bodySize.Height);
            }
                
            m_pSuperToolTipStudyInfo.CustomSize = new Size(bodySize.Width, bodySize.Height + m_pMyAppearanceProperties.CurrFont.Height + 3);

            superTooltip1.DefaultFont = m_pMyAppearanceProperties.CurrFont;
            superTooltip1.SetSuperTooltip(lblPatientName, m_pSuperToolTipStudyInfo);
            set_panel_item_size();
        }

        /// <summary>
        /// Font size depends on resolution: 14 at low, 12 at medium, and otherwise the size of the
        /// current appearance font. Existing fonts are kept while their size still matches.
        /// </summary>
        private void set_font()
        {
       
            float           nFontSize = m_pMyAppearanceProperties.CurrFont.Size;
            if (m_pMyAppearanceProperties.CurrMonitorResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW) {nFontSize = 14;}
            else if (m_pMyAppearanceProperties.CurrMonitorResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM) {nFontSize = 12;}

            if (m_pTagValueFont != null && m_pTagValueFont.Size != nFontSize) {m_pTagValueFont.Dispose(); m_pTagValueFont = null;}
            if (m_pHeaderFont != null   && m_pHeaderFont.Size   != nFontSize) {m_pHeaderFont.Dispose();   m_pHeaderFont   = null;}
            
            if (m_pTagValueFont == null) {m_pTagValueFont = new Font(m_pMyAppearanceProperties.CurrFont.Name, nFontSize, FontStyle.Regular);}
            lblDate.Font = m_pTagValueFont;
            lblAva.Font  = m_pTagValueFont;
            lblMod.Font  = m_pTagValueFont;
            lblDesc.Font = m_pTagValueFont;
            
            if (m_pHeaderFont == null) {m_pHeaderFont = new Font(m_pMyAppearanceProperties.CurrFont.Name, nFontSize, FontStyle.Bold | FontStyle.Underline);}
            lblPatientName.Font = m_pHeaderFont;
            set_panel_item_size();
        }

        /// <summary>
        /// Places the value labels by resolution and height. At high or medium resolution, heights
        /// under 110 use rows 15 apart starting at 19 with lblAva hidden; otherwise rows are 24
        /// apart starting at 24, and lblAva shows at its designer position. Other resolutions
        /// switch at 170: the compact layout uses rows 24 apart starting at 30, and the full layout
        /// uses rows 30 apart starting at 36 with lblAva at 126. For example, height 100 at high
        /// resolution selects the compact layout.
        /// </summary>
        private void set_labels_locations()
        {
            if (m_pMyAppearanceProperties.CurrMonitorResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH || m_pMyAppearanceProperties.CurrMonitorResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM)
            {
                if (Height < BOX_SMALL_SIZE)
                {
                    lblDate.Location = new Point(4,19);
                    lblMod.Location  = new Point(4,34);
                    lblDesc.Location = new Point(4,49);
                    lblAva.Visible   = false;
                }
                else
                {
                    lblDate.Location = new Point(4,24);
                    lblMod.Location  = new Point(4,48);
                    lblDesc.Location = new Point(4,72);
                    lblAva.Visible   = true;
                }
            }
            else
            {
                if (Height < BOX_SMALL_SIZE_5MP)
                {
                    lblDate.Location  = new Point(4,30);
                    lblMod.Location   = new Point(4,54);
                    lblDesc.Location  = new Point(4,78);
                    lblAva.Visible    = false;
                }
                else
                {
                    lblDate.Location = new Point(4,36);
                    lblMod.Location  = new Point(4,66);
                    lblDesc.Location = new Point(4,96);
                    lblAva.Location  = new Point(4,126);
                    lblAva.Visible   = true;
                }
            }
        }

        /// <summary>
        /// Resizing through this method keeps the labels and the item panel in step with the new
        /// size.
        /// </summary>
        public void SetRectangle(int nWidth, int nHeight)
        {
            Width   = nWidth;
            Height  = nHeight;
            set_labels_locations();
            set_panel_item_size();
        }

        /// <summary>
        /// Pins the panel to the bottom edge. Only low resolution uses the low button size; every
        /// other case, including missing appearance properties, uses medium. Example: display
        /// height 181 and a 32-pixel button give Top 143 and Height 38, so the panel ends at 181.
        /// </summary>
        private void set_panel_item_size()
        {
            if (pmui_StudyItemPanel != null)
            {
                pmui_StudyItemPanel.Left             = 7;
                MONITOR_RESOLUTION eRes              = MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
                if (m_pMyAppearanceProperties != null && m_pMyAppearanceProperties.CurrMonitorResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW) { eRes = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; }
                pmui_StudyItemPanel.Height           = Talredex.Wnd_UiServices.Instance.GetResolutionDepandantButtonSize(eRes, ImageListContainer.eLogicButtonsSize.MEDIUM).Height + 6;
                pmui_StudyItemPanel.Top              = this.DisplayRectangle.Height - Talredex.Wnd_UiServices.Instance.GetResolutionDepandantButtonSize(eRes, ImageListContainer.eLogicButtonsSize.MEDIUM).Height - 6;
                pmui_StudyItemPanel.Width            = Width;
            }
        }

        private void lblDatetitle_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The sample texts set here are replaced by Init or ClearAll. At high and medium
        /// resolution, lblAva keeps the location set here because set_labels_locations never moves
        /// it in that case.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPatientName = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblMod = new System.Windows.Forms.Label();
            this.lblAva = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.SuspendLayout();
            // 
            // lblPatientName
            // 
            this.lblPatientName.AutoSize = true;
            this.lblPatientName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(224)))));
            this.lblPatientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPatientName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lblPatientName.Location = new System.Drawing.Point(4, 4);
            this.lblPatientName.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Size = new System.Drawing.Size(84, 13);
            this.lblPatientName.TabIndex = 0;
            this.lblPatientName.Text = "Sample Patient";
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lblDesc.Location = new System.Drawing.Point(4, 70);
            this.lblDesc.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(58, 16);
            this.lblDesc.TabIndex = 22;
            this.lblDesc.Text = "30/10/99";
            // 
            // lblMod
            // 
            this.lblMod.AutoSize = true;
            this.lblMod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lblMod.Location = new System.Drawing.Point(4, 44);
            this.lblMod.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblMod.Name = "lblMod";
            this.lblMod.Size = new System.Drawing.Size(58, 16);
            this.lblMod.TabIndex = 20;
            this.lblMod.Text = "30/10/99";
            // 
            // lblAva
            // 
            this.lblAva.AutoSize = true;
            this.lblAva.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lblAva.Location = new System.Drawing.Point(4, 96);
            this.lblAva.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblAva.Name = "lblAva";
            this.lblAva.Size = new System.Drawing.Size(58, 16);
            this.lblAva.TabIndex = 19;
            this.lblAva.Text = "30/10/99";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lblDate.Location = new System.Drawing.Point(4, 22);
            this.lblDate.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(58, 16);
            this.lblDate.TabIndex = 18;
            this.lblDate.Text = "30/10/99";
            // 
            // PMUI_StStudyDetailsBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(224)))));
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblMod);
            this.Controls.Add(this.lblAva);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblPatientName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PMUI_StStudyDetailsBox";
            this.Size = new System.Drawing.Size(180, 181);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
