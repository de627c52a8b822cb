// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro: MetroTileItem), written from the callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>A tile: a checkable button showing its title, text and image in the tile's colours.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class MetroTileItem : ButtonItem
    {
        public MetroTileItem() : this("", "") { }
        public MetroTileItem(string sName) : this(sName, "") { }
        public MetroTileItem(string sName, string ItemText) : base(sName, ItemText) { ButtonStyle = eButtonStyle.ImageAndText; }

        public ElementStyle TileStyle { get; } = new ElementStyle();
        public string TitleText { get; set; }
        /// <summary>
        /// This stub ignores TitleTextFont and TitleTextAlignment and puts the title and text into
        /// one button label, whereas DotNetBar draws the title separately with them.
        /// </summary>
        public Font TitleTextFont { get; set; }
        public ContentAlignment TitleTextAlignment { get; set; }
        public ContentAlignment ImageTextAlignment { get; set; }

        protected override void UpdateView()
        {
            base.UpdateView();
            Button b = m_View as Button;
            if (b == null) return;
            if (!string.IsNullOrEmpty(TitleText)) b.Text = TitleText + Environment.NewLine + Text;
            if (!TileStyle.BackColor.IsEmpty) b.BackColor = TileStyle.BackColor;
            if (!TileStyle.TextColor.IsEmpty) b.ForeColor = TileStyle.TextColor;
            if (TileStyle.Font != null) b.Font = TileStyle.Font;
            b.TextAlign = ImageTextAlignment == 0 ? ContentAlignment.MiddleCenter : ImageTextAlignment;
        }
    }
}
