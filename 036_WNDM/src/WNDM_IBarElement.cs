namespace WNDM
{
    /// <summary>
    /// Implements the common section of WNDM_DefaultUiElements and WNDM_BarItems
    /// </summary>
    public interface WNDM_IBarElement
    {
        /// <summary>
        /// True while the connected model holds changes not yet pushed to the UI.
        /// </summary>
        bool IsDirty { get; }
        event DirtyStateHandler DirtyChanged;
        string  ToolID { get; }
        WNDM_ElementModel ToolModel { get; }
        /// <summary>
        /// Binds the element to another model, replacing the current one.
        /// </summary>
        void Connect(WNDM_ElementModel newModel);
        void SyncUI();
    }
}
