namespace REPEDIT
{
  /// <summary>
  /// Where the report editor's context-check settings live in the user preferences.
  /// </summary>
  static class Consts
  {
    private const string CONTEXT_VALIDATION_PATH = "reports\\editor\\context_validation\\";

    /// <summary>
    /// The preference path of a key: the folder above and the key's name in lower case, e.g.
    /// reports\editor\context_validation\validate_accession_number.
    /// </summary>
    public static string GetKeyPath(CFGKeys key)
    {
      return CONTEXT_VALIDATION_PATH + key.ToString().ToLowerInvariant();
    }
  }
}
