/*
 * A binding list that reports to data-bound grids both the public properties of T and extra
 * virtual-column descriptors built for configured grid columns. WND_BasePropertyDescriptor is the
 * base for those descriptors: named after the column's query field, read-only unless the column is
 * editable, typed by mapping DATA_TYPE to a CLR type, and never reset or serialized. Subclasses
 * still supply value access. WND_TypedBindingList<T> builds the combined descriptor collection
 * once, on the first GetItemProperties or an explicit InitPropertyDescriptors call. It asks the
 * overridable CreatePropertyDescriptor for each column and skips nulls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Talredex
{
    public abstract class WND_BasePropertyDescriptor : PropertyDescriptor
    {
        protected WNDGrid_Column m_columnData;
        protected Type m_componentType;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="componentType"></param>
        /// <param name="columnData"></param>
        public WND_BasePropertyDescriptor(Type componentType, WNDGrid_Column columnData)
            : base(columnData.sQueryField, null/*no attributes*/)
        {
            // The base constructor has already read columnData.sQueryField as the property name,
            // so columnData must not be null.
            m_columnData = columnData;
            m_componentType = componentType;
        }

        /// <summary>
        /// Always false, so grids never offer a reset; ResetValue only logs an error.
        /// </summary>
        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get
            {
                return m_componentType;
            }
        }

        /// <summary>
        /// Return if the column is editable
        /// </summary>
        public override bool IsReadOnly
        {
            // Read-only is the inverse of the column's bEditable flag.
            get
            {
                //ad hoc for sort: a readonly column can be sortable
                return !m_columnData.bEditable;
            }
        }

        /// <summary>
        /// Return the type from DATE_TYPE
        /// </summary>
        public override Type PropertyType
        {
            get
            {
                return DataTypeToType(m_columnData.eType);
            }
        }

        /// <summary>
        /// Should not be called by datagrid
        /// </summary>
        /// <param name="component"></param>
        public override void ResetValue(object component)
        {
            Infra.Log.Error(Infra.PackageID.WND, "WND_BasePropertyDescriptor.ResetValue() should not be invoked");
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        /// <summary>
        /// Numeric columns map to int, icons to Bitmap, and NO_TYPE or any unlisted value to
        /// object.
        /// </summary>
        protected static Type DataTypeToType(DATA_TYPE eType)
        {
            switch (eType)
            {
                case DATA_TYPE.DATE_TYPE:
                    return typeof(DateTime);
                case DATA_TYPE.STRING_TYPE:
                    return typeof(string);
                case DATA_TYPE.NUMERIC_TYPE:
                    return typeof(int);
                case DATA_TYPE.NO_TYPE:
                    return typeof(object);
                case DATA_TYPE.ICON_TYPE:
                    return typeof(System.Drawing.Bitmap);
                default:
                    return typeof(object);
            }
        }
    }
    //----------------------------------------------------------------------------------
    public class WND_TypedBindingList<T> : BindingList<T>, ITypedList
    {
        /// <summary>
        /// Null until the first initialization; afterwards the same collection is returned on every
        /// call.
        /// </summary>
        PropertyDescriptorCollection m_properties;

        public WND_TypedBindingList()
        {
        }

        /// <summary>
        /// The base returns null for every column, so a list without an override exposes only T's
        /// own properties.
        /// </summary>
        protected virtual PropertyDescriptor CreatePropertyDescriptor(WNDGrid_Column column)
        {
            return null;
        }
        /// <summary>
        /// Call after create properties
        /// </summary>
        public void InitPropertyDescriptors()
        {
            // Built once only; columns added to the configuration afterwards are not picked up by
            // this instance.
            if (m_properties == null)
            {

                List<PropertyDescriptor> propertyList = new List<PropertyDescriptor>();

                // The descriptors of T come first, so they precede the virtual columns in the
                // final collection.
                PropertyDescriptorCollection PropertyList = TypeDescriptor.GetProperties(typeof(T));

                // Add the properties of the Record type to the collection.
                foreach (PropertyDescriptor property in PropertyList)
                {
                    propertyList.Add(property);
                }


                // Call the classes that derives from this class to add all the virtual columns definition.
                PropertyDescriptor descriptor;
                // Columns come from the shared grid view configuration, not from this list
                // instance.
                foreach (WNDGrid_Column column in WND_CFGBaseGridView.GetColumnsList())
                {
                    descriptor = CreatePropertyDescriptor(column);

                    // A null descriptor means the derived class has no virtual column for that
                    // configuration entry.
                    if (descriptor != null)
                    {
                        propertyList.Add(descriptor);
                    }

                }

                m_properties = new PropertyDescriptorCollection(propertyList.ToArray());
            }
        }

        #region ITypedList Members

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {

            // listAccessors is ignored, so the same top-level property set is returned for any
            // accessor path.
            InitPropertyDescriptors();

            return m_properties;
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            // Returns the generic type's name, e.g. "WND_TypedBindingList`1", the same for every
            // T.
            return typeof(WND_TypedBindingList<T>).Name;
        }

        #endregion
    }// WND_TypedBindingList


}
