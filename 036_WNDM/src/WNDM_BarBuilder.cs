/*
 * Declares two interfaces for building bar contents. One counts the items at an insertion location
 * and creates push buttons and a dynamic submenu there. The other lists pre-existing element tags
 * and sets the insert position by index or by tag. It then creates dynamic buttons bound to a bar
 * model.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace WNDM
{
    public interface WNDM_IInsertionLocation
    {
        int GetItemsCount();

        int CreatePushButton(string tag);

        // position    - the fIRST IINDEX POSITION for the generated submenu items
        void CreateDynamicSubMenu(int position);
        string DynamicLabelText { get; set; }
    }

    public interface WNDM_IBarBuilder
    {
        IList<string> PreExistingElementTags { get;  }
        int GetFirstIndexOf(string tag);

        string ParentToolID { get; }
        /// <summary>
        /// Lets a caller check whether this builder serves a given tool ID before using it.
        /// </summary>
        bool IsForToolID(string toolID);

        void SetInsertLocation(int insertPos);
        void SetInsertLocationAfterTag(string tag);

        string CreateDynamicButton(WNDM_DefaultBarModel pModel, string prefixToolID, string buttonText, bool bEnabled, bool bChecked
                                        , int refDataStructureIdx, bool bBeginGroup, bool bBoldFont, Image btnImage, string tooltipText);

        // the submenu wiht any count of children
        void CreateDynamicSubMenu(int buttonInx);
    }






}
