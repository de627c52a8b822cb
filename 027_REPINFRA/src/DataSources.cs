using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;

using CFGLib;
using Infra;

namespace REPINFRA
{
	/// <summary>
	/// This class cannot be instantiated. Use it as a base class, which in sequence, is used to
	/// create derived classes with instance information.
	/// </summary>
	public abstract class PropertyDataSourceBase
	{
		private bool m_bAllowKeyPropertyEdit;

		protected abstract static_data StaticData { get; }

		/// <summary>
		/// PropertySpecs holds the definition of a property defined in a CFG tree under data the source key,
		/// such as field properties.
		/// KeysToNames stores the mapping from PropertySpec key values to PropertySpec name values.
		/// NamesToKeys stores the mapping from PropertySpec name values to PropertySpec key values.
		/// They are created once per group of object instances.
		/// </summary>
		protected class static_data
		{
			public StringDictionary KeysToNames = new StringDictionary();
			public StringDictionary NamesToKeys = new StringDictionary();
			public Dictionary<string, spec_initializer> PropertySpecs = new Dictionary<string,spec_initializer>();
		}

		/// <summary>
		/// Serializes the Properties field to the data source.
		/// </summary>
		public abstract void Serialize();

		/// <summary>
		/// Deserializes the data source to the Properties field.
		/// </summary>
		protected abstract void Deserialize();

		protected PropertyTable m_properties = new PropertyTable();

		/// <summary>
		/// initialize_data_source reads StaticData through a virtual property, so the derived
		/// type's static data must already be filled before this constructor runs.
		/// </summary>
		public PropertyDataSourceBase(bool allowKeyPropertyEdit)
		{
			m_bAllowKeyPropertyEdit = allowKeyPropertyEdit;

			initialize_data_source();
			m_properties.GetValue += new PropertySpecEventHandler(m_properties_GetValue);
			m_properties.SetValue += new PropertySpecEventHandler(m_properties_SetValue);
		}

		public object Properties
		{
			get { return m_properties; }
		}

		public bool IsAllowedKeyPropertyEdit { get { return m_bAllowKeyPropertyEdit; } }

		/// <summary>
		/// Derived classes can override this method to get notification when the
		/// given property is being modified. Note: m_properties is updated with the
		/// new value when this method is called.
		/// </summary>
		/// <param name="Property"></param>
		/// <param name="Value"></param>
		protected virtual void OnSetValue(PropertySpec Property, object Value)
		{
		}

		/// <summary>
		/// Both lookups return null for an unknown key or name, and writing to m_properties with a
		/// null name is not guarded here.
		/// </summary>
		protected string GetKey(string Name)
		{
			return StaticData.NamesToKeys[Name];
		}

		protected string GetName(string Key)
		{
			return StaticData.KeysToNames[Key];
		}

