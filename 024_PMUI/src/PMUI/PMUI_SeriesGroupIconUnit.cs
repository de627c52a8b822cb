/*
 * Draws one series group as a fixed-size tile: a background fill, a scaled icon, a centered top
 * title, a bottom label, a middle label, a location tag, a wrapped annotation, an aborted marker
 * and a gray border. Init creates the drawing objects and normalizes the modality. data_changed
 * and LoadCompleted work out the label strings from node fields. The Paint handler only reads
 * those cached strings and the per-resolution bitmap cache that create_bitmap_by_resolution fills.
 * Because paint uses m_Brush, m_Pen and the native pen directly, Init must run before the first
 * paint, and data_changed must run for the labels to appear.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using UPLib;

using PM;
using LNGM;
using SECMCOMLib;


namespace PMUI
{
    /// <summary>
    /// Icon-only variant of the series group unit, sized to the configured icon size plus a 4-pixel
    /// frame on every side, so the icon drawn at (4,4) sits inside the border.
    /// </summary>
    public class PMUI_SeriesGroupIconUnit : PMUI.PMUI_SeriesGroupBaseUnit
    {
        #region DEFINITIONS
        /// <summary>
        /// Inner margin used when placing the bottom, location and aborted texts above the bottom
        /// edge, and in the wrap width reserve of divide_string_by_size.
        /// </summary>
        public const int CONTROL_MARGIN = 4;
        /// <summary>
        /// Static, so it is shared by every instance and filled only once, lazily, by
        /// get_bottom_label when it is still empty. Keys are lowercase modality strings plus a
        /// "default" entry, and values are node field names.
        /// </summary>
        private static System.Collections.Hashtable m_hashModalityTag = new System.Collections.Hashtable();
        #endregion

        #region PRIVATE_DATA_MEMBERS
        /// <summary>
        /// Static, so setting it from any key group's Init replaces it for all instances.
        /// </summary>
        private static System.Drawing.Icon m_icoKey;
        /// <summary>
        /// Created in Init from BackColor and recolored on every paint (background, selected,
        /// refreshed or black preview fill), so its stored color carries no meaning between paints.
        /// </summary>
        private System.Drawing.SolidBrush m_Brush;
        /// <summary>
        /// Dashed pen, 6 pixels wide, used only to outline a refreshed unit whose frame type is
        /// switched; its color is set to the refreshed color at paint time.
        /// </summary>
        private Pen m_Pen;
        private string m_sTitle;
        private string m_sBottomLabel;
        private string m_sMiddleLabel;
        /// <summary>
        /// Scratch position reused for every DrawText and DrawImage call in paint, so each use must
        /// set both X and Y first.
        /// </summary>
        private Point m_point;
        /// <summary>
        /// Native GDI pen handle (solid, 1 pixel, gray 150,150,150) that paint selects into the
        /// device context to draw the outer border.
        /// </summary>
        private IntPtr m_penControlRect;
        #endregion


        #region PUBLIC_METHODS
        //==============================
        public PMUI_SeriesGroupIconUnit()
        {
            InitializeComponent();
            m_point = new Point(0, 0);
        }

        //=================================
        ~PMUI_SeriesGroupIconUnit()
        {
        }

        //==========================================
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the native pen made in Init; the managed brush and pen are then
                // disposed and nulled so a second Dispose skips them.
                Talredex.Wnd_Win32NativeServices.DeleteObject(m_penControlRect);

                if (m_Brush != null) 
                {
					m_Brush.Dispose();
					m_Brush = null;
				}

				if(m_Pen != null)
				{
					m_Pen.Dispose();
					m_Pen = null;
				}
            }

            base.Dispose(disposing);
        }

        //================================================================
        public override void Uninitialize()
        {
            base.Uninitialize();
        }

        //=======================================================
        public override void Init(PM_BaseNodeBindingWrapper pNode,
                                  string sMod)
        {
            int penControlRectColor;

            penControlRectColor = Talredex.Wnd_Win32NativeServices.GDI_RGB(150, 150, 150);

            // The old handle is deleted before a new pen is created, so calling Init again on a
            // reused unit does not leak a GDI pen each time.
            Talredex.Wnd_Win32NativeServices.DeleteObject(m_penControlRect);
            m_penControlRect = Talredex.Wnd_Win32NativeServices.CreatePen(Talredex.Wnd_Win32NativeServices.PenStyles.PS_SOLID,
                                                                            1,
                                                                            penControlRectColor);
            
            // A pure "PR" or "SR" modality is passed on unchanged; any other modality string has
            // PR/SR parts stripped by the series node helper before the base class stores it.
            if (sMod != "PR" && sMod != "SR")
            {
                sMod = m_pNodeHelpers[(int)COMMON.NODES_HELPER_TYPE.SERIES_NODE].ClearPRSRInModalityStr(sMod);
            }

            base.Init(pNode, sMod);

            if (IsKeyGroup)
            {
                m_icoKey = global::PMUI.Properties.Resources.keyyellow16x16;
            }

            // Brush and pen are disposed before replacement because Init may run more than once on
            // the same control.
            if (m_Brush != null)
            {
                m_Brush.Dispose();
            }
            m_Brush = new SolidBrush(BackColor);

            if (m_Pen != null)
            {
                m_Pen.Dispose();
            }
            m_Pen = new Pen(BackColor);
            m_Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            m_Pen.Width = 6;
        }

        //=========================================================================
        public override void UIFactorChanged(float nFontSize,
                                             string sName,
                                             MONITOR_RESOLUTION eRes,
                                             double nFactor,
                                             double nOldFactor,
                                             int nMonitor)
        {
            Infra.Log.Debug(Infra.PackageID.PMUI, "Start UIFactorChanged");

            //Destroys the superToolTips
            m_pSuperToolTipInfo = null;

            // Fonts are rebuilt first because data_changed measures and rebuilds the tooltip with
            // them, and buttons are laid out after that.
            init_private_fonts(true);
            data_changed();
            init_buttons();

            // Size table for the current monitor resolution, indexed by icon size; the tile is the
            // icon size plus 8. For example, a 64-pixel icon gives a 72x72 unit.
            UNIT_PROPERTIES[] arrUnitProps = (UNIT_PROPERTIES[])m_hashProperties[m_pMyAppearanceProperties.CurrMonitorResolution];

            base.Width = arrUnitProps[(int)m_eIconSize].nIconSize + 8;
            base.Height = arrUnitProps[(int)m_eIconSize].nIconSize + 8;

            Infra.Log.Debug(Infra.PackageID.PMUI, "Finish UIFactorChanged");
        }

        //======================================================
        public override void IconSizeChanged()
        {
            // Same sizing as UIFactorChanged, but without rebuilding labels or tooltips, since
            // only the icon size changed.
            UNIT_PROPERTIES[] arrUnitProps = (UNIT_PROPERTIES[])m_hashProperties[m_pMyAppearanceProperties.CurrMonitorResolution];

            init_private_fonts(true);

            base.Width = arrUnitProps[(int)m_eIconSize].nIconSize + 8;
            base.Height = arrUnitProps[(int)m_eIconSize].nIconSize + 8;
        }
        
        //====================================
        private string get_mg_cr_label()
        {
            string strLabel = "";
            // Only CR and MG produce a label; for other modalities the result is always empty.
            if (m_sModality.Equals("CR") || m_sModality.Equals("MG"))
            {
                string strViewPosition = m_pNode.GetField("VIEW_POSITION", -1);
                string strImageLaterality = m_pNode.GetField("IMAGE_LATERALITY", -1);
                // Laterality falls back in order: IMAGE_LATERALITY, then LATERALITY, then
                // FRAME_LATERALITY; the first non-empty value wins.
                if (strImageLaterality.Equals(""))
                {
                    strImageLaterality = m_pNode.GetField("LATERALITY", -1);
                }
                if (strImageLaterality.Equals(""))
                {
                    strImageLaterality = m_pNode.GetField("FRAME_LATERALITY", -1);
                }

                // Combines the two parts as laterality followed by view. For example, laterality
                // "L" and view "CC" give "LCC"; only one of them present gives that one; both
                // empty give "".
                if (strViewPosition.Length > 0 && strImageLaterality.Equals(""))
                {
                    strLabel = strViewPosition;
                }
                else if (strViewPosition.Equals("") && strImageLaterality.Length > 0)
                {
                    strLabel = strImageLaterality;
                }
                else if (strViewPosition.Length > 0 && strImageLaterality.Length > 0)
                {
                    strLabel = strImageLaterality + strViewPosition;
                }
            }
            return strLabel;
        }

        //=================================
        private string get_bottom_label()
        {
            string strLabel = "";

            // Picks the bottom label by priority: all-in-one units get nothing; key groups or
            // key-series nodes get the image count; CR/MG get laterality+view; tissue groups get
            // part of IMAGE_TYPE. Anything still empty falls through to the description fallback
            // below.
            if (IsAllInOneGroup || IsAllInOneSeries)
            {
                strLabel = "";
            }
            else if (m_sGroupType == PM_GROUP_KEY_STR || m_pNode.GetField("TAMAR_KEY_SERIES_INDICATION", -1) == "Y")
            {
                strLabel = get_number_of_images(false);
            }
            else if (m_sModality.Equals("CR") || m_sModality.Equals("MG"))
            {
                strLabel = get_mg_cr_label();
            }
            else if (m_sGroupType == PM_GROUP_TISSUE_STR)
            {
                strLabel = m_pNode.GetField("IMAGE_TYPE", -1);
                if (!strLabel.Equals(""))
                {
                    // Keeps the last space-separated word. For example, "ORIGINAL PRIMARY AXIAL"
                    // gives "AXIAL". Split always returns at least one element, so the index is
                    // valid.
                    string[] arrStr = strLabel.Split(' ');
                    if (arrStr.Length > 0)
                    {
                        strLabel = arrStr[arrStr.Length - 1];
                    }
                }
            }
            // Fallback chain: SERIES_DESCRIPTION, then the field named in the modality tag table
            // for this modality (lowercase key), then the "default" entry, and IMAGE_TYPE if the
            // chosen tag is an empty string.
            if (strLabel.Equals("") && !IsAllInOneGroup && !IsAllInOneSeries)
            {
                strLabel = m_pNode.GetField("SERIES_DESCRIPTION", -1);
                if (strLabel.Equals(""))
                {
                    if (m_hashModalityTag.Count == 0)
                    {
                        PMUI_CFGHelper cfgH = (PMUI_CFGHelper)m_pCFGHelper;
                        cfgH.ReadModalityTag("pmaui\\series_group_unit", ref m_hashModalityTag, "IMAGE_TYPE");
                    }

                    string strTag;
                    string strMod = m_pNodeHelpers[(int)COMMON.NODES_HELPER_TYPE.SERIES_NODE].ClearPRSRInModalityStr(m_sModality);

                    if (!strMod.Equals("") && m_hashModalityTag.ContainsKey(strMod.ToLower()))
                    {
                        strTag = (string)m_hashModalityTag[strMod.ToLower()];
                    }
                    else
                    {
                        strTag = (string)m_hashModalityTag["default"];
                    }

                    if (strTag.Length == 0)
                    {
                        strTag = "IMAGE_TYPE";
                    }

                    // The value is lowercased before ToTitleCase because ToTitleCase leaves
                    // all-uppercase words as they are. For example, "DERIVED SECONDARY" becomes
                    // "derived secondary" and then "Derived Secondary".
                    strLabel = m_pNode.GetField(strTag.ToUpper(), -1).ToLower();

					strLabel = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(strLabel);
                }
            }
            return strLabel;
        }
        
        //==================================
        private string get_middle_label()
        {
            // The preview-not-available message takes precedence over any tissue label; paint
            // shows it over a black inset fill.
            if(is_preview_not_available())
            {
                return LanguageSupport.Instance.GetGeneralString("IDS_PMUI_PREVIEW_NOT_AVAILABLE");
            }
            if (m_sGroupType == PM_GROUP_TISSUE_STR)
            {
                // The tissue label may contain newlines; paint splits the middle label on '\n' and
                // stacks the lines around the vertical center.
                string strLabel = m_pNode.GetField("ELSCINT1_IMAGE_LABEL", -1);
                if (!strLabel.Equals(""))
                {
                    return strLabel;
                }
            }
            return "";
        }

        //======================================
        protected override void data_changed()
        {
            Infra.PerfLog.Log("PMUI", 1, "PMUI Icon Unit ===> PMUI data_changed");

            // Without a bound node no label can be read, so the cached labels and tooltip keep
            // their previous values.
            if (m_pNode == null)
            {
                return;
            }
            
            // The accessible name joins the header without its own formatting flag and the bottom
            // label, while the painted title uses the header built with true.
            AccessibleName = set_group_series_header(false) + get_bottom_label();
            m_sBottomLabel = get_bottom_label();
            m_sMiddleLabel = get_middle_label();
            m_sTitle = set_group_series_header(true);

            UNIT_PROPERTIES[] arrUnitProps = (UNIT_PROPERTIES[])m_hashProperties[m_pMyAppearanceProperties.CurrMonitorResolution];
            init_private_fonts(true);
            update_tooltip();
            create_tooltip(m_pToolTipFont, null);

            // The base update runs last, after this unit's labels and tooltip are already
            // refreshed.
            base.data_changed();

            Infra.PerfLog.Log("PMUI", -1, "PMUI Icon Unit ===> data_changed");
        }

        //=============================================================
        private void create_bitmap_by_resolution(int nIconSize)
        {
            Infra.PerfLog.Log("PMUI", 1, "PMUI Icon Unit ===> create_bitmap_by_resolution");

            // Nothing is cached while m_Bitmap is null, so paint keeps trying on later paints
            // until a source icon exists.
            if (m_Bitmap != null)
            {
                // Check if we already have an array for this resolution.
                Bitmap[] arrBmp = (Bitmap[])m_hashBitmaps[(int)m_pMyAppearanceProperties.CurrMonitorResolution];

                if (arrBmp == null)
                {
                    // In the ICON SIZE has 3 possible values.
                    arrBmp = new Bitmap[3];
                }

                // Save the current one, if any to be disposed.
                Bitmap bmpOld = arrBmp[(int)m_eIconSize];

                // Create a new one using the original as a 
                // template to scale up or down.
                arrBmp[(int)m_eIconSize] = new Bitmap(m_Bitmap, new Size(nIconSize, nIconSize));

                // The old scaled copy is disposed only after its replacement is in the slot, so
                // the slot never holds a disposed bitmap.
                if (bmpOld != null)
                {
                    bmpOld.Dispose();
                }

                // Reset the array of bitmaps.
                m_hashBitmaps[(int)m_pMyAppearanceProperties.CurrMonitorResolution] = arrBmp;
            }

            Infra.PerfLog.Log("PMUI", -1, "PMUI Icon Unit ===> create_bitmap_by_resolution");
        }

        //===========================================
        public override bool IsStripView /* property */
        {
            set
            {
                // Only a setter is overridden, and it just forwards to the base class.
                base.IsStripView = value;
            }
        }

        //================================================
        public override void LoadCompleted()
        {
            Infra.PerfLog.Log("PMUI", 1, "PMUI Icon Unit ===> LoadCompleted");

            update_tooltip();

			// After loading, key groups recompute the bottom label (the image count may have
			// changed), while ordinary groups refresh the top title, except for all-in-one and VOI
			// groups.
			if (m_sGroupType == PM_GROUP_KEY_STR || m_pNode.GetField("TAMAR_KEY_SERIES_INDICATION", -1) == "Y")
			{
				m_sBottomLabel = get_bottom_label();
			}
			else
            {
                if (!IsAllInOneGroup && !IsAllInOneSeries && m_sGroupType != PM_GROUP_VOI_STR)
                {
					m_sTopLabel = set_group_series_header(true);
                }
            }
        
            Infra.Log.Debug(Infra.PackageID.PMUI, "Load Completed\n");

			// Invalidate(false) repaints this control only, not its child controls.
			base.Invalidate(false);

            Infra.PerfLog.Log("PMUI", -1, "PMUI Icon Unit ===> LoadCompleted");
        }

        //==========================================
        public override void InvalidateIcon()
        {
            PMUI_CFGHelper cfgH = (PMUI_CFGHelper)m_pCFGHelper;
            int nIconSize = cfgH.GetIconSizePerResolution(m_pMyAppearanceProperties.CurrMonitorResolution, m_eIconSize);

            if (m_pNode != null && m_pNode.XNode != null)
            {
                XNODELib.XNODE_ISeriesNode xisNode = (XNODELib.XNODE_ISeriesNode)m_pNode.XNode;
                if(xisNode != null)
                { 
                    // Only custom-origin icons are reloaded here; for them the source bitmap is
                    // replaced and the slot for the current icon size is rescaled, while other
                    // cached sizes stay untouched.
                    if (xisNode.IconOrigin == XNODELib.XNODE_IconOrigin.XNODE_ICON_ORIGIN_CUSTOM_ICON)
                    {
                        Bitmap bmpTmp = get_group_icon_as_bitmap();
                        if (bmpTmp != null)
                        {
                            if (m_Bitmap != null)
                                m_Bitmap.Dispose();
                            m_Bitmap = bmpTmp;
                            create_bitmap_by_resolution(nIconSize);
                        }
                      
                    }
                }
            }

            base.Invalidate(false);
            Infra.PerfLog.Log("PMUI", -1, "PMUI Icon Unit ===> InvalidateIcon");
        }

        //=============================================================
        public override void SelectControls(bool bSelect)
        {
            base.SelectControls(bSelect);
        }
        #endregion

        #region EVENT_HANDLERS
        //==============================================
        private void label_Click(object sender, EventArgs e)
        {
            RaiseSeriesGroupClicked(this, MouseButtons.Left);
        }

        //====================================================
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            RaiseSeriesGroupClicked(this, MouseButtons.Left);
        }

        //=============================================================================
        private void PMUI_IconUnit_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
   
            PMUI_CFGHelper cfgH = (PMUI_CFGHelper)m_pCFGHelper;
            int nIconSize = cfgH.GetIconSizePerResolution(m_pMyAppearanceProperties.CurrMonitorResolution, m_eIconSize);

            // The control is resized on every paint so it follows any icon size change made in
            // configuration.
            base.Width = nIconSize + 8;
            base.Height = nIconSize + 8;

            // Brush color precedence: appearance back color, overridden by the selected color,
            // overridden by the refreshed color.
            m_Brush.Color = m_pMyAppearanceProperties.BackColor;
            if (m_bSelected)
            {
                m_Brush.Color = m_clrBackSelected;
            }

            bool isChangeRefreshedFrameType = false;

            string strIsRefreshed = m_pNode.GetField("IS_REFRESHED", -1);
            if ((strIsRefreshed == "Y"))         
            {
                isChangeRefreshedFrameType = m_bChangeRefreshedFrameType;
                m_Brush.Color = m_clrFrameRefreshed;
                m_Pen.Color = m_clrFrameRefreshed;
            }

            // A refreshed unit whose frame type is switched gets a dashed outline of the clip area
            // instead of a solid fill.
            if (isChangeRefreshedFrameType == false)
            {
                g.FillRectangle(m_Brush, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
            }
            else
            {
                g.DrawRectangle(m_Pen, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width, e.ClipRectangle.Height);
            }

            if (is_preview_not_available())
            {
                m_Brush.Color = Color.Black;
                long nOffsetY = 4;
                // When only a strip of the control is repainted, the offset keeps the black fill
                // starting at absolute y=4. For example, clip Y=2 gives offset 2 (top at 4), and
                // clip Y=10 gives 4-10 clamped to 0 (top at 10).
                if (Height > e.ClipRectangle.Height)
                {
                    nOffsetY = 4 - e.ClipRectangle.Y;
                    if (nOffsetY < 0)
                    {
                        nOffsetY = 0;
                    }
                }
                g.FillRectangle(m_Brush, e.ClipRectangle.X + 4, e.ClipRectangle.Y + nOffsetY, e.ClipRectangle.Width - 8, Height - 8);
            }

            Bitmap[] arrB = (Bitmap[])m_hashBitmaps[(int)m_pMyAppearanceProperties.CurrMonitorResolution];

            if (arrB == null)
            {
                // In the ICON SIZE has 3 possible values.
                arrB = new Bitmap[3];
            }

            // Lazy cache fill: the source icon is fetched once and the scaled copy for this
            // resolution and size is created on the first paint that needs it.
            if (arrB[(int)m_eIconSize] == null)
            {
                if (m_Bitmap == null)
                {
                    m_Bitmap = get_group_icon_as_bitmap();
                }
                create_bitmap_by_resolution(nIconSize);
            }

            // The cache is read again because create_bitmap_by_resolution may have stored a new
            // array; the local arrB is never stored back.
            Bitmap[] arrBitmap = (Bitmap[])m_hashBitmaps[(int)m_pMyAppearanceProperties.CurrMonitorResolution];

            if (arrBitmap != null)
            {
                m_point.X = 4;
                m_point.Y = 4;

                if (arrBitmap[(int)m_eIconSize] != null)
                {
                    g.DrawImageUnscaled(arrBitmap[(int)m_eIconSize], m_point);
                }
            }

            // Default colors are gold for the label texts and blue for the location. When a
            // location exists both become blue, and with no cached bitmaps and a preview available
            // the label color becomes black. The bottom, middle, annotation texts and the title
            // all use the label color.
            Color cTopLabelMessage = Color.Gold;
            Color cBottomLabelMessage = Color.DodgerBlue;

            string strLocation = AllLocations;
            if (strLocation != null && strLocation.Equals("") == false)
            { 
                cTopLabelMessage = Color.DodgerBlue;
                cBottomLabelMessage = Color.DodgerBlue;
            }
            if (arrBitmap == null && !is_preview_not_available())
            {
                cTopLabelMessage = Color.Black;
            }

            string sStr = m_sTopLabel;
            if (sStr != "")
            {
                SizeF stringSize = e.Graphics.MeasureString(sStr, m_pUnitFont);
                // Centers inside the 8-pixel frame. For example, Width 72 and a text 30 wide give
                // X = 32 - 15 = 17.
                m_point.X = (Width - 8) / 2 - System.Convert.ToInt32(stringSize.Width / 2);
                m_point.Y = 6;
                TextRenderer.DrawText(g, sStr, m_pUnitFont, m_point, cTopLabelMessage);
            }

            sStr = m_sBottomLabel;
            if (sStr != "")
            {
                SizeF stringSize = e.Graphics.MeasureString(sStr, m_pUnitFont);
                // Text wider than the inner width is left-aligned at x=5 instead of being centered
                // at a negative X.
                if (stringSize.Width > Width - 8)
                {
                    m_point.X = 5;
                }
                else
                {
                    m_point.X = (Width - 8) / 2 - System.Convert.ToInt32(stringSize.Width / 2);
                }
                // Bottom line position. For example, Height 72 and a font height of 13 give Y = 72
                // - 4 - 13 - 3 = 52.
                m_point.Y = Height - CONTROL_MARGIN - m_pUnitFont.Height - 3;
                TextRenderer.DrawText(g, sStr, m_pUnitFont, m_point, cTopLabelMessage);
            }

            sStr = m_sMiddleLabel;
            if (sStr != "")
            {
                string[] arrT = sStr.Split('\n');
                int nCount = arrT.Length;
                int nIndex = 0;

                foreach (string s in arrT)
                {
                    if (s.Trim() != "")
                    {
                        SizeF stringSize = e.Graphics.MeasureString(s, m_pUnitFont);
                        if (stringSize.Width > Width - 8)
                        {
                            m_point.X = 5;
                        }
                        else
                        {
                            m_point.X = (Width - 8) / 2 - System.Convert.ToInt32(stringSize.Width / 2);
                        }
                        // nCount includes blank lines but nIndex advances only on drawn lines. For
                        // example, two lines, font height 13 and Height 72 give Y = 36 - 13 = 23,
                        // then 36.
                        m_point.Y = Height / 2 - (m_pUnitFont.Height * nCount) / 2 + m_pUnitFont.Height * nIndex++;
                        TextRenderer.DrawText(g, s, m_pUnitFont, m_point, cTopLabelMessage);
                    }
                }
            }

			if (m_bInNewStripView == false && strLocation != null && strLocation != "")
			{
				SizeF stringSize = e.Graphics.MeasureString(strLocation, m_pUnitFont);
				// Right-aligned: 2 pixels inside the 8-pixel frame width, placed two text heights
				// above the bottom margin. It is skipped in the new strip view.
				m_point.X = Width - 8 - System.Convert.ToInt32(stringSize.Width) - 2;
				m_point.Y = Height - CONTROL_MARGIN - System.Convert.ToInt32(stringSize.Height) * 2;

				TextRenderer.DrawText(g, strLocation, m_pUnitFont, m_point, cBottomLabelMessage);
			}

			string strAnn = m_pNode.GetField("SHOWN_ANNOTATION", -1);
            if (strAnn != "")
            {
                // The annotation starts one font height plus 3 pixels down, just under the title
                // at y=6, and wraps word by word.
                divide_string_by_size(strAnn, m_pUnitFont, e, cTopLabelMessage, m_pUnitFont.Height + 3);
            }

            string strUserAbort = m_pNode.GetField("USER_ABORT", -1);

            if (strUserAbort == "Y")
            {
                // The localized string is looked up once and kept in m_sAbortedString for later
                // paints.
                if (m_sAbortedString.Equals(""))
                {
                    m_sAbortedString = LanguageSupport.Instance.GetGeneralString("IDS_PMA_ABORTED");
                }

                SizeF stringSize = e.Graphics.MeasureString(m_sAbortedString, m_pUnitFont);
                m_point.X = 5;
                m_point.Y = Height - CONTROL_MARGIN - System.Convert.ToInt32(stringSize.Height) * 2 - 3;
                TextRenderer.DrawText(g, m_sAbortedString, m_pUnitFont, m_point, Color.Red);
            }
            
            //Draw rectangle.
            {
                // The border is drawn last, with native GDI, so it sits on top of everything else.
                // GetHdc must be paired with ReleaseHdc before the Graphics object is used again.
                IntPtr hdc = g.GetHdc();
                {
                    IntPtr selObj = Talredex.Wnd_Win32NativeServices.SelectObject(hdc, m_penControlRect);

                    Talredex.Wnd_Win32NativeServices.SelectObject(hdc, Talredex.Wnd_Win32NativeServices.GetStockObject(5));

                    // The rectangle runs from (0,0) to Width-1,Height-1 with the 1-pixel gray pen
                    // selected in by the first SelectObject.
                    Talredex.Wnd_Win32NativeServices.Rectangle(hdc, 0, 0, Width - 1, Height - 1);
                    // Puts back the object that was selected before the gray pen, so the native
                    // pen stays owned by this unit and is deleted in Dispose.
                    Talredex.Wnd_Win32NativeServices.SelectObject(hdc, selObj);
                    g.ReleaseHdc(hdc);

                    Infra.PerfLog.Log("PMUI", -1, "PMUI icon unit ===>PAINT");
                }
            }
        }

        //===========================================================================================
        private int divide_string_by_size(string annotation, Font font, PaintEventArgs e, Color textColor, int nY)
        {
            Graphics g = e.Graphics;
            // Extra 6 pixels kept free beyond the 8-pixel frame, so a line fits only if it is
            // narrower than Width - 14.
            long reserveOffset = CONTROL_MARGIN + 2;

            SizeF stringSize = e.Graphics.MeasureString(annotation, font);

            // A line that fits is centered at nY, and the Y for the next line is returned.
            if (stringSize.Width < Width - 8 - reserveOffset)
            {
                m_point.X = (Width - 8) / 2 - System.Convert.ToInt32(stringSize.Width / 2);
                m_point.Y = nY;
                TextRenderer.DrawText(g, annotation, font, m_point, textColor);
                return nY + font.Height;
            }

            int indexOfblank = annotation.LastIndexOf(" ");
            // With no space to break at (or a leading space only), the text is drawn left-aligned
            // at x=5 even if it overflows.
            if (indexOfblank <= 0)
            {
                m_point.X = CONTROL_MARGIN + 1;
                m_point.Y = nY;
                TextRenderer.DrawText(g, annotation, font, m_point, textColor);
                return nY + font.Height;
            }
            else
            {
                // Splits at the last space, wraps the left part first, then continues the right
                // part from the Y the left part returned. For example, "aa bb cc" that is too wide
                // draws "aa bb" (splitting again if needed) and then "cc" on the next line. The
                // result is the Y below the last drawn line.
                int newnY = divide_string_by_size(annotation.Substring(0, indexOfblank), font, e, textColor, nY);
                return divide_string_by_size(annotation.Substring(indexOfblank + 1, annotation.Length - indexOfblank - 1), font, e, textColor, newnY);
            }
        }
        #endregion

        //================================
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PMUI_SeriesGroupIconUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "PMUI_SeriesGroupIconUnit";
            this.Size = new System.Drawing.Size(156, 194);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PMUI_IconUnit_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
