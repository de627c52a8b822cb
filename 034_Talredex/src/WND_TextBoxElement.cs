/*
 * Keeps a DotNetBar text box and a text box model in step. Typing raises InputTextChanged, whose
 * handler URL-encodes the control text into the model, and InternalSync decodes the model text
 * back into the control.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using WNDM;

namespace Talredex
{
   public class WND_TextBoxElement : WND_BaseItemElement, WNDM_IButtonElement, WNDM_IBarElement
   {
      public WND_TextBoxElement(string toolID, TextBoxItem textBoxItem)
         : base(toolID, textBoxItem)
      {
         // Subscribing in the constructor means every edit, from the first one, is copied to the
         // model.
         textBoxItem.InputTextChanged += new TextBoxItem.TextChangedEventHandler(TextBoxItemTextChangedEventHandler);
      }

      #region Sync
      internal virtual void TextBoxItemTextChangedEventHandler(object sender)
      {
         String textToModel = null;
         TextBoxItem textBoxItem = sender as TextBoxItem;
         if(textBoxItem != null)
         {
            // A sender that is not a TextBoxItem, or a model of another type, is ignored.
            WNDM_TextBoxModel textBoxModel = ToolModel as WNDM_TextBoxModel;
            if(textBoxModel != null)
            {
               textToModel = textBoxItem.ControlText;

               // UrlEncode turns "a b" into "a+b", and the UrlDecode in InternalSync turns it back
               // into "a b".
               string uEncodedToClient = System.Web.HttpUtility.UrlEncode(textToModel);
               textBoxModel.InputTextWithoutFireEvent = uEncodedToClient;
            }
         }
      }
      #endregion // Sync

      #region General
      protected override void set_default_visibility()
      {
         barItem.Enabled = true;
         barItem.Visible = true;
      }

      #endregion // General

      protected override void InternalSync ()
      {
         base.InternalSync ();

         WNDM_TextBoxModel textModel = ToolModel as WNDM_TextBoxModel;
         // The model text is URL-decoded and copied back. A null text leaves the box
         // unchanged.
         if ( textModel != null && textModel.InputText != null )
            textBoxItem.ControlText = System.Web.HttpUtility.UrlDecode(textModel.InputText);
      }

      internal TextBoxItem textBoxItem
      {
         // The cast throws if barItem is not a TextBoxItem.
         get { return (TextBoxItem)barItem; }
      }
   }
}
