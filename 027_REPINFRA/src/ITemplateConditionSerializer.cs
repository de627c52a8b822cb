namespace REPINFRA
{
    /// <summary>
    /// to wrap the serialization of the template conditions
    /// </summary>
    public interface ITemplateConditionSerializer
    {
        /// <summary>
        /// Reads the conditions file at the path; Write saves it to a path.
        /// </summary>
        ITemplateConditionList Read(string path);

        void Write(string path, ITemplateConditionList obj);
    }
}
