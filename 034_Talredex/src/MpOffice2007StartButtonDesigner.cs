/*
 * Designer for a start button: when the button is sited in design mode it is switched to large
 * images. Four extra verbs are put at the head of its verb list, and each one creates a single MP
 * item type through the base designer's CreateNewItem.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Design;
using UPLib;
using UILib;
using LNGM;


namespace Talredex
{
	public class MpOffice2007StartButtonDesigner : BaseItemDesigner
	{
		public override void Initialize(IComponent component)
		{
			base.Initialize (component);

			// Outside design mode the image size is left as it was.
			if (!component.Site.DesignMode) 
			{ 
				return; 
			}

			ButtonItem bi = component as ButtonItem;
         if (bi != null)
         {
            bi.ImageListSizeSelection = eButtonImageListSelection.Large;
         }
		}

      public override DesignerVerbCollection Verbs
      {
         get
         {
            // The four verbs are inserted at positions 0 to 3, so they appear ahead of the verbs
            // from the base designer.
            DesignerVerbCollection verbs = base.Verbs;
            verbs.Insert(0, new DesignerVerb("Add MP Large Button", new EventHandler(CreateLargeButton)));
            verbs.Insert(1, new DesignerVerb("Add MP Medium Button", new EventHandler(CreateMediumButton)));
            verbs.Insert(2, new DesignerVerb("Add MP Small Button", new EventHandler(CreateSmallButton)));
            verbs.Insert(3, new DesignerVerb("Add MP Label", new EventHandler(CreateMpLabelItem)));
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

      protected virtual void CreateMpLabelItem(Object sender, EventArgs e)
      {
         CreateNewItem(typeof(WND_MpLabelItem));
      }
   } 
}
