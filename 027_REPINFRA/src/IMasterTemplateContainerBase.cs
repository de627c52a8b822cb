namespace REPINFRA
{
    using System.CodeDom.Compiler;

	/// <summary>
	/// Shared base for master template containers: selects a template by its path and keeps a
	/// relative server path.
	/// </summary>
	public interface IMasterTemplateContainerBase : ITemplateContainer
	{
        ITemplate SelectTemplateByPath(string path);
        string GetServerRelativePath { get; }
        /// <summary>
        /// Write-only counterpart of GetServerRelativePath.
        /// </summary>
        string SetServerRelativePath { set; }

		/// <summary>
		/// This method is used to change the edition order the master templates in the MTC
		/// </summary>
		/// <remarks><see cref="REPINFRA.TemplateError"/>For return codes.</remarks>
		/// <param name="masterTemplate">Master template to change order</param>
		/// <param name="newIndex"></param>
		/// <returns>A <see cref="REPINFRA.TemplateError"/> describing the result of the operation.</returns>
		TemplateError ChangeMasterTemplateIndex(IMasterTemplateBase masterTemplate, int newIndex);
	}
}
