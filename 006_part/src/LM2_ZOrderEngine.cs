/*
 * Keeps panels in a front-to-back depth list, where index 0 is the front. Each panel carries
 * attributes that give it a weight, and a visibility flag. Panels are found by matching a probe
 * descriptor that holds only the panel id, so lookups depend on how ZOrderedPanelDesc compares.
 * After each successful depth or visibility change, every registered native callback is told
 * through Module1.ZOrderChanged.
 */
using System;
using System.Collections.Generic;
using Talredex;

public partial class LM2_ZOrderEngine : Wnd_IZOrderEngine, IDisposable
{
	public LM2_ZOrderEngine()
	{
		this.m_depthList = new List<ZOrderedPanelDesc>();
	}

	private void ReleaseDepthList()
	{
		this.m_depthList.Clear();
		this.m_depthList = null;
	}

	/// <summary>
	/// The pointer is kept only as a raw address, so the callback must stay valid until it is
	/// unregistered. Registering it twice gives two notifications per change.
	/// </summary>
	public unsafe void RegisterListenerCallback(LM2_ZOrderCallback* pCallback)
	{
		IntPtr item = new IntPtr((void*)pCallback);
		this.m_callbackListeners.Add(item);
	}

	public unsafe void UnregisterListenerCallback(LM2_ZOrderCallback* pCallback)
	{
		IntPtr item = new IntPtr((void*)pCallback);
		// List.Remove drops only the first matching entry.
		this.m_callbackListeners.Remove(item);
	}

	/// <summary>
	/// A new panel comes in at the front, below any panel that outweighs it.
	/// </summary>
	public void AddPanel(int panelID, ZOrderedPanelAttributes attributes)
	{
		ZOrderedPanelDesc zorderedPanelDesc = new ZOrderedPanelDesc();
		zorderedPanelDesc.lPanelID = panelID;
		zorderedPanelDesc.eAttributes = attributes;
		// The panel is appended at the back first, so SetPanelZOrder below can bubble it forward.
		// That call also notifies listeners.
		this.m_depthList.Add(zorderedPanelDesc);
		this.SetPanelZOrder(panelID, 0);
	}

	public override bool SetPanelZOrder(int panelID, int depth)
	{
		// An unknown panel gives -10000, which the negative check turns into a false return.
		int origDepth = this.GetPanelZOrder(panelID);
		if (origDepth < 0)
		{
			return false;
		}
		this.ShufflePanel(depth, origDepth);
		this.NotifyListeners();
		return true;
	}

	public override bool MinimizePanel(int panelID)
	{
		return this.SetPanelVisible(panelID, false);
	}

	public override bool RestorePanel(int panelID)
	{
		return this.SetPanelVisible(panelID, true);
	}

	private bool SetPanelVisible(int panelID, bool bVisible)
	{
		ZOrderedPanelDesc zorderedPanelDesc = this.FindPanel(panelID);
		if (zorderedPanelDesc == null)
		{
			return false;
		}
		zorderedPanelDesc.bVisible = bVisible;
		this.NotifyListeners();
		return true;
	}

	private unsafe void NotifyListeners()
	{
		foreach (IntPtr pCallback in this.m_callbackListeners)
		{
			Module1.ZOrderChanged((LM2_ZOrderCallback*)pCallback.ToPointer());
		}
	}

	public void RemovePanel(int panelID)
	{
		ZOrderedPanelDesc zorderedPanelDesc = new ZOrderedPanelDesc();
		zorderedPanelDesc.lPanelID = panelID;
		// Listeners are not notified of a removal.
		this.m_depthList.Remove(zorderedPanelDesc);
	}

	public ZOrderedPanelAttributes GetPanelAttributes(int panelID)
	{
		int result = 0;
		ZOrderedPanelDesc zorderedPanelDesc = this.FindPanel(panelID);
		if (zorderedPanelDesc != null)
		{
			// An unknown panel yields attributes 0, so the bit tests below report false, and
			// isNormal reports true.
			result = (int)zorderedPanelDesc.eAttributes;
		}
		return (ZOrderedPanelAttributes)result;
	}

	public void SetPanelAttributes(int panelID, ZOrderedPanelAttributes attributes)
	{
		ZOrderedPanelDesc zorderedPanelDesc = this.FindPanel(panelID);
		if (zorderedPanelDesc != null)
		{
			zorderedPanelDesc.eAttributes = attributes;
		}
	}

	public bool isBackgroundPanel(int panelID)
	{
		// Bit 1 is tested here, bit 0 in isFloating and bit 3 in Is3DPanel.
		return ((int)this.GetPanelAttributes(panelID) >> 1 & 1) != 0;
	}

	public bool isNormal(int panelID)
	{
		return !this.isBackgroundPanel(panelID) && !this.isFloating(panelID);
	}

	public bool isFloating(int panelID)
	{
		return ((int)this.GetPanelAttributes(panelID) & 1) != 0;
	}

