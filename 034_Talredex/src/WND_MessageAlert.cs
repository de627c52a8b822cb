/*
 * Shows a single shared balloon alert near the bottom of the screen, with an icon, a title, a
 * message and, for warnings only, a "don't show again" checkbox. ShowMessageAlert fills in the
 * static instance m_oAlert and shows it. VisibleChanged then starts either timerFade or
 * timerDisplay. timerFade raises opacity to MAX_OPACITY and hands over to timerDisplay, which
 * waits until the mouse is outside the balloon and then starts a fade-out that ends in
 * CloseMessageAlert. Most state is static, so every static call works on that one instance. The
 * appearance callbacks (UIFactorChanged, MonitorTypeChanged) supply resolution, image scale and
 * exit image, then redo the layout and position.
 */
using System;
using Talredex;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using UPLib;
using LNGM;
using System.Drawing;

namespace Talredex
{
    /// <summary>
    /// Balloon form that also receives monitor and resolution notifications through
    /// WND_IAppearanceListener.
    /// </summary>
    public class WND_MessageAlert : Balloon,WND_IAppearanceListener
    {
    	#region members
    	/// <summary>
    	/// Created in the constructor with this form registered as its listener, so the
    	/// UIFactorChanged and MonitorTypeChanged callbacks below reach this form.
    	/// </summary>
    	protected WND_AppearanceProperties m_oMyAppearanceProperties;
        protected static WND_SEVERITY_TYPE m_eSeverity;
        protected static WND_ALERT_MSG_TYPE m_eMsgType;
        /// <summary>
        /// Message type whose icon is currently loaded; SetResolutionDependantProperties disposes
        /// the icon only when the new type differs.
        /// </summary>
        protected static WND_ALERT_MSG_TYPE m_eLastType;
        protected static WND_SEVERITY_TYPE m_eLastSeverity;

        /// <summary>
        /// Caller-supplied title; when it is neither null nor empty it replaces the localized
        /// default title.
        /// </summary>
        protected static string m_sBalloonTitle;
        protected PictureBox m_btnExit = new PictureBox();
       
        /// <summary>
        /// The one instance created at type initialization; the static methods and most handlers
        /// act on it.
        /// </summary>
        protected static WND_MessageAlert m_oAlert = new WND_MessageAlert();
        /// <summary>
        /// Stays false until UIFactorChanged runs; until then no icon is loaded and
        /// ShowMessageAlert places the balloon at the bottom-left of the cursor's screen.
        /// </summary>
        protected static bool m_bResIsSet = false;
        protected static long m_lRes;
        /// <summary>
        /// Scale for the icon box; for example, a factor of 1.5 gives 90 x 120 pixels from the 60 x
        /// 80 defaults.
        /// </summary>
        protected static double m_dImageFactor = 1.0;
        protected static System.Drawing.Image m_imgExit;
        /// <summary>
        /// DateTime.MaxValue marks "no fade tick yet", so the first fade-in tick uses the timer
        /// interval as its elapsed time.
        /// </summary>
        protected static DateTime m_datLastTick;

        protected static Rectangle m_rectScreen = new Rectangle(0,0,0,0);
        /// <summary>
        /// Turned off on grayscale monitors; without fading the alert relies on timerDisplay alone
        /// and closes without a fade-out.
        /// </summary>
        protected static bool m_bDoFade = true;
        /// <summary>
        /// Direction of timerFade: true raises opacity, false lowers it.
        /// </summary>
        protected static bool m_bIsFadeIn = true;
        /// <summary>
        /// True only for warnings; resize_me then reserves room for the checkbox.
        /// </summary>
        protected static bool m_bShowChkBox = false;

         #region message icons

        /// <summary>
        /// Resource names passed to GetLargeImage or GetSmallImage together with the stored
        /// resolution.
        /// </summary>
        private const string ICON_WARNING = "msg.alert.warning.png";
        private const string ICON_ERROR = "msg.alert.error.png";
        private const string ICON_INFO = "msg.alert.info.png";
        private const string ICON_EXIT = "msg.alert.exit.png";
        private const string ICON_TRAINING = "msg.alert.training.png";
        #endregion //message icons