		/// <summary>
		/// Initializes the PropertySpecs, KeysToNames, and NamesToKeys of the given data object from the CFG tree at
		/// the given path.
		/// </summary>
		/// <param name="data">Static data object to be initialized.</param>
		/// <param name="propertyDefinitionsPath">Path to a CFG tree of definitions.</param>
		protected static void initialize_from_cfg(static_data data, string propertyDefinitionsPath)
		{
			CFG_ITree cfg = new CFG_CFGClass();
			CFG_ITree propertyDefinitions = cfg.get_SubTree(propertyDefinitionsPath);
			int count = propertyDefinitions.get_SubTreeNum(string.Empty);

			for (int i = 0; i < count; i++)
			{
				CFG_ITree subTree = propertyDefinitions.get_SubTrees(string.Empty, i);

				spec_initializer initializer = new spec_initializer();
				initializer.category = subTree.get_Value(FieldDataSection.category);
				initializer.description = subTree.get_Value(FieldDataSection.description);
				initializer.editor = subTree.get_Value(FieldDataSection.editor);
				initializer.name = subTree.get_Value(FieldDataSection.name);
				
				string isreadonly = subTree.get_Value(FieldDataSection.read_only);
				// An empty value leaves the flag false; any other text must parse as a boolean or
				// Convert throws.
				if (isreadonly != System.String.Empty)
					initializer.read_only = Convert.ToBoolean(isreadonly);
				
				string isreadonlykey = subTree.get_Value(FieldDataSection.read_only_key);
				if (isreadonlykey!=System.String.Empty)
					initializer.read_only_key = Convert.ToBoolean(isreadonlykey);
				
				initializer.type = subTree.get_Value(FieldDataSection.type);
				
				string sDefaultVal = subTree.get_Value(FieldDataSection.default_value);
				// Only Boolean and String types get a default; for other types default_value stays
				// null and initialize_data_source leaves those properties unset.
				if (string.Compare(initializer.type, "System.Boolean", true) == 0)
				{
					initializer.default_value = sDefaultVal == string.Empty? false : Convert.ToBoolean(sDefaultVal);
				}
				else if (string.Compare(initializer.type, "System.String", true) == 0)
				{
					initializer.default_value = sDefaultVal == string.Empty? "" : sDefaultVal;
				}
				
				string keyName = subTree.get_Value(FieldDataSection.key_name);
				// With no explicit key_name the subtree's own key name becomes the property key.
				if (keyName == System.String.Empty)
					keyName = subTree.KeyName;

				initializer.type_converter = subTree.get_Value(FieldDataSection.type_converter);

				data.PropertySpecs.Add(keyName, initializer);
				data.KeysToNames.Add(keyName, initializer.name);
				data.NamesToKeys.Add(initializer.name, keyName);
			}
		}

		/// <summary>
		/// Initializes the Properties field from the PropertySpecs. The initializer contains all property
		/// specification information. This sets the default values for each PropertySpec, and as well
		/// deems specific PropertySpecs as being read-only.
		/// </summary>
		private void initialize_data_source()
		{
			foreach (KeyValuePair<string, spec_initializer > de in StaticData.PropertySpecs)
			{
				if (de.Value.default_value != null)
				{
					m_properties[de.Value.name] = de.Value.default_value;
				}
				else if (de.Value.type.CompareTo("System.String") == 0)
				{
					m_properties[de.Value.name] = "";
				}
				else if (de.Value.type.CompareTo("System.Boolean") == 0)
				{
					m_properties[de.Value.name] = false;
				}

				PropertySpec spec = new PropertySpec(de.Value.name, de.Value.type, de.Value.category, de.Value.description,
					de.Value.default_value, de.Value.editor, de.Value.type_converter);

				// read_only always wins; read_only_key locks the property only when key editing
				// was not allowed for this instance.
				if (de.Value.read_only || (de.Value.read_only_key && (m_bAllowKeyPropertyEdit == false)))
				{
					spec.Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
				}

				m_properties.Properties.Add(spec);
			}
		}

		/// <summary>
		/// Responds to property requests by returning the value from the Properties field.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_properties_GetValue(object sender, PropertySpecEventArgs e)
		{
			// Property values live in m_properties, keyed by display name.
			e.Value = m_properties[e.Property.Name];
		}

		/// <summary>
		/// Sets the value of a PropertySpec in the Properties field but relies on
		/// a derived class to implement property set for a data source.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_properties_SetValue(object sender, PropertySpecEventArgs e)
		{
			// The new value is stored before OnSetValue runs, so overrides read the updated table.
			m_properties[e.Property.Name] = e.Value;
			OnSetValue(e.Property, e.Value);
		}

		protected class spec_initializer
		{
			public string category;
			public string description;
			public string name;
			public string type;
			public string type_converter;
			public object default_value;
			public string editor;
			public bool read_only;
			public bool read_only_key;
		}
	}

