using System;
using Infra;
using System.ComponentModel;

namespace REPINFRA
{
	/// <summary>
	/// This class creates the one instance of ComponentInfra, holds reference to the initialized interfaces
	/// and is responsible for notifying any interested parties of these interfaces once they have
	/// been successfully iniitalized.
	/// </summary>
	public class ComponentInfra
	{
		/// <summary>
		/// The instance is built by the static initializer, so it exists before any caller can
		/// reach Instance and no locking is needed; its interfaces stay null until Initialize runs.
		/// </summary>
		private static readonly ComponentInfra instance = new ComponentInfra();

		/// <summary>
		///	Holds a reference to the instance of the object that implements the IEditorConfiguration 
		///	interface as seen from
		/// the infra component.
		/// </summary>
		private IEditorConfiguration m_IEditorConfiguration;
		private ILanguage m_ILanguage;
		private IUserInterface m_IUserInterface;
		private IApplicationConfiguration m_IApplicationConfiguration;

		/// <summary>
		///	Private constructor
		/// </summary>
		private ComponentInfra()
		{
		}

		/// <summary>
		/// Returns the one and only instance of the Component object
		/// </summary>
		public static ComponentInfra Instance
		{
			get
			{
				return instance;
			}
		}

		public IEditorConfiguration IEditorConfiguration{	get{	return m_IEditorConfiguration;	}		}
		public ILanguage ILanguage{	get{	return m_ILanguage;	}		}
		public IUserInterface IUserInterface{	get{	return m_IUserInterface;	}		}
		public IApplicationConfiguration IApplicationConfiguration{	get{	return m_IApplicationConfiguration;	}	}/// <summary>
		///	This should be called when the Component Editor is initialized.
		///	It receives the initialized interfaces of the application,
		/// which should then be available to all component to use.
		/// </summary>
		public void Initialize(IEditorConfiguration IEditorConfiguration, ILanguage ILanguage, IUserInterface IUserInterface, IApplicationConfiguration IApplicationConfiguration)
		{
			// All four interfaces are stored before the event is raised, so handlers that read
			// them back through Instance see the new values. Calling Initialize again replaces
			// them and raises the event again.
			m_IEditorConfiguration = IEditorConfiguration;
			m_ILanguage = ILanguage;
			m_IUserInterface = IUserInterface;
			m_IApplicationConfiguration = IApplicationConfiguration;

			// With no subscribers the delegate is null and nothing is raised.
			if (this.EditorConfigurationInitialized != null)
			{
				this.EditorConfigurationInitialized(this, new EventArgs());
			}
		}

		/// <summary>
		/// Each call adds another set of handlers, so every opening must be matched by exactly one
		/// ApplicationSettingsClosed with the same notifier, or each reset notice is forwarded more
		/// than once.
		/// </summary>
		public void ApplicationSettingsOpening(IResetToSystemNotifier notifier)
		{
			notifier.BeforeResetToSystem += new EventHandler(OnEditorConfigurationResettingToSystem);
			notifier.AfterResetToSystem += new EventHandler(OnEditorConfigurationResetToSystem);
			notifier.ResetLayout += new EventHandler(OnEditorConfigurationResetLayout);
		}

		public void ApplicationSettingsClosed(IResetToSystemNotifier notifier)
		{
			// Removal works with new delegate instances because delegates compare by target and
			// method; removing handlers that were never added does nothing.
			notifier.BeforeResetToSystem -= new EventHandler(OnEditorConfigurationResettingToSystem);
			notifier.AfterResetToSystem -= new EventHandler(OnEditorConfigurationResetToSystem);
			notifier.ResetLayout -= new EventHandler(OnEditorConfigurationResetLayout);
		}

		/// <summary>
		/// Raised when the interfaces passed to Initialize have been stored.
		/// </summary>
		public event System.EventHandler EditorConfigurationInitialized;

		private void OnEditorConfigurationResettingToSystem(object sender, EventArgs e)
		{
			// Reset notices are passed on with this object as sender, not the notifier, so
			// subscribers never see which notifier raised them.
			if (this.EditorConfigurationResettingToSystem != null)
			{
				this.EditorConfigurationResettingToSystem(this, new EventArgs());
			}
		}
		public event System.EventHandler EditorConfigurationResettingToSystem;

		private void OnEditorConfigurationResetToSystem(object sender, EventArgs e)
		{
			if (this.EditorConfigurationResetToSystem != null)
			{
				this.EditorConfigurationResetToSystem(this, new EventArgs());
			}
		}
		public event System.EventHandler EditorConfigurationResetToSystem;

		private void OnEditorConfigurationResetLayout(object sender, EventArgs e)
		{
			if (this.EditorConfigurationResetLayout != null)
			{
				this.EditorConfigurationResetLayout(this, new EventArgs());
			}
		}
		public event System.EventHandler EditorConfigurationResetLayout;

		/// <summary>
		/// Returns a string representing the public properties of the object and of the properties of objects 
		/// that are properties of the top-level object.
		/// Important to understand that this is recursive function. So all properties of objects that are properties
		/// of the top-level object are also printed.
		/// Using "NonCFGPrintable" attribute one can instruct a property to be skipped.
		/// </summary>
		public static string PropertiesToString(object obj)
		{
			return PropertiesToString(obj, null);
		}

		/// <summary>
		/// Each nested level prefixes its names with the parent's path, so a Font property's Size
		/// is written as "Font.Size is 10". The recursion has no cycle check, so an object graph
		/// that refers back to itself never ends.
		/// </summary>
		public static string PropertiesToString(object obj, string qualifier)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(obj);

			foreach (PropertyDescriptor pd in props)
			{
				// Contains compares attributes by equality, so any NonCFGPrintable instance on the
				// property matches this fresh one.
				if (pd.Attributes.Contains(new NonCFGPrintableAttribute()))
				{
					continue;
				}
				string propname = pd.Name;

				if (qualifier != null)
				{
					propname = qualifier + "." + propname;
				}

				object propvalue = pd.GetValue(obj);
				System.Type propType = pd.PropertyType;

				// Collections are written on one line, for example "Items contains: [a], [b]". A
				// null element is written as "[]".
				if (propvalue is System.Collections.ICollection)
				{
					sb.Append(propname + " contains: ");
					System.Collections.ICollection col = (System.Collections.ICollection)propvalue;

					bool firsttime = true;

					foreach (object item in col)
					{
						sb.Append(string.Format(firsttime ? "[{0}]" : ", [{0}]", item));
						firsttime = false;
					}
					sb.Append("\n");
				}
				else if (propvalue == null)
				{
					sb.Append(string.Format("{0} is {1}\n", propname, "null"));
				}
				else if (propType.IsPrimitive || 
					propType.IsEnum || 
					propvalue is System.String ||
					propvalue is System.DateTime ||
					propvalue is System.Drawing.Color)
				{
					sb.Append(string.Format("{0} is {1}\n", propname, propvalue.ToString()));
				}
				else
				{
					sb.Append(
						PropertiesToString(propvalue, propname));
				}
			}

			return sb.ToString();
		}
	}

	/// <summary>
	/// this attribute is used when there are properties of an object that should not 
	/// be serialized to CFG (or any other logging).
	/// By "properties of an object" I mean public PROPERTIES only.
	/// This class, inheriting Attribute, is an attribute that can be added to such a property 
	/// to indicate that it should not be serialized.
	/// </summary>
	public class NonCFGPrintableAttribute : Attribute
	{
		public NonCFGPrintableAttribute()
		{
		}
	}
}