        #region ctl titles

        /// <summary>
        /// Keys looked up through LanguageSupport.GetGeneralString.
        /// </summary>
        private const string TITLE_WARNING = "WND_BALLOON_TITLE_WARNING";
        private const string TITLE_ERROR = "WND_BALLOON_TITLE_ERROR";
        private const string TITLE_INFO = "WND_BALLOON_TITLE_INFORMATION";
        private const string TITLE_TRAINING = "WND_BALLOON_TITLE_TRAINING";
        #endregion //ctl titles
        private const string DONT_SHOW_MSG = "WND_BALLOON_DONT_SHOW_MSG";

        //TN190 - message alert before closing
        protected static string m_sMsgId;

        //Fade In / Fade out constants
        private const double FADE_FACTOR = 1000;
        /// <summary>
        /// Fade-in stops here; since elapsed milliseconds are divided by FADE_FACTOR, reaching 0.90
        /// from 0 takes about 900 ms of ticks.
        /// </summary>
        private const double MAX_OPACITY = 0.90;

        //sizes
        private const int EXIT_DEFAULT_WIDTH = 16;
        /// <summary>
        /// Base icon size, multiplied by m_dImageFactor.
        /// </summary>
        private const int IMAGE_DEFAULT_WIDTH = 60;
        private const int IMAGE_DEFAULT_HEIGHT = 80;
        /// <summary>
        /// Vertical gap between stacked controls; SPACE-2 is also used as the exit button's top
        /// offset.
        /// </summary>
        private const int SPACE = 5;


        private ReflectionImage m_Image;
        private LabelX m_lblTitle;
        private LabelX m_lblMsg;
        private CheckBoxX m_chkDoNotShow;
        private System.Windows.Forms.Timer timerFade;
        private System.Windows.Forms.Timer timerDisplay;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Colors captured in the constructor so MonitorTypeChanged can restore them after a
        /// grayscale monitor changed them.
        /// </summary>
        protected static Color m_clrOriginalBack1, m_clrOriginalBack2, m_clrOriginalCheck;
        #endregion //members

        #region ctor - dtor
        public WND_MessageAlert()
        {
        	InitializeComponent();
        	m_oMyAppearanceProperties = new WND_AppearanceProperties(this);
        	m_oMyAppearanceProperties.AddListener(this);
        	timerFade.Tick += new EventHandler(timerFade_Tick);
        	timerDisplay.Tick += new EventHandler(timerDisplay_Tick);
        	Controls.Add(m_btnExit);
        	m_btnExit.Click += new EventHandler(m_btnExit_Click);
        	m_btnExit.SizeMode = PictureBoxSizeMode.AutoSize;

        	// Grayscale monitors get no fading from the start.
        	if(m_oMyAppearanceProperties.CurrMonitorType == GRAPHIC_CONTEXT_TYPE.GCT_GRAYSCALE)
        	{
        		m_bDoFade = false;
        	}
        	// Captured before any monitor change can alter them.
        	m_clrOriginalBack1 = this.BackColor;
        	m_clrOriginalBack2 = this.BackColor2;
        	m_clrOriginalCheck = m_chkDoNotShow.ForeColor;

        	m_chkDoNotShow.Text = LanguageSupport.Instance.GetGeneralString(	DONT_SHOW_MSG);
        }
        
        #endregion //ctor - dtor

        #region members functions

