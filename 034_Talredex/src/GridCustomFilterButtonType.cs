#pragma warning disable

using System.Windows;

namespace Talredex
{
    public enum GridCustomFilterButtonType
    {
        /// <summary>
        /// -1 resets the filter value to null, which is different from an empty value.
        /// </summary>
        None = -1,// Not "empty", special marker "reset to null value"
        WhiteArrow = 0,
        BlueArrow = 3,
        Ellipsis = 6
    }



}
