namespace REPEDIT
{
  /// <summary>
  /// Keys of the report editor's context checks, under the user preferences (see Consts.GetKeyPath).
  /// </summary>
  enum CFGKeys
  {
    VALIDATE_ACCESSION_NUMBER,
    VALIDATE_SITE_ID,
    INVALID_SITE_ID
  }
}
