/*
 * Declares a public class with no members, so its instances carry no state.
 */
namespace Qualerex.Infra.Tmr.DataGrid
{
    using System.Runtime.CompilerServices;

    public class DataGridConfigurationsB
    {
    }
}
