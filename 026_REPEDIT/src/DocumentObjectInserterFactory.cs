/*
 * Each call returns a new DocumentObjectInserter that has not been initialised, so callers must
 * run Init on it before inserting.
 */
using REPINFRA;

namespace REPEDIT
{
    class DocumentObjectInserterFactory : IDocumentObjectInserterFactory
    {
        #region IDocumentObjectInserterFactory Members

        public IDocumentObjectInserter CreateDocumentObjectInserter()
        {
            return new DocumentObjectInserter();
        }

        #endregion
    }
}