	public bool Is3DPanel(int panelID)
	{
		return ((int)this.GetPanelAttributes(panelID) >> 3 & 1) != 0;
	}

	public override List<int> GetPanels()
	{
		int i = 0;
		List<int> list = new List<int>();
		if (0 < this.m_depthList.Count)
		{
			do
			{
				list.Add(this.m_depthList[i].lPanelID);
				i++;
			}
			while (i < this.m_depthList.Count);
		}
		return list;
	}

	public override int GetPanelZOrder(int panelID)
	{
		ZOrderedPanelDesc value = new ZOrderedPanelDesc
		{
			lPanelID = panelID
		};
		int result = this.m_depthList.IndexOf(value);
		if (result < 0)
		{
			result = -10000;
		}
		return result;
	}

	public override bool MoveToFront(int panelID)
	{
		return this.SetPanelZOrder(panelID, 0);
	}

	public override bool MoveToBack(int panelID)
	{
		// ShufflePanel turns -1 into the last index.
		return this.SetPanelZOrder(panelID, -1);
	}

	public override bool IsPanelVisible(int panelID)
	{
		// An unknown panel is reported not visible.
		bool result = false;
		ZOrderedPanelDesc zorderedPanelDesc = this.FindPanel(panelID);
		if (zorderedPanelDesc != null)
		{
			result = zorderedPanelDesc.bVisible;
		}
		return result;
	}

	protected ZOrderedPanelDesc FindPanel(int panelID)
	{
		ZOrderedPanelDesc value = new ZOrderedPanelDesc
		{
			lPanelID = panelID
		};
		ZOrderedPanelDesc result = null;
		int index = this.m_depthList.IndexOf(value);
		if (index >= 0)
		{
			result = this.m_depthList[index];
		}
		return result;
	}

	protected int ShufflePanel(int targetDepth, int origDepth)
	{
		// The check on origDepth only guards the upper bound. Callers pass the index from
		// GetPanelZOrder.
		if (origDepth >= this.m_depthList.Count)
		{
			return -10000;
		}
		if (targetDepth == -1)
		{
			targetDepth = this.m_depthList.Count - 1;
		}
		if (targetDepth == origDepth)
		{
			return origDepth;
		}
		// The target only chooses the direction. A forward move bubbles the panel toward index 0
		// until it is stopped. A backward move always sends it to the very end.
		bool movingForward = targetDepth < origDepth;
		int newDepth;
		ZOrderedPanelDesc item = this.m_depthList[origDepth];
		int movingWeight = this.CalculatePanelWeight(item.eAttributes);
		newDepth = origDepth;
		if (movingForward)
		{
			if (origDepth > 0)
			{
				do
				{
					ZOrderedPanelDesc zorderedPanelDesc = this.m_depthList[newDepth - 1];
					// Only a visible, heavier panel blocks the move, so hidden panels are stepped
					// over. Example: the list is [A utility, B normal, C normal], and C moves
					// forward. C passes B because their weights are equal, 1 and 1. A then blocks
					// it with weight 3, so C ends at index 1.
					bool heavierAhead = zorderedPanelDesc.bVisible && this.CalculatePanelWeight(zorderedPanelDesc.eAttributes) > movingWeight;
					if (heavierAhead)
					{
						break;
					}
					item = this.m_depthList[newDepth];
					this.m_depthList.RemoveAt(newDepth);
					newDepth--;
					this.m_depthList.Insert(newDepth, item);
				}
				while (newDepth > 0);
			}
		}
		else
		{
			item = this.m_depthList[origDepth];
			this.m_depthList.RemoveAt(origDepth);
			this.m_depthList.Add(item);
			newDepth = this.m_depthList.Count - 1;
		}
		return newDepth;
	}

	protected int CalculatePanelWeight(ZOrderedPanelAttributes panelAttributes)
	{
		// BACKGROUND is tested first, so BACKGROUND together with UTILITY weighs 0. Plain panels
		// weigh 1.
		int result = 1;
		if ((panelAttributes & ZOrderedPanelAttributes.BACKGROUND) != 0)
		{
			result = 0;
		}
		else if ((panelAttributes & ZOrderedPanelAttributes.UTILITY) != 0)
		{
			result = 3;
		}
		else if ((panelAttributes & ZOrderedPanelAttributes.ALWAYS_ON_TOP) != 0)
		{
			result = 2;
		}
		return result;
	}

	protected virtual void Dispose(bool bDisposing)
	{
		if (bDisposing)
		{
			// After this, m_depthList is null, and any later call that touches it throws.
			this.ReleaseDepthList();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Holds the panels ordered from front, index 0, to back. It is set to null on dispose.
	/// </summary>
	private List<ZOrderedPanelDesc> m_depthList;

	private readonly List<IntPtr> m_callbackListeners = new List<IntPtr>();
}
