using REPINFRA;
using System.ComponentModel;

namespace REPINFRA
{ 
    #region IMasterTemplateContainer
    /// <summary>
    /// Interface for a Master Template Container
    /// </summary>
	/// <see cref="REPINFRA.IMasterTemplateContainerBase"/>
	/// <see cref="REPINFRA.ITemplateContainerBase"/>
    public interface IMasterTemplateContainer : IMasterTemplateContainerBase
    {
		/// <summary>
		/// Returns the default Master Template
		/// </summary>
		/// <see cref="REPINFRA.IMasterTemplate"/>
		IMasterTemplate DefaultMasterTemplate { get;}
    };
    #endregion
}
