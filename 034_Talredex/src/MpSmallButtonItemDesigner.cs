/*
 * Designer for small MP button items. In design mode it switches a ButtonItem's image list size
 * selection to Default, and it puts four verbs at the head of the verb list, each creating one MP
 * item type through the base CreateNewItem.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Design;
using System.Windows.Forms.Design;
namespace Talredex
{
	/// <summary>
	/// Summary description for MpSmallButtonItemDesigner.
	/// </summary>
	public class MpSmallButtonItemDesigner : BaseItemDesigner
	{
		#region Constructor
		public MpSmallButtonItemDesigner()
		{
		}
		#endregion

		#region Initialization
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			base.Initialize (component);
			
			// Outside design mode the component keeps the image list size selection it already
			// had.
			if (!component.Site.DesignMode)
				return; 

			ButtonItem mpButtonItem = component as ButtonItem;
			if (mpButtonItem != null)
				mpButtonItem.ImageListSizeSelection=eButtonImageListSelection.Default;
		}
		#endregion

			public override DesignerVerbCollection Verbs
			{
				get
				{
					DesignerVerbCollection verbs = base.Verbs;
					// Indices 0 to 3 keep the order Large, Medium, Small, Label ahead of every
					// base verb.
					verbs.Insert(0,new DesignerVerb("Add MP Large Button", new EventHandler(CreateLargeButton)));
					verbs.Insert(1,new DesignerVerb("Add MP Medium Button", new EventHandler(CreateMediumButton)));
					verbs.Insert(2,new DesignerVerb("Add MP Small Button", new EventHandler(CreateSmallButton)));
					verbs.Insert(3,new DesignerVerb("Add MP Label", new EventHandler(CreateMpLabelItem)));
					return verbs;
				}
			}
			protected virtual void CreateLargeButton(object sender, EventArgs e)
			{
				CreateNewItem(typeof(WND_MpLargeButtonItem));
			}

			protected virtual void CreateMediumButton(object sender, EventArgs e)
			{
				CreateNewItem(typeof(WND_MpMediumButtonItem));
			}

			protected virtual void CreateSmallButton(object sender, EventArgs e)
			{
				CreateNewItem(typeof(WND_MpSmallButtonItem));
			}

			protected virtual void CreateMpLabelItem(object sender, EventArgs e)
			{
				CreateNewItem(typeof(WND_MpLabelItem));
			}
	}
}