        /// <summary>
        /// pShowTime is in seconds and must be at least 1, because a WinForms Timer rejects
        /// intervals below 1 ms. Hiding the balloon and stopping its timer first makes a new call
        /// replace whatever alert is showing.
        /// </summary>
        public static void ShowMessageAlert(WND_ALERT_MSG_TYPE pMsgType, string pMsgId,string pMsgTitle, string pMsgText, int pShowTime)
        {
        	m_oAlert.Hide();
        	m_oAlert.timerDisplay.Enabled = false;
        	m_oAlert.m_lblMsg.Text = pMsgText;
        	
        	m_eMsgType = pMsgType;
        	m_sBalloonTitle = pMsgTitle;
        	
        	m_oAlert.m_lblMsg.AutoSize = true;
        	m_oAlert.m_lblTitle.AutoSize = true;
        	m_oAlert.AutoSize = true;
        	m_oAlert.StartPosition = FormStartPosition.Manual;
        	m_oAlert.TopMost = true;
        	m_oAlert.ShowInTaskbar = false;
        	m_oAlert.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        	
        	m_sMsgId = pMsgId;
        	
        	m_oAlert.AutoClose = false;
			
			// Resets fade-in timing, so the first tick of this showing starts from the interval.
			m_datLastTick = DateTime.MaxValue;
        
        	m_oAlert.timerDisplay.Interval = pShowTime * 1000; //TN226 - convert sec to ms
			// Only warnings offer the checkbox, and it is unchecked on every showing.
			if(pMsgType == WND_ALERT_MSG_TYPE.WND_AM_WARNING)
			{
				m_oAlert.m_chkDoNotShow.Visible = true;
				m_oAlert.m_chkDoNotShow.Checked = false;
				m_oAlert.m_chkDoNotShow.FocusCuesEnabled = false;
				m_bShowChkBox = true;
			}
			else
			{
				m_oAlert.m_chkDoNotShow.Visible = false;
				m_bShowChkBox = false;
			}
			
			// Loads the icon and title, lays out the controls and positions the balloon; the icon
			// and position steps happen only once the resolution is known.
			m_oAlert.SetResolutionDependantProperties();
			
			// Fallback placement, 2 px in from the left and 1 px above the bottom; for example, an
			// 83 px tall alert on a 1080 px screen lands at y = 996.
			if(!m_bResIsSet)
			{
				Point pt = Cursor.Position;
	            Screen scr = Screen.FromPoint(pt);
	            Rectangle rcScreen = scr.Bounds;
    	    	
	        	m_oAlert.Location = new Point(rcScreen.Left+2, rcScreen.Bottom - m_oAlert.Height-1);
			}
        
			// Becoming visible raises VisibleChanged, which starts fading or the display
			// countdown.
			m_oAlert.Show(false);	
        }
        
        /// <summary>
        /// Stops both timers first so no tick acts on the form while or after it closes; the
        /// Closing handler then clears the message id.
        /// </summary>
        public static void CloseMessageAlert()
        {
        	if (m_oAlert != null)
        	{
				m_oAlert.timerFade.Enabled = false;
        		m_oAlert.timerDisplay.Enabled = false;
        		m_oAlert.Hide();
        		m_oAlert.Close();
			}
		}

		/// <summary>
		/// Returns true here; derived classes may override it.
		/// </summary>
		public virtual bool	UseRootWnd()
		{
			return true;
		}
		
		//TN190
		public static string GetMessageId()
		{
			// Null before the first alert, and empty after an alert has closed.
			return m_sMsgId;
		}
		
		//TN226 - add time to current display
		public static void AddTime(int iTime)
		{
			// Unlike ShowMessageAlert, iTime here is added directly to the millisecond interval.
			m_oAlert.timerDisplay.Interval += iTime;
		}
		#endregion //members functions	
        
