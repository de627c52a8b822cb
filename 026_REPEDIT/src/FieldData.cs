/*
 * Pairs a code with a display name, and returns the name from ToString so list controls show it.
 * The list type sorts these entries by name through the binding list's sort.
 */
using System.ComponentModel;

namespace REPEDIT
{
    public struct FieldData
    {
        public FieldData(string code, string name)
        {
            m_name = name;
            m_code = code;
        }

        private string m_name;
        public string Name
        {
            get { return m_name; }
        }
        private string m_code;
        public string Code
        {
            get { return m_code; }
        }

        public override string ToString()
        {
            return m_name;
        }
    }

    public class FiledDataList : REPINFRA.SortableBindingList<FieldData>
    {
        internal void Sort()
        {
            // The property is looked up by its name "Name", so renaming the property breaks this
            // sort.
            PropertyDescriptor prop = TypeDescriptor.GetProperties(typeof(FieldData)).Find("Name", false);
            this.ApplySortCore(prop, ListSortDirection.Ascending);
        }
    }
}
