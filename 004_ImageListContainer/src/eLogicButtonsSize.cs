/*
 * Lists the five logical button sizes that containers turn into pixel sizes.
 */
using System.Windows.Forms;

namespace ImageListContainer
{
    public enum eLogicButtonsSize
    {
        LARGE = 1,
        MEDIUM = 16,
        SMALL = 256,
        HORIZONTAL = 257,
        SEMILARGE = 272
    }
}
