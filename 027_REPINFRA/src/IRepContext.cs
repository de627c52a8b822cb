/*
 * Extends the infrastructure context with current and intermediate dictation states, a change
 * event and the primary study.
 */
using Infra;

namespace REPINFRA
{
    public interface IRepContext : Infra.IContext
    {
        DictationState dictationState { get; set; }
        DictationState intermediateState { get; set; }
        event StateChangedHandler StateChanged;

        IOD_MsgWrapper primaryStudy
        {
            get;
        }
    }
}
