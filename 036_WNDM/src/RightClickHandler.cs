/*
 * Defines the callback signature that receives a right-click's source and event arguments.
 */
namespace WNDM
{
    public delegate void RightClickHandler(object source, WNDM_UiEventArgs eventArgs);
}
