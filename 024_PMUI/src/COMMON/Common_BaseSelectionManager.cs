/*
 * Keeps selections in one Hashtable per SELECTION_TYPE, each mapping the ToString() text of a
 * parent to an ArrayList of SelObject entries. A level must be created with CreateSelectionLevel
 * before AddSelection will store anything in it; queries on a level that was never created return
 * null or false. Entries are matched by unique name or by model id. GetSelected returns the stored
 * lists themselves, so changes a caller makes to them change the selection.
 */
using System;
using System.Collections;
using Talredex;

namespace COMMON
{
	/// <summary>
	/// Summary description for Common_BaseSelectionManager.
	/// </summary>
	public class Common_BaseSelectionManager
	{
		/// <summary>
		/// Every slot starts null; CreateSelectionLevel fills one, replacing any earlier table for
		/// that level.
		/// </summary>
		protected Hashtable[] m_aSelections = new Hashtable[(int)SELECTION_TYPE.Count];
		protected int m_nCurrPatient;

		public Common_BaseSelectionManager()
		{

		}

		/// <summary>
		/// for inherited class
		/// </summary>
		public virtual void Init()
		{

		}

		/// <summary>
		/// init the given selection level.
		/// </summary>
		/// <param name="eType"></param>
		public virtual void CreateSelectionLevel(SELECTION_TYPE eType)
		{
			m_aSelections[(int)eType] = new Hashtable();
		}

		public virtual void UnInitialize()
		{
			// Empties every created level but keeps the tables, so the levels need not be created
			// again; unlike Reset it leaves the current patient unchanged.
			for(int i=0;i<m_aSelections.GetLength(0);i++)
			{
				if(m_aSelections[i] != null)
				{
					Hashtable pTable = m_aSelections[i];
					pTable.Clear();
				}
			}
		}

