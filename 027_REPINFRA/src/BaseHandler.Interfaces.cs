using WNDM;

namespace REPINFRA
{
    /// <summary>
    /// A command handler tied to a toolbar model. Handlers can be chained through AddHandler and
    /// send commands out through a producer.
    /// </summary>
    public interface IBaseHandler
    {
        void HandleCommand(object o, BaseEventArgs e);
        WNDM_DefaultBarModel BarModel { get;set; }
        void AddHandler(IBaseHandler handler);
        void InitHandler();
        IBaseProducer Producer { get; set; }
    }

    /// <summary>
    /// Turns UI clicks and commands into events for handlers.
    /// </summary>
    public interface IBaseProducer
    {
        void ProduceClick(WNDM_UiEventArgs args);
        void ProduceCommand(object sender, BaseEventArgs args);
    }
}
