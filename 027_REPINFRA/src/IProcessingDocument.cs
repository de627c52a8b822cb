/*
 * Adds no members; it inherits all of IProcessingDocumentBase's document operations.
 */
using Infra;

namespace REPINFRA
{
    public interface IProcessingDocument : IProcessingDocumentBase
    {
    }
}
