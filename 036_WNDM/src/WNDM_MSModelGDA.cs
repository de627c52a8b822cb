/*
 * Models one display area. Besides the grid and label kept by the base, it stores a tile flag, an
 * integer icon handle, a content type and two display flags. Copies take these values from another
 * area. The default constructor sets no tiling, handle 0, DISPLAY_CONTENT and both flags off. Its
 * other virtual queries return fixed values in this class.
 */
using System;
using System.Runtime.InteropServices;

namespace WNDM
{
	/// <summary>
	/// Summary description for WNDM_MSModelGDA.
	/// </summary>
	public class WNDM_MSModelGDA : WNDM_MSModelBaseContainer
	{
		/// <summary>
		/// Copies the base state (rows, columns, label, rect), then tile flag, icon handle, type
		/// and the display flags.
		/// </summary>
		public WNDM_MSModelGDA(WNDM_MSModelGDA pGDA) : base(pGDA)
        {
            bool bDone = false;
            try
            {
                m_bIsTile = pGDA.IsTile;
                // get_Icon returns the stored handle whatever bForce is, so the copy holds the
                // same handle value.
                m_hBitmap = pGDA.get_Icon(true);
                m_eType = pGDA.Type;
                m_bDisplayIcon = pGDA.DisplayIcon;
                m_bDisplayLabel = pGDA.DisplayLabel;
                bDone = true;
            }
            finally
            {
                if (!bDone)
                    base.Dispose(true);
            }
        }

		public WNDM_MSModelGDA()
        {
            bool bDone = false;
            try
            {
                m_bIsTile = false;
                m_hBitmap = 0;
                m_eType = GDAType.DISPLAY_CONTENT;
                m_bDisplayIcon = false;
                m_bDisplayLabel = false;
                bDone = true;
            }
            finally
            {
                if (!bDone)
                    base.Dispose(true);
            }
        }

		public GDAType Type
		{
			get
			{
				GDAType NormalValue = m_eType;
				return NormalValue;
			}
			set
			{
				m_eType = value;
			}
		}

        /// <summary>
        /// Returns the handle set by a constructor or by set_Icon.
        /// </summary>
        public virtual int get_Icon([MarshalAs(UnmanagedType.U1)] bool bForce)
        {
            int NormalValue = m_hBitmap;

            return NormalValue;
        }

        public virtual void set_Icon(int val)
        {
            m_hBitmap = val;
        }

        /// <summary>
        /// Always false in this class.
        /// </summary>
        public virtual bool IsIconChanged
        {
            get
            {
                bool bRetValue = false;
                return bRetValue;
            }
        }
		
		public virtual bool DisplayIcon
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = m_bDisplayIcon;
				return val;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_bDisplayIcon = value;
			}
		}

		public virtual bool DisplayLabel
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = m_bDisplayLabel;
				return val;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_bDisplayLabel = value;
			}
		}

		/// <summary>
		/// Both name properties give an empty string in this class.
		/// </summary>
		public virtual string ApplicationGDAType
		{
			get
			{
				string val = "";
				return val;
			}
		}

		public virtual string AppDisplayName
		{
			get
			{
				string val = "";
				return val;
			}
		}

		/// <summary>
		/// The getter always answers true and the setter stores nothing, so assigning has no effect
		/// here.
		/// </summary>
		public virtual bool ValidLayout
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool val = true;
				return val;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
			}
		}

		/// <summary>
		/// Children of a display area are plain base containers built from pBase.
		/// </summary>
		public override WNDM_MSModelBaseContainer CreateChild(WNDM_MSModelBaseContainer pBase)
		{
			WNDM_MSModelBaseContainer pNew;
			
			pNew = new WNDM_MSModelBaseContainer(pBase);
			return pNew;
		}

		[return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Is3DApplicationGDA()
        {
            bool bRetValue = false;
            return bRetValue;
        }

        /// <summary>
        /// Holds the icon handle as an int; it is 0 after the default constructor.
        /// </summary>
        int	m_hBitmap;
		GDAType		m_eType;
		protected bool		m_bDisplayIcon;
		protected bool		m_bDisplayLabel;
    }
}
