namespace Qualerex.Model.Events
{
    /// <summary>
    /// The kind of a share (ShareCreated stores the name). No caller names a member.
    /// </summary>
    public enum ShareType
    {
    }
}