        #region private members functions
        /// <summary>
        /// Only the icon branch and the final exit-button placement and set_location wait for
        /// m_bResIsSet; the title, exit image and resize steps always run.
        /// </summary>
        private void	SetResolutionDependantProperties()
		{
			// Disposes the old icon on a type change even when the resolution is not yet set,
			// which leaves no icon until one is loaded.
			if(m_eLastType != m_eMsgType && m_oAlert.m_Image.Image != null)
			{
				m_oAlert.m_Image.Image.Dispose();
				m_oAlert.m_Image.Image = null;
			}
			
			// Any type other than warning, error or training falls to the information icon and
			// title.
			if (m_bResIsSet)
			{
				m_eLastType = m_eMsgType;
				switch(m_eMsgType)
	            {
	            	case WND_ALERT_MSG_TYPE.WND_AM_WARNING:
						m_oAlert.m_Image.Image = Wnd_UiServices.Instance.GetLargeImage(m_lRes, ICON_WARNING);
						m_oAlert.m_lblTitle.Text = LanguageSupport.Instance.GetGeneralString(TITLE_WARNING);
						break;
	            		
	            	case WND_ALERT_MSG_TYPE.WND_AM_ERROR:
						m_oAlert.m_Image.Image = Wnd_UiServices.Instance.GetLargeImage(m_lRes, ICON_ERROR);
						m_oAlert.m_lblTitle.Text = LanguageSupport.Instance.GetGeneralString(TITLE_ERROR);
						break;
						
					case WND_ALERT_MSG_TYPE.WND_AM_TRAINING:
						m_oAlert.m_Image.Image = Wnd_UiServices.Instance.GetLargeImage(m_lRes, ICON_TRAINING);
						m_oAlert.m_lblTitle.Text = LanguageSupport.Instance.GetGeneralString(TITLE_TRAINING);
						break;
					
					default:
						m_oAlert.m_Image.Image = Wnd_UiServices.Instance.GetLargeImage(m_lRes, ICON_INFO);
						m_oAlert.m_lblTitle.Text = LanguageSupport.Instance.GetGeneralString(TITLE_INFO);
						break;
	            }
			}
            
			if(m_sBalloonTitle != null && m_sBalloonTitle != string.Empty)
			{
				m_oAlert.m_lblTitle.Text = m_sBalloonTitle;
			}
			
			// Parks the exit button at the origin so resize_me works from a known state; its final
			// place is set below.
			if (m_imgExit != null)
			{
				m_oAlert.m_btnExit.Image = m_imgExit;
				m_oAlert.m_btnExit.Location = new Point(0, 0);
			}
			
			m_oAlert.resize_me();
			if(m_bResIsSet)
			{
				if (m_imgExit != null)
		    	{
		    		
	    			// l is the right edge the exit button would have if placed just after the
	    			// title. If that overflows the form, the button goes right after the title.
	    			// Otherwise its right edge is aligned with a wider checkbox, or with the
	    			// message label plus its right padding. Example: title X = 60, width 100, plus
	    			// 5 and 16 gives l = 181; with a width of 170 the button sits at x = 165.
	    			int l = m_oAlert.m_lblTitle.Location.X + m_oAlert.m_lblTitle.Width + SPACE + m_oAlert.m_btnExit.Width;
	    			if (l > m_oAlert.Width )
	    			{
	    				m_oAlert.m_btnExit.Location = new Point(m_oAlert.m_lblTitle.Location.X + m_oAlert.m_lblTitle.Width + SPACE, 
	    								SPACE-2);
	    			}
	    			else if (m_bShowChkBox && m_chkDoNotShow.Width > m_oAlert.m_lblMsg.Width)
		    		{
			    		int nExitLocationX = m_chkDoNotShow.Location.X + m_chkDoNotShow.Width - m_oAlert.m_btnExit.Width;
        				m_oAlert.m_btnExit.Location = new Point(nExitLocationX,SPACE-2);
		    		}
			    	
					else
					{
						int nExitLocationX = m_oAlert.m_lblMsg.Location.X + m_oAlert.m_lblMsg.Width + m_oAlert.m_lblMsg.PaddingRight - m_oAlert.m_btnExit.Width;
						m_oAlert.m_btnExit.Location = new Point(nExitLocationX,SPACE-2);
					}
				}
			set_location();
			}			
		}
        
        /// <summary>
        /// Puts the balloon's bottom edge on the bottom of the free screen area from
        /// Wnd_UiServices.
        /// </summary>
        private void	set_location()
        {
        	m_rectScreen = Wnd_UiServices.Instance.GetScreenFreeRect();
        	
        	Point pt = Cursor.Position;
            Screen scr = Screen.FromPoint(pt);
            Rectangle rcScreen = scr.Bounds;

            // When the free area ends within the cursor's screen, the balloon uses that screen's
            // left edge plus 2 px. Example: a free bottom of 1040 with a height of 83 gives y =
            // 957.
            if (m_rectScreen.Bottom <= rcScreen.Bottom)
            {
	        	m_oAlert.Location = new Point(rcScreen.Left+2, m_rectScreen.Bottom - m_oAlert.Height);
            }
            else
            {
	        	m_oAlert.Location = new Point(m_rectScreen.Left, m_rectScreen.Bottom - m_oAlert.Height);
	        }
        }

