/// <summary>
/// One panel known to the z-order engine. Descriptors are equal when their panel IDs are, so a
/// probe carrying only the ID finds the stored descriptor.
/// </summary>
public class ZOrderedPanelDesc
{
	public int lPanelID;
	public ZOrderedPanelAttributes eAttributes;
	public bool bVisible = true;

	public override bool Equals(object obj)
	{
		ZOrderedPanelDesc other = obj as ZOrderedPanelDesc;
		return other != null && other.lPanelID == lPanelID;
	}

	public override int GetHashCode()
	{
		return lPanelID;
	}
}
