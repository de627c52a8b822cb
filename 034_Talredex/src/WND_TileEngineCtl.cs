/*
 * Shows up to four check boxes, one per monitor of a desktop model, that mark which monitors are
 * tiled. Init binds the desktop and must run first, because the other methods read it; only
 * UpdateTiledMonitorsLayout returns early when no desktop is bound. A click calls MonitorTiled or
 * MonitorUnTiled, reloads the boxes from the model and sends a layout request for every monitor.
 * Checked values set in code are not treated as clicks.
 */
using System;
using System.Windows.Forms;

using WNDM;

namespace Talredex
{
	public partial class WND_TileEngineCtl :  UserControl
	{
		// Constants
		private const int MAX_MONITORS = 4;

		#region Data Members

		// Members
		CheckBox[] m_achkMonitors = new CheckBox[MAX_MONITORS];
		/// <summary>
		/// Set while code changes Checked, so the handler returns early instead of changing tiling.
		/// </summary>
		bool m_bIgnoreCheckboxEvent;

		WNDM_MSModelDesktop m_pCurrDesktop;
		#endregion // Data Members


		#region Constructor/Destructor | Cleanup

		public WND_TileEngineCtl()
		{
			InitializeComponent();

			// Boxes are 70 wide with 7-pixel gaps, so their left edges are 5, 82, 159 and 236.
			int left = 5;
			int width = 70;
			int top = 3;
			int padH = 7;
			for (int i = 0; i < MAX_MONITORS; i++)
			{
				m_achkMonitors[i] = new CheckBox();
				m_achkMonitors[i].Top = top;
				m_achkMonitors[i].Width = width;
				m_achkMonitors[i].Left = left;
				m_achkMonitors[i].CheckedChanged += new EventHandler(WND_TileEngineCtl_CheckedChanged);

				left += width + padH;

				this.Controls.Add(m_achkMonitors[i]);
				m_achkMonitors[i].Show();
			}

			this.Height = m_achkMonitors[0].Height + 340;
		}
		#endregion // Constructor/Destructor | Cleanup

		#region Auxiliary methods

		/// <summary>
		/// Returns -1 when the sender is not one of the four boxes.
		/// </summary>
		private int get_active_index(Object sender)
		{
			for (int i = 0; i < MAX_MONITORS; i++)
			{
				if (sender == m_achkMonitors[i])
					return i;
			}
			return -1;
		}

		public void DisableAll() // Disable all tile checkboxes
		{
			for (int i = 0; i < m_pCurrDesktop.NumOfChilds; i++)
			{
				m_achkMonitors[i].Enabled = false;
			}
		}

		public void Activate()
		{
			for (int i = 0; i < m_pCurrDesktop.NumOfChilds; i++)
				m_achkMonitors[i].Enabled = true;

			// With fewer than three monitors, every monitor is tiled and its box is locked. With
			// three or more, each monitor follows its box.
			if (m_pCurrDesktop.NumOfChilds < 3)
			{
				for (int i = 0; i < m_pCurrDesktop.NumOfChilds; i++)
				{
					m_pCurrDesktop.MonitorTiled(i);
					m_achkMonitors[i].Enabled = false;
				}

				UpdateTileStatus();
			}
			else
			{
				for (int i = 0; i < m_pCurrDesktop.NumOfChilds; i++)
				{
					if (m_achkMonitors[i].Checked == false)
						m_pCurrDesktop.MonitorUnTiled(i);
					else
						m_pCurrDesktop.MonitorTiled(i);
				}
			}
		}
		#endregion // Auxiliary methods

		#region Events Handling
		//******************************************************
		void WND_TileEngineCtl_CheckedChanged(object sender, EventArgs e)
		//******************************************************
		{
			if (m_bIgnoreCheckboxEvent)
				return;

			int nIndex = get_active_index(sender);
			if (m_achkMonitors[nIndex].Checked == true)
				m_pCurrDesktop.MonitorTiled(nIndex);
			else
				m_pCurrDesktop.MonitorUnTiled(nIndex);

			UpdateTileStatus();
			UpdateTiledMonitorsLayout();
		}
		#endregion // Events Handling

