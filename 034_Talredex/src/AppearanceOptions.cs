/*
 * Holds a set of public boolean switches with no behaviour of its own; every flag starts as false,
 * and callers read and set the fields directly.
 */
namespace Talredex
{
    public class AppearanceOptions
    {
        public bool bShowGroupFiltering;
        public bool bAssignToColumn;
        public bool bShowReadingGroups;
        public bool bShowAddToRGColumn;
        public bool bEnableRowMultiSelect;
        public bool bShowSelectionBox;
        public bool bShowGlobalUserListSelection;
        public bool bShowNotAssigned;
        public bool bShowLockStudyOption;
        public bool bEnableMultiVM;
        public bool bShowCreateRG;
        public bool bGrpoupBySECM;
    }
}
