/*
 * Window-control request to focus an application window, adding whether a hidden window should be
 * shown. Every constructor forwards to the matching WMDataArgs one.
 */
using Newtonsoft.Json;
using System;

namespace PACS.SessionManager.Common.DataArgs
{
    public class FocusDataArgs : WMDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.Focus; }

        [JsonProperty("showIfHidden")]
        public bool ShowIfHidden { get; set; }

        public FocusDataArgs() { }
        public FocusDataArgs(string vsmID) : base(vsmID) { }
        public FocusDataArgs(string vsmID, string application, string role, WindowPosition pos = null)
        : base(vsmID , application ,role ,pos ) { }
        public FocusDataArgs(WMDataArgs args) : base(args) { }
    }
}
