using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Infra;
using LNGM;
using UILib;
using UPLib;
using CFGLib;
using DevExpress.XtraGrid.Views.Base;

namespace Talredex
{
    /// <summary>
    /// Dialog listing the shortcuts in two striped grids; the sorted list is split so the left grid
    /// holds the first half and the right grid the rest.
    /// </summary>
    public class WND_ViewShortcutsDlg : WND_BaseForm
    {
        /// <summary>
        /// Draws the two shortcut tables onto printed pages, one page per Print call, keeping its
        /// place between calls in m_iCurrRow.
        /// </summary>
        class ShortcutPrinter : IDisposable
        {
            #region DATA MEMEBERS

            private const int SPACE_BETWEEN_GRIDS = 30;
            private const int NUM_OF_GRIDS        = 2;
            private const int NUM_OF_THICK_COLS   = 1;
            private const int NUM_OF_THIN_COLS    = 1;
            private const int ICON_SIZE           = 24;
            private const int ICON_MARGIN         = 1;
            private const int FONT_PRINT_SIZE     = 10;
            
            #region PRIVATE INSTANCE DATA

            private DataSet            m_dsData;
            private Graphics           m_graOutput;
            private PrintDocument      m_pdDoc;
            private Font               m_fntFont;
            private ImageList          m_lstImages;
            private Pen                m_penGridLines;
            private SolidBrush         m_ForeBrush;
            private int                m_iPageWidth;
            private int                m_iPageHeight;
            private int                m_iTopMargin;
            private int                m_iBottomMargin;
            private int                m_iLeftMargin;
            private int                m_iRowNum;
            private int                m_iThinWidth;
            private int                m_iThickWidth;
            private int                m_iGridWidth;
            private int                m_iGridHeight;
            private int                m_iRowHeight;
            private int                m_iRowsOnPage;
            private int                m_iCurrRow;

            #endregion

            #endregion
            
            #region CONSTRUCTORS

            /// <summary>
            /// The DataSet must hold two tables with the same columns, the first having at least as
            /// many rows as the second.
            /// </summary>
            public ShortcutPrinter(DataSet pDS, PrintDocument pDoc)
            {
                m_dsData       = pDS;
                m_pdDoc        = pDoc;
                m_penGridLines = new Pen(Color.Black, 1.0F);
                m_ForeBrush    = new SolidBrush(Color.Black);
            }

            #endregion

            #region PUBLIC METHODS
            
            #region METHODS

            /// <summary>
            /// Get a Graphics and a font then draws the printed content
            /// </summary>
            /// <param name="pGraphics">Graphics to draw onto</param>
            /// <param name="pFont">Font to draw with</param>
            /// <returns>True if more printing pages are requiered</returns>
            public bool Print(Graphics pGraphics, Font pFont,
                              ImageList pImages)
            {
                // The font is rebuilt at a fixed print size, so the printout does not follow the
                // screen font size.
                m_graOutput      = pGraphics;
                m_fntFont        = new Font(pFont.FontFamily,FONT_PRINT_SIZE);
                // Icons are looked up in this list by the key in column 3, so only icons already
                // added to it are printed.
                m_lstImages      = pImages;
                
                // Page metrics are read on every call, so changes made in the print dialog take
                // effect.
                handle_page_settings();
                
                return draw_grids();
            }

            #endregion

            #endregion

