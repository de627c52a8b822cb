/*
 * Lists threshold unit kinds; implicit values run from 0 to 6.
 */
using UPLib;
using AWINLib;

namespace Talredex
{
    public enum ThresholdUnits
    {
        THRESHOLD_PERCENTAGE = 0, 
        BW, 
        LBM, 
        BSA, 
        PIXELS,
        PERCENTAGE_OF_MAX_RANGE,
        UNITS_COUNT,
        /// <summary>
        /// UNKNOWN sits at 10, outside the counted range.
        /// </summary>
        UNKNOWN = 10
    }
}
