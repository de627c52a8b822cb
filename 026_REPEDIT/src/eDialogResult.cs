namespace REPEDIT
{
    /// <summary>
    /// The button a message box shown through UIHelper.MessageBox was closed with: its place among the buttons shown
    /// (the viewer's numbering; Cancel is 2 beside OK, 3 beside Yes and No).
    /// </summary>
    public enum eDialogResult
    {
        OK = 1,
        CANCEL = 2,
        YES = 1,
        NO = 2
    }
}
