namespace REPINFRA
{
    #region IMasterTemplateContainerBase
    /// <summary>
	/// Interface of a Master Template Container
	/// </summary>
	/// <see cref="REPINFRA.ITemplateContainerBase"/>
    public interface IMasterTemplateContainerBase : ITemplateContainerBase
    {
		/// <summary>
		/// This method is used to change the edition order the master templates in the MTC
		/// </summary>
		/// <remarks><see cref="REPINFRA.TemplateError"/>For return codes.</remarks>
		/// <param name="masterTemplate">Master template to change order</param>
		/// <param name="newIndex"></param>
		/// <returns>A <see cref="REPINFRA.TemplateError"/> describing the result of the operation.</returns>
		TemplateError ChangeMasterTemplateIndex(IMasterTemplateBase masterTemplate, int newIndex);
    };
    #endregion
}
