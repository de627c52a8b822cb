/*
 * Supplies design-time behavior for a DotNetBar ribbon: WND_MpRibbonControl attaches
 * MpRibbonControlDesigner and MpRibbonControlCodeDomSerializer. The designer swaps each newly
 * added tab for a WND_MpRibbonTabItem. Its small-button verb raises m_bSmallButtonCreation, which
 * the CreateButton override reads to choose WND_MpSmallButtonItem over a plain ButtonItem before
 * clearing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Talredex;
using DevComponents.DotNetBar;
using System.ComponentModel.Design.Serialization;
using DevComponents.DotNetBar.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace Talredex
{
	/// <summary>
	/// Summary description for MpRibbonControl.
	/// </summary>
	[Designer(typeof(MpRibbonControlDesigner))]
	[DesignerSerializer(typeof(MpRibbonControlCodeDomSerializer), typeof(CodeDomSerializer))]
	public class WND_MpRibbonControl : RibbonControl
	{
		public WND_MpRibbonControl()
		{
		}
		protected override void Dispose(bool disposing)
		{
			// Only on explicit disposal are the three image list properties cleared, so the base
			// dispose runs with no lists attached.
			if (disposing)
			{
				this.ImagesLarge = null;
				this.ImagesMedium = null;
				this.Images = null;
			}

			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Summary description for MpRibbonControl Designer.
	/// </summary>
	public class MpRibbonControlDesigner : RibbonControlDesigner
	{
		#region Members
		#endregion
		public override DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection vrbs = base.Verbs;
				// Both verbs go in at index 0, so the small-button verb, inserted second, appears
				// first, then the tab verb, then the base verbs.
				vrbs.Insert(0,new DesignerVerb("Create MP Ribbon Tab", new EventHandler(CreateMpRibbonTab)));
			vrbs.Insert(0,new DesignerVerb("Create MP Small Button", new EventHandler(CreateSmallButton)));
				return vrbs;
			}
		}

			protected bool m_bSmallButtonCreation = false;


		protected virtual void CreateMpRibbonTab(object sender, EventArgs e)
		{
			base.CreateRibbonTab(sender, e);
		}

		/// <summary>
		/// Takes the last strip item as the tab just added and reads its Panel through
		/// TypeDescriptor. It gives that panel to a new WND_MpRibbonTabItem whose Text is its
		/// host-assigned Name, then replaces the old tab inside one changing/changed pair.
		/// </summary>
		protected override void OnSubItemsChanged()
		{
			IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
			IComponentChangeService cs=(IComponentChangeService)this.GetService(typeof(IComponentChangeService));
			RibbonControl ribbon = this.Control as RibbonControl;
			GenericItemContainer container = ribbon.RibbonStrip.StripContainerItem;
			int c = container.SubItems.Count;
			// Get the panel and the ButtonItem of last tab
			RibbonTabItem tab = container.SubItems[c-1] as RibbonTabItem;
			RibbonPanel panel = TypeDescriptor.GetProperties(tab)["Panel"].GetValue(tab) as RibbonPanel;

			WND_MpRibbonTabItem newTab = host.CreateComponent(typeof(WND_MpRibbonTabItem)) as WND_MpRibbonTabItem;
			TypeDescriptor.GetProperties(newTab)["Text"].SetValue(newTab, newTab.Name);
			TypeDescriptor.GetProperties(newTab)["Panel"].SetValue(newTab, panel);

			cs.OnComponentChanging(container, TypeDescriptor.GetProperties(typeof(BaseItem))["SubItems"]);
			container.SubItems.Remove(tab);
			container.SubItems.Add(newTab);
			cs.OnComponentChanged(container, TypeDescriptor.GetProperties(typeof(BaseItem))["SubItems"], null, null);

			// If only one tab is added make it the active tab as well
			if(container.SubItems.Count==1)
			{
				TypeDescriptor.GetProperties(newTab)["Checked"].SetValue(newTab, true);
			}

			RecalcLayout();
		}
		#region Small Button Creatopm
		protected virtual void CreateSmallButton(object sender, EventArgs e)
		{
			// Marks the coming CreateButton(BaseItem) call as a small-button creation; that
			// override clears the flag.
			m_bSmallButtonCreation = true;
			base.CreateButton(sender, e);
		}
		#endregion
		#region Overrides
		protected override void CreateButton(BaseItem parent)
		{
			if (parent == null)
				return;

			// Get the current host
			IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
			if (host != null)
			{
				// Create a transaction from the host in case we fail
				DesignerTransaction dt = host.CreateTransaction("Adding new item");

				// Any exception cancels the transaction. Otherwise the finally block commits it,
				// including on the early return when CreateComponent gives null.
				try
				{
					m_CreatingItem = true;
					// Create a new button item
					ButtonItem button;
					if (m_bSmallButtonCreation)
					{
						button = host.CreateComponent(typeof(WND_MpSmallButtonItem)) as WND_MpSmallButtonItem;
					}
					else
					{
						button = host.CreateComponent(typeof(ButtonItem)) as ButtonItem;
					}
					m_bSmallButtonCreation = false;
					if (button == null)
						return;

					TypeDescriptor.GetProperties(button)["Text"].SetValue(button, button.Name);

					// Get the change service interface
					IComponentChangeService cs = GetService(typeof(IComponentChangeService)) as IComponentChangeService;

					// Start changing
					if (parent != GetItemContainer() && cs != null)
						cs.OnComponentChanging(parent, TypeDescriptor.GetProperties(typeof(BaseItem))["SubItems"]);

					// Unless the parent is the designer's own item container, this add sits
					// between change notifications so the designer records the SubItems edit.
					parent.SubItems.Add(button);
					RecalcLayout();

					// Change done
					if (parent != GetItemContainer() && cs != null)
						cs.OnComponentChanged(parent, TypeDescriptor.GetProperties(typeof(BaseItem))["SubItems"], null, null);

					// Call OnItemCreated
					OnitemCreated(button);
				}
				catch { dt.Cancel(); }
				finally
				{
					// If no cancel then commit
					if (!dt.Canceled) dt.Commit();
					m_CreatingItem = false;
				}
			}
		}
		#endregion


	}
}
