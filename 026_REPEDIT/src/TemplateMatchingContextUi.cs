/*
 * Adapts a TemplateMatchingContext for binding to a grid. Each item wraps one context, and its
 * property descriptor reads a column's value by looking up that column's query field in the
 * context and flattening the resulting string list with from_list. Writes through the grid are
 * ignored, and the data source is simply a binding list of these items.
 */
using System.Collections.Generic;
using Talredex;
using REPCORE;
using System.Windows.Forms;

namespace REPEDIT
{
    public class TemplateMatchingContextItem : WND_TypedBindingList<TemplateMatchingContext>
    {
        private TemplateMatchingContext m_ds;

        public TemplateMatchingContextItem(TemplateMatchingContext ds)
        {
            m_ds = ds;
        }

        public TemplateMatchingContext Core
        {
            get
            {
                return m_ds;
            }
        }

        protected override System.ComponentModel.PropertyDescriptor CreatePropertyDescriptor(Talredex.WNDGrid_Column column)
        {
            // Each bound column gets its own descriptor, which keeps the column's data so GetValue
            // knows which query field to look up.
            return new TemplateMatchingContextItem.TemplateMatchingContextPropertyDescriptor(column);
        }

        private class TemplateMatchingContextPropertyDescriptor : Talredex.WND_BasePropertyDescriptor
        {
            public TemplateMatchingContextPropertyDescriptor(Talredex.WNDGrid_Column column)
            : base(typeof(TemplateMatchingContext), column)
            {

            }
            public override object GetValue(object component)
            {
                TemplateMatchingContextItem casted = component as TemplateMatchingContextItem;
                string current = "";
                List<string> list;
                // A query field missing from the context shows as an empty string rather than
                // null.
                if (casted.Core.TryGetValue(m_columnData.sQueryField, out list))
                {
                    current = TemplateMatchingContext.from_list(list);
                }
                return current;
            }
            public override void SetValue(object component, object value)
            {
            }
        }
    }

    public class TemplateMatchingContextDataSource : System.ComponentModel.BindingList<TemplateMatchingContextItem>
    {
        public TemplateMatchingContextDataSource()
        {
        }
    }
}
