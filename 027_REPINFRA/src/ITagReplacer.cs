using Infra;
using System.Runtime.InteropServices;

namespace REPINFRA
{
	#region ITagReplacer
	/// <summary>
	/// Tag replacer
	/// </summary>
	/// <seealso cref="REPINFRA.ITagReplaceInserter"/>
	/// <seealso cref="REPINFRA.ITagReplaceCallback"/>
	/// <seealso cref="REPINFRA.TagReplacerService"/>
	public interface ITagReplacer					
	{
		#region ITagReplacer
		/// <summary>
		/// Type of this tag replacer
		/// </summary>
		/// <seealso cref="REPINFRA.TagReplacerType"/>
		TagReplacerType identifier { get;}
		/// <summary>
		/// Replace a tag
		/// </summary>
		/// <param name="tag">Tag</param>
		/// <param name="code">Code</param>
		/// <param name="inserter">
		/// <see cref="REPINFRA.ITagReplaceInserter"/>
		/// ITagReplaceInserter
		/// </param>
		/// <returns>
		/// Boolean flag indicating success or failure
		/// </returns>
		bool Replace (string tag ,string code ,ITagReplaceInserter inserter);
		/// <summary>
		/// Delete a given tag from the ITagReplaceInserter
		/// </summary>
		/// <param name="tag">Tag</param>
		/// <param name="code">Code</param>
		/// <param name="inserter">
		/// <see cref="REPINFRA.ITagReplaceInserter"/>
		/// ITagReplaceInserter
		/// </param>
		/// <returns>
		/// Boolean flag indicating success or failure
		/// </returns>
		bool Delete (string tag, string code, ITagReplaceInserter inserter);
		/// <summary>
		/// Indicates what should happen when a required field value is null or empty.
		/// </summary>
		ReplaceMissingDataField HowToReplace { get;}
		#endregion
	}
	#endregion
}
#region derived interfaces
namespace REPINFRA 
{
    /// <summary>
    /// DICOM tag replacer
    /// </summary>
    /// <seealso cref="REPINFRA.ITagReplaceInserter"/>
    /// <seealso cref="REPINFRA.ITagReplaceCallback"/>
    /// <seealso cref="REPINFRA.TagReplacerService"/>
    [Guid("DA94CFA4-A394-44c8-882E-D12D8BFD594B"), ComVisible(true)]
    public interface IDicomTagReplacer : ITagReplacer
    {

    }

    /// <summary>
    /// Custom tag replacer
    /// </summary>
    /// <seealso cref="REPINFRA.ITagReplaceInserter"/>
    /// <seealso cref="REPINFRA.ITagReplaceCallback"/>
    /// <seealso cref="REPINFRA.TagReplacerService"/>
    [Guid("2A519C91-57E2-4bd1-BB5D-526F7EC320C0"), ComVisible(false)]
    public interface ICustomTagReplacer : ITagReplacer
    {
    }

    /// <summary>
    /// Count tag replacer
    /// </summary>
    /// <seealso cref="REPINFRA.ITagReplaceInserter"/>
    /// <seealso cref="REPINFRA.ITagReplaceCallback"/>
    /// <seealso cref="REPINFRA.TagReplacerService"/>
    [Guid("3B7E1436-E70C-474e-A409-975B556D055F"), ComVisible(false)]
	public interface ICountTagReplacer : ITagReplacer
	{
	}
}
#endregion
