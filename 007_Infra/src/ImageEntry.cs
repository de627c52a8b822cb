/// <summary>
/// Holds a length and two unmanaged signed-byte pointers, name and data.
/// </summary>
internal class ImageEntry
{
    public int len;
    public unsafe sbyte* name;
    public unsafe sbyte* data;

    public ImageEntry()
    {
    }
}
