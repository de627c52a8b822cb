using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using WNDM;

namespace WNDM
{
    /// <summary>
    /// Contains a collection of WNDM_ElementModel instances, and informs all its BarModelChanged created subscribers a change occured
    /// </summary>
    public interface WNDM_IBarModel
    {
        /// <summary>
        /// Looks up one element model by its tool ID.
        /// </summary>
        WNDM_ElementModel this[string id] { get; }
        string Name { get;  }
        List<WNDM_ElementModel> GetAllModelsForToolID(string toolID);
        ICollection<KeyValuePair<string, WNDM_ElementModel>> AllElementModels { get; }
        /// <summary>
        /// Marks every element model as changed so bound UI elements resync.
        /// </summary>
        void InvalidateAllModels();
        event BarModelChangedHandler BarModelChanged;
    }
    /// <summary>
    /// Contains a collection of WNDM_DefaultUiElements  instances, connected to WNDM_DefaultBarModel instances
    /// </summary>
    public interface WNDM_IElementsContainer
    {
        void SyncUI();
        /// <summary>
        /// Resets the tab model state but leaves on-screen items untouched until SyncUI runs.
        /// </summary>
        void ResetTabsContainerModelWithoutSync();
        bool Need2UpdateTabModels { get; set; }
        WNDM_IBarModel BarModel { get; }

        event BarClickHandler Click;
        event PopupMenuCreateHandler PopupCreate;
        event BarMouseEnterHandler MouseEnter;
        event BarMouseLeaveHandler MouseLeave;
        event RightClickHandler RightClick;
        /// <summary>
        /// True when any contained UI element has unapplied model changes.
        /// </summary>
        bool HasDirty();

        /// <summary>
        /// Adds a named core property to the UI element with the given tool ID.
        /// </summary>
        void SetCorePropertyForUiElement(string toolId, string corePropert);
        void RemoveCorePropertyForUiElement(string toolId, string corePropert);

        void ShowFullSuperTooltip(bool bShowSuperTooltip);
    }
}
