using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using DevComponents.DotNetBar;
using DevExpress.XtraEditors;

using Infra;
using Talredex;
using PM;
using AWINLib;
using COMMON;
using XNODELib;
using UPLib;
using LNGM;

namespace PMUI
{
	/// <summary>
	/// Summary description for SeriesGroupBaseUnit.
	/// </summary>
	public class PMUI_SeriesGroupBaseUnit : Common_BaseView
	{
		public delegate void SeriesGroupClickedHandler(object parent, object selectedObject, bool bCtrlDown, MouseButtons button);
		
		public delegate void  _GroupDisplayHandler();
        public delegate void _SeriesLoadHandler();

		public event SeriesGroupClickedHandler SeriesGroupClicked;
        public event _SeriesLoadHandler _SeriesLoad;
        public event _GroupDisplayHandler _GroupDisplay;
		
		public const string PM_GROUP_PR_STR = "PM_GROUP_PR";
		public const string PM_GROUP_ALL_STR = "PM_GROUP_ALL";
		public const string PM_GROUP_KEY_STR = "PM_GROUP_KEY";
		public const string PM_GROUP_TISSUE_STR = "PM_GROUP_TISSUE";
		public const string PM_GROUP_VOI_STR = "PM_GROUP_VOI";
		public const string PM_SERIES_ALL_STR = "PM_SERIES_ALL";		
		
		protected bool m_bSelected;
		protected string m_sModality = "";
		protected string m_sGroupType = "";
		protected Bitmap m_Bitmap;
		protected Color m_clrBackSelected;
		protected string m_sTopLabel = "";
		protected string m_sToolTipBody = "";
		protected SuperTooltipInfo m_pSuperToolTipInfo;
		protected Font m_pUnitFont;
		protected Font m_pToolTipFont;
		protected Hashtable m_hashBitmaps = new Hashtable(3);
		protected COMMON.ICON_SIZE m_eIconSize = COMMON.ICON_SIZE.STANDARD_ICON;
		protected bool m_bStripView;
		protected bool m_bDragAcceptted;
        private bool m_bMouseDownFlag;
        private System.Drawing.Point m_pMouseDownPoint;
        protected static string m_sAbortedString = "";
        protected static System.Collections.Hashtable m_hashProperties;
        
        protected COMMON.VIEW_TYPE m_eViewMode;

        public bool m_bInDragOperation;
        protected System.Drawing.Color m_clrFrameRefreshed;
        protected bool m_bChangeRefreshedFrameType;

		private System.Windows.Forms.Label Dummylabel2;
        private SuperTooltip superTooltip1;        


		public PMUI_SeriesGroupBaseUnit()
		{
            InitializeComponent();

            this.QueryContinueDrag += new QueryContinueDragEventHandler(OnQueryContinueDrag);
            m_bInDragOperation = false;
		}

		~PMUI_SeriesGroupBaseUnit()
		{
		}

        public void ClearAll()
        {
        }

		private bool is_cursor_within_view()
		{
			Point pt = PointToClient(Cursor.Position);

			if (this.ClientRectangle.Contains(pt))
				return true;

			return false;			
		}

		private void OnQueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs qcdevent) 
		{
			Control ctrl = (Control) sender;

			// The drag counts as finished once the left button is no longer held.
			if (Control.MouseButtons != MouseButtons.Left)
			{
				Log.Debug(PackageID.PMUI, "DRAG completed");

				if (m_bInDragOperation)
				{
					m_bInDragOperation = false;
				}
			}
		}

	
		public virtual bool DragAcceptted
		{
			get{return m_bDragAcceptted;}
			set{m_bDragAcceptted = value;}
		}

		public virtual bool IsStripView
		{
			set
			{				
				m_bStripView = value;
			}
		}
	
		#region Component Designer generated code
		
		/// <summary>

		/// Required method for Designer support - do not modify

		/// the contents of this method with the code editor.

		/// </summary>

