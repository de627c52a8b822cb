/*
 * Field contract for the report document. A field exposes a name, place-holder text, read-only,
 * mandatory and remove-if-empty flags, and an integer Id. It also offers commands to select it,
 * move to its ends, and clear, reset or delete it.
 */
namespace REPINFRA
{
    public interface IField
    {        
        void Delete();   
        void Select();
		void Select(bool bForceWholeField);
		void ToggleSelection();
        void GotoEnd();
        void GotoStart();

        void Reset();
        void Clear();        
        

        // used for internal serialization (actually removing this field from the doc, and inserting it near the actual text)
        void StartSerialization();
        /// <summary>
        /// Closes the bracket opened by StartSerialization; the two are used in that order.
        /// </summary>
        void EndSerialization();
        bool IsNavigable { get; set; }
        string PhoneticTranscription { get; set; }
        bool IsFocusInitialField { get; set; } 
        string Name { get; set;}
        string Schema { get; set; }
        string Code { get; set; }
        string PlaceHolderText { get; set; }
        bool IsReadOnly { get; set; }
        string GotoName { get; set; }
        bool IsReplace { get; set; }
        bool IsMandatory { get; set; }
        bool IsRemoveIfEmpty { get; set; }
        string PlaceHolderType { get; set; }
        int Id { get; set; }        
        
    }
}
