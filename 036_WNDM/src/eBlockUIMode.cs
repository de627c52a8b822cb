namespace WNDM
{
    /// <summary>
    /// Blocking states; the _REQ values mark a requested but unfinished transition.
    /// </summary>
    public enum eBlockUIMode
    {
        UNBLOCKED = 0, 
        BLOCK_REQ = 1, 
        BLOCKED = 2, 
        UNBLOCK_REQ = 3, 
    }
}
