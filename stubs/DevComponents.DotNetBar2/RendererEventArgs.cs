// Stand-in for DevComponents DotNetBar (ButtonItemRendererEventArgs, SystemCaptionItemRendererEventArgs, SystemCaptionItem),
// written from the callers.
using System;
using System.Drawing;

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