            #region PRIVATE METHODS
            /// <summary>
            /// Getting all relevant page's data. coordinates, width, height, etc
            /// </summary>
            private void handle_page_settings()
            {
                m_iTopMargin      = m_pdDoc.DefaultPageSettings.Margins.Top;
                m_iLeftMargin     = m_pdDoc.DefaultPageSettings.Margins.Left;
                m_iBottomMargin   = m_pdDoc.DefaultPageSettings.Margins.Bottom;

                // The left margin is used on both sides. With a paper width of 850 and a margin of
                // 100, the usable width is 650.
                m_iPageWidth      = m_pdDoc.DefaultPageSettings.PaperSize.Width - ( 2 * m_iLeftMargin );
                m_iPageHeight     = m_pdDoc.DefaultPageSettings.PaperSize.Height - m_iTopMargin - m_iBottomMargin;

                // Two extra pixels leave room for the row's border lines around the icon.
                m_iRowHeight      = m_lstImages.ImageSize.Height + 2; 
                // Table 0 holds the rounded-up half, so its row count covers every printed line;
                // the second column's last cell may be empty.
                m_iRowNum         = m_dsData.Tables[0].Rows.Count;    // Both tables has the same number of rows.

                // The thin column holds one icon with a margin on each side: 24 + 2 = 26.
                m_iThinWidth      = ICON_SIZE + ICON_MARGIN * 2;
                // Two grids share the width. With a width of 650: (650 - 30 - 52) / 2 = 284 for
                // the text column and 310 for each whole grid.
                m_iThickWidth     = (m_iPageWidth - SPACE_BETWEEN_GRIDS - 2 * m_iThinWidth) / 2;
                m_iGridWidth      = m_iThickWidth + m_iThinWidth;
                m_iGridHeight     = m_iRowHeight * m_iRowNum;

                // Whole rows only; a partial row at the bottom of the page is left blank.
                m_iRowsOnPage     = m_iPageHeight / m_iRowHeight;
            }

            /// <summary>
            /// Draws the shortcut grids.
            /// </summary>
            private bool draw_grids()
            {
                StringFormat   oStrFormat = new StringFormat();
                oStrFormat.Trimming       = StringTrimming.EllipsisWord;
                oStrFormat.FormatFlags    = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
              
                int iX = 0, iPrevY = 0, iY = 0;

                // Resumes at the first row not yet printed, so each call prints the next page.
                for (int i = m_iCurrRow; i < m_iRowNum; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        iPrevY = iY;
                        iX = m_iLeftMargin + j * (m_iGridWidth + SPACE_BETWEEN_GRIDS);
                        // The row index wraps per page. With 40 rows per page, row 40 returns to
                        // the top margin, so its y drops below the previous row's y.
                        iY = m_iTopMargin + (i % m_iRowsOnPage) * m_iRowHeight;
                        
                        // Meaning we are at a new page.
                        if (iY < iPrevY)
                        {
                            // The row is saved before anything is drawn for it, so it is printed
                            // first on the next page.
                            m_iCurrRow = i;
                            return true;
                        }
                                              
                        // Skips the missing right-hand cell when the list has an odd count.
                        if (i < m_dsData.Tables[j].Rows.Count)
                        {
                            // Column 3 holds the image key; rows from the second dictionary never
                            // set it, so DBNull gives an empty string and no icon.
                            string sImageTag = m_dsData.Tables[j].Rows[i][3].ToString();
                            Rectangle rect = new Rectangle(iX, iY, m_iThickWidth + m_iThinWidth, m_iRowHeight);
                            m_graOutput.DrawRectangle(m_penGridLines, rect);
                            
                            if (sImageTag != string.Empty)
                            {
                                string sShortcutText = m_dsData.Tables[j].Rows[i][0].ToString();
                                m_graOutput.DrawString(string.Concat(sShortcutText, " - ", m_dsData.Tables[j].Rows[i][1].ToString()), m_fntFont, m_ForeBrush, rect, oStrFormat);
                                // The icon goes in the thin column to the right of the text.
                                iX = iX + m_iThickWidth;
                               
                                // Image is dissoacited from the m_lstImages so it doesn't throw any exceptions
                                // when deleting the m_lstImages.Images collection in .Dispose();
                                Bitmap bmp = (Bitmap)m_lstImages.Images[m_dsData.Tables[j].Rows[i][3].ToString()]; 
                                Image img  = bmp;
                                
                                if (bmp != null)
                                {
                                    m_graOutput.DrawImage(img, new PointF(iX + ICON_MARGIN, iY));
                                    img.Dispose();
                                    bmp.Dispose();
                                }
                            }
                            else // No image.
                            {
                                string sShortcutText = m_dsData.Tables[j].Rows[i][0].ToString();
                                m_graOutput.DrawString(string.Concat(sShortcutText, " - ", m_dsData.Tables[j].Rows[i][1].ToString()), m_fntFont, m_ForeBrush, rect, oStrFormat);
                            }
                        }
                    }
                }