	public class FieldDataSource
		: PropertyDataSourceBase
	{
		private IField m_field;
		private IDictionary<string, string> m_fieldProperties;
		private string m_PlaceHolderText;

		/// <summary>
		/// Shared by every FieldDataSource. If the static constructor fails the error is only
		/// logged, leaving the dictionaries empty or partly filled, so every name lookup afterwards
		/// can return null.
		/// </summary>
		static private static_data _data = new static_data();

		private static readonly string fieldPropertiesPath = "drarelix\\system\\applications\\mediprime\\reports\\property source\\field properties";

		protected override static_data StaticData
		{
			get { return _data; }
		}

		static FieldDataSource()
		{
			try
			{
				initialize_from_cfg(_data, fieldPropertiesPath);
			}
			catch (Exception e)
			{
				Log.Error(PackageID.REPINFRA, "static ctor failed.", e);
			}
		}

		/// <summary>
		/// Deserialize runs before the change delegates are registered, so loading the field's
		/// values does not re-derive code or name from the schema.
		/// </summary>
		public FieldDataSource(IField field, bool allowKeyPropertyEdit) : base(allowKeyPropertyEdit)
		{
			m_field = field;
			m_fieldProperties = new Dictionary<string,string>();
			Deserialize();
			initialize_property_changed_delegates();
		}

		/// <summary>
		/// Writes through the table directly, so no change handlers fire and the three values are
		/// taken exactly as given.
		/// </summary>
		public SchemaManager.triplet Triplet
		{
			set
			{
				m_properties[GetName("name")] = value.name;
				m_properties[GetName("schema")] = value.schema;
				m_properties[GetName("code")] = value.code;
			}
		}

		public string PlaceHolderType
		{
			get
			{
				object ob;
				if (m_properties.TryGetValue(GetName("placeHolderType"), out ob))
				{
					return (string)ob;
				}

				return string.Empty;
			}
			set
			{
				m_properties[GetName("placeHolderType")] = value;
			}
		}

		/// <summary>
		/// This generates a triplet by calling the SchemaManager
		/// and returns the resulting triplet.
		/// </summary>
		/// <returns>A schema triplet populated with generated
		/// values from the SchemaManager.</returns>
		static public SchemaManager.triplet GenerateTriplet(string name)
		{
			// The new triplet is added to the schema manager and saved at once.
			SchemaManager.triplet result = new SchemaManager.triplet(name);
			SchemaManager.Instance.Add(result);
			SchemaManager.Instance.Save(result);

			return result;
		}

		public string PlaceHolderText
		{
			get { return m_PlaceHolderText; }
			set { m_PlaceHolderText = value; }
		}

		public string GotoName
		{
			get
			{
				object ob;
				if (m_properties.TryGetValue(GetName("gotoName"), out ob))
				{
					return (string)ob;
				}

				return string.Empty;
			}
			// A name the transcriber cannot transcribe, or any name while no transcriber exists,
			// is dropped silently and the old value stays.
			set
			{
				//
				// Don't allow an ungrammatical gotoName to
				// be saved to the schema values data source.
				//
				if (AudioFactory.Instance.Transcriber != null &&
					AudioFactory.Instance.Transcriber.CanTranscribe(value))
				{
					m_properties[GetName("gotoName")] = value;
				}
			}
		}

		public string Name
		{
			get
			{
				object ob;
				if (m_properties.TryGetValue(GetName("name"), out ob))
				{
					return (string)ob;
				}

				return string.Empty;
			}
			//
			// name set is intentionally ommited.
			//
		}

		/// <summary>
		/// With a field, values are written to it between StartSerialization and EndSerialization,
		/// and the finally ensures EndSerialization runs even if a cast fails. Without one, values
		/// go into FieldProperties under their configuration keys.
		/// </summary>
		public override void Serialize()
		{
			if (m_field != null)
			{
				try
				{
					m_field.StartSerialization();

					m_field.Code = (string)m_properties[GetName("code")];
					m_field.IsFocusInitialField = (bool)m_properties[GetName("focus")];
					m_field.GotoName = (string)m_properties[GetName("gotoname")];
					m_field.IsMandatory = (bool)m_properties[GetName("mandatory")];
					m_field.Name = (string)m_properties[GetName("name")];
					m_field.IsNavigable = (bool)m_properties[GetName("navigable")];
					m_field.PlaceHolderType = (string)m_properties[GetName("placeholdertype")];
					m_field.IsReadOnly = (bool)m_properties[GetName("readonly")];
					m_field.IsRemoveIfEmpty = (bool)m_properties[GetName("removeifempty")];
					m_field.IsReplace = (bool)m_properties[GetName("replace")];
					m_field.Schema = (string)m_properties[GetName("schema")];
					m_field.PlaceHolderText = m_PlaceHolderText;
				}
				finally
				{
					m_field.EndSerialization();
				}
			}
			else
			{
				foreach (KeyValuePair<string, spec_initializer> de in StaticData.PropertySpecs)
				{
					object propertyValue = ((PropertyTable)this.Properties)[de.Value.name];

					// Booleans are stored as lowercase "true" or "false"; values of other types
					// are not written, and a property that was never set would throw here.
					if (propertyValue.GetType().Name.CompareTo("String") == 0)
					{
						this.FieldProperties[de.Key] = (string)propertyValue;
					}
					else if (propertyValue.GetType().Name.CompareTo("Boolean") == 0)
					{
						this.FieldProperties[de.Key] = Convert.ToString((bool)propertyValue).ToLower();
					}
				}
			}

			// Runs after values are saved so the transcription follows the gotoName just written.
			set_phonetic_transcription();
		}

		private void set_phonetic_transcription()
		{
			object ob;
			if (m_properties.TryGetValue(GetName("gotoName"), out ob) == false)
			{
				Log.Debug(PackageID.REPINFRA, "set_phonetic_transcription no goto name.");
				return;// no gotoName, nothing to set.
			}

			string gotoName = (string)ob;

			if (gotoName == null ||
				gotoName == string.Empty)
			{
				Log.Debug(PackageID.REPINFRA, "set_phonetic_transcription no goto name.");
				return;
			}

			ITranscriber trans = AudioFactory.Instance.Transcriber;

			if (trans == null)
			{
				Log.Debug(PackageID.REPINFRA, "set_phonetic_transcription transcriber is null.");
				return;
			}

			if (trans.CanTranscribe(gotoName) == false)
			{
				Log.Warning(PackageID.REPINFRA, string.Format("set_phonetic_transcription gotoName {0} cannot be transcribed.", gotoName));
				return;
			}

			// The transcriptions are joined with ';' by CollectionToString.
			StringCollection result = trans.Transcribe(gotoName);

			if (result == null)
			{
				Log.Debug(PackageID.REPINFRA, "set_phonetic_transcription failed to transcribe " + gotoName);
				return;
			}
			//
			// Set the cached/serialized phonetic transcription value.
			//
			if (m_field != null)
			{
				m_field.PhoneticTranscription = PhoneticTranscription.CollectionToString(result);
			}
			else
			{
				FieldProperties["phoneticTranscription"] = PhoneticTranscription.CollectionToString(result);
			}
		}

		protected override void Deserialize()
		{
			if (m_field != null)
			{
				m_properties[GetName("code")] = m_field.Code;
				m_properties[GetName("focus")] = m_field.IsFocusInitialField;
				m_properties[GetName("gotoname")] = m_field.GotoName;
				m_properties[GetName("mandatory")] = m_field.IsMandatory;
				m_properties[GetName("name")] = m_field.Name;
				m_properties[GetName("navigable")] = m_field.IsNavigable;
				m_properties[GetName("placeholdertype")] = m_field.PlaceHolderType;
				m_properties[GetName("readonly")] = m_field.IsReadOnly;
				m_properties[GetName("removeifempty")] = m_field.IsRemoveIfEmpty;
				m_properties[GetName("replace")] = m_field.IsReplace;
				m_properties[GetName("schema")] = m_field.Schema;
				m_PlaceHolderText = m_field.PlaceHolderText;
			}
			else
			{
				foreach (KeyValuePair<string, string> de in this.FieldProperties)
				{
					spec_initializer data;

					if (StaticData.PropertySpecs.TryGetValue(de.Key, out data))
					{
						// Values whose key has no spec, or whose type is not String or Boolean,
						// are ignored.
						if (data.type.CompareTo("System.String") == 0)
						{
							m_properties[GetName(de.Key)] = de.Value;
						}
						else if (data.type.CompareTo("System.Boolean") == 0)
						{
							m_properties[GetName(de.Key)] = Convert.ToBoolean(de.Value);
						}
					}
				}
			}
		}

		private Dictionary<string, PropertyChangeDelegate> m_PropertyChangedDelegates;
		private delegate void PropertyChangeDelegate();

		private void initialize_property_changed_delegates()
		{
			m_PropertyChangedDelegates = new Dictionary<string,PropertyChangeDelegate>();
			m_PropertyChangedDelegates[GetName("schema")] = new PropertyChangeDelegate(schema_changed);
			m_PropertyChangedDelegates[GetName("code")] = new PropertyChangeDelegate(code_changed);
			m_PropertyChangedDelegates[GetName("replace")] = new PropertyChangeDelegate(replace_changed);
			m_PropertyChangedDelegates[GetName("placeHolderType")] = new PropertyChangeDelegate(place_holder_type_changed);
		}

		protected override void OnSetValue(PropertySpec Property, object Value)
		{
			PropertyChangeDelegate de;

			// Only changes to schema, code, replace and placeholder type have follow-up work.
			if (m_PropertyChangedDelegates.TryGetValue(Property.Name, out de))
			{
				de();
			}
		}

		/// <summary>
		/// The code depends on the schema and the name on the code, so the code must be reset
		/// first.
		/// </summary>
		private void schema_changed()
		{
			reset_code();
			reset_name();
		}

		private void code_changed()
		{
			reset_name();
		}

		/// <summary>
		/// Replace and the placeholder type mirror each other. Both writes go straight to the
		/// table, so they do not call OnSetValue and cannot bounce back and forth.
		/// </summary>
		private void replace_changed()
		{
			object replace;

			if (m_properties.TryGetValue(GetName("replace"), out replace))
			{
				bool val = (bool)replace;

				if (val)
				{
					m_properties[GetName("placeHolderType")] = PlaceHolderTypes.TAG_REPLACED;
				}
				else
				{
					m_properties[GetName("placeHolderType")] = PlaceHolderTypes.PLACE_HOLDER;
				}
			}
		}

		private void place_holder_type_changed()
		{
			object ob;
			if (m_properties.TryGetValue(GetName("placeHolderType"), out ob))
			{
				string phType = (string)ob;

				// The match ignores case; every other type, including empty, clears replace.
				if (string.Compare(phType, PlaceHolderTypes.TAG_REPLACED, true) == 0)
				{
					m_properties[GetName("replace")] = true;
				}
				else
				{
					m_properties[GetName("replace")] = false;
				}
			}
		}

		private Dictionary<string, string> get_schema_dictionary()
		{
			object ob;
			if (m_properties.TryGetValue(GetName("schema"), out ob) == false)
			{
				Log.Warning(PackageID.REPINFRA, "get_schema_dictionary failed to locate schema attribute.");
				return null;
			}

			Dictionary<string, string> schemaValues;
			if (SchemaManager.Instance.GetSchemaDictionary((string)ob, out schemaValues) == false)
			{
				Log.Warning(PackageID.REPINFRA, "get_schema_dictionary failed to locate schema dictionary, schema = " + (string)ob);
				return null;
			}

			return schemaValues;
		}

		/// <summary>
		/// Method retrieves the current schema and
		/// selects the first code to be the Code
		/// property.  Pre-condition, a valid schema
		/// must exist.
		/// </summary>
		private void reset_code()
		{
			Dictionary<string, string> schemaValues = get_schema_dictionary();

			if (schemaValues != null)
			{
				// Picks whichever key the dictionary enumerates first. With an empty dictionary
				// MoveNext returns false and Current is not valid.
				IEnumerator en = schemaValues.Keys.GetEnumerator();
				en.MoveNext();
				m_properties[GetName("code")] = en.Current;
			}
		}

		private void reset_name()
		{
			Dictionary<string, string> schemaValues = get_schema_dictionary();
			object ob;
			string value;

			// Name and gotoName are both set from the schema value for the current code; if any
			// lookup fails they keep their old values.
			if (schemaValues != null &&
				m_properties.TryGetValue(GetName("code"), out ob) &&
				schemaValues.TryGetValue((string)ob, out value))
			{
				m_properties[GetName("gotoName")] = value;
				m_properties[GetName("name")] = value;
			}
		}

		public IDictionary<string, string> FieldProperties
		{
			get { return m_fieldProperties; }
		}
	}
}
