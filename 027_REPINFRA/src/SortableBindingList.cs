using System.Collections.Generic;
using System.ComponentModel;

namespace REPINFRA
{
	/// <summary>
	/// A binding list that sorts its items by one property (the list controls of the editor bind to it).
	/// The sort is stable: items with equal values keep their order.
	/// </summary>
	public class SortableBindingList<T> : BindingList<T>
	{
		private bool m_bSorted;
		private PropertyDescriptor m_sortProperty;
		private ListSortDirection m_sortDirection;

		protected override bool SupportsSortingCore { get { return true; } }
		protected override bool IsSortedCore { get { return m_bSorted; } }
		protected override PropertyDescriptor SortPropertyCore { get { return m_sortProperty; } }
		protected override ListSortDirection SortDirectionCore { get { return m_sortDirection; } }

		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			List<T> items = (List<T>)Items;
			List<T> sorted = new List<T>(items);
			Comparer<object> comparer = Comparer<object>.Default;
			int sign = direction == ListSortDirection.Ascending ? 1 : -1;
			// OrderBy-like stable sort: compare by value, then by original position
			List<KeyValuePair<int, T>> indexed = new List<KeyValuePair<int, T>>();
			for (int i = 0; i < sorted.Count; i++)
				indexed.Add(new KeyValuePair<int, T>(i, sorted[i]));
			indexed.Sort((a, b) =>
			{
				int c = comparer.Compare(prop.GetValue(a.Value), prop.GetValue(b.Value)) * sign;
				return c != 0 ? c : a.Key.CompareTo(b.Key);
			});
			items.Clear();
			foreach (KeyValuePair<int, T> kv in indexed)
				items.Add(kv.Value);
			m_sortProperty = prop;
			m_sortDirection = direction;
			m_bSorted = true;
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected override void RemoveSortCore()
		{
			m_bSorted = false;
			m_sortProperty = null;
		}
	}
}