                // Reset so the next print job starts again from the first row.
                m_iCurrRow = 0;
                return false;
            }

            /// <summary>
            /// Disposing unmenaged objects.
            /// </summary>
            public void Dispose()
            {
                if (m_fntFont != null)
                    m_fntFont.Dispose();
                if (m_penGridLines != null)
                    m_penGridLines.Dispose();
                if (m_ForeBrush != null)
                    m_ForeBrush.Dispose();
            }

            #endregion

        } // end of class ShortcutPrinter 

        #region DATAMEMBERS

        /// <summary>
        /// Icon size at a factor of 1.0; the configured factor scales it.
        /// </summary>
        private   const int    DEFAULT_ICON_SIZE = 24;
        private   Dictionary<ShortcutKey, ShortcutValue> shortcutDictionary;
        private   Dictionary<ShortcutKey, ShortcutValue> ddpShortcutDictionary;
        private   DataSet      m_dsShortcuts;
        private   ShortcutPrinter m_scPrinter;
        private   ImageList imageList1;
        /// <summary>
        /// Factor to use when sizing the images taken from the image container.
        /// </summary>
        private   double       m_dImageFactor = 1.0;
        private PrintDocument printDocument1;

        #endregion

        #region CONSTRUCTOR

        public WND_ViewShortcutsDlg()
        {
            InitializeComponent();
            
            #region SET TEXTS
            
            Text = LanguageSupport.Instance.GetString("shortcuts_list_text");
            btnPrint.Text = LanguageSupport.Instance.GetString("shortcuts_list_print_text");
            
            #endregion

            // Two shortcut sources are merged into one sorted list below.
            shortcutDictionary    = Wnd_ShortcutManager.Instance.GetShortcutDicionary;
            ddpShortcutDictionary = Wnd_ShortcutManager.Instance.GetDDPShortcutDicionary;
            MinimizeBox           = false;
            
            // The tables must exist before the grids are bound to them.
            create_data_sets();
            init_grids();
            
            imageList1           = new ImageList();
            printDocument1       = new PrintDocument();
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            // The printer keeps a reference to the same DataSet and document, so both must be
            // created before it.
            m_scPrinter          = new ShortcutPrinter(m_dsShortcuts, printDocument1);
        }
        
        #endregion

        #region PRIVATE METHODS
        
        /// <summary>
        /// Initializing controls properties.
        /// </summary>
        private void init_grids() 
        {
            #region SET DATA SOURCE

            if (m_dsShortcuts != null)
            {
                // Both grids share one DataSet and are told apart by DataMember.
                gridControl1.DataSource = m_dsShortcuts;
                gridControl1.DataMember = m_dsShortcuts.Tables[0].TableName;
                
                gridControl2.DataSource = m_dsShortcuts;
                gridControl2.DataMember = m_dsShortcuts.Tables[1].TableName;
            }
            
            #endregion

            #region SET APPEARANCES

            // Odd and even rows use two close shades to stripe the lists.
            Color oddColor  = Color.FromArgb(180, 205, 235);
            Color evenColor = Color.FromArgb(195, 215, 240);

            gridControl1.MainView = gridView1;
            gridView1.OptionsView.ShowColumnHeaders = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.VertScrollVisibility  = ScrollVisibility.Never;
            gridView1.HorzScrollVisibility  = ScrollVisibility.Never;

            gridView1.Appearance.OddRow.BackColor    = oddColor;
            gridView1.Appearance.EvenRow.BackColor   = evenColor;
            gridView1.OptionsView.EnableAppearanceEvenRow = true;
            gridView1.OptionsView.EnableAppearanceOddRow = true;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            // The empty area below the last row continues the stripe with the colour the next row
            // would have had.
            gridView1.Appearance.Empty.BackColor = gridView1.RowCount % 2 == 0 ? oddColor : evenColor;

            gridControl2.MainView = gridView2;
            gridView2.OptionsView.ShowIndicator = false;
            gridView2.OptionsView.ShowColumnHeaders = false;
            gridView2.VertScrollVisibility  = ScrollVisibility.Never;
            gridView2.HorzScrollVisibility  = ScrollVisibility.Never;
            
            gridView2.Appearance.OddRow.BackColor    = oddColor;
            gridView2.Appearance.EvenRow.BackColor   = evenColor;
            gridView2.OptionsView.EnableAppearanceEvenRow = true;
            gridView2.OptionsView.EnableAppearanceOddRow = true;
            gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView2.OptionsSelection.EnableAppearanceFocusedRow = false;

            gridView2.Appearance.Empty.BackColor     = evenColor;
            // This assignment replaces the one above it.
            gridView2.Appearance.Empty.BackColor = gridView2.RowCount % 2 == 0 ? oddColor : evenColor;

            // Both grids get the same width so the two columns line up.
            gridControl2.Width = gridControl1.Width;
            #endregion
        }