		private void InitializeComponent()
		{
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.SuspendLayout();
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // PMUI_SeriesGroupBaseUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PMUI_SeriesGroupBaseUnit";
            this.DoubleClick += new System.EventHandler(this.PMUI_SeriesGroupBaseUnit_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PMUI_SeriesGroupBaseUnit_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PMUI_SeriesGroupBaseUnit_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PMUI_SeriesGroupBaseUnit_MouseUp);
            this.MouseLeave += new System.EventHandler(this.PMUI_SeriesGroupBaseUnit_MouseLeave);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ResumeLayout(false);

        }
		#endregion
        
        #region Dispose function release forms resources
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(m_Bitmap != null)
				{
					m_Bitmap.Dispose();
					m_Bitmap = null;
				}

				if(m_pToolTipFont != null)
				{
					m_pToolTipFont.Dispose();
					m_pToolTipFont = null;
				}

				if(m_pUnitFont != null)
				{
					m_pUnitFont.Dispose();
					m_pUnitFont = null;
				}

				// Bitmaps are kept as up to 3 resolutions, each with 3 icon sizes. Missing entries
				// are skipped.
				for(int i = 0 ; i < 3 ; ++ i)
				{
					Bitmap[] arrBitmaps = (Bitmap[]) m_hashBitmaps[i];

					if(arrBitmaps != null)
					{
						for(int j = 0 ; j < 3 ; ++ j)
						{
							Bitmap thisBitmap = arrBitmaps[j];

							if(thisBitmap != null)
							{
								thisBitmap.Dispose();
							}
						}
					}
				}

