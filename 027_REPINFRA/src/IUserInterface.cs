namespace REPINFRA
{
    /// <summary>
    /// Shows a message box built from title and message tags and returns the button the user chose.
    /// </summary>
    public interface IUserInterface
    {
        ButtonOptions InvokeMessageBox(UserInterfaceTitleTag Title, int iMsgid, UserInterfaceMessageTag MessageTag, string[] sUntranslatedMessages, ButtonOptions ButtonOptions, SeverityLevelType SeverityLevel);
    }
}
