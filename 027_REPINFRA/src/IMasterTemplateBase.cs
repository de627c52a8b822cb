using System;
using REPINFRA;
using Infra;
namespace REPINFRA
{
    #region IMasterTemplateBase
    /// <summary>
	/// Interface for a Master Template Base
	/// </summary>
	/// <seealso cref="REPINFRA"/>
  public interface IMasterTemplateBase : ITemplateBase
  {
		/// <summary>
		/// RawData of this template's content (same as ITemplate.path)
		/// <seealso cref="REPINFRA.ITemplate.path"/>
		/// </summary>
		RawData data { get; set; }

    /// <summary>
    /// Index while editing order in the MTC
    /// </summary>
	/// <seealso cref="REPINFRA.IMasterTemplateContainer"/>
    int Index { get;set; }

	/// <summary>
	/// Indicates whether this template has been recently added than compared to another
	/// </summary>
    bool IsNew { get; set;}
  }
  #endregion
}
