using System;

namespace REPINFRA
{
    #region ITemplateBase
    /// <summary>
    /// Base interface of a template.
    /// </summary>
    public interface ITemplateBase : ICloneable
    {
        /// <summary>
        /// Name
        /// </summary>
        string name { get; set; }

        /// <summary>
        /// Type
        /// </summary>
		/// <see cref="REPINFRA.TemplateType"/>
        TemplateType type { get; set; }

		/// <summary>
		/// Scope (System,Group, User,Default...)
		/// </summary>
		/// <seealso cref="REPINFRA.TemplateScope"/>
        TemplateScope scope { get; set; }

        /// <summary>
        /// Template owner name.
        /// </summary>
        string Owner { get; set; }

        /// <summary>
        /// Favorites flag
        /// </summary>
        bool isFavorite { get; set; }

        /// <summary>
        /// Write only; setting this records a use that recentlyUsedFactor and isRecentlyUsed draw
        /// on.
        /// </summary>
        bool templateUsed { set; }
        
		/// <summary>
		/// Worked out by the calculator that is set on the template.
		/// </summary>
		double recentlyUsedFactor { get; }

        /// <summary>
        /// Template calculator
        /// </summary>
        ITemplateCalculator calculator { set; }

        /// <summary>
        /// Needs the calculator to be set first.
        /// </summary>
        bool isRecentlyUsed { get; }

        /// <summary>
		/// A 'bool' indicating the current selection state of this template (if in template list)
        /// </summary>
        bool IsChosen { get; set; }

        /// <summary>
        /// The software version where this template was created
        /// </summary>
        string SoftwareVersion { get; }

        /// <summary>
        /// The current software version
        /// </summary>
        string CurrentSoftwareVersion { get; }

        /// <summary>
        /// Loads the content now rather than waiting until it is first needed.
        /// </summary>
        void LoadNow();

        /// <summary>
        /// Template conditions list
        /// </summary>
		ITemplateConditionList Conditions { get; set;}

        /// <summary>
        /// path and contentPath are relative; the Full versions are fully qualified.
        /// </summary>
        string path { get; }
        string contentPath { get; }

        /// <summary>
		/// Fully qualified path for this template
        /// </summary>
        string FullPath { get; }

        /// <summary>
		/// Fully qualified path to the content of this template
        /// </summary>
        string FullContentPath { get; }

        /// <summary>
		/// Fully qualified path where this template is hosted
        /// </summary>
        string RootPath { get; }

        /// <summary>
		/// Fully qualified path for the container holding this template
        /// </summary>
        string ContainerPath { get; }

        /// <summary>
		/// Load this template from a text representation, as per the XML serialized format
        /// </summary>
        void FromString(string s);

        /// <summary>
		/// A string representation of the original context used to create this template
        /// </summary>
        string OriginalContext { get; set; }

        /// <summary>
		/// The user name that created this template
        /// </summary>
        string CreateByUser { get; }

        /// <summary>
		/// The last modified DateTime stamp for this template
        /// </summary>
        DateTime LastModifiedTime { get; }

        /// <summary>
		/// The globally unique identifier of this template
        /// </summary>
        string GUID { get; set; }
		
		/// <summary>
        /// Type of the template. File, directory...
        /// </summary>
        string FileType { get; set; }

        /// <summary>
        /// Selection state of this template
        /// </summary>
        bool IsSelected { get; set; }

        /// <summary>
        /// Matching fitness of this template
        /// </summary>
        double fitness { get; set; }
    }
    #endregion
}
