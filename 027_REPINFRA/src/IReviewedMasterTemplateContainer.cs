/*
 * Master template container exposing a default reviewed master template.
 */
namespace REPINFRA
{
    public interface IReviewedMasterTemplateContainer : IMasterTemplateContainerBase
    {
        IReviewedMasterTemplate DefaultReviewedMasterTemplate { get; }
    }
}
