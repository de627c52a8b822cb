using REPINFRA;


namespace REPINFRA
{
#region IMasterTemplate
/// <summary>
/// Interface for a master template
/// </summary>
/// <seealso cref="REPINFRA"/>
  public interface IMasterTemplate : IMasterTemplateBase, ITemplateBase
  {
    /// <summary>
    /// Location targeted for addendum
    /// </summary>
	/// <see cref="REPINFRA.TextLocationOption"/>
    TextLocationOption AddendumLocation{get; set;}

    /// <summary>
    /// Location targeted for preliminary
    /// </summary>
	/// <see cref="REPINFRA.TextLocationOption"/>
    TextLocationOption PreliminaryLocation { get; set;}

    /// <summary>
    /// Locations targeted for the wet read, reviewed, approved and final texts
    /// </summary>
    TextLocationOption WetreadLocation { get; set; }
    TextLocationOption ReviewedLocation { get; set; }
    TextLocationOption ApprovedLocation { get; set; }
    TextLocationOption FinalLocation { get; set; }
  }
#endregion
}
