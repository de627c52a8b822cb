using System;
using System.Collections.Generic;

using WNDM;
using DevComponents.DotNetBar;

namespace Talredex
{
	/// <summary>
	/// this class is used to wrap the managed bar builder + insert location.
	/// It implements the WndElementsContainer interface so that we can use it
	/// to handle the create and dispatch the unified messages.
	/// THIS CLASS IS INTERNAL (should never be exposed to managed object)
	/// </summary>
	internal class WND_BarBuilderContainer : WND_ElementsContainer
	{
		/// <summary>
		/// the dummy record id is the Identifier of a dummybutton that is
		/// left as a orphan by the ui implementation. that means the ui
		/// implementation attempts to create a custom bar item for its
		/// insert location but doesn't really add this bar item to the
		/// main namager (her the win32 wnd Impl). this creates a little
		/// mess as the main manager will keep looking for this bar item
		/// later on.
		/// 
		/// This ID is used to recover the hanging record in the
		/// DisposeItem.
		/// </summary>
		internal BaseItem dummySharedButton;

		/// <summary>
		/// We use a different popup resolution for popup bar (this only
		/// affect the image size of the button
		/// </summary>
		protected bool m_bNewPopupResolution;

		/// <summary>
		/// Removes every tracked element that has a parent from that parent's SubItems. Items are
		/// grouped per parent first, so each parent does one RemoveRange under suspended layout
		/// instead of one relayout per item.
		/// </summary>
		internal void DisposeItems()
		{
			// Keyed by parent item. Top-level elements with a null Parent are left out and are
			// never removed here.
			Dictionary<BaseItem, List<BaseItem>> subItemsToDispose = new Dictionary<BaseItem, List<BaseItem>>();
			foreach (BaseItem item in elements.Keys)
			{
				if (item.Parent != null)
				{
					if (!subItemsToDispose.ContainsKey(item.Parent))
					{
						subItemsToDispose[item.Parent] = new List<BaseItem>();
					}
					subItemsToDispose[item.Parent].Add(item);
				}
			}

			// Layout stays suspended on every parent until all removals are done, and is resumed
			// in a second pass.
			foreach (BaseItem item in subItemsToDispose.Keys)
			{
				item.SuspendLayout = true;

				if (subItemsToDispose[item] != null)
				{
					item.SubItems.RemoveRange(subItemsToDispose[item].ToArray());
				}
			}

			foreach(BaseItem item in subItemsToDispose.Keys)
			{
				item.SuspendLayout = false;
			}
		}

		/// <summary>
		/// Walk through the dropdow items to find the drop down items and
		/// set their dropdown base model so that they can be used to setup
		/// the Image used by the Dropdown....
		/// </summary>
		/// <param name="dropDownBase"></param>
		public void SetBaseModelOnDropDownItems(WND_DropDownReplaceableElement dropDownBase)
		{
			// The "dropdownitem" tag marker matches the prefix that CreateDynamicButton checks
			// when it registers drop-down items, so both places must use the same text.
			foreach (object obj in elements.Keys)
			{
				ButtonItem btn = obj as ButtonItem;
				if(btn != null)
				{
					string strTag = btn.Tag as string;
					if (strTag != null)
					{
						if (strTag.Contains("dropdownitem"))
						{
							WND_DropDownItemElement dropDownItem = elements[obj] as WND_DropDownItemElement;
							if(dropDownItem != null)
								dropDownItem.DropDownBaseModel = dropDownBase.dropDownModel;
						}
					}
				}
			}
		}

