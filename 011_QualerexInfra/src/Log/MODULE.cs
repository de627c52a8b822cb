namespace Qualerex.Infra.Log
{
	/// <summary>
	/// Log modules named by their package: Logger.CreateMessage(MODULE.X).
	/// </summary>
	public static class MODULE
	{
		public const PkgID REPINFRA = PkgID.REPINFRA;
	}
}
