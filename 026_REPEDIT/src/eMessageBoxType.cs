namespace REPEDIT
{
    /// <summary>
    /// Buttons of a message box shown through UIHelper.MessageBox (the viewer's numbering).
    /// </summary>
    public enum eMessageBoxType
    {
        OK = 0,
        OKCANCEL = 1,
        YESNOCANCEL = 3,
        YESNO = 4
    }
}