        /// <summary>
        /// Height is the larger of the text column and the icon. Example: 15 + 15 + 5, plus a 16 px
        /// checkbox and 5, gives 56, so an 80 px icon wins. The text starts at the icon's right
        /// edge, title at y = 10, and the checkbox is nudged 4 px (scaled) to the left.
        /// </summary>
        private void	resize_me()
        {
        	int h1 = m_oAlert.m_lblMsg.Height+ m_oAlert.m_lblTitle.Height + SPACE + (m_bShowChkBox?(m_oAlert.m_chkDoNotShow.Height + SPACE):0);
        	int h2 = m_Image.Height;
        	m_oAlert.Height = (h1 > h2) ? h1 : h2;
        	m_oAlert.m_lblTitle.Location = new Point(m_oAlert.m_Image.Width ,10);
        	m_oAlert.m_lblMsg.Location = new Point(m_oAlert.m_Image.Width ,m_oAlert.m_lblTitle.Bottom + SPACE);
        	m_oAlert.m_chkDoNotShow.Location = new Point(m_oAlert.m_Image.Width - (int)(4 * m_dImageFactor),m_oAlert.m_lblMsg.Bottom + SPACE);
        }

        #endregion //private members functions

        #region events handlers
        private void	m_btnExit_Click(object sender, EventArgs e)
        {
        	CloseMessageAlert();
        }
        #endregion //events handlers

        #region overridable

        /// <summary>
        /// Acts only when the balloon becomes visible; hiding does nothing here.
        /// </summary>
        private void WND_MessageAlert_VisibleChanged(object sender, System.EventArgs e)
        {
        	if(this.Visible == true)
        	{
        		if(m_bDoFade)
        		{
        			m_bIsFadeIn = true;
        			this.Opacity = 0.0F;
        			timerFade.Enabled = true;
				}
				else
				{
        			timerDisplay.Enabled = true;
				}
			}
        }

        /// <summary>
        /// Reapplies the scaled icon size, layout and exit-button placement using the same three
        /// cases as SetResolutionDependantProperties, then moves the balloon into place.
        /// </summary>
        private void m_WND_MessageAlert_Shown(object sender, System.EventArgs e)
        {
        	m_oAlert.m_Image.Width = (int)(m_dImageFactor*IMAGE_DEFAULT_WIDTH);
			m_oAlert.m_Image.Height = (int)(m_dImageFactor*IMAGE_DEFAULT_HEIGHT);
			
        	resize_me();
        	int l = m_oAlert.m_lblTitle.Location.X + m_oAlert.m_lblTitle.Width + SPACE + m_oAlert.m_btnExit.Width;
        	if (l > m_oAlert.Width)
        	{
        		m_oAlert.m_btnExit.Location = new Point(m_oAlert.m_lblTitle.Location.X + m_oAlert.m_lblTitle.Width + SPACE,SPACE-2);
        	}
        	else if (m_bShowChkBox && m_chkDoNotShow.Width > m_oAlert.m_lblMsg.Width)
    		{
	    		int nExitLocationX = m_chkDoNotShow.Location.X + m_chkDoNotShow.Width - m_oAlert.m_btnExit.Width;
				m_oAlert.m_btnExit.Location = new Point(nExitLocationX,SPACE-2);
    		}
	    	
			else
			{
				int nExitLocationX = m_oAlert.m_lblMsg.Location.X + m_oAlert.m_lblMsg.Width + m_oAlert.m_lblMsg.PaddingRight - m_oAlert.m_btnExit.Width;
				m_oAlert.m_btnExit.Location = new Point(nExitLocationX,SPACE-2);
			}
        	set_location();
        }
        
        /// <summary>
        /// Clearing the id makes GetMessageId return empty once the alert closes.
        /// </summary>
        private void WND_MessageAlert_OnClose(Object sender, System.EventArgs e)
        {
        	m_sMsgId = string.Empty;//TN190
		}
                
