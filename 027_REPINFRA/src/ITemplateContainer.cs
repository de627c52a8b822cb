using System.Collections.Generic;

namespace REPINFRA
{
    #region ITemplateContainer
	/// <summary>
	/// Interface representing a template container
	/// </summary>
	/// <seealso cref="REPINFRA.ITemplateContainerBase"/>
	public interface ITemplateContainer : ITemplateContainerBase
	{
		/// <see cref="System.Collections.Generic.Dictionary"/>
		Dictionary<string,ITemplateContainer> TaggedTemplatesDictionary { get;}
	};
	#endregion
}
