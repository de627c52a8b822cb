namespace REPINFRA
{
  /// <summary>
  /// Structured Fields Unique Field Event Handler
  /// </summary>
  public delegate void NamedFieldEventHandler(object o, NamedFieldEventArgs e);
}
