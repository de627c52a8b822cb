using REPINFRA;
using System.Collections.Specialized;


namespace REPINFRA
{
  #region ITemplate
  /// <summary>
  /// Interface of a Template
  /// </summary>
  /// <seealso cref="REPINFRA.ITemplateBase"/>
  public interface ITemplate : ITemplateBase
	{
    /// <summary>
    /// Template Priority
    /// </summary>
    /// <seealso cref="REPINFRA.TemplatePriority"/>
    /// <seealso cref="REPINFRA.ITemplateMatcher"/>
    TemplatePriority priority { get; set;}
        
    /// <summary>
    /// Modality
    /// </summary>
    string Modality { get; set; }

    /// <summary>
    /// BodyPart
    /// </summary>
    string BodyPart { get; set; }

    /// <summary>
    /// Tag
    /// </summary>
    string Tag { get; set; }

    /// <summary>
    /// Used for weight calculations of this template
    /// </summary>
	/// <seealso cref="REPINFRA.ITemplateMatcher"/>
    double total_weight { get; set;}

    /// <summary>
    /// Used for weight calculations of this template
    /// </summary>
   /// <seealso cref="REPINFRA.ITemplateMatcher"/>
    double num_hits { get; set;}

    /// <summary>
    /// Transcription of this template name in the phonetic Dictionary
    /// </summary>
    StringCollection phoneticTranscriptions { get; set; }

    /// <summary>
    /// Phonetic name?
    /// </summary>
    string phoneticName { get; set; }
  }
  #endregion
}