		#region Public methods
		//******************************************************
		public void UpdateTileStatus()
		//******************************************************
		{
			m_bIgnoreCheckboxEvent = true;
			for (int i = 0; i < m_pCurrDesktop.NumOfChilds; i++)
			{
				// Each child of the desktop is cast to a monitor model.
				WNDM_MSModelMonitor pMonitor = (WNDM_MSModelMonitor)m_pCurrDesktop.GetChildAt(i);

				if (pMonitor.IsTile==true)
					m_achkMonitors[i].Checked = true;
				else
					m_achkMonitors[i].Checked = false;
			}
			m_bIgnoreCheckboxEvent = false;
		}


		//******************************************************
		public void UpdateTiledMonitorsLayout()
		//******************************************************
		{
			if (m_pCurrDesktop == null)
			{
				return;
			}

			int nNumOfTiles = m_pCurrDesktop.NumOfTiledMonitors;
			int nFirstTile = m_pCurrDesktop.FirstTiledMonitor;
			for (int i = 0; i < m_pCurrDesktop.NumOfChilds; i++)
			{
				// Example: if the first tile is 1 and there are 2 tiles, monitors 1 and 2 are
				// tiling, while 0 and 3 are not.
				bool bTiling = i >= nFirstTile && i < nFirstTile + nNumOfTiles;

				WNDM_MSModelMonitor pMonitor = (WNDM_MSModelMonitor)(m_pCurrDesktop).GetChildAt(i);
				// A tiling monitor requests 1 row and 1 column, with TiledGDARows used for both
				// GDA dimensions. A non-tiling monitor requests its original rows and columns,
				// with 1 for both GDA dimensions.
				int nRows = bTiling ? m_pCurrDesktop.TiledGDARows : 1;
				int nCols = bTiling ? 1 : pMonitor.OrigRows;
				int nRowsBetween = bTiling ? 1 : pMonitor.OrigColumns;

				LayoutRequest layoutData = new LayoutRequest();

				layoutData.m_pDesktopModel = m_pCurrDesktop;
				layoutData.m_nDesktopIndex = m_pCurrDesktop.Index;
				layoutData.m_nMonitorIndex = i;

				layoutData.m_nRows = nCols;
				layoutData.m_nColumns = nRowsBetween;

				layoutData.m_pTileInfo = new TileInfo();
				layoutData.m_pTileInfo.m_bTile = bTiling;
				layoutData.m_pTileInfo.m_nStartMonitor = nFirstTile;
				// The end index is inclusive; for example, 1 + 2 - 1 = 2.
				layoutData.m_pTileInfo.m_nEndMonitor = nFirstTile + nNumOfTiles - 1;
				layoutData.m_pTileInfo.m_nGDAColumns = layoutData.m_pTileInfo.m_nGDARows = nRows;

				m_pCurrDesktop.UserLayoutRequest(layoutData);
			}
		}
		#endregion // Public methods

		//--------------------------------------------------
		public void Init(WNDM_MSModelDesktop pCurrentDesktop)
		//--------------------------------------------------
		{
			m_bIgnoreCheckboxEvent = true;

			m_pCurrDesktop = pCurrentDesktop;

			for (int i = 0; i < MAX_MONITORS; i++)
			{
				if (i < m_pCurrDesktop.NumOfChilds)
				{
					m_achkMonitors[i].Visible = true;
					m_achkMonitors[i].Enabled = true;
					m_achkMonitors[i].Checked = false;

					WNDM_MSModelMonitor pMonitor = (WNDM_MSModelMonitor)m_pCurrDesktop.GetChildAt(i);
					m_achkMonitors[i].Text = pMonitor.Label;
				}
				else
				{
					m_achkMonitors[i].Visible = false;
				}
				// With fewer than three monitors, the first two boxes are locked; UpdateTileStatus
				// then replaces each Checked value with the model's tile state.
				if (i < 2 && m_pCurrDesktop.NumOfChilds < 3)
				{
					m_achkMonitors[i].Enabled = false;
					m_achkMonitors[i].Checked = true;
				}
			}

			UpdateTileStatus();

			m_bIgnoreCheckboxEvent = false;
		}
	}
}
