/*
 * Two semantic search delegate signatures that differ only in their first parameter's name.
 */
namespace REPINFRA
{
	public delegate void SemanticSearchEventHandler(object o, SemanticSearchEventArgs e);
	public delegate void SemanticSearchHandler(object sender, SemanticSearchEventArgs e);
}
