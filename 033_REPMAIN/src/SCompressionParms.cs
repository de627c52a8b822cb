/*
 * Holds compression settings in a layout that the interop marshaller can pass to native code as a
 * flat structure. The constructor sets the four lossy values and gives every other field false,
 * zero or a zeroed array.
 */
using System.Runtime.InteropServices;

namespace REPMAIN
{
    /// <summary>
    /// Sequential layout keeps the fields in declaration order, so this order must match the native
    /// structure field for field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class SCompressionParms
    {
        public int _ChromLossy;
        public int _LumLossy;
        public int _RateLossy2000;
        public int _LossyQuality;
        /// <summary>
        /// U1 marshals each bool as a single byte instead of the default 4-byte Win32 BOOL.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool _UseLossless;
        /// <summary>
        /// Marshalled inline as exactly five floats, not as a pointer to an array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public float[] _ComponentRatios;
        [MarshalAs(UnmanagedType.U1)]
        public bool _ShowBrowseForInputFilePrompt;
        [MarshalAs(UnmanagedType.U1)]
        public bool _ShowProcessDialog;
        public int _FileCount;
        [MarshalAs(UnmanagedType.U1)]
        public bool _ShowCommandLine;
        [MarshalAs(UnmanagedType.U1)]
        public bool _Overwrite;

        public SCompressionParms(int _ChromLossy, int _LumLossy, int _RateLossy2000, int _LossyQuality)
        {
            this._ChromLossy = _ChromLossy;
            this._LumLossy = _LumLossy;
            this._RateLossy2000 = _RateLossy2000;
            this._LossyQuality = _LossyQuality;
            _UseLossless = false;
            _ShowBrowseForInputFilePrompt = false;
            _ShowProcessDialog = false;
            _FileCount = 0;
            _ShowCommandLine = false;
            _Overwrite = false;
            // Allocated with length 5 to match SizeConst; every element starts at 0f.
            _ComponentRatios = new float[5];
            for (int i = 0; i < 5; i++)
            {
                _ComponentRatios[i] = 0f;
            }
        }
    }
}
