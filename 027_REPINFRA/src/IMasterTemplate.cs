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
  }
#endregion
}
