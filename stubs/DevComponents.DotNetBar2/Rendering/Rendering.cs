// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Rendering: GlobalManager, BaseRenderer, Office2007Renderer
// and their event arguments), written from the callers. Item views call the global renderer after painting themselves.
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

namespace DevComponents.DotNetBar
{
    public class ButtonItemRendererEventArgs : EventArgs
    {
        public ButtonItemRendererEventArgs(Graphics g, ButtonItem item) { Graphics = g; ButtonItem = item; }
        public Graphics Graphics { get; private set; }
        public ButtonItem ButtonItem { get; private set; }
    }

    public class SystemCaptionItemRendererEventArgs : EventArgs
    {
        public SystemCaptionItemRendererEventArgs(Graphics g, SystemCaptionItem item) { Graphics = g; SystemCaptionItem = item; }
        public Graphics Graphics { get; private set; }
        public SystemCaptionItem SystemCaptionItem { get; private set; }
    }

    /// <summary>The minimize, restore/maximize and close buttons of a form caption.</summary>
    public class SystemCaptionItem : BaseItem
    {
        public bool RestoreMaximizeVisible { get; set; } = true;
        public bool CloseVisible { get; set; } = true;
    }
}
