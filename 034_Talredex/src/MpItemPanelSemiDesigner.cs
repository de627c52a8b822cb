/*
 * Provides design-time behaviour for the semi panel by reusing the item panel designer and
 * changing only which large button type is created and the title shown for adding one. Button
 * creation runs inside a designer transaction, so the addition is grouped as one step and is
 * cancelled if anything throws.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Reflection;
using UPLib;
using AWINLib;
using UILib;
using LNGM;

namespace Talredex
{
   public class MpItemPanelSemiDesigner : MpItemPanelDesigner
   {
      // Add New Large Button After Resolution change the Panel need to be
      // Semi Large
      protected override void CreateMpButton(DevComponents.DotNetBar.BaseItem parent, DevComponents.DotNetBar.eButtonImageListSelection buttonSize)
      {
         // A null parent means there is nowhere to add the item, so nothing is created and no
         // transaction is opened.
         if (parent == null)
         {
            return;
         }
         IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
         if (host != null)
         {
            DesignerTransaction transaction = host.CreateTransaction("Adding new item");
            try
            {
               // The flag stays set while the component is created and added; returning early when
               // comp is null still runs the finally block, which commits the transaction and
               // clears the flag.
               m_CreatingItem = true;
               DevComponents.DotNetBar.ButtonItem comp = null;
               // Large maps to the semi-large button type; any size other than the three handled
               // leaves comp null and ends the method.
               if (buttonSize == DevComponents.DotNetBar.eButtonImageListSelection.Large)
               {
                  comp = host.CreateComponent(typeof(WND_MpSemiLargeButtonItem)) as WND_MpSemiLargeButtonItem;
               }
               else if (buttonSize == DevComponents.DotNetBar.eButtonImageListSelection.Medium)
               {
                  comp = host.CreateComponent(typeof(WND_MpMediumButtonItem)) as WND_MpMediumButtonItem;
               }
               else if (buttonSize == DevComponents.DotNetBar.eButtonImageListSelection.Default)
               {
                  comp = host.CreateComponent(typeof(WND_MpSmallButtonItem)) as WND_MpSmallButtonItem;
               }
               if (comp == null)
               {
                  return;
               }

               PropertyDescriptorCollection props = TypeDescriptor.GetProperties(comp);

               // The new button's Text starts out as its generated component name.
               props["Text"].SetValue(comp, comp.Name);
               IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
               // Change notifications are raised around the SubItems edit for any parent other
               // than the item container, so the designer is told that parent's SubItems changed.
               if (parent != GetItemContainer() && changeService != null)
               {
                  changeService.OnComponentChanging(parent, TypeDescriptor.GetProperties(typeof(DevComponents.DotNetBar.BaseItem))["SubItems"]);
               }
               parent.SubItems.Add(comp);
               RecalcLayout();
               if (parent != GetItemContainer() && changeService != null)
               {
                  changeService.OnComponentChanged(parent, TypeDescriptor.GetProperties(typeof(DevComponents.DotNetBar.BaseItem))["SubItems"], null, null);
               }
               OnitemCreated(comp);
            }
            catch
            {
               // Any exception cancels the transaction and is swallowed; the finally block then
               // skips Commit because Canceled is true.
               transaction.Cancel();
            }
            finally
            {
               if (!transaction.Canceled)
               {
                  transaction.Commit();
               }
               m_CreatingItem = false;
            }
         }
      }

      public override string GetLargeButtonCreationTitle()
      {
         string name = "Add MP Semi Large Button";
         return name;
      }
   }
}
