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
	}
}
