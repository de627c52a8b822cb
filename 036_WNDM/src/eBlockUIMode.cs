/*
 * Enumerates UI blocking states and container-read modes; NO_BLOCKING aliases UNBLOCKED, so both
 * equal zero.
 */
namespace WNDM
{
    public enum eBlockUIMode
    {
        UNBLOCKED = 0, 
        BLOCK_REQ = 1, 
        BLOCKED = 2, 
        UNBLOCK_REQ = 3, 
        // The modes the elements containers read from WNDM_ContainersRegistry.BlockUIMode.
        NO_BLOCKING = UNBLOCKED,
        /// <summary>
        /// Numbering continues from 4 so these modes never collide with the first four states.
        /// </summary>
        BLOCK_UI_FOR_RIBBON = 4,
        BLOCK_UI_FOR_STRIP_MASTER = 5,
        BLOCK_UI_TABS_ONLY = 6,
        DISABLE_ALL_IMAGE_BAR_CHANGES = 7,
        DISABLE_CLICK_AND_DBLCLICK = 8,
        UI_RESET_HAS_SCN_TOOLS = 9,
        UI_RESET_NO_SCN_TOOLS = 10,
        UI_TOTAL_RESET = 11,
    }
}
