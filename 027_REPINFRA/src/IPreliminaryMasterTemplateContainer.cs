using REPINFRA;
using System.ComponentModel;

namespace REPINFRA
{
	#region IPreliminaryMasterTemplateContainer
	/// <summary>
	/// Interface for a Preliminary Master Template Container
	/// </summary>
	/// <see cref="REPINFRA.IMasterTemplateContainerBase"/>
	/// <see cref="REPINFRA.ITemplateContainerBase"/>
	public interface IPreliminaryMasterTemplateContainer : IMasterTemplateContainerBase
	{
		/// <summary>
		/// Gives the default preliminary Master Template
		/// </summary>
		/// <see cref="REPINFRA.IPreliminaryMasterTemplate"/>
		IPreliminaryMasterTemplate DefaultPreliminaryMasterTemplate { get;}
	};
	#endregion
}