        /// <summary>
        /// Enum the hash map, building the data sets for each grid.
        /// </summary>
        private DataSet create_data_sets() 
        {
            m_dsShortcuts = new DataSet();
            // A result of -1 means no value is set for this resolution, and the factor stays at
            // 1.0.
            double dFactor = Wnd_UiServices.Instance.GetCfgDoubleValueAccordingToResolution(m_pMyAppearanceProperties.CurrMonitorResolution, Wnd_UiServices.ALERT_MSG_IMAGE_FACTOR);
            if (dFactor != -1)
            {
                m_dImageFactor = dFactor; 
            }
          
            DataTable dtbl         = new DataTable("TABLE1");
            DataColumn shortText   = new DataColumn("Text", Type.GetType("System.String"));
            DataColumn keyText     = new DataColumn("Key",  Type.GetType("System.String"));
            DataColumn imageIndex  = new DataColumn("ImageIndex",Type.GetType("System.String"));
            DataColumn tag         = new DataColumn("Tag", Type.GetType("System.String"));
            DataColumnCollection dtblColum = dtbl.Columns;
            // The order given here fixes the indexes used everywhere else: 0 Text, 1 Key, 2 Tag, 3
            // ImageIndex.
            dtblColum.AddRange(new DataColumn[] {shortText, keyText, tag, imageIndex});
            // Cloned before any rows are added, so the second table gets the schema only.
            DataTable secondTable  = dtbl.Clone();
            secondTable.TableName  = "TABLE2";

            #region SHORTCUT

            foreach (ShortcutKey key in shortcutDictionary.Keys)
            {
                string sTag      = shortcutDictionary[key].m_tag;
                string sShortKey = Wnd_ShortcutManager.Instance.GetShortcutTxt(key);
                string sKey      = LanguageSupport.Instance.GetTooltipKeyFromTag(sTag);
                string sSCText   = Wnd_ShortcutManager.Instance.GetCommandTextFromTag(sTag);
                bool bHasImageTag= Wnd_UiServices.Instance.DoesTagHaveImage(sTag);
                string sImageIndex = string.Empty;
                if (bHasImageTag)
                {
                    sImageIndex = ImageListContainer.GlobalImageListContainer.Instance.GetImageKeyFromTag(sTag);
                }
                // Must run before the row is filled, since it can replace the command text.
                handle_special_keys(sShortKey, ref sSCText);
               
                DataRow newRow = dtbl.NewRow();
                newRow[0]      = sShortKey;
                newRow[1]      = sSCText;
                newRow[2]      = sTag;
                newRow[3]      = sImageIndex;
                dtbl.Rows.Add(newRow);
            }

            foreach (ShortcutKey key in ddpShortcutDictionary.Keys)
            {
                string sTag      = ddpShortcutDictionary[key].m_tag;
                string sShortKey = Wnd_ShortcutManager.Instance.GetShortcutTxt(key);
                string sSCText   = Wnd_ShortcutManager.Instance.GetCommandTextFromTag(sTag);
               
                DataRow newRow = dtbl.NewRow();
                handle_special_keys(sShortKey, ref sSCText);
                newRow[0]      = sShortKey;
                newRow[1]      = sSCText;
                newRow[2]      = sTag;
                dtbl.Rows.Add(newRow);
            }
                        
            #endregion

            #region SORT & DIVIDE

            // Sorting by Shortcut alphabet.
            dtbl.DefaultView.Sort = dtbl.Columns[0].ColumnName + " ASC";
            // ToTable returns a new sorted table, and that new instance is the one added to the
            // DataSet.
            dtbl = dtbl.DefaultView.ToTable();
            
            m_dsShortcuts.Tables.Add(dtbl);
            m_dsShortcuts.Tables.Add(secondTable);

            // Rounded-up half: 7 rows give 4 on the left and 3 on the right.
            int nMax    = (dtbl.Rows.Count % 2 == 0) ? dtbl.Rows.Count / 2 : dtbl.Rows.Count / 2 + 1;
            
            // Removal shifts the later rows up, so index nMax always points at the next row to
            // move. With 7 rows, rows 4, 5 and 6 move in order.
            for (int i = dtbl.Rows.Count, j = nMax; j < i; j++)
            {
                DataRow row = dtbl.Rows[nMax];
                secondTable.ImportRow(row);
                dtbl.Rows.Remove(row);
            }

            return m_dsShortcuts;
            
            #endregion
        }

