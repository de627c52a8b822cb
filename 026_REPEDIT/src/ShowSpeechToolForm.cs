/*
 * Delegate type taking a parent form handle as an int, returning nothing.
 */
namespace REPEDIT
{
    public delegate void ShowSpeechToolForm(int parentFormHandle);
}
