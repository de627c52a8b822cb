using System;
using Infra;

// Contracts and names of the reporting side that its callers use and that no file of this
// assembly declared.
namespace REPINFRA
{
	/// <summary>The conditions that select a template.</summary>
	public interface ITemplateConditionList : System.Collections.IList, ICloneable
	{
	}

	/// <summary>The study data that template conditions are matched against.</summary>
	public interface ITemplateMatchingContext : System.Collections.Generic.IDictionary<string, System.Collections.Generic.List<string>>
	{
	}

	/// <summary>Container of the auto-text templates.</summary>
	public interface IAutoTextTemplateContainer : ITemplateContainer
	{
	}

	public interface IAddendumMasterTemplate : IMasterTemplateBase, ITemplateBase
	{
	}

	public interface IApprovedMasterTemplate : IMasterTemplateBase, ITemplateBase
	{
	}

	public interface IFinalMasterTemplate : IMasterTemplateBase, ITemplateBase
	{
	}

	public interface IPreliminaryMasterTemplate : IMasterTemplateBase, ITemplateBase
	{
	}

	public interface IReviewedMasterTemplate : IMasterTemplateBase, ITemplateBase
	{
	}

	public interface IWetreadMasterTemplate : IMasterTemplateBase, ITemplateBase
	{
	}

	/// <summary>The elements of a report's schema.</summary>
	public enum SchemaElements
	{
		REPORT,
		HEADER,
		BODY,
		FOOTER,
		ADDENDUM
	}

	/// <summary>A schema element was added to or removed from a document; the editor forwards it as
	/// the command "reporting.document.element.changed".</summary>
	public class SchemaElementChangedArgs : BaseEventArgs
	{
		public enum ElementChangedType
		{
			Added,
			Removed
		}

		public SchemaElementChangedArgs(SchemaElements element, ElementChangedType changedType)
			: base("reporting.document.element.changed")
		{
			Element = element;
			ChangedType = changedType;
		}

		public SchemaElements Element { get; private set; }
		public ElementChangedType ChangedType { get; private set; }
	}

	/// <summary>Names of the report schemas.</summary>
	public static class SchemaNames
	{
		public const string SR = "SR";
		public const string UM = "UM";
		public const string DICOM = "DICOM";
		public const string CUSTOM = "CUSTOM";
		public const string RIS = "RIS";
		public const string AUTO_TEXTS = "AUTO_TEXTS";
	}

	/// <summary>The product's modules, as far as they log.</summary>
	public enum enMediPrimeModules
	{
		enReports
	}

	/// <summary>Log package of a module.</summary>
	public static class ModuleDef
	{
		public static Infra.PackageID PackageId(enMediPrimeModules module)
		{
			return Infra.PackageID.REPINFRA;
		}
	}

	/// <summary>Value names of a property definition in the field property source.</summary>
	public static class FieldDataSection
	{
		public const string category = "category";
		public const string description = "description";
		public const string editor = "editor";
		public const string name = "name";
		public const string read_only = "read_only";
		public const string read_only_key = "read_only_key";
		public const string type = "type";
		public const string default_value = "default_value";
		public const string key_name = "key_name";
		public const string type_converter = "type_converter";
	}

	/// <summary>Kinds of field place holders.</summary>
	public static class PlaceHolderTypes
	{
		public const string PLACE_HOLDER = "place_holder";
		public const string TAG_REPLACED = "tag_replaced";
		public const string DEFAULT_TEXT = "default_text";
	}
}
