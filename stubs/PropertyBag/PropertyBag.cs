// Stand-in for the third-party "PropertyBag" sample classes (PropertySpec, PropertySpecEventArgs,
// PropertySpecEventHandler, PropertyTable) that REPINFRA's data sources and SchemaManager's type
// converters use; only the members they call, in the namespace they name them from.
using System;
using System.Collections.Generic;

namespace REPINFRA
{
	public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);

	/// <summary>One property of a bag: its name, type name, category, description, default value, editor and converter type names.</summary>
	public class PropertySpec
	{
		public PropertySpec(string name, string type, string category, string description, object defaultValue, string editor, string typeConverter)
		{
			Name = name;
			TypeName = type;
			Category = category;
			Description = description;
			DefaultValue = defaultValue;
			EditorTypeName = editor;
			ConverterTypeName = typeConverter;
		}

		public string Name { get; set; }
		public string TypeName { get; set; }
		public string Category { get; set; }
		public string Description { get; set; }
		public object DefaultValue { get; set; }
		public string EditorTypeName { get; set; }
		public string ConverterTypeName { get; set; }
		public Attribute[] Attributes { get; set; }
	}

	public class PropertySpecEventArgs : EventArgs
	{
		public PropertySpecEventArgs(PropertySpec property, object value)
		{
			Property = property;
			Value = value;
		}

		public PropertySpec Property { get; }
		public object Value { get; set; }
	}

	/// <summary>A bag of property specs whose values are read and written through the GetValue/SetValue events.</summary>
	public class PropertyBag
	{
		readonly List<PropertySpec> m_properties = new List<PropertySpec>();

		public List<PropertySpec> Properties => m_properties;

		public event PropertySpecEventHandler GetValue;
		public event PropertySpecEventHandler SetValue;
	}

	/// <summary>A PropertyBag that keeps the values itself, by property name.</summary>
	public class PropertyTable : PropertyBag
	{
		readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

		public object this[string key]
		{
			get { object v; return m_values.TryGetValue(key, out v) ? v : null; }
			set { m_values[key] = value; }
		}

		public bool TryGetValue(string key, out object value)
		{
			return m_values.TryGetValue(key, out value);
		}
	}
}
