namespace Qualerex.Model.Events
{
    /// <summary>
    /// How a share was sent (SendDetails stores the name). No caller names a member.
    /// </summary>
    public enum SendMethodType
    {
    }
}
