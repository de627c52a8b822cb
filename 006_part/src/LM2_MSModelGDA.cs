/*
 * Extends the WNDM GDA model with raw pointers to a content provider, an async target and a
 * default window, plus a valid-layout flag. The content provider's layout object type decides
 * whether the model counts as a 3D application and which type string it reports, with "VIEWER"
 * when no provider is set. IsEqual compares these pointers by address and treats two null pointers
 * as equal. The copy constructor goes through Copy, which copies the base state first and then the
 * pointers and flag, so a copy refers to the same native objects.
 */
using System;
using WNDM;

public class LM2_MSModelGDA : WNDM_MSModelGDA
{
	/// <summary>
	/// If Copy throws, the partly built object is disposed before the exception is rethrown.
	/// </summary>
	public LM2_MSModelGDA(LM2_MSModelGDA pSource)
	{
		try
		{
			Copy(pSource);
		}
		catch
		{
			Dispose();
			throw;
		}
	}

	public virtual unsafe LM2_ContentProvider* ContentProvider
	{
		get
		{
			return m_pContentProvider;
		}
		set
		{
			m_pContentProvider = value;
		}
	}

	public virtual unsafe ACMD_AsyncTarget* AsyncTarget
	{
		get
		{
			return m_pAsyncTarget;
		}
		set
		{
			m_pAsyncTarget = value;
		}
	}

	/// <summary>
	/// The WndA_BaseWnd pointer is exposed as an IntPtr, and the address is kept unchanged in both
	/// directions.
	/// </summary>
	public virtual unsafe System.IntPtr Window
	{
		get
		{
			return (IntPtr)m_pDefaultWnd;
		}
		set
		{
			m_pDefaultWnd = (WndA_BaseWnd*)(void*)value;
		}
	}

	/// <summary>
	/// No provider counts as not 3D; only the MPR, MIP, FUSE and VOLR layout types return true.
	/// </summary>
	public override unsafe bool Is3DApplicationGDA()
	{
		if (m_pContentProvider == null)
			return false;
		switch (m_pContentProvider->m_eLayoutObjectType)
		{
			case _LM2_LayoutObjectType.LAYOUT_OT_MPR:
			case _LM2_LayoutObjectType.LAYOUT_OT_MIP:
			case _LM2_LayoutObjectType.LAYOUT_OT_FUSE:
			case _LM2_LayoutObjectType.LAYOUT_OT_VOLR:
				return true;
			default:
				return false;
		}


	}//endmethod

	public override unsafe string ApplicationGDAType
	{
		get
		{
			if (m_pContentProvider == null)
				return "VIEWER";

			// The same four 3D types get their own names, and any other layout type falls back to
			// VIEWER.
			switch (m_pContentProvider->m_eLayoutObjectType)
			{
				case _LM2_LayoutObjectType.LAYOUT_OT_MPR:
					return "MPR";
				case _LM2_LayoutObjectType.LAYOUT_OT_MIP:
					return "MIP";
				case _LM2_LayoutObjectType.LAYOUT_OT_VOLR:
					return "VOLR";
				case _LM2_LayoutObjectType.LAYOUT_OT_FUSE:
					return "FUSE";
				default:
					return "VIEWER";
			}


		}
	}


	public override unsafe bool IsEqual(WNDM_MSModelBaseContainer pNewModel)
	{
		if (base.IsEqual(pNewModel) == false)
			return false;

		LM2_MSModelGDA pGDA = (LM2_MSModelGDA)pNewModel;
		if (pGDA == null)
			return false;

		if (m_pContentProvider != null && pGDA.ContentProvider != null)
		{
			if (m_pContentProvider != pGDA.ContentProvider)
				return false;
		}
		else
		{
			// At least one is null. The check passes only if both are null,
			// so return false if either is not null
			if (m_pContentProvider != null || pGDA.ContentProvider != null)
				return false;
		}

		// ToPointer turns the IntPtr back into the raw address, so both windows can be compared as
		// pointers.
		if (m_pDefaultWnd != null && (pGDA.Window).ToPointer() != null)
		{
			if (m_pDefaultWnd != (pGDA.Window).ToPointer())
				return false;
		}
		else
		{
			// At least one is null. The check passes only if both are null,
			// so return false if either is not null
			if (m_pDefaultWnd != null || (pGDA.Window).ToPointer() != null)
				return false;
		}


		return true;
	}

	// Fields 

	protected unsafe LM2_ContentProvider* m_pContentProvider;
	protected unsafe ACMD_AsyncTarget* m_pAsyncTarget;
	protected unsafe WndA_BaseWnd* m_pDefaultWnd;

	// ClassExt Methods

	// Virtues for 1-dim member
	public override bool ValidLayout
	{
		// The backing field starts true, so a new model counts as a valid layout until it is set
		// otherwise.
		get
		{
			return m_bValidLayout;
		}
		set
		{
			m_bValidLayout = value;
		}
	}






	// Methodes


	// default constructor
	public LM2_MSModelGDA()
	{
	}



	protected override void Dispose(bool bDisposing)
	{
		// Managed cleanup runs only when disposing, and the finally block runs base disposal even
		// if that cleanup throws.
		if (bDisposing)
		{
			try
			{
				ReleaseManagedResources();
			}

			finally
			{
				base.Dispose(bDisposing);
			}

		}
		else
		{
			base.Dispose(bDisposing);
		}

	}


	protected override unsafe void Copy(WNDM_MSModelBaseContainer pBase)
	{
		base.Copy(pBase);

		LM2_MSModelGDA pGDA = (LM2_MSModelGDA)pBase;

		// Only the pointers are copied, so afterwards both models refer to the same provider,
		// target and window.
		ContentProvider = pGDA.ContentProvider;
		AsyncTarget = pGDA.AsyncTarget;
		Window = pGDA.Window;

		ValidLayout = pGDA.ValidLayout;
	}





	// Vars	
	protected bool m_bValidLayout = true;



    private void ReleaseManagedResources()
    {
    }

}
