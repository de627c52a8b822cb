/*
 * A template that inserts its auto text through a supplied inserter; its data can be set but not
 * read.
 */
namespace REPINFRA
{
	public interface IAutoTextTemplate : ITemplate
	{
		void InsertAutoText(IAutoTextInserter inserter);
		object data
		{
			set;
		}
	}
}
