/*
 * Listener contract with a single callback for a closed popup.
 */
namespace Talredex
{
   public interface WND_IPopupListener
    {
        void PopupClosed();
    }
}