		private void timerFade_Tick(System.Object source, System.EventArgs e)
		{
			if(m_bDoFade)
			{
				if(m_bIsFadeIn == false)	//Fade out
				{
					// Fade-out subtracts interval/1000 per tick; with a 50 ms interval that is
					// 0.05 per tick, about 18 ticks from 0.90.
					this.Opacity -= timerFade.Interval / FADE_FACTOR;
	            	if (this.Opacity > 0) 
	            	{ 
	                	timerFade.Enabled = true; 
	            	}
	            	else 
	            	{ 
	                	timerFade.Enabled = false;
	                	// At zero opacity the balloon hides and closes.
	                	this.Visible = false;
	                	CloseMessageAlert();
	            	}
            	}
            	else
            	{
            		// Fade-in uses the measured time between ticks. TimeSpan.Milliseconds is only
            		// the 0–999 millisecond component, so a 1.2 s gap adds 0.2.
            		TimeSpan ts = new TimeSpan(0,0,0,0,timerFade.Interval);
            		if(m_datLastTick > DateTime.Now)
            		{
            			m_datLastTick = DateTime.Now;
            		}
            		else
            		{
            			ts = DateTime.Now.Subtract(m_datLastTick);
            			m_datLastTick = DateTime.Now;
					}
					
					if (this.Opacity + ts.Milliseconds/FADE_FACTOR > MAX_OPACITY)
					{
						this.Opacity = MAX_OPACITY;
					}
					else
					{
					 	this.Opacity += ts.Milliseconds/FADE_FACTOR;
					}
					// Once the cap is reached, fading stops, the direction flag goes false and the
					// display countdown takes over.
					timerFade.Enabled = (this.Opacity < MAX_OPACITY);
					m_bIsFadeIn = (this.Opacity < MAX_OPACITY);
					
					if (this.Opacity >= MAX_OPACITY)
					{
						timerDisplay.Enabled = true;
					}
					
            	}
            }
		}
        private void	timerDisplay_Tick(object sender, EventArgs e)
        {
        	//Check of Mouse left the Balloon ??
			Point ptMouse = Control.MousePosition;
        	// While the pointer is inside the bounds (edges included), the timer stays enabled and
        	// the check repeats every interval, so the alert never leaves under the mouse.
        	if(ptMouse.X <= this.Right && ptMouse.X >= this.Left && ptMouse.Y >= this.Top && ptMouse.Y <= this.Bottom)
        	{
        		return;
        	}
			
			timerDisplay.Enabled = false;
			if(m_bDoFade)
			{
				m_bIsFadeIn = false;
				timerFade.Enabled = true;
			}
			else
			{
				CloseMessageAlert();
			}
		}
		/// <summary>
		/// Only checking the box records the message id; unchecking does not undo it.
		/// </summary>
		private void m_chkDoNotShow_CheckedChanged(object sender, EventArgs e)
        {
        	if(m_chkDoNotShow.Checked == true)
        	{
        		Wnd_UiServices.Instance.AddMessageNotToShow(m_sMsgId, true);
        	}
        }
        /// <summary>
        /// Links in the message markup open through Wnd_UiServices.OpenUrl.
        /// </summary>
        private void m_lblMsg_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
		{
			Wnd_UiServices.Instance.OpenUrl(e.HRef);
		}

		
		/// <summary>
		/// Ignores leave events whose point is still strictly inside the balloon; otherwise drops
		/// opacity back from the 1.0 set by MouseEnter.
		/// </summary>
		private void	WND_MessageAlert_MouseLeave(object sender, EventArgs e)
		{
			Point ptMouse = Control.MousePosition;
        	if(ptMouse.X < this.Right && ptMouse.X > this.Left && ptMouse.Y > this.Top && ptMouse.Y < this.Bottom)
        	{
        		return;
        	}
        	
        	if (m_bDoFade)
        	{
	        	m_oAlert.Opacity = MAX_OPACITY;
        	}
		}
		