				m_hashBitmaps.Clear();
			}

			base.Dispose( disposing );
		}
		#endregion

		public override void Uninitialize()
		{
            this.superTooltip1.BeforeTooltipDisplay -= new DevComponents.DotNetBar.SuperTooltipEventHandler(this.superTooltip1_BeforeTooltipDisplay);

            if (this.superTooltip1 != null)
            {
                this.superTooltip1.HideTooltip();
            }

			base.Uninitialize();
		}


		protected void RaiseSeriesGroupClicked(object pClickedCtl, MouseButtons button){

			bool ctrl = false;

			if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
			{
				ctrl = true;
			}

			if (SeriesGroupClicked != null)
				SeriesGroupClicked(this, pClickedCtl, ctrl, button);
		}

		public virtual COMMON.ICON_SIZE IconSize
		{
			get{
				return m_eIconSize;
			}

			set
			{
				if(m_eIconSize != value)
				{
					m_eIconSize = value;				
				}
			}
		}//IconSize
		
		
		public virtual void IconSizeChanged()
		{
		}

		public virtual COMMON.VIEW_TYPE ViewMode
		{
			get{return m_eViewMode;}
			set
			{
				if(m_eViewMode != value)
				{
					m_eViewMode = value;				
				}
			}
		}//ViewMode

		protected virtual void init_private_fonts(bool bGroupAsBold)
		{
			// Font sizes come from a per-resolution table read in Init, indexed by icon size. Init
			// must have run and the current resolution must have an entry, or this fails.
			UNIT_PROPERTIES[] arrProperties = 
				(UNIT_PROPERTIES[])m_hashProperties[m_pMyAppearanceProperties.CurrMonitorResolution];

            // The unit font is rebuilt only when the size changes. Otherwise it is rebuilt only to
            // turn a group's font bold, never back to regular.
            if ((m_pUnitFont == null) ||
                m_pUnitFont.Size != arrProperties[(int)m_eIconSize].nFontSize)
            {
                FontStyle fsLabel = FontStyle.Regular;
                if (IsItAGroup)
                {
                    // Make it bold only for stand alone groups...
                    if (bGroupAsBold)
                    {
                        fsLabel = FontStyle.Bold;
                    }
                }

                if (m_pUnitFont != null)
                {
                    m_pUnitFont.Dispose();
                }
                m_pUnitFont = new Font(WND_AppearanceObj.Instance.FontName,
                    arrProperties[(int)m_eIconSize].nFontSize, fsLabel);
            }
            else if (IsItAGroup && !m_pUnitFont.Bold)
            {
                if (bGroupAsBold)
                {
                    m_pUnitFont.Dispose();
                    m_pUnitFont = new Font(WND_AppearanceObj.Instance.FontName,
                        arrProperties[(int)m_eIconSize].nFontSize, FontStyle.Bold);
                }
            }

            // The tooltip font follows the same size table and also becomes the tooltip default,
            // so the old font is disposed only after it is replaced.
            if (m_pToolTipFont == null ||				
                m_pToolTipFont.Size != arrProperties[(int)m_eIconSize].nToolTipFontSize)
            {
                if(m_pToolTipFont!=null)
                    m_pToolTipFont.Dispose();

                m_pToolTipFont = new Font(  WND_AppearanceObj.Instance.FontName,
                    arrProperties[(int)m_eIconSize].nToolTipFontSize, FontStyle.Regular);
                superTooltip1.DefaultFont = m_pToolTipFont;
            }
		}		

        protected override void init_buttons()
        {
        }

		public virtual void Init(PM_BaseNodeBindingWrapper pNode, string sMod)
		{            
            PMUI_CFGHelper pCfgHelper =
                (PMUI_CFGHelper)m_pCFGHelper;

            pCfgHelper.ReadSeriesGroupUnitProperties();
            // The properties table is static and shared by all units; each Init replaces it.
            m_hashProperties = pCfgHelper.Properties;
            

            // Switching this unit from a single-series node to a multiple-series node rebuilds the
            // buttons for the new node first.
            if (m_pNode != null && 
				m_pNode.NodeType == XNODE_NodeType.XNODE_NT_SERIES_GROUP &&
				pNode.NodeType == XNODE_NodeType.XNODE_NT_MULTI_SERIES_GROUP)
			{
				m_pNode = pNode;
                init_buttons();
			}

			m_pNode = pNode;
			m_sModality = sMod;

            if (m_pNode != null)
            {
                // The group type decides the header text and the all-in-one and key checks, so it
                // is refreshed whenever the node changes.
                m_sGroupType = m_pNode.GetField("GROUP_TYPE", -1);
            }
		}		

		protected virtual Bitmap get_group_icon_as_bitmap()
		{
			PerfLog.Log("PMUI", 1, "PMUI Icon Unit ===> m_pNode.GetBitmap");

			IntPtr iHandle = IntPtr.Zero;

			iHandle = m_pNode.GenerateBitmap();

			PerfLog.Log("PMUI", -1, "PMUI Icon Unit ===> m_pNode.GetBitmap");

			// A zero handle means no bitmap was produced; callers must handle a null return.
			if(iHandle == IntPtr.Zero)
			{
				if(IsItAGroup)
				{
					Log.Info(PackageID.PMUI, "Failed to get bitmap for group id = "+GroupID.ToString());
				}
				else
				{
					Log.Info(PackageID.PMUI, "Failed to get bitmap for series "+Name);
				}
				return null;
			}

			Bitmap bmp = System.Drawing.Image.FromHbitmap(iHandle);
            // FromHbitmap copies the pixels into a managed Bitmap, so the GDI handle from
            // GenerateBitmap can be deleted right away; skipping DeleteObject leaks one GDI object
            // per icon request.
            Wnd_Win32NativeServices.DeleteObject(iHandle);
			return bmp;
		}

		public virtual void update_tooltip()
        {
			PerfLog.Log("PMUI", 1, "PMUI Icon Unit ===> set_tooltip");

			m_sToolTipBody = m_pNode.GetField("GROUP_TOOLTIP", 0);

            // The existing tooltip info is reused only when there is body text; otherwise it is
            // dropped so create_tooltip builds a new one.
            if ((m_sToolTipBody != "") && (m_pSuperToolTipInfo != null))
            {
                m_pSuperToolTipInfo.BodyText = m_sToolTipBody;
            }
            else
            {
                m_pSuperToolTipInfo = null;
            }

			PerfLog.Log("PMUI", -1, "PMUI Icon Unit ===> set_tooltip");
		}
		protected virtual void create_tooltip(Font pFont,Bitmap bitmap)
		{
			PerfLog.Log("PMUI", 1, "PMUI Icon Unit ===> create_tooltip");

			// An empty body disables the tooltip entirely.
			if(m_sToolTipBody.Length > 0)
			{
                Size size = TextRenderer.MeasureText(m_sToolTipBody, pFont);
                
				size.Height += 3;
				int maxwidth = 600;
				if (m_pMyAppearanceProperties.CurrMonitorResolution != MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW) 
				{
					// Tooltip width limit is 600 px on low-resolution monitors and 800 px on all
					// others.
					maxwidth = 800;
				}
				// Wider text is wrapped by an invisible auto-size label whose MaximumSize caps the
				// width, so the label's height gives the wrapped height. Example: a 1000 px line
				// at the 800 cap becomes 800 wide and as tall as the wrapped lines.
				if(size.Width > maxwidth)
				{
					if (Dummylabel2 != null)
					{
						Dummylabel2.Dispose();
					}
					// The label has to be added to Controls for its auto-size height to be
					// computed; any earlier label is disposed first so only one is kept.
					Dummylabel2 = new Label();
					Dummylabel2.AutoSize = true;
					Dummylabel2.Visible = false;
					this.Controls.Add(Dummylabel2);				

					Dummylabel2.Size = new Size(1,1);
					Dummylabel2.Font = pFont;
					Dummylabel2.MaximumSize = new Size(maxwidth,0);
					Dummylabel2.Text = m_sToolTipBody;

					size.Width = maxwidth;
					size.Height = Dummylabel2.Height;
				}
				// The body image sits beside the text, so the width grows by the bitmap width. If
				// the image is taller than the text, height becomes image height plus 15.
				if(bitmap!=null)
				{
					size.Width += bitmap.Width;
					if(size.Height<bitmap.Height)					{
						size.Height = bitmap.Height+15;
					}
				}

                if (m_pSuperToolTipInfo == null)
                {
                    m_pSuperToolTipInfo = new SuperTooltipInfo(
                        m_sTopLabel, "", m_sToolTipBody, bitmap, null,
                        eTooltipColor.Default, false, false, size);
                }
                else
                {
                    // An info created without an image is rebuilt once a bitmap is available,
                    // because only the text and size are updated in place.
                    if((m_pSuperToolTipInfo.BodyImage == null) && (bitmap != null))
                    {
                        m_pSuperToolTipInfo = new SuperTooltipInfo(m_sTopLabel, "", m_sToolTipBody, bitmap, 
                            null, eTooltipColor.Default, false, false, size);
                    }
                    else
                    {
                        m_pSuperToolTipInfo.BodyText = m_sToolTipBody;
                        m_pSuperToolTipInfo.CustomSize = size;
                    }
                    
                }

                superTooltip1.Enabled = true;
                superTooltip1.DefaultFont = pFont;
                superTooltip1.SetSuperTooltip(this, m_pSuperToolTipInfo);
                // This runs each time a tooltip is created, so any earlier subscription is removed
                // first and only one is kept for Uninitialize to remove.
                this.superTooltip1.BeforeTooltipDisplay -= new DevComponents.DotNetBar.SuperTooltipEventHandler(this.superTooltip1_BeforeTooltipDisplay);
                this.superTooltip1.BeforeTooltipDisplay += new DevComponents.DotNetBar.SuperTooltipEventHandler(this.superTooltip1_BeforeTooltipDisplay);

				PerfLog.Log("PMUI", -1, "PMUI Icon Unit ===> create_tooltip");
			}
            else
            {
                superTooltip1.Enabled = false;
            }
		}

		protected virtual void data_changed()
		{
		}

		protected virtual string set_group_series_header(bool bIncludeImageNum)
		{			
			string tempPrefix = "";

			PerfLog.Log("PMUI", 1, "PMUI Icon Unit ===> get Title");

			// Special group types get a fixed localized title. All other types build the label
			// from the series number, a "PR" prefix and the image count.
			if(m_sGroupType == PM_GROUP_ALL_STR)
			{
				m_sTopLabel = LanguageSupport.Instance.GetGeneralString("IDS_PMA_ALL_IN_ONE_GROUP");
			}
			else
				if(m_sGroupType == PM_SERIES_ALL_STR)
			{
				m_sTopLabel = LanguageSupport.Instance.GetGeneralString("IDS_PMA_ALL_IN_ONE_GROUP");
			}
			else
				if(m_sGroupType == PM_GROUP_KEY_STR)
			{
				m_sTopLabel = LanguageSupport.Instance.GetGeneralString("IDS_PMA_KEY_IMAGES_GROUP");
			}
			else
				if(m_sGroupType == PM_GROUP_TISSUE_STR)
			{
				m_sTopLabel = LanguageSupport.Instance.GetGeneralString("IDS_PMA_TISSUE");
				
					string sNo = m_pNode.GetField("GROUP_SERIES_NUMBER_LABEL", -1);
					if(sNo != null && !sNo.Equals(""))
						m_sTopLabel = m_sTopLabel + " " + sNo;
			}
			else
				if(m_sGroupType == PM_GROUP_VOI_STR)
			{
				m_sTopLabel = LanguageSupport.Instance.GetGeneralString("IDS_PMA_VOI");
			}
			else

			{
				String sKeySeriesIndication = m_pNode.GetField("TAMAR_KEY_SERIES_INDICATION", -1);

				if(sKeySeriesIndication == "Y")
				{
					m_sTopLabel = LanguageSupport.Instance.GetGeneralString("IDS_PMA_SIGNIFICANT_SERIES");
				}
				else
				{
                    
					if(IsItAGroup)
				    {   
					    if(m_sGroupType == PM_GROUP_PR_STR)
					    {
						    tempPrefix = "PR ";
					    }
				    }
				    else
				    {   
					    String tempModality = m_pNode.GetField("MODALITY", -1);
					    if(tempModality == "PR")
					    {
						    tempPrefix = "PR ";
					    }
				    }


					if(m_pNode != null)
					{
						bool bCouldBePR = false;
						m_sTopLabel = "";

						bool bItsMG = true;
						String sNo = "";
						bool bCounterLabel = false;

						if(IsItAGroup)
						{
							String sIsMG = m_pNode.GetField("TAMAR_IS_MG", -1);

							// For mammography groups or modalities the series number is left out,
							// and the image count may include PR objects.
							if(sIsMG == "Y" || m_sModality.Contains("MG"))
							{
								bItsMG = false;
								String sIsPR = m_pNode.GetField("IS_INCLUDE_PR", -1);
								if(sIsPR == "Y")
								{
									bCouldBePR = true;
								}
							}
							else
							{
								
								sNo = m_pNode.GetField("GROUP_SERIES_NUMBER_LABEL", -1);						
							}						
						}
						else
						{
							if(m_sModality.Contains("MG"))
							{
								bItsMG = false;
							}
							else
							{
								sNo = m_pNode.GetField("SERIES_NUMBER", -1);	
							}							
						}						

						if(bItsMG)
						{
							// With no series number, a counter label like "<Group 3>" is used
							// instead.
							if(sNo == null || sNo.Equals(""))
							{
								String sNoTemp = m_pNode.GetField("SERIES_GROUP_NODE_COUNTER", -1);
								if(IsItAGroup)
								{
									m_sTopLabel = "<" + LanguageSupport.Instance.GetGeneralString("IDS_PMA_GROUP") + " " + sNoTemp + ">";
								}
								else
								{
									m_sTopLabel = "<" + LanguageSupport.Instance.GetGeneralString("IDS_PMA_SERIES") + " " + sNoTemp + ">";
								}
								bCounterLabel = true;
							}
						}

						if(!bCounterLabel)
						{
							// sNo is empty here on the MG path, so that path only ever shows the
							// prefix and the image count.
							if(!sNo.Equals(""))
							{
								m_sTopLabel = sNo;

								if(!tempPrefix.Equals(""))
									m_sTopLabel = sNo + ": " + tempPrefix;
							}
							else
							{
								if(!tempPrefix.Equals(""))
								{
									m_sTopLabel = tempPrefix;
								}
							}
						}

						// A trailing space separates the label from the image count.
						if(!m_sTopLabel.Equals(""))
						{
							m_sTopLabel += " ";
						}

						if(bIncludeImageNum == true){
							m_sTopLabel += get_number_of_images(bCouldBePR);
						}
					}
				}

                
			}
            
			PerfLog.Log("PMUI", -1, "PMUI Icon Unit ===> get Title");

			return m_sTopLabel;
		}

		protected virtual string Header
		{
			set{m_sTopLabel = value;}
			get{return m_sTopLabel;}
		}

		protected string get_number_of_images(bool bIncludePR)
		{
			string tempStr = "";
			// All-in-one groups and series never show an image count.
			if(IsAllInOneGroup == true){
				return tempStr;
			}
			else if(IsAllInOneSeries == true){
				return tempStr;
			}
			if(m_pNode.NodeType == XNODE_NodeType.XNODE_NT_SERIES_GROUP)
			{   		
				if(bIncludePR == false){
					
					// Which count is used depends on the node type and on whether PR images are
					// included.
					tempStr = m_pNodeHelpers[(int)COMMON.NODES_HELPER_TYPE.SERIES_NODE].GetFormattedValue("NUMBER_OF_IMAGES_IN_A_GROUP", m_pNode).ToString();
				}
				else{
					tempStr = m_pNodeHelpers[(int)COMMON.NODES_HELPER_TYPE.SERIES_NODE].GetFormattedValue("NUMBER_OF_IMAGES_IN_A_GROUP_INCL_PR", m_pNode).ToString();
				}

			}
			else{
				tempStr = m_pNodeHelpers[(int)COMMON.NODES_HELPER_TYPE.SERIES_NODE].GetFormattedValue("NUMBER_OF_SERIES_RELATED_IMAGES", m_pNode).ToString();
			}

			return tempStr;
		}

		public virtual bool Selected
		{			
			get
			{
				return m_bSelected;
			}
			
			set
			{
				if(m_bSelected != value)
				{
					m_bSelected = value;

					// Selection changes only when the value differs, then colors are applied and
					// the tile repaints at once.
					if(m_bSelected == true)
					{
						SelectControls(true);
					}
					else
					{
						SelectControls(false);
					}
					Refresh();
				}
			}
		}//Selected

		public virtual void SelectControls(bool bSelect)
		{
			if(bSelect == true)
			{
				BackColor = m_clrBackSelected;

                // So that I will paint the best frame for this scenario
                if (m_pNode != null && m_pNode.XNode != null)
                {
                    // Selecting resets the node's refresh state so the frame is redrawn for the
                    // selected state.
                    m_pNode.ResetRefresh();
                }
			}
			else
			{
				BackColor = m_pMyAppearanceProperties.BackColor;		
			}
		}//SelectControls
		
		public virtual void LoadCompleted(){
		}

		public virtual void InvalidateIcon()
		{
		}

		public virtual void DataChanged()
		{
			data_changed();
			Invalidate();
		}

		/// <summary>
		/// A single-series node type is what this class treats as a group; the code relies on that
		/// mapping and not on the name.
		/// </summary>
		public bool IsItAGroup
		{
			get
			{
                if (m_pNode != null)
                {
                    if (m_pNode.NodeType == XNODE_NodeType.XNODE_NT_SERIES_GROUP)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
			}

		}

		private Hashtable clone_icons()
		{
			Hashtable tempHashTable = new Hashtable(3);
	
			//Run over hash of hashes of bitmaps.
			for(int i = 0 ; i < 3 ; ++ i)
			{
				Bitmap[] arrBitmaps = (Bitmap[]) m_hashBitmaps[i];

                if (arrBitmaps != null)
                {
                    // Each copy is rescaled to the icon size for its resolution and size slot, so
                    // the result holds new bitmaps and shares none with the source.
                    UNIT_PROPERTIES[] arrProperties =
                        (UNIT_PROPERTIES[])m_hashProperties[(MONITOR_RESOLUTION)i];

                    Bitmap[] arrBitmapsTemp = new Bitmap[3];

                    for (int j = 0; j < 3; ++j)
                    {
                        Bitmap thisBitmap = arrBitmaps[j];

                        if (thisBitmap != null)
                        {
                            int NewIconSize = (int)arrProperties[j].nIconSize;

                            arrBitmapsTemp[j] = new Bitmap(
                                (System.Drawing.Image)thisBitmap, new Size(NewIconSize, NewIconSize));
                        }
                    }
                    tempHashTable[i] = arrBitmapsTemp;
                }
			}
		
			return tempHashTable;
		}//CloneIcons

		public Hashtable BitmapsCollection{
			set{m_hashBitmaps = value;}
			get{return m_hashBitmaps;}
		}		

		public Bitmap IconBitmap{
			set{
				m_Bitmap = value;
			}
			get{
				return m_Bitmap;
			}
		}

		public string Modality{		
			set{m_sModality = value;}
		}

		public bool IsAllInOneGroup{		
			get{return (m_sGroupType == PM_GROUP_ALL_STR);}
		}

		public bool IsAllInOneSeries{		
			get{return (m_sGroupType == PM_SERIES_ALL_STR);}
		}

		public Font UnitFont{		
			get{return m_pUnitFont;}
		}
		public string GroupType{		
			get{return m_sGroupType;}
			set{m_sGroupType = value;}
		}

		public bool InDragOperation{
			get{return m_bInDragOperation;}
			set{m_bInDragOperation = value;}
		}

		public bool IsKeyGroup{		
			get{return (m_sGroupType == PM_GROUP_KEY_STR);}
		}

		public int GroupID{
			// int.Parse throws if the GROUP_ID field is not numeric.
			get{if(m_pNode == null) return -1; return int.Parse(m_pNode.GetField("GROUP_ID", 0));}
		}

		public string LocationLabel{
			get{if(m_pNode == null) return ""; return m_pNode.GetField("LOCATION_LABEL", 0);}
		}

		public string AllLocations{
			get{if(m_pNode == null) return ""; return m_pNode.GetField("ALL_LOCATIONS", 0);}
		}

		public System.Drawing.Color SelectedBackColor
		{
			get{return m_clrBackSelected;}
			set{m_clrBackSelected = value;}
		}

        public System.Drawing.Color RefreshedFrameColor
		{
			get{return m_clrFrameRefreshed;}
			set{m_clrFrameRefreshed = value;}
		}

        public System.Boolean ChangeRefreshedFrameType
		{
			get{return m_bChangeRefreshedFrameType;}
			set{m_bChangeRefreshedFrameType = value;}
		}


		protected void Raise_SeriesLoad()
		{
			if(m_pNode != null)
			{
                // The event is raised without a null check, so a subscriber is required whenever a
                // node is set.
                _SeriesLoad();
			}			
		}

		protected void Raise_GroupDisplay()
		{
			if(m_pNode != null)
			{
                _GroupDisplay();
			}
			
		}

		private void PMUI_SeriesGroupBaseUnit_Load(object sender, System.EventArgs e)
		{
			Log.Debug(PackageID.PMUI, "Form load of series group base unit");


            // Opaque and user paint mean the control must paint its whole area itself; double
            // buffering prevents flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DoubleBuffered = true;
            this.UpdateStyles(); 
		}

		private void PMUI_SeriesGroupBaseUnit_DoubleClick(object sender, System.EventArgs e)
		{
			if(m_pNode != null)
			{			
				if(IsItAGroup == false)
				{
					Raise_SeriesLoad();
				}
				else
				{					
					Raise_GroupDisplay();
				}
			}			
		}

		protected  void StartDragAndDrop()
		{            
			DataObject dataobj = new DataObject();

			if (m_Bitmap != null)
				dataobj.SetImage(m_Bitmap);


			if(IsItAGroup)
			{
				dataobj.SetText(GroupID.ToString());
				
				// The data format name tells drop targets whether the payload text is a group ID
				// or a series instance UID.
				String sDataFormat = "MPFormat";
				dataobj.SetData(sDataFormat.GetType(), sDataFormat);

				DoDragDrop(dataobj, DragDropEffects.Move);
			}
			else
			{
				String sUID = m_pNode.GetField("SERIES_INSTANCE_UID", -1);
				dataobj.SetText(sUID);

				String sDataFormat = "MPSeriesFormat";
				dataobj.SetData(sDataFormat.GetType(), sDataFormat);

				DoDragDrop(dataobj, DragDropEffects.Move);
			}
            
		}

		private void PMUI_SeriesGroupBaseUnit_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The click is raised on press, before any drag starts, so selection comes before
			// dragging.
			RaiseSeriesGroupClicked(this, e.Button);
            
            m_bMouseDownFlag = true;
            m_pMouseDownPoint = new System.Drawing.Point(e.X, e.Y);
		}

		private void PMUI_SeriesGroupBaseUnit_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(m_bMouseDownFlag)
            {
				// The drag flag is set on any move while the button is down, even when the move is
				// too short to start a drag.
				m_bInDragOperation = true;

                // Have I moved far enough to consider this a drag?
                System.Drawing.Point pt = new System.Drawing.Point(e.X, e.Y);

                double width = (double)pt.X - (double)m_pMouseDownPoint.X;
                double height = (double)pt.Y - (double)m_pMouseDownPoint.Y;

				double distance = System.Math.Sqrt(width * width + height * height);

                // A drag starts only after the pointer moves more than 3 px from the press point,
                // e.g. a move of (2,3) is about 3.6 px and starts one.
                if (distance > 3 && m_pNode != null)
				{
                    StartDragAndDrop();
                    m_bMouseDownFlag = false;
                    m_pMouseDownPoint = System.Drawing.Point.Empty;
                }
            }

		}

		private void PMUI_SeriesGroupBaseUnit_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            m_bMouseDownFlag = false;
            m_pMouseDownPoint = System.Drawing.Point.Empty;
		}

		private void PMUI_SeriesGroupBaseUnit_MouseLeave(object sender, System.EventArgs e)
		{
            // Leaving the control cancels a pending press, so re-entering cannot start a drag.
            m_bMouseDownFlag = false;
            m_pMouseDownPoint = System.Drawing.Point.Empty;
		}

        public override PM.PM_BaseNodeBindingWrapper Node
        {
            set
            {
                m_pNode = value;

                if (m_pNode != null)
                {
                    m_sGroupType = m_pNode.GetField("GROUP_TYPE", -1);
                }
            }
        }

		private void superTooltip1_BeforeTooltipDisplay(object sender, DevComponents.DotNetBar.SuperTooltipEventArgs e)
		{
			// The tooltip text is re-read from the node before every display. Grid view shows text
			// only, and other views also show the icon.
			update_tooltip();
			if(m_eViewMode == VIEW_TYPE.Text)
			{
				create_tooltip(m_pToolTipFont,null);
			}
			else
			{					
				create_tooltip(m_pToolTipFont,m_Bitmap);
			}
		}

		public void SetAppearanceProperties(WND_AppearanceProperties pValue, bool bUseRootWnd)
		{
			m_bUseRootNode = bUseRootWnd;
			m_pMyAppearanceProperties = pValue;
			AddListener(m_pMyAppearanceProperties);
		}//SetAppearanceProperties
		public virtual Bitmap get_tooltip_bitmap()
		{
			return null;
		}

		protected virtual bool is_preview_not_available()
		{
			// The cast assumes XNode implements XNODE_ISeriesNode and that m_pNode is not null.
			XNODE_ISeriesNode pSerie    = (XNODE_ISeriesNode)m_pNode.XNode;

			// Keys are considered non visible series...

			if ((pSerie != null) &&
				(m_pNode.NodeType == XNODE_NodeType.XNODE_NT_MULTI_SERIES_GROUP) &&
				(pSerie.IconOrigin == XNODE_IconOrigin.XNODE_ICON_ORIGIN_SMALL_TEXT_ONLY))
			{
				return true;
			}
			return false;
		}

	}//SeriesGroupBaseUnit
}