		/// <summary>
		///	Walk through the DropDown items to find the 
		///	dropdown items and remove the base model from then....
		///	This is done when this element is being removed from the base element....
		/// </summary>
		/// <param name="dropDownBase"></param>
		public void RemoveBaseModelFromDropDownItems(WND_DropDownReplaceableElement dropDownBase)
		{
			// Mirror of SetBaseModelOnDropDownItems. The same tag test picks the same items, and
			// their base model is cleared to null.
			foreach (object obj in elements.Keys)
			{
				ButtonItem btn = obj as ButtonItem;
				if (btn != null)
				{
					string strTag = btn.Tag as string;
					if (strTag != null)
					{
						if (strTag.Contains("dropdownitem"))
						{
							WND_DropDownItemElement dropDownItem = elements[obj] as WND_DropDownItemElement;
							if (dropDownItem != null)
								dropDownItem.DropDownBaseModel = null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Overrides the Click Handler for DevComponents
		/// If the button clicked is the DropDownItem, Delegate the image
		/// of the Dropdown base button to be the same image as the one in
		/// item being clicked, thus creating a Dropdown button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		internal override void ClickHandler(object sender, System.EventArgs e)
		{
			// Indexes the element map directly, so a sender that is not tracked in elements throws
			// rather than being skipped.
			WND_DropDownItemElement dropDownItem = elements[sender] as WND_DropDownItemElement;

			if (dropDownItem != null)
			{
				string toolID = dropDownItem.ToolID;

				ButtonItem clickedButton = sender as ButtonItem;
				if (clickedButton != null)
				{
					// Copies the picked item's id, image, text and tooltip header onto the
					// drop-down base, so the base button now shows the last chosen item.
					if (dropDownItem.DropDownBaseModel != null)
					{
						dropDownItem.DropDownBaseModel.DisplayedItemId = toolID;
						dropDownItem.DropDownBaseModel.ButtonImage = clickedButton.Image;
						dropDownItem.DropDownBaseModel.Text = clickedButton.Text;

						SuperTooltip superTooltip = dropDownItem.GetSuperTooltip();
						if (superTooltip != null)
						{
							// With no tooltip info registered for the clicked button, the base
							// tooltip is cleared to null. The previous item's tooltip is not kept.
							SuperTooltipInfo superTooltipInfo = superTooltip.SuperTooltipInfoTable[clickedButton] as SuperTooltipInfo;
							if (superTooltipInfo != null)
							{
								dropDownItem.DropDownBaseModel.Tooltip = superTooltipInfo.HeaderText;
							}
							else
							{
								dropDownItem.DropDownBaseModel.Tooltip = null;
							}
						}
					}
				}
			}


            //Send Popup when DynamicPopup (DevComponents MenuButton) is clicked
            //to close the Popup since dyamic popups are not auto dismissed	
            //by closing, a PopupExeption is generated so we have choosen to call 
            //WM_KEYDOWN, VK_ESCAPE with no argument
            ButtonItem popupItem = sender as ButtonItem;
            if (popupItem != null)
            {
                // The cast assumes every ButtonItem that reaches here has a string Tag. A null Tag
                // throws a NullReferenceException at EndsWith.
                if (((string)popupItem.Tag).EndsWith("imgmytab") || ((string)popupItem.Tag).EndsWith("fpmytab") )
                {
                    // Only items that open a submenu are dismissed. The Escape key-down is posted
                    // to the hosting control's window.
                    if (popupItem.SubItems.Count > 0)
                    {
                        System.Windows.Forms.Control parent = popupItem.ContainerControl as System.Windows.Forms.Control;
                        Wnd_Win32NativeServices.SendMessage(parent.Handle, 0x0100 /* WM_KEYDOWN */, 0x1B /* VK_ESCAPE */, IntPtr.Zero);
                    }
                }
            }

			// The base handler runs last, after the drop-down base has been updated and the popup
			// closed.
			base.ClickHandler(sender, e);
		}

		/// <summary>
		/// Button must have the WND tag in order to be visible
		/// </summary>
		/// <param name="itemsCollection"></param>
		internal override void ScanItems(SubItemsCollection itemsCollection)
		{
			// Recursive walk. ButtonItems are configured directly, any other item has its SubItems
			// scanned, and every item at each level is registered with AddItem.
			foreach (BaseItem item in itemsCollection)
			{
                ButtonItem buttonItem = item as ButtonItem;
                if (buttonItem != null)
                {
                    if (m_bNewPopupResolution)
                    {
                        // With the popup resolution on, the index-based image is cleared so the
                        // button uses its image at the popup size.
                        buttonItem.ImageIndex = -1;
                    }


                    // Assumes a string Tag is present. A ButtonItem without a Tag throws at
                    // EndsWith.
                    string strTag = (string)buttonItem.Tag;
                    // keep the old behavior for popup 
                    // crref when browsing the popup we pop up more popups
                    // so we will need to do more thing to make that work...
					if (!strTag.EndsWith(".fpmytab"))
					{
						((ButtonItem)item).AutoExpand = true;
					}

                    // The tooltip lookup uses the tag with its mytab suffix removed, so every tab
                    // variant of a tool shares one tooltip.
                    string tooltipTagContent = GetTagWithoutMytabExt(strTag);
                    AddSuperTooltipToItem(item, tooltipTagContent);
                }
                else
                {
                    ScanItems(item.SubItems);
                }
				// Non-button containers are registered after their children, and buttons are
				// registered too. Their own subitems are not scanned.
				AddItem(item, true);
			}
		}

        public bool NewPopupResolution
        {
            get { return m_bNewPopupResolution; }
            set { m_bNewPopupResolution = value; }
        }

        #region IWNDMEventContext members

        /// <summary>
        /// The location is only written when none is set (" ") or when no popup is showing or open,
        /// so a location set by an outer popup is kept.
        /// </summary>
        public override void SetPopupAuditLocation()
        {
            if(WND_BaseElementsContainer.m_auditLocation.Equals(" ") ||
                (!WND_BaseElementsContainer.m_bInShowPopup &&
                 WND_BaseElementsContainer.m_iOpenPopupsCounter == 0)
                )
            {
                WND_BaseElementsContainer.m_auditLocation = "BarBuilderPopup";
            }
        }

        public override void SetAuditLocation()
        {
            // Sets the location only when none is set, and never overwrites an existing value.
            if (WND_BaseElementsContainer.m_auditLocation.Equals(" "))
            {
                WND_BaseElementsContainer.m_auditLocation = "ImagePopup/Annotation";
            }
        }
        #endregion
	}

	/// <summary>
	/// Wrapper class around WND_BarBuilder to implement WNDM_IInsertLocation interface
	/// </summary>
	public class WND_InserionLocation : WNDM_IInsertionLocation
	{
		private List<string> buttons = new List<string>();
		private Dictionary<int, string> m_subItems = new Dictionary<int, string>();

		public int CreatePushButton(string toolID)
		{
			// A duplicate id returns the index of its first entry, so repeated calls never create
			// a second button.
			if (buttons.Contains(toolID))
			{
				return buttons.IndexOf(toolID);
			}

			buttons.Add(toolID);
			return buttons.Count - 1;
		}

		private string m_dynamicLabelText;

		public string DynamicLabelText
		{
			get { return m_dynamicLabelText; }
			set { m_dynamicLabelText = value; }
		}
		

		/// <summary>
		/// subItemIdx must be a valid index into buttons. The submenu tag is "#share#." plus that
		/// button's id, and BuildItem later recognises the "#share#" prefix.
		/// </summary>
		public void CreateDynamicSubMenu(int subItemIdx)
		{
			if( !m_subItems.ContainsKey(subItemIdx) )
			{
				string tag = "#share#." + buttons[subItemIdx];
				m_subItems[subItemIdx] = tag;
			}
		}

		public bool IsSubitemExist(int subItemIdx)
		{
			bool returnValue = false;
			if (m_subItems.ContainsKey(subItemIdx))
			{
				returnValue = true;
			}
			return returnValue;
		}

		internal System.Collections.Generic.ICollection<string> GetItems()
		{
			return buttons.AsReadOnly();
		}

		public int GetItemsCount()
		{
			return buttons.Count;
		}

		public string GetSubItemTag(int itemIndex)
		{
			// Throws KeyNotFoundException when no submenu was created for itemIndex, so callers
			// check IsSubitemExist first.
			return m_subItems[itemIndex];
		}
	}

	/// <summary>
	/// class to provide the C# implementation of the standard C++
	/// dummy bar builder
	/// </summary>
	public class WND_BarBuilder : WNDM_IBarBuilder
	{
		/// <summary>
		/// hold the information about built in element of the bar builder.
		/// For now only the "AddSeparator" use it
		/// preExistingElementTags define the base layout of the item on the managed bar
		/// ie the item that are added by our implementation before the ui implentation
		/// have any opportunity to add anything to the main containers."
		/// </summary>
		private List<string> preExistingElementTags = new List<string>();

		/// <summary>
		/// An insert location define where (at a specific Pos) the ui implementation
		/// want to add new item to the bar being build.
		/// </summary>
		private SortedDictionary<int, WND_InserionLocation> insertLocations =
			new SortedDictionary<int,WND_InserionLocation>();

		internal WND_BarBuilderContainer elementsContainer = new WND_BarBuilderContainer();

		internal WND_BarBuilder()
		{
			visibleContainer = null;
			sharedContainer = null;
		}

		/// <summary>
		/// This constructor is used to override the SuperToopTipInfos that are loaded 
		/// by this object. if you want to use the standard SuperTooltipInfos that are loaded
		/// from overarchingTooltips.xml, you don't need to use this constructor...
		/// 
		/// </summary>
		/// <param name="userControlSuperTooltip">this one know the infos for all the tools defined
		/// for a userControl in the c++ code... and know how create some WndMessage...</param>
		internal WND_BarBuilder(BaseItem visibleContainer, BaseItem[] sharedContainer)
		{
			// Tag values of the items already on the bar are recorded here, and
			// SetInsertLocationAfterTag uses them as anchors.
			SetContainers(visibleContainer, sharedContainer);
		}

		internal WND_BarBuilder(BaseItem visibleContainer, BaseItem[] sharedContainer, SuperTooltip userControlSuperTooltip)
		{
			SetContainers(visibleContainer, sharedContainer);
			elementsContainer.SetSuperTooltip(userControlSuperTooltip);
		}

		private BaseItem visibleContainer;
		private BaseItem[] sharedContainer;
		public void SetContainers(BaseItem visibleContainer, BaseItem[] sharedContainer)
		{
			// the bar builder will use these to add the elements to the main UI.
			// when accessed the UI implementation, it expect the meny to
			// contains a specific layout made of ButtonItem, AlignedItemsItem
			// and shared items.
			// this is what the preExistingElementTag is for. It means that by
			// default visible container contain shared elements. this help
			// making the UI layout consistant between top level
			// menu and its sub-menu content. content are the same, but we don't want
			// to start by a separator in the sub-menu while we do in the top level.


			// initial containers info
			this.visibleContainer = visibleContainer;
			this.sharedContainer = sharedContainer;

			// the sub items of parent and sub menu are created externaly to
			// the Bar Builder. The tag uniquely identify each of them.
			// because we don't want to recreate these existing create, we
			// store the tag for each of them, and the bar builder will use
			// these information to determine witch of these tool already exist
			// E.i. we will only create new element that are not listed here
			// and add them before, after or between the two in the final UI
			// bar. This way we will honor the same customization as the
			// old C++ implementation of runtime bar building.
			m_parentToolID = (string) visibleContainer.Tag;
            // Removes the tab suffix from the parent id, for example "x.imgmytab" becomes "x".
            // Replace removes every match, not only the trailing one.
            if(m_parentToolID.EndsWith("mytab"))
            {
                if(m_parentToolID.EndsWith(".mytab"))
                {
                    m_parentToolID = m_parentToolID.Replace(".mytab", "");
                }

                else if(m_parentToolID.EndsWith(".imgmytab"))
                {
                    m_parentToolID = m_parentToolID.Replace(".imgmytab", "");
                }

                else if(m_parentToolID.EndsWith(".fpmytab"))
                {
                    m_parentToolID = m_parentToolID.Replace(".fpmytab", "");
                }
            }

			BaseItem[] containers = null;
			// Without a shared container, the items currently on the visible container give the
			// pre-existing layout.
			if (sharedContainer == null)
			{
				containers = new BaseItem[visibleContainer.SubItems.Count];
				visibleContainer.SubItems.CopyTo(containers, 0);
			}
			else
			{
				containers = sharedContainer;
			}

			foreach (BaseItem item in containers)
			{
				string itemToolID = item.Tag as string;

				// Items without a string tag are skipped, so indices in preExistingElementTags may
				// not match positions on the bar.
				if (itemToolID != null)
				{
					preExistingElementTags.Add(itemToolID);
				}
			}
		}


		#region WNDM_IBarBuilder
		private string m_parentToolID;
		public string ParentToolID
		{
			get { return m_parentToolID; }
			set { m_parentToolID = value; }
		}


		/// <summary>
		/// Returns the one location per position, creating it on first use, so repeated calls for
		/// one position add to the same list.
		/// </summary>
		public WND_InserionLocation GetInsertionLocation(int position)
		{
			if (insertLocations.ContainsKey(position))
			{
				return insertLocations[position];
			}
			WND_InserionLocation insertPos = new WND_InserionLocation();
			insertLocations[position] = insertPos;
			return insertPos;
		}

		public int GetFirstIndexOf(string tag)
		{
			// Returns -1 when the tag is unknown, so SetInsertLocationAfterTag then inserts at
			// position 0.
			int index = preExistingElementTags.IndexOf(tag);
			return index;
		}

		public IList<string> PreExistingElementTags
		{
			get
			{
				return preExistingElementTags.AsReadOnly();
			}
		}
		#endregion WNDM_IBarBuilder

		/// <summary>
		/// Rebuilds the visible container's items. It removes the dummy shared button, appends the
		/// shared items, inserts the dynamic buttons and registers everything with
		/// elementsContainer.
		/// </summary>
		internal WND_BarBuilderContainer BuildItem()
		{
			// make sure every thing is registered by the parent window elements map
			// but keep the traking map uncommited (old value keep invisible 
			// to the rest of the world until commit is called)

			int index = 0;

			// NOTE : this is not clean, there is a small violation of interface
			// separation here, as it is a bar here (and not a bar model) we need to suspendlayout.

			if (visibleContainer != null)
			{
				visibleContainer.SuspendLayout = true;
			}

			// If this is a drop down button it will always add a dummy button... 
			// so to fix this we will remove it here
			if (visibleContainer.SubItems.Count == 1)
			{
				BaseItem item = visibleContainer.SubItems[0];
				string strTag = item.Tag as string;
				if (strTag != null && strTag.StartsWith("#share#"))
				{
					visibleContainer.SubItems.Remove(item);
					// Kept so that the orphaned dummy item can be recovered later.
					elementsContainer.dummySharedButton = item;
				}
			}

			// put the shared container back as it was when moving things around
			if (sharedContainer != null)
			{
				visibleContainer.SubItems.AddRange(sharedContainer);
			}

			// index counts every button added so far across all locations. Each later location is
			// shifted by that count, so its position stays relative to the original layout.
			// Example: 2 buttons at pos 1 take slots 1 and 2, and a button at pos 3 lands at slot
			// 5.
			foreach (int pos in insertLocations.Keys)
			{
				WND_InserionLocation insertLocation = insertLocations[pos];
				int locIdx = 0;

				foreach (String toolID in insertLocation.GetItems())
				{
					WND_MpSmallButtonItem item = new WND_MpSmallButtonItem();
					item.Tag = toolID;
					visibleContainer.SubItems.Add(item, pos + index);

					//check if this button is a dynamic popup with submenu
					ButtonItem subMenuBtn = null;
					// Submenu keys are indices within this location's list, so the lookup uses
					// locIdx, the position of the button within its own location.
					if (insertLocation.IsSubitemExist(locIdx))
					{
						subMenuBtn = new ButtonItem();
						subMenuBtn.Tag = insertLocation.GetSubItemTag(locIdx);
						item.SubItems.Add(subMenuBtn, 0);
					}

					// for beta make dynamic popup button s wit hshortcut where possible.
					AddDynamicPopupButtonShortcutToText(item);

					index++;
					locIdx++;
				}
			}

			UPLib.MONITOR_RESOLUTION resolution;
			// The resolution is only set while a popup is being shown. Otherwise the container
			// keeps its current resolution.
			if (WND_BaseElementsContainer.m_bInShowPopup)
			{
				resolution = Wnd_UiServices.Instance.FloatingPopupResolution;
				((WND_BarBuilderContainer)elementsContainer).Resolution = resolution;
			}


			((WND_BarBuilderContainer)elementsContainer).ScanItems(visibleContainer.SubItems);

			if (visibleContainer != null)
			{
				visibleContainer.SuspendLayout = false;
			}

			return elementsContainer;
		}

		/// <summary>
		/// someone can use this object to create element toolID that are not needed on the absolute parent,
		/// but we end up creating a builder for the combined tree.
		/// 
		/// For demo purpose it is also the case in the popup from annotation, where the popup doesn't
		/// need to know by itselft where its elements got inserted. (one level higher manage the placement)
		/// </summary>
		/// <param name="toolID"></param>
		/// <returns></returns>
		public bool IsForToolID(string toolID)
		{
			bool result = false;
			// Prefix match, so a toolID of "a" matches a parent of "ab". A null argument or null
			// parent gives false.
			if (toolID != null && ParentToolID != null && ParentToolID.StartsWith(toolID))
			{
				result = true;
			}
			return result;
		}

		private WND_InserionLocation m_currentInsertLocation;

		public void SetInsertLocation(int insertPos)
		{
			m_currentInsertLocation = GetInsertionLocation(insertPos);
		}

		public void SetInsertLocationAfterTag(string tag)
		{
			// A tag that is not found gives -1 + 1 = 0, which places the items at the start.
			int insertPos = GetFirstIndexOf(tag) + 1;

			SetInsertLocation(insertPos);
		}

		public string CreateDynamicButton(WNDM_DefaultBarModel pModel, string prefixToolID, string buttonText, bool bEnabled, bool bChecked, int refDataStructureIdx, bool bBeginGroup, bool bBoldFont, System.Drawing.Image btnImage, string tooltipText)
		{
			// A refDataStructureIdx of -1 means no suffix. Otherwise the id becomes prefix + "." +
			// index, for example "tool.3".
			string toolID = prefixToolID;
			if (refDataStructureIdx != -1)
			{
				toolID += ".";
				toolID += refDataStructureIdx;
			}

			// Registered before the model setters below, which use the same toolID.
			AddToCurrentLocation(toolID);
			// If this element belongs to DropDown Item then register it
			// differently than the Dynamic Button....
			if (prefixToolID.Contains("dropdownitem"))
				pModel.RegisterDropDownItemButton(toolID, (this.ParentToolID));
			else
				pModel.RegisterCheckButton(toolID);
			
			pModel.SetText(toolID, buttonText);
			pModel.SetChecked(toolID, bChecked);
			pModel.SetEnabled(toolID, bEnabled);
			pModel.SetSeparator(toolID, bBeginGroup);
			pModel.SetBoldFont(toolID, bBoldFont);
			pModel.SetImage(toolID, btnImage);
			pModel.SetTooltip(toolID, tooltipText);

			return toolID;
		}

		protected void AddToCurrentLocation(string toolID)
		{
			// Calls that arrive without a prior SetInsertLocation go to position 0.
			if (m_currentInsertLocation == null)
			{
				// dynamic list has been returning toolID not
				// registered by SetInsertLocation... we append them
				// for now on the real parent.
				SetInsertLocation(0);
			}
			m_currentInsertLocation.CreatePushButton(toolID);
		}

		public void CreateDynamicSubMenu(int buttonInx)
		{
			if (m_currentInsertLocation == null)
			{
				Infra.Log.Error(Infra.PackageID.WND,
					"Trying to create dynamic sub menu without setting the current insert location first");
				return;
			}
			int count = m_currentInsertLocation.GetItemsCount();
			// Indices at or beyond the count are logged and ignored. A negative index passes this
			// check and reaches the location.
			if (count < 1 || buttonInx >= count)
			{
				Infra.Log.Error(Infra.PackageID.WND,
					"Trying to add dynamic sub menu to element that dosn't exist in the current insert location");
				return;
			}
			m_currentInsertLocation.CreateDynamicSubMenu(buttonInx);
		}

		/// <summary>
		/// In this method, we will use the information from the shortcut manager
		/// and add the short cut information to the text as well.
		/// </summary>
		/// <param name="dynamicPopupItem"></param>
		public void AddDynamicPopupButtonShortcutToText(BaseItem dynamicPopupItem)
		{
			// Create the shortcut manager object...
			Wnd_ShortcutManager instance = Wnd_ShortcutManager.Instance;
			string bTag = null;
			
			// Get the base button item tag...
			bTag = dynamicPopupItem.Tag as string;

			// if not null....
			if (bTag != null && bTag != "")
			{
				// Get the shortcut key from the shortcut manager...
				ShortcutKey shrtKey = instance.GetShortcutKeyFormTag(bTag);

				// if the shortcut key is not null and does not have any alt key, ctrl key,
				// shift key..Add it to the shortcuts collection.
				if (shrtKey != null && !shrtKey.m_bAltKey && !shrtKey.m_bCtrlKey && !shrtKey.m_bShiftKey)
				{
					try
					{
						string strShrtKeyCode = shrtKey.m_keyCodeAsString;
						System.Windows.Forms.KeysConverter kc = new System.Windows.Forms.KeysConverter();
						System.Windows.Forms.Keys key = (System.Windows.Forms.Keys)kc.ConvertFrom(strShrtKeyCode); 
						dynamicPopupItem.Shortcuts.Add(key);
					}
					catch (Exception ex)
					{
						string msg = ex.Message;
					}
				}
			}
		}
	}
}