		/// <summary>
		/// whether the object is selected 
		/// </summary>
		/// <param name="pParent"></param>
		/// <param name="sUniqueName"></param>
		/// <param name="eType"></param>
		/// <returns></returns>
		public virtual bool IsSelected(object pParent, object sUniqueName, SELECTION_TYPE eType)
		{
			ArrayList arr = GetSelected(pParent,eType);
			if(arr != null && arr.Count > 0)
			{
				foreach(SelObject obj in arr)
				{
					// Compares against the ToString() text of the unique name using ordinal string
					// equality; the foreach cast throws if the list holds anything other than
					// SelObject.
					if(obj.sNameUnique == sUniqueName.ToString())
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// whether the object is selected 
		/// </summary>
		/// <param name="pParent"></param>
		/// <param name="nModelId"></param>
		/// <param name="eType"></param>
		/// <returns></returns>
		public virtual bool IsSelected(object pParent, int nModelId, SELECTION_TYPE eType)
		{
			ArrayList arr = GetSelected(pParent,eType);
			if(arr != null && arr.Count > 0)
			{
				foreach(SelObject obj in arr)
				{
					if(obj.nModelID == nModelId)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// remove a selection entry.
		/// </summary>
		/// <param name="pParent"></param>
		/// <param name="sUniqueName"></param>
		/// <param name="eType"></param>
		public virtual void RemoveSelection(object pParent, object sUniqueName, SELECTION_TYPE eType)
		{
			// The early returns leave the selection untouched when the level, the parent or its
			// list is missing or empty.
			Hashtable pTable = m_aSelections[(int)eType];
			if(pTable == null || pTable.Count == 0)
			{ //prevent the system from exception
				return;
			}
			if(!pTable.ContainsKey(pParent.ToString()))
			{//prevent the system from exception
				return;
			}
			ArrayList arr = (ArrayList)pTable[pParent.ToString()] ;
			if(arr == null || arr.Count == 0)
			{//prevent the system from exception
				return;
			}
			// Removes entries whose unique name matches; the list stays under its parent key even
			// when it becomes empty.
			for(int i=0;i<arr.Count;i++)
			{
				if(((SelObject)arr[i]).sNameUnique == sUniqueName.ToString())
				{
					arr.RemoveAt(i);
				}
			}
		}

		public virtual SelObject GetSelectedObj(int index,object pParent,SELECTION_TYPE eType)
		{
			ArrayList arr = GetSelected(pParent,eType);
			if(arr == null)
			{
				// A missing list and an out-of-range index both yield a new placeholder with model
				// id -1, never null.
				return get_empty_obj();
			}
			if(index >= 0 && index < arr.Count)
			{
				return (SelObject)arr[index];
			}
			return get_empty_obj();
		}

		private SelObject get_empty_obj()
		{
			return new SelObject(){sNameUnique = "" , nModelID = -1};
		}

		public virtual ArrayList GetSelectedModelIds(object Parent, SELECTION_TYPE eType)
		{
			// Builds a new list of model ids in selection order, empty when nothing is selected,
			// so callers can change it without touching the selection.
			ArrayList arr = new ArrayList();
			ArrayList modelList = GetSelected(Parent,eType);
			if(modelList != null)
			{
				if(modelList.Count > 0)
				{
					for(int i=0;i<modelList.Count;i++)
					{
						SelObject o = (SelObject)modelList[i];
						arr.Add(o.nModelID);
					}
				}
			}
			return arr;
		}

		public virtual ArrayList GetSelected(object pParent, SELECTION_TYPE eType)
		{
			Hashtable pTable = m_aSelections[(int)eType];
			if(pTable != null)
			{
				// Null is returned for an uncreated level, an empty level or an unknown parent; a
				// parent whose list was cleared returns that empty list instead.
				if(pTable.Count == 0)
				{
					return null;
				}
				if(!pTable.ContainsKey(pParent.ToString()))
				{
					return null;
				}
				// This is the stored list, not a copy.
				return (ArrayList)pTable[pParent.ToString()];
			}
			return null;
		}

		public virtual void Reset()
		{
			for(int i=0;i<m_aSelections.GetLength(0);i++)
			{
				if(m_aSelections[i] != null)
				{
					Hashtable pTable = m_aSelections[i];
					pTable.Clear();
				}
			}
			// Unlike UnInitialize, Reset also returns the current patient to 0.
			m_nCurrPatient = 0;
		}

		public virtual int CurrentPatient
		{
			get
			{ 
				return m_nCurrPatient;
			}
			set
			{
				m_nCurrPatient = value;
			}
		}

		public virtual string GetUniqueKey(string nParent, string nChild)
		{
			// Joins the two parts with an underscore, e.g. "12" and "3" give "12_3".
			return nParent + "_" + nChild;
		}

		public virtual bool ContainsKey(SELECTION_TYPE eType, object pKey)
		{
			Hashtable pTable = m_aSelections[(int)eType];
			if(pTable != null)
			{
				// Keys are ToString() text, so an int 5 and the string "5" find the same entry.
				return pTable.ContainsKey(pKey.ToString());
			}
			return false;
		}

		public virtual void ClearSelection(object nKey, SELECTION_TYPE eType)
		{
			Hashtable pTable = m_aSelections[(int)eType];
			if(pTable == null) return;
			if(!pTable.Contains(nKey.ToString()))
				return;
			ArrayList pArr = (ArrayList)pTable[nKey.ToString()];
			// Empties the list but keeps the key, so ContainsKey stays true and GetSelected
			// returns an empty list afterwards.
			pArr.Clear();
		}

		public virtual void AddSelection(object pParent, object pSelObj, SELECTION_TYPE eType, 
			bool bClearAllBeforeAdd)
		{
			SelObject o = (SelObject)pSelObj;
			// A negative model id is rejected with an error log; a level that was never created is
			// skipped without a log.
			if(o.nModelID < 0)
			{
				Infra.Log.Error(Infra.PackageID.PMUI,"invalid model id\n");
				return;
			}
			Hashtable pTable = m_aSelections[(int)eType];
			if(pTable == null) return;
			ArrayList arr;
			// if the list is empty, create a new one. otherwise directly add.
			if(!pTable.ContainsKey(pParent.ToString()))
			{
				// A new parent gets a list holding just this object; bClearAllBeforeAdd matters
				// only for an existing list.
				arr = new ArrayList();
				arr.Add(pSelObj);
                pTable.Add(pParent.ToString(), arr);
			}
			else
			{
				arr = (ArrayList)pTable[pParent.ToString()] ;
				
				if(bClearAllBeforeAdd) arr.Clear();
				// Contains uses the object's Equals, so an entry equal to one already present is
				// not added twice.
				if(!arr.Contains(pSelObj))
				{
					arr.Add(pSelObj);
				}
			}
		}
	}
}
