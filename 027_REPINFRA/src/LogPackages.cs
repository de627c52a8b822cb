// Log packages that this assembly's files name but that 007 Infra.PackageID and 011
// Qualerex.Infra.Log.PkgID (and its MODULE names) do not hold yet. Until those enums carry them,
// these names log under the nearest package the enums have: the speech packages under SPEECH, the
// rest under REPINFRA. Drop this file once 007 and 011 define the members.
namespace REPINFRA
{
	internal static class PackageID
	{
		public const Infra.PackageID REPINFRA = Infra.PackageID.REPINFRA;
		public const Infra.PackageID SPEECH = Infra.PackageID.SPEECH;
		public const Infra.PackageID CLINICAL_SPEECH = Infra.PackageID.SPEECH;
		public const Infra.PackageID FEATURE_LOG = Infra.PackageID.REPINFRA;
		public const Infra.PackageID REPINFRA_MISC = Infra.PackageID.REPINFRA;
		public const Infra.PackageID REPINFRA_ObjectFactories = Infra.PackageID.REPINFRA;
	}

	internal static class PkgID
	{
		public const Qualerex.Infra.Log.PkgID REPINFRA = Qualerex.Infra.Log.PkgID.REPINFRA;
		public const Qualerex.Infra.Log.PkgID DOTNET_CFGMNG = Qualerex.Infra.Log.PkgID.REPINFRA;
		public const Qualerex.Infra.Log.PkgID Infra_Speech_VoiceCommands = Qualerex.Infra.Log.PkgID.REPINFRA;
		public const Qualerex.Infra.Log.PkgID REPORTING_FACADE = Qualerex.Infra.Log.PkgID.REPINFRA;
	}

	internal static class MODULE
	{
		public const Qualerex.Infra.Log.PkgID REPINFRA = Qualerex.Infra.Log.PkgID.REPINFRA;
	}
}
