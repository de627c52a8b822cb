/*
 * Hosts one WND_MSMainCtl inside a scrolling view and sizes it from the shape of an
 * LM2_MSModelRoot model. Assigning MonitorSkecthesModel clears the view when the model is null or
 * has no children. Otherwise it gives the control the main container, resizes it, initialises it
 * with the model and keeps the model for later resizes. UIFactorChanged reruns the sizing with the
 * new factor while a model is held, and mouse-wheel events on the control are re-raised through
 * RaiseScroll.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PMUI
{
	public class PMUI_MiniMonitorsView : PMUI_BaseView
	{
		System.ComponentModel.IContainer components = null;
		Talredex.WND_MSMainCtl ctlMS;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ctlMS = new Talredex.WND_MSMainCtl();
			this.SuspendLayout();
			// 
			// ctlMS
			// 
			this.ctlMS.BackColor = System.Drawing.SystemColors.Control;
			this.ctlMS.Location = new System.Drawing.Point(70, 5);
			this.ctlMS.MainContainer = null;
			this.ctlMS.Name = "ctlMS";
			this.ctlMS.Size = new System.Drawing.Size(400, 200);
			this.ctlMS.TabIndex = 0;
			// 
			// PMUI_MiniMonitorsView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.Controls.Add(this.ctlMS);
			this.Name = "PMUI_MiniMonitorsView";
			this.Size = new System.Drawing.Size(724, 443);
			this.ResumeLayout(false);

		}

		//mini monitors variabls
		private System.Drawing.Size m_sizeCTLMS = new Size(MS_WIDTH, MS_HEIGHT);
		/// <summary>
		/// Constants are compile-time values, so the m_sizeCTLMS initialiser above can use them
		/// even though it comes first; the base size is 500 by 180.
		/// </summary>
		private const int MS_HEIGHT = 180;
		private const int MS_WIDTH = 500;
		private const double HIGH_RES_FACTOR = 1.6;

		public PMUI_MiniMonitorsView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_eViewID = (int)COMMON.VIEW_TYPE.Minimonitors;
			this.AutoScroll = true;

			//init size
			ctlMS.Size = m_sizeCTLMS;
		}

		public override void Init()
		{
			base.Init();
			// Each call to Init adds this handler again, so calling it twice raises every wheel
			// event twice.
			ctlMS.MouseWheel += new MouseEventHandler(PMUI_MiniMonitorsView_MouseWheel);
		}

		public override void InitUI()
		{
			//set appear`
			if (m_pMyAppearanceProperties != null)
				this.BackColor = m_pMyAppearanceProperties.BackColor;

			ctlMS.InitUI();
		}

		public override void AddListener(Talredex.WND_AppearanceProperties pProperties) 
		{
			base.AddListener(pProperties);
			ctlMS.AddListener(pProperties);
		}

		LM2_MSModelRoot m_pModel;
		public LM2_MSModelRoot MonitorSkecthesModel
		{
			set
			{
				if ((value == null) || (value.NumOfChilds == 0))
				{
					Infra.Log.Error(Infra.PackageID.PMUI, "MonitorSkecthesModel model is null or has no children, we clear our current model");
					ClearAll();
					return;
				}

				ctlMS.MainContainer = m_pMainForm;
				set_mini_monitors_size(-1, value);
				
				//init Layout
				Infra.PerfLog.Log("PMUI", 1, "PMUI Mini Monitors ===> MonitorSkecthesModel2");

				ctlMS.Init(value);
				// The model is kept so UIFactorChanged can resize the control later; ClearAll sets
				// it back to null.
				m_pModel = value;

				Infra.PerfLog.Log("PMUI", -1, "PMUI Mini Monitors ===> MonitorSkecthesModel2");

				m_pModel.SendLayoutCmdImmediatally = true;
				Invalidate();
			}
		}

		/// <summary>
		/// Width is half the base width per column. For two children with 2 and 3 columns: 500 / 2
		/// * 5 = 1250 by 180, or 250 * 5 * 1.6 = 2000 by 288 when the factor is above 1.
		/// </summary>
		private void set_mini_monitors_size(int nFactor, LM2_MSModelRoot pModel)
		{
			this.AutoScroll = false;
			if (nFactor == -1)
				nFactor = Convert.ToInt32(m_pMyAppearanceProperties.CurrUIFactor);

			if (pModel.NumOfChilds == 2)
			{
				//check width
				int nWidthColumns = pModel.GetChildAt(0).NumOfChilds + pModel.GetChildAt(1).NumOfChilds;

				if (nFactor > 1)
				{
					ctlMS.Size = new Size(Convert.ToInt32(m_sizeCTLMS.Width / 2 * nWidthColumns * HIGH_RES_FACTOR),
						Convert.ToInt32(MS_HEIGHT * HIGH_RES_FACTOR));
					ctlMS.Left = 0;
				}
				else
				{
					ctlMS.Size = new Size(m_sizeCTLMS.Width / 2 * nWidthColumns, MS_HEIGHT);
					ctlMS.Left = 0;
				}	
			}
			else
			{
				if (nFactor > 1)
				{
					ctlMS.Size = new Size(Convert.ToInt32(m_sizeCTLMS.Width * HIGH_RES_FACTOR / 2 *
						pModel.GetChildAt(0).NumOfChilds), Convert.ToInt32(MS_HEIGHT * HIGH_RES_FACTOR));
					ctlMS.Left = 0;
				}
				else
				{
					ctlMS.Size = new Size(m_sizeCTLMS.Width * pModel.GetChildAt(0).NumOfChilds / 2, MS_HEIGHT);
					ctlMS.Left = 0;
				}
			}
			this.AutoScroll = true;
		}

		public override void UIFactorChanged(float nFontSize, string sName, UPLib.MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
		{
			if (m_pModel != null)
				set_mini_monitors_size(Convert.ToInt32(nFactor), m_pModel);
		}

		public override void ClearAll()
		{
			// Nulling m_pModel after clearing makes a later UIFactorChanged skip resizing until a
			// new model is assigned.
			ctlMS.ClearAll();
			ctlMS.Uninitialize();
			base.ClearAll();
			m_pModel = null;
		}

		private void PMUI_MiniMonitorsView_MouseWheel(object sender, MouseEventArgs e)
		{
			RaiseScroll(sender, e);
		}
	}
}
