/// <summary>
/// Exposes one shared static ResourceManager field, which starts out null.
/// </summary>
internal class LM2_IconResource
{
	// Constructor
	public LM2_IconResource()
	{

	}
	public static System.Resources.ResourceManager Resources = null;

}
