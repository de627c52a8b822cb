// Stand-in for DevExpress.XtraBars.Docking (DockManager, DockPanel and its control container) and the bar-and-docking
// controller of DevExpress.XtraBars, written from the callers. A dock panel is a docked Windows Forms panel that shows
// its control; panels docked as tabs share their host's place, which shows a tab for each at its foot, and the shown
// (or the clicked tab's) one comes to the front.
// Also DevExpress.UserSkins, and the DevExpress namespaces that callers import without using a type of them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public class DefaultBarAndDockingController : Component
	{
		public DefaultBarAndDockingController() { }
		public DefaultBarAndDockingController(IContainer container) : this() { container?.Add(this); }
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
		public BarAndDockingController Controller { get; } = new BarAndDockingController();
	}

	public class BarAndDockingController : Component, ISupportInitialize
	{
		public string PaintStyleName { get; set; } = "Default";
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraBars.Docking
{
	public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
	public enum DockVisibility { Visible, Hidden, AutoHide }

	public class DockPanelOptions
	{
		public bool ShowCloseButton { get; set; } = true;
	}

	/// <summary>The panel inside a dock panel that holds the docked control. It has the skin's panel colour, as
	/// DevExpress's does, so the docked control doesn't take the form's back colour. It has no size until its
	/// dock panel is laid out (DockPanel.OnVisibleChanged).</summary>
	public class ControlContainer : Panel
	{
		public ControlContainer() { Size = Size.Empty; BackColor = SystemColors.Control; }
	}

	/// <summary>A docked panel with a caption, showing its control.</summary>
	public class DockPanel : Panel
	{
		readonly Label caption;
		DockingStyle dock;
		DockVisibility visibility = DockVisibility.Visible;
		internal DockManager Manager;
		internal readonly List<DockPanel> TabPanels = new List<DockPanel>();
		ToolStrip tabs;

		public DockPanel()
		{
			ControlContainer = new ControlContainer();
			caption = new Label { Dock = DockStyle.Top, Height = 18, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText, TextAlign = ContentAlignment.MiddleLeft };
			Controls.Add(ControlContainer);
			Controls.Add(caption);
		}

		public ControlContainer ControlContainer { get; private set; }
		public Guid ID { get; set; } = Guid.NewGuid();
		public string TabText { get; set; } = "";
		public bool Tabbed { get; set; }
		public DockPanelOptions Options { get; } = new DockPanelOptions();
		public DockPanel ParentPanel { get; internal set; }
		public DockPanel RootPanel { get { var p = this; while (p.ParentPanel != null) p = p.ParentPanel; return p; } }
		public Size FloatSize { get; set; } = new Size(200, 200);

		public override string Text { get { return base.Text; } set { base.Text = value; caption.Text = value; } }

		public new DockingStyle Dock
		{
			get { return ParentPanel != null ? ParentPanel.Dock : dock; }
			set
			{
				dock = value;
				switch (value)
				{
					case DockingStyle.Top: base.Dock = DockStyle.Top; break;
					case DockingStyle.Bottom: base.Dock = DockStyle.Bottom; break;
					case DockingStyle.Left: base.Dock = DockStyle.Left; break;
					case DockingStyle.Right: base.Dock = DockStyle.Right; break;
					case DockingStyle.Fill: base.Dock = DockStyle.Fill; break;
					default: base.Dock = DockStyle.None; break;
				}
			}
		}

		public DockVisibility Visibility
		{
			get { return visibility; }
			set
			{
				visibility = value;
				Visible = value != DockVisibility.Hidden;
				if (Visible) { BringToFront(); if (ParentPanel != null && !ParentPanel.Visible) ParentPanel.Visibility = DockVisibility.Visible; }
			}
		}

		/// <summary>The dock manager lays a panel out once it shows with its form: the docked controls, told of the
		/// showing first, get their size then.</summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && ControlContainer.Dock != DockStyle.Fill) ControlContainer.Dock = DockStyle.Fill;
		}

		public new void Show() { Visibility = DockVisibility.Visible; }
		public new void Hide() { Visibility = DockVisibility.Hidden; }
		public void HideImmediately() { Hide(); }
		public void Close() { Hide(); }

		/// <summary>Puts this panel into <paramref name="target"/>'s place as one of its tabs.</summary>
		public void DockAsTab(DockPanel target)
		{
			if (target == null || target == this) return;
			DockPanel host = target.RootPanel;
			if (Parent != null) Parent.Controls.Remove(this);
			ParentPanel = host;
			host.TabPanels.Add(this);
			base.Dock = DockStyle.Fill;
			host.ControlContainer.Controls.Add(this);
			host.AddTab(this);
			BringToFront();
			Manager?.RaiseEndDocking(this);
		}

		/// <summary>A tab for a panel docked as a tab here; the first tab, this panel's own, sends them all back.</summary>
		void AddTab(DockPanel panel)
		{
			if (tabs == null)
			{
				tabs = new ToolStrip { Dock = System.Windows.Forms.DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };
				Controls.Add(tabs);
				tabs.Items.Add(TabText, null, (s, e) => { foreach (DockPanel p in TabPanels) p.SendToBack(); });
			}
			tabs.Items.Add(panel.TabText, null, (s, e) => panel.Show());
		}

	}

	public class DockPanelCollection : ReadOnlyCollectionBase
	{
		internal void Add(DockPanel p) { InnerList.Add(p); }
		internal void Remove(DockPanel p) { InnerList.Remove(p); }
		public DockPanel this[int index] { get { return (DockPanel)InnerList[index]; } }
		public DockPanel this[string name] { get { foreach (DockPanel p in InnerList) if (p.Name == name) return p; return null; } }
	}

	/// <summary>Makes dock panels in its form and keeps the list of them.</summary>
	public class DockManager : Component, ISupportInitialize
	{
		Control form;
		public DockManager() { }
		public DockManager(IContainer container) : this() { container?.Add(this); }

		public Control Form
		{
			get { return form; }
			set
			{
				form = value;
				if (form != null) foreach (DockPanel p in Panels) if (p.ParentPanel == null && p.Parent != form) form.Controls.Add(p);
			}
		}
		public DockPanelCollection Panels { get; } = new DockPanelCollection();
		public DockPanelCollection RootPanels
		{
			get { var c = new DockPanelCollection(); foreach (DockPanel p in Panels) if (p.ParentPanel == null) c.Add(p); return c; }
		}
		public StringCollection TopZIndexControls { get; } = new StringCollection();
		public int DockModeVS2005FadeSpeed { get; set; }
		public DevExpress.XtraBars.DefaultBarAndDockingController Controller { get; set; }
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

		public DockPanel AddPanel(DockingStyle dock)
		{
			var p = new DockPanel { Manager = this };
			p.Dock = dock;
			Panels.Add(p);
			if (form != null) { form.Controls.Add(p); if (dock == DockingStyle.Float) { p.Location = Point.Empty; p.Size = p.FloatSize; } p.BringToFront(); }
			return p;
		}

		public void RemovePanel(DockPanel panel) { Panels.Remove(panel); if (panel.Parent != null) panel.Parent.Controls.Remove(panel); }

		public void ForceInitialize() { }
		public void BeginInit() { }
		public void EndInit() { }
		int updateCount;
		public void BeginUpdate() { updateCount++; if (form != null) form.SuspendLayout(); }
		public void EndUpdate() { if (updateCount > 0) { updateCount--; if (form != null) form.ResumeLayout(); } }

		/// <summary>Writes each panel's id, dock side, size and visibility.</summary>
		public void SaveLayoutToStream(Stream stream)
		{
			var w = new StreamWriter(stream);
			foreach (DockPanel p in Panels) w.WriteLine(string.Join("|", new[] { p.ID.ToString(), ((int)p.Dock).ToString(), p.Width.ToString(), p.Height.ToString(), ((int)p.Visibility).ToString() }));
			w.Flush();
		}

		public void RestoreLayoutFromStream(Stream stream)
		{
			var r = new StreamReader(stream);
			string line;
			while ((line = r.ReadLine()) != null)
			{
				string[] f = line.Split('|');
				if (f.Length < 5) continue;
				foreach (DockPanel p in Panels)
				{
					if (p.ID.ToString() != f[0]) continue;
					if (p.ParentPanel == null) p.Dock = (DockingStyle)int.Parse(f[1]);
					p.Width = int.Parse(f[2]); p.Height = int.Parse(f[3]);
					p.Visibility = (DockVisibility)int.Parse(f[4]);
				}
			}
		}


		internal void RaiseEndDocking(DockPanel panel) { EndDocking?.Invoke(this, new EndDockingEventArgs(panel, panel.Dock == DockingStyle.Float)); }

		public event EndDockingEventHandler EndDocking;
	}

	public class DockPanelEventArgs : EventArgs
	{
		public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
		public DockPanel Panel { get; private set; }
	}

	public class EndDockingEventArgs : DockPanelEventArgs
	{
		public EndDockingEventArgs(DockPanel panel, bool isFloat) : base(panel) { Float = isFloat; }
		public bool Float { get; private set; }
		public bool Canceled { get; set; }
	}
	public delegate void EndDockingEventHandler(object sender, EndDockingEventArgs e);

}

// Namespaces the callers import without using a type of them (see the report: these usings can go).
namespace DevExpress.XtraTabbedMdi { internal static class NamespaceMarker { } }
namespace DevExpress.XtraVerticalGrid { internal static class NamespaceMarker { } }
namespace DevExpress.XtraVerticalGrid.Rows { internal static class NamespaceMarker { } }
namespace DevExpress.XtraPrinting { internal static class NamespaceMarker { } }

namespace DevExpress.UserSkins
{
	/// <summary>The Office skins (the stand-in paints with Windows Forms; registering changes nothing).</summary>
	public static class OfficeSkins { public static void Register() { } }
}

namespace DevExpress.XtraGrid.Repository { internal static class NamespaceMarker { } }