		/// <summary>
		/// Shows the balloon fully opaque, halts any fade in progress (fade-out included) and makes
		/// sure the display countdown runs; does nothing when fading is off.
		/// </summary>
		private void WND_MessageAlert_MouseEnter(Object sender, System.EventArgs e)
        {
        	if (m_bDoFade)
        	{
        		m_oAlert.Opacity = 1.00;
			 	timerFade.Enabled = false;
			 	
			 	if(timerDisplay.Enabled == false)
        		{
        			timerDisplay.Enabled = true;
        		}
        	}
        }

        #endregion //overridable
        
        #region Dispose
        protected override void  Dispose(Boolean disposing)
        {
        }
        #endregion //Dispose
        #region Designer
        
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	this.m_lblTitle = new DevComponents.DotNetBar.LabelX();
        	this.m_lblMsg = new DevComponents.DotNetBar.LabelX();
        	this.m_Image = new DevComponents.DotNetBar.Controls.ReflectionImage();
        	this.timerFade = new System.Windows.Forms.Timer(this.components);
        	this.timerDisplay = new System.Windows.Forms.Timer(this.components);
        	this.m_chkDoNotShow = new DevComponents.DotNetBar.Controls.CheckBoxX();
        	this.SuspendLayout();
        	// 
        	// m_lblTitle
        	// 
        	this.m_lblTitle.BackColor = System.Drawing.Color.Transparent;
        	this.m_lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
        	this.m_lblTitle.Location = new System.Drawing.Point(69, 12);
        	this.m_lblTitle.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
        	this.m_lblTitle.Name = "m_lblTitle";
        	this.m_lblTitle.Size = new System.Drawing.Size(60, 15);
        	this.m_lblTitle.TabIndex = 2;
        	this.m_lblTitle.Text = "Information";
        	// 
        	// m_lblMsg
        	// 
        	this.m_lblMsg.BackColor = System.Drawing.Color.Transparent;
        	this.m_lblMsg.Location = new System.Drawing.Point(69, 33);
        	this.m_lblMsg.Name = "m_lblMsg";
        	this.m_lblMsg.PaddingRight = 3;
        	this.m_lblMsg.Size = new System.Drawing.Size(155, 15);
        	this.m_lblMsg.TabIndex = 3;
        	this.m_lblMsg.Text = "Registration procedure finished";
        	this.m_lblMsg.TextLineAlignment = System.Drawing.StringAlignment.Near;
        	this.m_lblMsg.WordWrap = true;
        	this.m_lblMsg.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.m_lblMsg_MarkupLinkClick);
        	// 
        	// m_Image
        	// 
        	this.m_Image.BackColor = System.Drawing.Color.Transparent;
        	this.m_Image.Location = new System.Drawing.Point(4, 2);
        	this.m_Image.Name = "m_Image";
        	this.m_Image.Size = new System.Drawing.Size(59, 61);
        	this.m_Image.TabIndex = 0;
        	// 
        	// m_chkDoNotShow
        	// 
        	this.m_chkDoNotShow.BackColor = System.Drawing.Color.Transparent;
        	this.m_chkDoNotShow.FocusCuesEnabled = false;
        	this.m_chkDoNotShow.Location = new System.Drawing.Point(65, 54);
        	this.m_chkDoNotShow.Name = "m_chkDoNotShow";
        	this.m_chkDoNotShow.Size = new System.Drawing.Size(183, 16);
        	this.m_chkDoNotShow.TabIndex = 6;
        	this.m_chkDoNotShow.Text = "Do not show this message again";
        	this.m_chkDoNotShow.CheckedChanged += new System.EventHandler(this.m_chkDoNotShow_CheckedChanged);
        	// 
        	// WND_MessageAlert
        	// 
        	this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        	this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        	this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
        	this.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(210)))), ((int)(((byte)(255)))));
        	this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
        	this.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
        	this.ClientSize = new System.Drawing.Size(284, 83);
        	this.Controls.Add(this.m_chkDoNotShow);
        	this.Controls.Add(this.m_lblMsg);
        	this.Controls.Add(this.m_lblTitle);
        	this.Controls.Add(this.m_Image);
        	this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(55)))), ((int)(((byte)(114)))));
        	this.Location = new System.Drawing.Point(0, 0);
        	this.Name = "WND_MessageAlert";
        	this.ShowCloseButton = false;
        	this.ShowIcon = false;
        	this.Style = DevComponents.DotNetBar.eBallonStyle.Office2007Alert;
        	this.Shown += new System.EventHandler(this.m_WND_MessageAlert_Shown);
        	this.VisibleChanged += new System.EventHandler(this.WND_MessageAlert_VisibleChanged);
        	this.Closing += new System.ComponentModel.CancelEventHandler(this.WND_MessageAlert_OnClose);
        	this.MouseEnter += new System.EventHandler(this.WND_MessageAlert_MouseEnter);
        	this.MouseLeave += new System.EventHandler(this.WND_MessageAlert_MouseLeave);
        	this.ResumeLayout(false);
        }
        #endregion //Designer

		#region WND_IAppearanceListener
		
		/// <summary>
		/// Grayscale turns fading off, starts the display timer, uses black checkbox text and sets
		/// BackColor2 equal to the first back color, giving a flat background. Any other type
		/// restores the captured colors and fading. The layout and position are then recomputed.
		/// </summary>
		public void		MonitorTypeChanged(int nMonitor, int nCurrMonitor, UPLib.GRAPHIC_CONTEXT_TYPE eNewType)
        {


			switch (eNewType)
			{
				case UPLib.GRAPHIC_CONTEXT_TYPE.GCT_GRAYSCALE:
					m_bDoFade = false;
					timerFade.Enabled = false;
					timerDisplay.Enabled = true;
					m_chkDoNotShow.ForeColor = Color.Black;
					m_oAlert.BackColor2 = m_clrOriginalBack1;
					break;
					
				default:
					m_bDoFade = true;
					timerFade.Enabled = true;
					timerDisplay.Enabled = false;
					m_chkDoNotShow.ForeColor = m_clrOriginalCheck;
					m_oAlert.BackColor2 = m_clrOriginalBack2;
					break;
			}
			m_rectScreen = Wnd_UiServices.Instance.GetScreenFreeRect();
			SetResolutionDependantProperties();
        } 
        
       /// <summary>
       /// Stores the resolution and marks it set, applies the current font with a bold title, and
       /// reads the image factor from configuration. A result of -1 keeps the previous factor. It
       /// then resizes the icon, swaps the exit image for this resolution and redoes the layout.
       /// </summary>
       public void	UIFactorChanged(float nNewFontSize, string sFontName, UPLib.MONITOR_RESOLUTION eNewRes, 
        										double nNewFactor, double nCurrFactor, int nMonitor)
        {

			m_lRes = (long)eNewRes;
			m_bResIsSet = true;
			m_rectScreen = Wnd_UiServices.Instance.GetScreenFreeRect();
			
			Font = m_oMyAppearanceProperties.CurrFont;
			m_lblTitle.Font = new Font(Font,FontStyle.Bold);
			//Image Factor
			double dFactor = Wnd_UiServices.Instance.GetCfgDoubleValueAccordingToResolution(
										(UPLib.MONITOR_RESOLUTION)m_lRes, Wnd_UiServices.ALERT_MSG_IMAGE_FACTOR);
			if (dFactor != -1)
			{
				m_dImageFactor = dFactor;
			}
			m_oAlert.m_Image.Width = (int)(m_dImageFactor*IMAGE_DEFAULT_WIDTH);
			m_oAlert.m_Image.Height = (int)(m_dImageFactor*IMAGE_DEFAULT_HEIGHT);
			m_oAlert.AutoSize = true;
			// The previous exit image is disposed before the one for the new resolution is loaded.
			if (m_oAlert.m_btnExit.Image != null)
			{
				m_oAlert.m_btnExit.Image.Dispose();
				m_oAlert.m_btnExit.Image = null;
			}
			
			m_imgExit = Wnd_UiServices.Instance.GetSmallImage(m_lRes, ICON_EXIT);
			SetResolutionDependantProperties();
        }
		#endregion //WND_IAppearanceListener
    }
}
