using UPLib;
using AWINLib;

namespace Talredex
{
    /// <summary>
    /// This event handler is invoked in the WND layer when the WND receives a request to create a room.
    /// </summary>
    public delegate void LinkReviewRequestHandler();

    /// <summary>
    /// This event handler is invoked in the WND layer when the WND receives the event when Link review is activated.
    /// </summary>
    /// <param name="type">the type of the incoming data</param>
    /// <param name="data">the data received</param>
    public delegate void LinkReviewReceiveHandler(string type, string data);
}
