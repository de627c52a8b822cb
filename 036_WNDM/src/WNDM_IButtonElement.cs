namespace WNDM
{
    /// <summary>
    /// Marks the bar elements that show a button-like tool.
    /// </summary>
    public interface WNDM_IButtonElement
    {
    }
}
