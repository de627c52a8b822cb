// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Rendering: GlobalManager, BaseRenderer, Office2007Renderer),
// written from the callers. Item views call the global renderer after painting themselves.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar.Rendering
{
    /// <summary>Holds the renderer that items paint through.</summary>
    public static class GlobalManager
    {
        public static BaseRenderer Renderer { get; set; }
    }

    /// <summary>Paints items; the stand-in's items paint themselves, then let the renderer add to it.</summary>
    public class BaseRenderer
    {
        public virtual void DrawButtonItem(ButtonItemRendererEventArgs e) { }
        public virtual void DrawSystemCaptionItem(SystemCaptionItemRendererEventArgs e) { }
    }

    public class Office2007Renderer : BaseRenderer
    {
    }
}
