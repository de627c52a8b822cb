namespace REPEDIT
{
    /// <summary>
    /// Why the PKI token dialog is being shown, so the dialog can act differently after a failed
    /// empty-password sign.
    /// </summary>
    public enum enDigitalSignatureDialogShowDialogMode
    {
        Normal,  // Regular showing of PKI Token dialog in the end of all other processes
        WrongPassword,  // Pki Token dialog is shown because the user failed sign with empty password
    }
}
