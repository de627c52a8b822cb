namespace WNDM
{
    // Provides a way to store information about the tiling on a monitor
    public class TileInfo
    {
        public bool m_bTile;
        /// <summary>
        /// The start and end monitor values are stored as given; nothing here checks their order or
        /// range.
        /// </summary>
        public int m_nStartMonitor;
        public int m_nEndMonitor;
        public int m_nGDARows;
        public int m_nGDAColumns;

        public TileInfo()
        {
    	}
    }

    // A class used to send layout requests from script side
    public class LayoutRequest
    {
        /// <summary>
        /// The layout requests
        /// </summary>
        public WNDM_MSModelBaseContainer  m_pDesktopModel;

        /// <summary>
        /// Desktop index
        /// </summary>
        public int m_nDesktopIndex;

        /// <summary>
        /// The index of the MSGraphic model
        /// </summary>
        public int m_nMonitorIndex;

        /// <summary>
        /// The number of rows in the MSGraphic tile
        /// </summary>
        public int m_nRows;

        /// <summary>
        /// The number of columns in the MSGraphic tile
        /// </summary>
        public int m_nColumns;

        /// <summary>
        /// The tiling information
        /// </summary>
        public TileInfo m_pTileInfo;

    	public LayoutRequest()
    	{
    	}
    };
}
