/*
 * Keeps the application's keyboard shortcut bindings in one process-wide instance. Bindings are
 * read from the "shortcuts" settings tree into a key-to-value table and a tag-to-key table. A
 * second pair of tables holds temporary bindings, and lookups check them first. A message filter
 * watches key-down messages aimed at windows with no managed Control and raises ShortcutEvent for
 * bound keys marked override. Other callers resolve a key to its tag and hand it to an elements
 * container. Assigning a binding through the dialog updates the tables, raises ShortcutChangeEvent
 * and writes the binding to the local settings level.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using CFGLib;
using UPLib;
using LNGM;
using Infra;


namespace Talredex
{
	/// <summary>
	/// A singleton class that installs a global message filter.
	/// Static constructor assures thread safety.
	/// </summary>
	public class Wnd_ShortcutManager : IMessageFilter
	{

		/// <summary>
		/// Backing delegate for ShortcutEvent; the synchronized accessors lock on the instance
		/// while handlers are combined or removed.
		/// </summary>
		private ShortcutEventDelegate shortcutEvent;
		public event ShortcutEventDelegate ShortcutEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				shortcutEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				shortcutEvent -= value;
			}
		}
		/// <summary>
		/// Backing delegate for ShortcutChangeEvent, raised by write_assigned_shortcut after the
		/// in-memory tables have been updated.
		/// </summary>
		private ShortcutChangeEventDelegate shortcutChangeEvent;
		public event ShortcutChangeEventDelegate ShortcutChangeEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				shortcutChangeEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				shortcutChangeEvent -= value;
			}
		}

		// singleton.
		private static readonly Wnd_ShortcutManager instance;

		/// <summary>
		/// Control types checked by IsSelfActivateShortcut; only an exact type match counts, so
		/// subclasses of these types are not included.
		/// </summary>
		private List<Type> m_controlTypesGetsKeyboardEventList = new List<Type>();

		// application given shortcuts.
		private Dictionary<ShortcutKey, ShortcutValue> shortcutDictionary = new Dictionary<ShortcutKey, ShortcutValue>(new ShortcutKeyEqualityComaparer());
		/// <summary>
		/// Reverse lookup used to show a tag's key; read_shortcuts_tree keeps only the first key
		/// read for a tag, so a tag bound to several keys reports one of them.
		/// </summary>
		private Dictionary<string, ShortcutKey> shortcutKeyFromTag = new Dictionary<string, ShortcutKey>();

		// a user given shortcuts holding the DDP definitions.
		private Dictionary<ShortcutKey, ShortcutValue> ddpShortcutDictionary = new Dictionary<ShortcutKey, ShortcutValue>(new ShortcutKeyEqualityComaparer());
		/// <summary>
		/// Reverse lookup for temporary bindings; GetShortcutKeyFormTag checks it before
		/// shortcutKeyFromTag.
		/// </summary>
		private Dictionary<string, ShortcutKey> ddpShortcutKeyFromTag = new Dictionary<string, ShortcutKey>();

		// containers that shortcuts are applied globally on them.
		List<WND_ElementsContainer> m_globalElementsContainer = new List<WND_ElementsContainer>();


		/// <summary>
		/// Guards the settings read inside Init so it runs once even if Init is called again.
		/// </summary>
		private bool m_bInitialized = false;
		// static constructor assures thread safety.
		static Wnd_ShortcutManager()
		{
			// Built in the static constructor, so the runtime creates it once before Instance is
			// first read; creation reads the settings and registers the message filter.
			instance = new Wnd_ShortcutManager();
		}

		public static Wnd_ShortcutManager Instance
		{
			get
			{
				return instance;
			}
		}


		// prevent from external instantiation
		private Wnd_ShortcutManager()
		{
			// Init has side effects: it reads the shortcut settings and adds this object as an
			// application-wide message filter.
			Init();
		}


		protected void Init()
		{
			//handle Ctrl+V shortcut. default text boxes don't gets this kind of shortcut but the new masked text boxes gets it. so, we have to detect this and handle it as we want.
			m_controlTypesGetsKeyboardEventList.Add(typeof(DevExpress.XtraEditors.TextBoxMaskBox));
			// These additions sit outside the m_bInitialized guard, so each call to Init appends
			// the two types again.
			m_controlTypesGetsKeyboardEventList.Add(typeof(DevComponents.DotNetBar.Controls.TextBoxX));

			if (!m_bInitialized)
			{
				// Fills shortcutDictionary and shortcutKeyFromTag from the "shortcuts" settings
				// tree.
				read_shortcuts_tree();
				m_bInitialized = true;
			}

			//Always install a message filter.
			Application.AddMessageFilter(this);
	
		}


		// read shortcuts tree.
		protected void read_shortcuts_tree()
		{
			ShortcutKey shortcutKey = null;
			ShortcutValue shortcutValue = null;

			UP_IManager mpManager = new UP_ManagerClass();

			// Each child subtree of "shortcuts" describes one binding; its key name encodes the
			// key and modifiers, and its values hold tag, override, read_only, key_code and type.
			CFG_ITree shortcutsTree = mpManager.get_SubTreeOnlyWithValues("shortcuts");

			if (shortcutsTree != null)
			{
				string keyName = null;
				int iNumOfShcutTrees = shortcutsTree.get_SubTreeNum("");
				bool bShiftKey = false, bAltKey = false, bCtrlKey = false;
				string tag, val;
				bool overrideVal = false, bReadOnly = false;
				string keyCodeAsstring = null;
				int keyCode = -1;

				for (int i = 0; i < iNumOfShcutTrees; i++)
				{
					// Flags are reset for every entry so modifiers of one binding never carry over
					// to the next.
					bShiftKey = bAltKey = bCtrlKey = overrideVal = bReadOnly = false;
					CFG_ITree shortcutTree = shortcutsTree.get_SubTrees("", i);
					tag = shortcutTree.get_DefaultValue("tag", "none");
					// Entries with no tag, or with tag "none", are skipped;
					// write_assigned_shortcut writes "none" to unbind a key.
					if (!tag.Equals("none"))
					{
						keyName = shortcutTree.KeyName;

						// The key name is the key text followed by underscore-separated modifiers,
						// e.g. "F5_ctrl_shift" gives key "F5" with Ctrl and Shift; modifier tokens
						// must be lowercase, and unknown tokens are ignored.
						string[] sKeyName = keyName.Split('_');

						keyCodeAsstring = sKeyName[0].ToUpper();
						if (sKeyName.Length > 1)
						{
							for (int j = 1; j < sKeyName.Length; j++)
							{
								val = sKeyName[j];
								if (val.Equals("ctrl"))
								{
									bCtrlKey = true;
								}
								else if (val.Equals("alt"))
								{
									bAltKey = true;
								}
								else if (val.Equals("shift"))
								{
									bShiftKey = true;
								}
							}
						}

						val = shortcutTree.get_DefaultValue("override", "false");
						if (val.Equals("true"))
						{
							overrideVal = true;
						}
						val = shortcutTree.get_DefaultValue("read_only", "false");
						if (val.Equals("true"))
						{
							bReadOnly = true;
						}

						// The numeric virtual key code is kept so GetShortcutTxt can map it to a
						// display character.
						keyCode = shortcutTree.get_IntValue("key_code");

						shortcutKey = new ShortcutKey(keyCodeAsstring, keyCode, bShiftKey, bAltKey, bCtrlKey);
						// Type defaults to "BTN" when the entry has no type value.
						shortcutValue = new ShortcutValue(shortcutTree.get_DefaultValue("type", "BTN"), tag, overrideVal, bReadOnly);
						try
						{
							// Add throws when an equal key is already present; the catch drops the
							// later entry, so the first binding read for a key wins.
							shortcutDictionary.Add(shortcutKey, shortcutValue);
							if (!shortcutKeyFromTag.ContainsKey(shortcutValue.m_tag))
								shortcutKeyFromTag.Add(shortcutValue.m_tag, shortcutKey);
						}
						catch (Exception ex)
						{
							string dummy = ex.Message;

						}
					}
				}

			}
		}


		/// <summary>
		/// Clears and rereads only the application bindings; temporary bindings stay in place.
		/// </summary>
		public void ResetShortcuts()
		{
			shortcutDictionary.Clear();
			shortcutKeyFromTag.Clear();
			read_shortcuts_tree();
		}

		/// <summary>
		/// Parses the same underscore format as the settings tree; the key code is set to -1, so
		/// GetShortcutTxt falls back to the key text.
		/// </summary>
		public void ApplyTemporaryShortcut(string shortcutKeyName, string tag)
		{
			ShortcutKey shortcutKey = null;
			ShortcutValue shortcutValue = null;

			bool bShiftKey = false, bAltKey = false, bCtrlKey = false;
			string keyCodeAsstring = null;

			string[] sArrayShortcutKeyName = shortcutKeyName.Split('_');

			keyCodeAsstring = sArrayShortcutKeyName[0].ToUpper();
			if (sArrayShortcutKeyName.Length > 1)
			{
				for (int j = 1; j < sArrayShortcutKeyName.Length; j++)
				{
					string val = sArrayShortcutKeyName[j];
					if (val.Equals("ctrl"))
					{
						bCtrlKey = true;
					}
					else if (val.Equals("alt"))
					{
						bAltKey = true;
					}
					else if (val.Equals("shift"))
					{
						bShiftKey = true;
					}
				}
			}

			shortcutKey = new ShortcutKey(keyCodeAsstring, bShiftKey, bAltKey, bCtrlKey);
			shortcutValue = new ShortcutValue("BTN", tag, false, false);
			try
			{
				// If the key is already temporary, the first Add throws and nothing changes; if
				// only the tag is already temporary, the key is added but the tag map keeps the
				// older key.
				ddpShortcutDictionary.Add(shortcutKey, shortcutValue);
				ddpShortcutKeyFromTag.Add(shortcutValue.m_tag, shortcutKey);
			}
			catch (Exception ex)
			{
				string dummy = ex.Message;

			}
		}


		/// <summary>
		/// this method should be called at application closing.
		/// </summary>
		public void CleanTemporaryShortcuts()
		{
			// Clears only the temporary tables; application bindings are unaffected.
			ddpShortcutDictionary.Clear();
			ddpShortcutKeyFromTag.Clear();
		}

		/// <summary>
		/// Returns the live list, so changes made through it affect ActivateGlobalSourceShortcut
		/// directly.
		/// </summary>
		public List<WND_ElementsContainer> GlobalElementsContainer
		{
			get
			{
				return m_globalElementsContainer;
			}
		}


		/// <summary>
		/// No duplicate check: a container added twice is tried twice and needs two removals.
		/// </summary>
		public void AddElementsContainer2GlobalList(WND_ElementsContainer elementsContainer)
		{
			m_globalElementsContainer.Add(elementsContainer);
		}

		public void RemoveElementsContainerFromGlobalList(WND_ElementsContainer elementsContainer)
		{
			if (m_globalElementsContainer.Contains(elementsContainer))
				m_globalElementsContainer.Remove(elementsContainer);
		}

		public bool ExistInGlobalList(WND_ElementsContainer elementsContainer)
		{
			return (m_globalElementsContainer.Contains(elementsContainer));
		}
		/// <summary>
		/// Only WM_KEYDOWN and WM_SYSKEYDOWN are inspected; every message is passed on, since the
		/// method always returns false.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			if ((m.Msg == (int)Wnd_Win32NativeServices.WM_KEYDOWN) || (m.Msg == (int)Wnd_Win32NativeServices.WM_SYSKEYDOWN))
			{

				// FromChildHandle gives null when the target window is not a managed control, so
				// only keys sent to such windows are handled here.
				Control c = Control.FromChildHandle(m.HWnd);
				if (c == null)
				{
					// For key-down messages, WParam holds the virtual key code.
					int iKeyPressed = (Int32)m.WParam;

					// A bare Ctrl press is ignored so it does not count as a shortcut on its own.
					if (iKeyPressed != (int)Keys.ControlKey)
					{
						bool bShiftPressed = false, bCtrlPressed = false, bAltPressed = false;

						// ModifierKeys is compared with ==, so a flag is set only when that
						// modifier is held alone; Ctrl+Shift+X sets no flag and looks up plain X.
						if (Control.ModifierKeys == Keys.Shift) bShiftPressed = true;
						if (Control.ModifierKeys == Keys.Control) bCtrlPressed = true;
						if (Control.ModifierKeys == Keys.Alt) bAltPressed = true;

						ShortcutKey key = get_shortcut_key(iKeyPressed, bShiftPressed, bCtrlPressed, bAltPressed);

						if (IsPrivateShortcut(key))
						{
							ShortcutValue val;
							// The temporary table is checked first, matching GetShortcutValue, so
							// a temporary binding hides an application binding on the same key.
							if (!ddpShortcutDictionary.TryGetValue(key, out val))
								val = shortcutDictionary[key];
							// Only bindings marked override raise ShortcutEvent from this filter.
							if (val.m_bOverride)
								ProcessShortcutEvent(iKeyPressed, bShiftPressed, bCtrlPressed, bAltPressed);

						}
					}

				}
			}


			return false;
		}			

		public void RegisterForKeyboardEvents(IntPtr hwnd)
		{
		}

		/// <summary>
		/// Tells whether the control's exact type is in m_controlTypesGetsKeyboardEventList.
		/// </summary>
		public bool IsSelfActivateShortcut(Control childControl)
		{
			bool bRes = false;

			foreach (Type type1 in m_controlTypesGetsKeyboardEventList)
			{
				if (type1.Equals(childControl.GetType()))
				{
					bRes = true;
					break;
				}
			}
			return (bRes);

		}


		/// <summary>
		/// Raises ShortcutEvent only for bound keys; returns true for a bound key even when no
		/// handler is attached.
		/// </summary>
		public bool ProcessShortcutEvent(int keyCode, bool bShiftPressed, bool bCtrlPressed, bool bAltPressed)
		{
			bool bRes = false;

			ShortcutKey key;
			key = get_shortcut_key(keyCode, bShiftPressed, bCtrlPressed, bAltPressed);

			if (IsPrivateShortcut(key))
			{
				Wnd_ShortcutEventArgs args = new Wnd_ShortcutEventArgs();
				args.KeyPressed = keyCode;
				args.ShiftPressed = bShiftPressed;
				args.CtrlPressed = bCtrlPressed;
				args.AltPressed = bAltPressed;

				if (shortcutEvent != null)
				{
					shortcutEvent(this, args);
				}

				bRes = true;
			}

			return (bRes);

		}


		/// <summary>
		/// Returns NOT_HANDLED_BUG when the key is unbound or the control or its container is null;
		/// otherwise returns the container's own result for the bound tag.
		/// </summary>
		public HandledType ActivateShortcut(WND_UserControl mpUserControl, int iKeyPressed, bool bShiftPressed, bool bCtrlPressed, bool bAltPressed)
		{
			HandledType bRes = HandledType.NOT_HANDLED_BUG;

			ShortcutKey key = get_shortcut_key(iKeyPressed,
				bShiftPressed, bCtrlPressed, bAltPressed);

			ShortcutValue val = GetShortcutValue(key);

			if ((val != null) && (mpUserControl != null))
			{
				WND_ElementsContainer elementsContainer = mpUserControl.ElementsContainer;
				if (elementsContainer != null)
				{
					bRes = elementsContainer.HandleShortcut(val.m_tag, iKeyPressed);
					System.Drawing.Point cursor = Cursor.Position;
					Cursor.Position = cursor;
				}

			}

			return (bRes);
		}


		/// <summary>
		/// Offers the tag to each global container in list order and stops at the first HANDLED;
		/// otherwise the last container's result is returned, or NOT_HANDLED_BUG when the key is
		/// unbound or the list is empty.
		/// </summary>
		public HandledType ActivateGlobalSourceShortcut(int iKeyPressed, bool bShiftPressed, bool bCtrlPressed, bool bAltPressed)
		{
			HandledType bRes = HandledType.NOT_HANDLED_BUG;

			ShortcutKey key = get_shortcut_key(iKeyPressed,
				bShiftPressed, bCtrlPressed, bAltPressed);

			ShortcutValue val = GetShortcutValue(key);

			if (val != null)
			{
				foreach (WND_ElementsContainer elementsContainer in m_globalElementsContainer)
				{
					bRes = elementsContainer.HandleShortcut(val.m_tag, iKeyPressed);
					if (bRes == HandledType.HANDLED)
						break;
				}
			}

			return (bRes);
		}


		/// <summary>
		/// Sends the bound tag to the control's container without waiting for a handled result;
		/// unbound keys do nothing.
		/// </summary>
		public void ForceActivateShortcut(WND_UserControl mpUserControl, int iKeyPressed, bool bShiftPressed, bool bCtrlPressed, bool bAltPressed)
		{
            Keys oKeyInQuestion = (Keys)iKeyPressed;
			string sKeyAsString = oKeyInQuestion.ToString();
			// Built the same way as get_shortcut_key, with the constructor's order of shift, alt,
			// ctrl.
			ShortcutKey key = new ShortcutKey(sKeyAsString, iKeyPressed, bShiftPressed, bAltPressed, bCtrlPressed); ;
			ShortcutValue val = null;

			if (IsPrivateShortcut(key))
			{
				if (!ddpShortcutDictionary.TryGetValue(key, out val))
					val = shortcutDictionary[key];

				// The control and its container are used without null checks, so callers must pass
				// a control whose ElementsContainer is set.
				WND_ElementsContainer elementsContainer = mpUserControl.ElementsContainer;

				// The static audit type is set before the event is sent, so the container sees it
				// while handling this shortcut.
				WND_BaseElementsContainer.m_auditType = "Fictive";
				elementsContainer.SendEventForShortcut(val.m_tag, iKeyPressed);
			}
		}

		/// <summary>
		/// True when the key is bound in either table; the comparer ignores the numeric key code.
		/// </summary>
		public bool IsPrivateShortcut(ShortcutKey key)
		{
			bool bRes = false;

			if (ddpShortcutDictionary.ContainsKey(key))
			{
				bRes = true;
			}
			else
				if (shortcutDictionary.ContainsKey(key))
			{
				bRes = true;
			}
			return (bRes);

		}

		/// <summary>
		/// Temporary bindings are checked first; returns null when the key is bound in neither
		/// table.
		/// </summary>
		public ShortcutValue GetShortcutValue(ShortcutKey key)
		{
			ShortcutValue val = null;
			if (ddpShortcutDictionary.TryGetValue(key, out val))
				return val;
			else
				if (shortcutDictionary.TryGetValue(key, out val))
				return val;

			return null;
		}

		/// <summary>
		/// Returns the bound tag, or null when the key is unbound.
		/// </summary>
		public string GetToolID(int iKeyPressed, bool bShiftPressed, bool bCtrlPressed, bool bAltPressed)
		{
			string sToolTag = null;

			ShortcutKey key = get_shortcut_key(iKeyPressed,
				bShiftPressed, bCtrlPressed, bAltPressed);

			ShortcutValue val = GetShortcutValue(key);

			if (val != null)
			{
				sToolTag = val.m_tag;
			}

			return (sToolTag);
		}

		/// <summary>
		/// Temporary tags are checked before application tags; null when the tag has no key in
		/// either.
		/// </summary>
		public ShortcutKey GetShortcutKeyFormTag(string tag)
		{
			ShortcutKey key;
			if (!ddpShortcutKeyFromTag.TryGetValue(tag, out key))
				if (!shortcutKeyFromTag.TryGetValue(tag, out key))
					key = null;

			return key;


		}

		/// <summary>
		/// Wraps the key text for buttons and tooltips, e.g. " (CTRL + S) "; null when the tag is
		/// unbound, and " () " when the key has no displayable text.
		/// </summary>
		public string GetShortcutTxt4BtnTextAndTooltip(string tag)
		{
			string shortcutTxt = null;
			ShortcutKey key = GetShortcutKeyFormTag(tag);
			if (key != null)
			{
				shortcutTxt = " (";
				shortcutTxt += GetShortcutTxt(key);
				shortcutTxt += ") ";
			}

			return shortcutTxt;
		}

		public string GetShortcutTxt(ShortcutKey shortcutKey)
		{
			string shortcutTxt = "";
			// With a known key code, MapVirtualKey in mode MAPVK_VK_TO_CHAR gives the key's
			// character; 0 means the key has none.
			if (shortcutKey.m_iKeyCode != -1)
			{
				int MAPVK_VK_TO_CHAR = 2;

				int nChar = Wnd_Win32NativeServices.MapVirtualKey((UInt32)shortcutKey.m_iKeyCode, 
																    (UInt32)MAPVK_VK_TO_CHAR);

				if (nChar > 0)
					shortcutTxt = Convert.ToChar(nChar).ToString();

			}

			// Falls back to the key's own text when there is no code or no character.
			if (shortcutTxt.Equals(""))
			{
				shortcutTxt = shortcutKey.m_keyCodeAsString;

				// Digit keys are named "D0" to "D9", so "D5" is shown as "5".
				if (shortcutKey.m_keyCodeAsString.IndexOf('D') == 0 && shortcutKey.m_keyCodeAsString.Length > 1)
				{
					if (Char.IsNumber(shortcutKey.m_keyCodeAsString, 1))
					{
						shortcutTxt = shortcutTxt.Substring(1, shortcutTxt.Length - 1);
					}
				}
				else if (shortcutTxt.ToUpper().StartsWith(("OEM")))
				{
					// Keys named OEM... get no text, and the method then returns an empty string.
					shortcutTxt = "";
				}

			}
			string result = "";
			// Modifiers are written in the order ALT, CTRL, SHIFT; e.g. key "D5" with no code and
			// Ctrl gives "CTRL + 5".
			if (!shortcutTxt.Equals("") && shortcutKey != null)
			{
				if (shortcutKey.m_bAltKey)
					result += "ALT + ";
				if (shortcutKey.m_bCtrlKey)
					result += "CTRL + ";
				if (shortcutKey.m_bShiftKey)
					result += "SHIFT + ";

				result += shortcutTxt;

			}

			return result;

		}

		/// <summary>
		/// False when the tag has no key; otherwise the read-only flag of the binding that key
		/// resolves to.
		/// </summary>
		public bool IsReadOnlyShortcut(string tag)
		{
			bool bResult = false;
			ShortcutKey key = GetShortcutKeyFormTag(tag);
			if (key != null)
			{
				ShortcutValue val = GetShortcutValue(key);
				bResult = val.m_bReadOnly;

			}
			return bResult;
		}


		// builds the shortcut key for the key and modifiers specified.
		protected ShortcutKey get_shortcut_key(int iKeyCodePressed,
			bool bShiftPressed, bool bCtrlPressed, bool bAltPressed)
		{
            // The Keys enum name becomes the key text, e.g. 116 gives "F5"; only a plain key code
            // is expected here, without modifier bits.
            Keys oKeyPressed = (Keys)iKeyCodePressed;
			string sKeyPressed = oKeyPressed.ToString();
			// The constructor takes shift, alt, ctrl, so the arguments are reordered from this
			// method's shift, ctrl, alt.
			ShortcutKey key = new ShortcutKey(sKeyPressed, iKeyCodePressed, bShiftPressed, bAltPressed, bCtrlPressed);

			return key;

		}

		// builds the shortcut key for the key event specified.
		public ShortcutKey GetShortcutKey(KeyEventArgs e)
		{
			// KeyCode holds no modifier bits and the flags come from Shift, Control and Alt
			// separately, so combined modifiers are kept, unlike in PreFilterMessage.
			ShortcutKey key = get_shortcut_key((int)e.KeyCode, e.Shift, e.Control, e.Alt);
			return key;
		}


		/// <summary>
		/// Shows the modal assign dialog near the best location; the binding is stored only when
		/// the dialog returns OK with a key, and the dialog is disposed afterwards.
		/// </summary>
		public void ShowAssignShortcutDlg(string tag)
		{

			WND_AssignShortcutDlg assignShortcutDlg = new WND_AssignShortcutDlg(tag);

			assignShortcutDlg.StartPosition = FormStartPosition.Manual;
			Point bestLoc = Wnd_UiServices.Instance.GetBestDlgLocation(
				assignShortcutDlg.Size.Width,
				assignShortcutDlg.Size.Height);
			assignShortcutDlg.Location = bestLoc;
			assignShortcutDlg.TopMost = true;

			assignShortcutDlg.ShowDialog();

			if (assignShortcutDlg.DialogResult == DialogResult.OK)
			{
				ShortcutKey assignedShortcut = assignShortcutDlg.AssignedShortcutKey;
				if (assignedShortcut != null)
					write_assigned_shortcut(tag, assignedShortcut);
			}

			assignShortcutDlg.Dispose();
		}


		/// <summary>
		/// Uses the tooltip string for the tag and falls back to the text string when no tooltip is
		/// found.
		/// </summary>
		public string GetCommandTextFromTag(string sTag)
		{
			string tooltipKey = LanguageSupport.Instance.GetTooltipKeyFromTag(sTag);
			string tooltip = LanguageSupport.Instance.GetString(tooltipKey);
			if (tooltip == null)
			{
				string textKey = LanguageSupport.Instance.GetTextKeyFromTag(sTag);
				tooltip = LanguageSupport.Instance.GetString(textKey);

			}
			return tooltip;
		}

		/// <summary>
		/// Rebinds the tag to the key in memory, frees both the key's old tag and the tag's old
		/// key, notifies listeners, then writes the new binding and the cleared old key to local
		/// settings.
		/// </summary>
		protected void write_assigned_shortcut(string tag, ShortcutKey shortcutKey)
		{

			ShortcutKey oldCascadeAssignedKey = null;

			// The new binding uses the default type "BTN", with override and read-only off.
			ShortcutValue shortcutValue = new ShortcutValue(tag, false, false);
			try
			{
				Wnd_ShortcutChangeEventArgs shortcutChangeEventArgs = new Wnd_ShortcutChangeEventArgs();
				// The key's current binding is looked up in both tables, but only the application
				// tables are changed below.
				ShortcutValue existingShortcutVal = GetShortcutValue(shortcutKey);

				// first delete this assignment for the conflicted shortcut key.
				if (existingShortcutVal != null)
				{
					if (shortcutKeyFromTag.ContainsKey(existingShortcutVal.m_tag))
						shortcutKeyFromTag.Remove(existingShortcutVal.m_tag);
					if (shortcutDictionary.ContainsKey(shortcutKey))
						shortcutDictionary.Remove(shortcutKey);

					// Tells listeners which tag lost its key so its displayed shortcut can be
					// updated.
					shortcutChangeEventArgs.RemovedShortcutTag = existingShortcutVal.m_tag;

				}

				//check the tag supplied for another key assignment and in case it's found, 
			    // delete this assgnemt also from memory.
				if (shortcutKeyFromTag.ContainsKey(tag))
				{
					// this old cascade assigned key, will be deleted from tree also.
					oldCascadeAssignedKey = GetShortcutKeyFormTag(tag);

					// The tag's previous key is freed here and remembered so it is also written as
					// "none" in settings.
					shortcutKeyFromTag.Remove(tag);
					if (shortcutDictionary.ContainsKey(oldCascadeAssignedKey))
						shortcutDictionary.Remove(oldCascadeAssignedKey);
				}

				// If this Add throws, the catch only logs, and the settings below are still
				// written.
				shortcutDictionary.Add(shortcutKey, shortcutValue);
				shortcutKeyFromTag.Add(shortcutValue.m_tag, shortcutKey);


				if (shortcutChangeEvent != null)
				{
					shortcutChangeEventArgs.AssignedTag = shortcutValue.m_tag;
					shortcutChangeEvent(this, shortcutChangeEventArgs);
				}


			}
			catch (Exception ex)
			{
				string dummy = ex.Message;
				Log.Error(PackageID.WND, "Can't add assigned shortcut to Dictionaries" + "\n");
			}

			// The settings writes run whether or not the in-memory update succeeded.
			UP_IManager mpManager = new UP_ManagerClass();

			//delete the shortcut key assignment for the old shortcut key.
			if (oldCascadeAssignedKey != null)
			{
				// Rebuilds the name format read by read_shortcuts_tree, with modifiers in the
				// order _ctrl, _alt, _shift.
				string keyName = oldCascadeAssignedKey.m_keyCodeAsString;
				if (oldCascadeAssignedKey.m_bCtrlKey)
					keyName += ("_ctrl");
				if (oldCascadeAssignedKey.m_bAltKey)
					keyName += ("_alt");
				if (oldCascadeAssignedKey.m_bShiftKey)
					keyName += ("_shift");

				CFG_SubTree newtree = new CFG_SubTreeClass();
				newtree.InitEmptyTree();
				newtree.RenameKey("", keyName);
				// A "none" tag makes read_shortcuts_tree skip the entry, which unbinds the old
				// key.
				newtree.set_Value("tag", "none");

				mpManager.AddOrReplaceSubTree("shortcuts",newtree, UP_LEVEL.UP_LOCAL);

			}

			// E.g. key "S" with Ctrl and Shift gives the subtree name "S_ctrl_shift".
			string name = shortcutKey.m_keyCodeAsString;
			if (shortcutKey.m_bCtrlKey)
				name += ("_ctrl");
			if (shortcutKey.m_bAltKey)
				name += ("_alt");
			if (shortcutKey.m_bShiftKey)
				name += ("_shift");

			CFG_SubTree _newtree = new CFG_SubTreeClass();
			_newtree.InitEmptyTree();
			_newtree.RenameKey("", name);
			_newtree.set_Value("tag", tag);
			// key_code is written only when the numeric code is known, e.g. not for keys built
			// from text alone.
			if (shortcutKey.m_iKeyCode != -1)
				_newtree.set_IntValue("key_code", shortcutKey.m_iKeyCode);


			mpManager.AddOrReplaceSubTree("shortcuts", _newtree, UP_LEVEL.UP_LOCAL);

		}

		/// <summary>
		/// Shows the modal list of shortcuts at the current cursor position and disposes it
		/// afterwards.
		/// </summary>
		public void ShowViewShortcutsDlg()
		{

			WND_ViewShortcutsDlg viewShortcutsDlg = new WND_ViewShortcutsDlg();

			viewShortcutsDlg.StartPosition = FormStartPosition.Manual;
			Point bestLoc = Cursor.Position;

			viewShortcutsDlg.Location = bestLoc;

			viewShortcutsDlg.ShowDialog();

			viewShortcutsDlg.Dispose();
		}

		/// <summary>
		/// Returns the live application table, not a copy.
		/// </summary>
		public Dictionary<ShortcutKey, ShortcutValue> GetShortcutDicionary
		{
			get
			{
				return shortcutDictionary;
			}
		}

		public Dictionary<ShortcutKey, ShortcutValue> GetDDPShortcutDicionary
		{
			get
			{
				return ddpShortcutDictionary;
			}
		}



	}

	/// <summary>
	/// A key plus its modifier flags; equality and hashing in dictionaries come from
	/// ShortcutKeyEqualityComaparer.
	/// </summary>
	public class ShortcutKey
	{
		public string m_keyCodeAsString;
		/// <summary>
		/// -1 means the numeric virtual key code is unknown.
		/// </summary>
		public int m_iKeyCode = -1;
		public bool m_bShiftKey;
		public bool m_bAltKey;
		public bool m_bCtrlKey;

		public ShortcutKey(string keyCodeAsString, bool bShiftKey, bool bAltKey, bool bCtrlKey)
			: this(keyCodeAsString, -1, bShiftKey, bAltKey, bCtrlKey)
		{

		}

		public ShortcutKey(string keyCodeAsString, int keyCode, bool bShiftKey, bool bAltKey, bool bCtrlKey)
		{
			// The text is stored uppercase, so hashing by ShortcutKeyEqualityComaparer matches for
			// equal keys.
			m_keyCodeAsString = keyCodeAsString.ToUpper();
			m_iKeyCode = keyCode;
			m_bShiftKey = bShiftKey;
			m_bAltKey = bAltKey;
			m_bCtrlKey = bCtrlKey;
		}

		/// <summary>
		/// Stores the text as given, without uppercasing; the key code stays -1 and all modifiers
		/// are off.
		/// </summary>
		public ShortcutKey(string keyCodeAsString)
		{
			m_keyCodeAsString = keyCodeAsString;
		}

	}

	/// <summary>
	/// What a key is bound to: a type, a tag, and the override and read-only flags.
	/// </summary>
	public class ShortcutValue
	{
		public string m_type = "BTN";
		public string m_tag;
		public bool m_bOverride;
		public bool m_bReadOnly;

		public ShortcutValue(string type, string tag, bool bOverride, bool bReadOnly)
		{
			m_type = type;
			m_tag = tag;
			m_bOverride = bOverride;
			m_bReadOnly = bReadOnly;


		}

		/// <summary>
		/// Leaves the type at its default "BTN".
		/// </summary>
		public ShortcutValue(string tag, bool bOverride, bool bReadOnly)
		{
			m_tag = tag;
			m_bOverride = bOverride;
			m_bReadOnly = bReadOnly;
		}

	}

	/// <summary>
	/// Compares keys by text, ignoring case, and by modifiers; the numeric code is ignored, so a
	/// key built from text alone still matches one read with a code.
	/// </summary>
	public class ShortcutKeyEqualityComaparer : IEqualityComparer<ShortcutKey>
	{

		public bool Equals(ShortcutKey x, ShortcutKey y)
		{
			return ((string.Compare(x.m_keyCodeAsString, y.m_keyCodeAsString, true) == 0) && (x.m_bShiftKey == y.m_bShiftKey)
					&& (x.m_bAltKey == y.m_bAltKey) && (x.m_bCtrlKey == y.m_bCtrlKey));
		}

		public int GetHashCode(ShortcutKey obj)
		{

			// E.g. Ctrl+F5 hashes the string "F5|False|False|True", in the order shift, alt, ctrl.
			string concateKey = obj.m_keyCodeAsString + "|" + obj.m_bShiftKey.ToString() + 
								"|" + obj.m_bAltKey.ToString() + 
								"|" + obj.m_bCtrlKey.ToString();

			return concateKey.GetHashCode();
		}
	}

}
