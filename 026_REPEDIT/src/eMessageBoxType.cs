namespace REPEDIT
{
    /// <summary>
    /// Buttons of a message box shown through UIHelper.MessageBox (the viewer's button bits, as REPINFRA.ButtonOptions).
    /// </summary>
    public enum eMessageBoxType
    {
        OK = 0x1,
        OKCANCEL = 0x3,
        YESNOCANCEL = 0x32,
        YESNO = 0x30
    }
}
