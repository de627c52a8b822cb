/*
 * Window-control request naming a window by VSM ID, application and role. An optional
 * WindowPosition gives top, left, width and height as integers.
 */
using Newtonsoft.Json;
using System;

namespace PACS.SessionManager.Common.DataArgs
{
    public class WindowPosition
    {
        [JsonProperty("top")]
        public int Top { get; set; }

        [JsonProperty("left")]
        public int Left { get; set; }

        [JsonProperty("width")]
        public int Width { get; set; }

        [JsonProperty("height")]
        public int Height { get; set; }
    }

    /// <summary>
    /// Base for window requests; FocusDataArgs derives from it and overrides Type.
    /// </summary>
    public class WMDataArgs : BaseDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.WindowControl; }

        [JsonProperty("position")]
        public WindowPosition Position { get; set; }

        [JsonProperty("vsmID")]
        public string VSMID { get; set; }

        [JsonProperty("application")]
        public string Application { get; set; }

        [JsonProperty("role")]
        public string Role { get; set; }

        public WMDataArgs() { }
        
        /// <summary>
        /// Position is copied by reference, so the copy and the source share one WindowPosition
        /// object.
        /// </summary>
        public WMDataArgs(WMDataArgs other) : base(other)
        {
            Position = other.Position;
            VSMID = other.VSMID;
            Application = other.Application;
            Role = other.Role;
        }

        /// <summary>
        /// These overloads do not chain to the base copy constructor, so TransitionID starts empty
        /// and AdditionalData null.
        /// </summary>
        public WMDataArgs(string vsmID) { VSMID = vsmID; }

        public WMDataArgs(string vsmID, string application, string role, WindowPosition pos = null)
        {
            VSMID = vsmID;
            Application = application;
            Role = role;
            Position = pos;
        }
    }
}
