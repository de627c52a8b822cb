namespace REPEDIT
{
    /// <summary>
    /// The button a message box shown through UIHelper.MessageBox was closed with (the viewer's numbering).
    /// </summary>
    public enum eDialogResult
    {
        OK = 1,
        CANCEL = 2,
        YES = 6,
        NO = 7
    }
}