        /// <summary>
        /// Supplies the icon for the unbound Image column and caches it in imageList1, which the
        /// printer later reads by key.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) 
        {
            if (e.Column.FieldName == "Image" && e.IsGetData) 
            {
                DataRow oRow = gridView1.GetDataRow(e.RowHandle);
                string sKeyName = oRow[3].ToString();
                // Column 2 is the tag; a row without a tag gets no icon.
                if (oRow[2].ToString() != string.Empty) // Empty row.
                {
                    Image oImage = get_icon_by_tag(sKeyName);
                    if (oImage != null)
                    {
                        e.Value = oImage;
                        // Cells are queried repeatedly, so the key is added only once.
                        if (!imageList1.Images.ContainsKey(sKeyName))
                        {
                            imageList1.Images.Add(sKeyName, oImage);
                        }
                    }
                }
            }
        }

        private void gridView2_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) 
        {
            if (e.Column.FieldName == "Image" && e.IsGetData) 
            {
                DataRow oRow = gridView2.GetDataRow(e.RowHandle);
                string sKeyName = oRow[3].ToString();
                if (oRow[2].ToString() != string.Empty) // Empty row.
                {
                    Image oImage = get_icon_by_tag(sKeyName);
                    if (oImage != null)
                    {
                        e.Value = oImage;
                        if (!imageList1.Images.ContainsKey(sKeyName))
                        {
                            imageList1.Images.Add(sKeyName, oImage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tries the medium icon first, then the large, then the small; returns null if none exists
        /// for the tag.
        /// </summary>
        private Image get_icon_by_tag(string sTagForImage)
        {
            Image e = Wnd_UiServices.Instance.GetMediumImage((int)m_pMyAppearanceProperties.CurrMonitorResolution, sTagForImage);
            if(e == null)
            {
                e = Wnd_UiServices.Instance.GetLargeImage((int)m_pMyAppearanceProperties.CurrMonitorResolution, sTagForImage);
            }
            if (e == null)
            {
                e = Wnd_UiServices.Instance.GetSmallImage((int)m_pMyAppearanceProperties.CurrMonitorResolution, sTagForImage);
            }
            return e;
        }

        /// <summary>
        /// Adds the icon columns and sizes the grids to show every row without their own
        /// scrollbars.
        /// </summary>
        private void set_icons() 
        {
            int nImageSize = (int)(m_dImageFactor * DEFAULT_ICON_SIZE);
            repositoryItemPictureEdit1.CustomHeight = (int)(DEFAULT_ICON_SIZE * m_dImageFactor);
            repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;

            imageList1.ImageSize = new Size(nImageSize,nImageSize);
            // Adding a dummy column for icons.
            GridColumn col1 = new GridColumn();
            col1.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            gridView1.Columns.Add(col1);
            // The new column is the fifth, after the four data columns; the tag and image key
            // columns are hidden.
            gridView1.Columns[4].OptionsColumn.AllowEdit = false;
            gridView1.Columns[4].FieldName = "Image";
            gridView1.Columns[4].ColumnEdit = repositoryItemPictureEdit1;
            gridView1.Columns[4].Visible = true;
            gridView1.Columns[2].Visible = false;
            gridView1.Columns[3].Visible = false;
            gridView1.Columns[4].Width = nImageSize + 10;/* reuqest for a bit more widht so image won't be cut 1.3 */
            gridView1.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridView1_CustomUnboundColumnData);
           
            // Adding a dummy column for icons.
            GridColumn col2 = new GridColumn();
            col2.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            gridView2.Columns.Add(col2);
            gridView2.Columns[4].OptionsColumn.AllowEdit = false;
            gridView2.Columns[4].FieldName = "Image";
            gridView2.Columns[4].ColumnEdit = repositoryItemPictureEdit1;
            gridView2.Columns[4].Visible = true;
            gridView2.Columns[3].Visible = false;
            gridView2.Columns[2].Visible = false;
            gridView2.Columns[4].Width = nImageSize + 10;/* reuqest for a bit more widht so image won't be cut 1.3 */
            gridView2.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridView2_CustomUnboundColumnData);

            // A blank NullText keeps rows without an icon empty instead of showing the default
            // text.
            repositoryItemPictureEdit1.NullText = " ";

            // Resizing the grid window.
            int nRowNum  = gridView1.RowCount;
            int handle   = gridView1.GetVisibleRowHandle(1);
            GridViewInfo myGridInfo = get_view_info(gridView1);
            // The ViewInfo is read through reflection to get the real row height for the current
            // font.
            int height   = myGridInfo.CalcRowHeight(CreateGraphics(), handle, 0);
            // Each grid is made tall enough for every row of the left grid, which is never shorter
            // than the right one.
            int newPanelHeight = height * nRowNum;
            gridControl1.Height = newPanelHeight;
            gridControl2.Height = newPanelHeight;

            // Fixing panel's height, in order to be able to scroll down easily.
            int nIndex = panel1.Height / height; 
            // The panel is rounded down to whole rows, then given one more row plus 2. With a row
            // height of 20 and a panel of 677: 33 rows, 660 + 20 + 2 = 682.
            panel1.Height = (nIndex * height) + height + 2;
        }

        /// <summary>
        /// Keys starting with 'F' that have no command text get the preset label plus the rest of
        /// the key text, so "F5" gets the label followed by "5".
        /// </summary>
        private void handle_special_keys(string sShortcutText, ref string sSCText)
        {
            if (sShortcutText.IndexOf('F') == 0 && sSCText == null)
            {
                string sSubShortStr = sShortcutText.Substring(1,sShortcutText.Length-1);
                sSCText = LanguageSupport.Instance.GetString("shortcuts_list_windowing_preset") + sSubShortStr;
            }
        }
        
        /// <summary>
        /// Getting the the grid's row by making an inner method call.
        /// </summary>
        private GridViewInfo get_view_info(GridView view) 
        {
            // ViewInfo is not public, and DeclaredOnly finds it only if it is declared on the
            // view's exact runtime type.
            Type type = view.GetType();
            PropertyInfo info = type.GetProperty("ViewInfo", BindingFlags.Instance | 
                BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            return info.GetValue(view, null) as GridViewInfo;
         }

        /// <summary>
        /// Set the Grids font.
        /// </summary>
        private void set_grid_font(GridView view, Font font) 
        {
            // Every appearance of the view gets the same font.
            foreach (AppearanceObject object2 in view.Appearance) 
            {
                object2.Font = font;
            }
        }

        /// <summary>
        /// Setting dlg location at the center top of the desktop.
        /// </summary>
        private void set_location() 
        {
            // Uses the screen under the cursor, centred horizontally and one seventh of the way
            // down.
            Point oCursorLoc = Cursor.Position;
            Screen oScreen   = Screen.FromPoint(oCursorLoc);
            Rectangle workingArea = oScreen.Bounds;
            
            int nTopCorr = workingArea.Height/7;
            int nXCenter = (workingArea.Width / 2) - (this.Width / 2);
            this.Location = new Point((workingArea.Left + nXCenter), (workingArea.Top + nTopCorr));
        }

        /// <summary>
        /// Releasing the dialog's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
            
            // Images are disposed before removal, and RemoveAt(0) shifts the rest down, so index 0
            // always holds the next one.
            for (int i = imageList1.Images.Count, j = 0; j < i; j++)
            {
                imageList1.Images[0].Dispose();
                imageList1.Images.RemoveAt(0);
            }

            imageList1.Dispose();
            m_scPrinter.Dispose();
            printDocument1.Dispose();
            Uninitialize();
        }
                
        #region INHERIT APPEARANCE STUFF

        protected override void MonitorTypeChanged(int nMonitor, int nCurrMonitor, GRAPHIC_CONTEXT_TYPE eNewType) { }

        /// <summary>
        /// Responding to a font, factor or mode change.
        /// </summary>
        protected override void UIFactorChanged(float nNewFontSize, string sFontName, MONITOR_RESOLUTION eNewRes, double nNewFactor, double nCurrFactor, int nMonitor)
        {
            // The fonts must be set before set_icons, because the row height it measures depends
            // on the font.
            Font = m_pMyAppearanceProperties.CurrFont;	
            CaptionFont = m_pMyAppearanceProperties.CurrFont;
            set_grid_font(gridView2,m_pMyAppearanceProperties.CurrFont);
            set_grid_font(gridView1,m_pMyAppearanceProperties.CurrFont);
            double dFactor = Wnd_UiServices.Instance.GetCfgDoubleValueAccordingToResolution( eNewRes, Wnd_UiServices.ALERT_MSG_IMAGE_FACTOR);
            if (dFactor != -1)
            {
                m_dImageFactor = dFactor;
            }
            // Runs again on every change, and each call adds another icon column.
            set_icons();
            // Placed last so the centring uses the final dialog width.
            set_location();
        }        
        #endregion
        
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog myPrint    = new PrintDialog();
            myPrint.Document          = printDocument1;
            printDocument1.DocumentName = Text;
            myPrint.AllowSomePages    = true;
            DialogResult dlgRes = myPrint.ShowDialog();

            if (dlgRes == DialogResult.OK) 
            {
                try
                {
                    // A failure is logged and shown in a message box instead of being thrown out
                    // of the click handler.
                    printDocument1.Print();
                }
                catch(Exception ex)
                {
                    UI_IUI myUI = new UI_UIClass();
                    Log.Error(PackageID.WND, string.Concat("Shortcut list printing failed: ",ex.Message));
                    string strMsg  = LanguageSupport.Instance.GetString("shortcut_list_print_error_text");
                    int iRes = (int)DialogResult.OK;
                    myUI.MessageBox(string.Empty, (int)MSG_TYPES.MSGT_OK,
                        strMsg, (int)MSG_ICONS.MSGI_ERROR,
                        SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref iRes);
                }
            }

            myPrint.Dispose();
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // HasMorePages is set only when rows remain, so the job ends after the last page.
            if (m_scPrinter.Print(e.Graphics , gridView1.Appearance.Row.Font, imageList1) == true)
                e.HasMorePages = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region AUTO GENERATED

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevComponents.DotNetBar.ButtonX btnPrint;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ButtonX btnOK;

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.btnPrint = new DevComponents.DotNetBar.ButtonX();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnPrint.Location = new System.Drawing.Point(12, 723);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 28);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // gridControl2
            // 
            gridLevelNode2.RelationName = "Level1";
            this.gridControl2.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.gridControl2.Location = new System.Drawing.Point(445, 0);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(432, 674);
            this.gridControl2.TabIndex = 1;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsCustomization.AllowColumnResizing = false;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView2.OptionsCustomization.AllowSort = false;
            this.gridView2.OptionsView.RowAutoHeight = true;
            this.gridView2.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            // 
            // gridControl1
            // 
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(423, 671);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsDetail.SmartDetailExpand = false;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gridControl2);
            this.panel1.Controls.Add(this.gridControl1);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(901, 677);
            this.panel1.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.Location = new System.Drawing.Point(813, 723);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // WND_ViewShortcutsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 763);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnPrint);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "WND_ViewShortcutsDlg";
            this.Text = "Shortcut List";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
