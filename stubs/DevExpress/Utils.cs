// Stand-in for DevExpress.Utils (appearance, formatting, tooltips, image collections), written from the callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, Wrap, NoWrap }
	public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum GroupElementLocation { Default, BeforeText, AfterText }

	/// <summary>Format string and type applied to a value's display text.</summary>
	public class FormatInfo
	{
		public string FormatString { get; set; } = "";
		public FormatType FormatType { get; set; }
		public IFormatProvider Format { get; set; }

		public virtual string GetDisplayText(object val)
		{
			if (val == null || val is DBNull) return "";
			if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && val is IFormattable)
			{
				string fs = FormatString;
				return fs.Contains("{0") ? string.Format(fs, val) : ((IFormattable)val).ToString(fs, null);
			}
			return val.ToString();
		}
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
		public WordWrap WordWrap { get; set; }
		public Trimming Trimming { get; set; }
	}

	public class AppearanceOptions
	{
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseTextOptions { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseImage { get; set; }
	}

	/// <summary>Colours and font of one painted element.</summary>
	public class AppearanceObject
	{
		Font font;
		public AppearanceObject() { }
		/// <summary>
		/// The parent argument is ignored in this stub, so nothing is inherited from it. In
		/// DevExpress, values left unset come from the parent appearance.
		/// </summary>
		public AppearanceObject(AppearanceObject main, AppearanceObject parent) { if (main != null) Assign(main); }
		public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; Options.UseFont = value != null; } }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
		public Color BorderColor { get; set; }
		public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
		public Image Image { get; set; }
		public TextOptions TextOptions { get; } = new TextOptions();
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public bool IsFontSet { get { return font != null; } }
		public Font GetFont() { return Font; }
		/// <summary>
		/// Copies only the font, the colours, the image and the horizontal and vertical alignment.
		/// DevExpress's Assign also copies the Options flags, the rest of TextOptions and the
		/// gradient mode.
		/// </summary>
		public virtual void Assign(AppearanceObject source)
		{
			if (source == null) return;
			font = source.font; ForeColor = source.ForeColor; BackColor = source.BackColor; BackColor2 = source.BackColor2;
			BorderColor = source.BorderColor; Image = source.Image;
			TextOptions.HAlignment = source.TextOptions.HAlignment; TextOptions.VAlignment = source.TextOptions.VAlignment;
		}
		/// <summary>
		/// Leaves BorderColor, Image, TextOptions and Options unchanged. DevExpress's Reset
		/// restores every setting to its default.
		/// </summary>
		public void Reset() { font = null; ForeColor = Color.Empty; BackColor = Color.Empty; BackColor2 = Color.Empty; }
		public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
		{
			using (var b = new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor))
				cache.Graphics.DrawString(text, Font, b, bounds);
		}
		public void FillRectangle(GraphicsCache cache, Rectangle bounds)
		{
			using (var b = new SolidBrush(BackColor.IsEmpty ? SystemColors.Window : BackColor))
				cache.Graphics.FillRectangle(b, bounds);
		}
	}

	public class SerializableAppearanceObject : AppearanceObject { }

	/// <summary>Graphics wrapper handed to custom-draw handlers.</summary>
	public class GraphicsCache : IDisposable
	{
		public GraphicsCache(Graphics g) { Graphics = g; }
		public Graphics Graphics { get; private set; }
		/// <summary>
		/// Frees nothing in this stub. DevExpress's GraphicsCache frees the pens and brushes it has
		/// cached.
		/// </summary>
		public void Dispose() { }
	}

	/// <summary>Holds tooltip settings for a control; shows through a Windows Forms ToolTip.</summary>
	public class ToolTipController : Component
	{
		readonly ToolTip tip = new ToolTip();
		public ToolTipController() { }
		public ToolTipController(IContainer container) : this() { container?.Add(this); }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
		public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
		public int ReshowDelay { get { return tip.ReshowDelay; } set { tip.ReshowDelay = value; } }
		/// <summary>
		/// Only stored. The stub shows plain Windows Forms tooltips, so the rounded shape and the
		/// Appearance are never applied.
		/// </summary>
		public bool Rounded { get; set; }
		public bool Active { get { return tip.Active; } set { tip.Active = value; } }
		public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
		internal ToolTipControlInfo QueryInfo(Control control, Point p)
		{
			if (GetActiveObjectInfo == null) return null;
			var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, p);
			GetActiveObjectInfo(this, e);
			return e.Info;
		}
		internal void Show(Control control, string text) { tip.SetToolTip(control, text); }
		protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
	}

	public class ToolTipControlInfo
	{
		public ToolTipControlInfo() { }
		public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
		public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
		public object Object { get; set; }
		public string Text { get; set; }
		public string Title { get; set; }
	}

	public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
	{
		public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point controlMousePosition)
		{
			SelectedControl = control; SelectedObject = selectedObject; Info = info; ControlMousePosition = controlMousePosition;
		}
		public Control SelectedControl { get; private set; }
		public object SelectedObject { get; set; }
		public ToolTipControlInfo Info { get; set; }
		public Point ControlMousePosition { get; private set; }
	}

	public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

	/// <summary>A list of images, as a component, like an ImageList without the fixed size.</summary>
	public class ImageCollection : Component, ISupportInitialize
	{
		public ImageCollection() { }
		public ImageCollection(IContainer container) : this() { container?.Add(this); }
		public ImageList.ImageCollection Images { get { return list.Images; } }
		readonly ImageList list = new ImageList();
		public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }
		public Color TransparentColor { get { return list.TransparentColor; } set { list.TransparentColor = value; } }
		public ImageCollectionStreamer ImageStream { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	[Serializable]
	public class ImageCollectionStreamer { }
}

namespace DevExpress.Utils.Drawing
{
	[Flags]
	public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

	/// <summary>Bounds and state of one painted element.</summary>
	public class ObjectInfoArgs
	{
		public Rectangle Bounds { get; set; }
		public ObjectState State { get; set; }
		public DevExpress.Utils.GraphicsCache Cache { get; set; }
		public Graphics Graphics { get { return Cache?.Graphics; } }
	}

	public class ObjectPainter
	{
		public virtual void DrawObject(ObjectInfoArgs e) { }
		public static void DrawObject(DevExpress.Utils.GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs info)
		{
			if (painter == null || info == null) return;
			var old = info.Cache; info.Cache = cache;
			try { painter.DrawObject(info); } finally { info.Cache = old; }
		}
		public virtual Rectangle CalcObjectBounds(ObjectInfoArgs e) { return e.Bounds; }
	}

	public class SortedShapeObjectPainter : ObjectPainter { }

	/// <summary>One inner element (sort glyph, filter button) of a painted element.</summary>
	public class DrawElementInfo
	{
		public DrawElementInfo(ObjectPainter painter, ObjectInfoArgs info) { ElementPainter = painter; ElementInfo = info; Visible = true; }
		public ObjectPainter ElementPainter { get; set; }
		public ObjectInfoArgs ElementInfo { get; set; }
		public bool Visible { get; set; }
	}

	public class DrawElementInfoCollection : CollectionBase
	{
		public DrawElementInfo this[int index] { get { return (DrawElementInfo)List[index]; } }
		public int Add(DrawElementInfo info) { return List.Add(info); }
	}
}
