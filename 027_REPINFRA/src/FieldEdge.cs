using System.Windows.Forms;

namespace REPINFRA
{
  #region FieldEdge

  /// <summary>
  /// Structured Fields Edge
  /// </summary>
  public enum FieldEdge { Start, End }

  #endregion

}
