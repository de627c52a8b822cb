/*
 * Produces designer code for the semi panel the same way as the item panel serializer: the base
 * type's serializer does the real work, and the returned statements are then edited. Here the
 * component name is taken from the Name assignment inside the generated statements rather than
 * from the property descriptor. Two comments are put at the top and three image-list assignments
 * are inserted at fixed positions, with the large list coming from the semi-large getter. No
 * AccessibleName statement is added.
 */
using System.ComponentModel;
using System.CodeDom;
using System.Reflection;
using System.ComponentModel.Design.Serialization;

namespace Talredex
{
   internal class MpItemPanelSemiCodeDomSerializer : CodeDomSerializer
   {
      public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
      {
         CodeDomSerializer baseSerializer = (CodeDomSerializer)
           manager.GetSerializer(typeof(WND_MpItemPanelSemi).BaseType,
             typeof(CodeDomSerializer));
         return baseSerializer.Deserialize(manager, codeObject);
      }

      public override object Serialize(IDesignerSerializationManager manager, object value)
      {
         string strName = null;

         PropertyDescriptorCollection propcoll
            = TypeDescriptor.GetProperties(value);

         CodeDomSerializer baseSerializer = (CodeDomSerializer)
           manager.GetSerializer(typeof(WND_MpItemPanelSemi).BaseType,
             typeof(CodeDomSerializer));
         object codeObject = baseSerializer.Serialize(manager, value);

         if (codeObject is CodeStatementCollection)
         {
            CodeStatementCollection statements = (CodeStatementCollection)codeObject;
            // Walks all statements and keeps the value of the last assignment to a Name property;
            // that value becomes the field name in every inserted statement.
            foreach (CodeStatement statement in statements)
            {
               CodeAssignStatement assign = statement as CodeAssignStatement;
               if (assign != null)
               {
                  CodePropertyReferenceExpression property = assign.Left as CodePropertyReferenceExpression;
                  if (property != null && property.PropertyName == "Name")
                  {
                     CodePrimitiveExpression exp = assign.Right as CodePrimitiveExpression;
                     strName = (string)exp.Value;
                  }
               }
            }
            // The two comment inserts shift the base statements down by two, and indices 6 to 8
            // below are counted after that shift.
            statements.Insert(0, new CodeCommentStatement(""));

            string comment = "Qualerex Auto Comment - This comment was added to this object by qualerex custom serializer.";
            CodeCommentStatement commentStatement = new CodeCommentStatement(comment);
            ((CodeStatementCollection)codeObject).Insert(1, commentStatement);

            CodeFieldReferenceExpression fieldRef = new CodeFieldReferenceExpression(
               new CodeThisReferenceExpression(), strName);

            CodePropertyReferenceExpression propRef = new CodePropertyReferenceExpression(
               fieldRef, "ImagesLarge");
            // ImagesLarge is bound to the semi-large image list for the current Resolution, unlike
            // the item panel serializer, which uses the large list.
            CodeAssignStatement als = new CodeAssignStatement(propRef,
               new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetSemiLargeImageList(Resolution)"));
            statements.Insert(6, als);

            fieldRef = new CodeFieldReferenceExpression(
               new CodeThisReferenceExpression(), strName);
            propRef = new CodePropertyReferenceExpression(
               fieldRef, "ImagesMedium");
            als = new CodeAssignStatement(propRef,
               new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetMediumImageList(Resolution)"));
            statements.Insert(7, als);

            fieldRef = new CodeFieldReferenceExpression(
               new CodeThisReferenceExpression(), strName);
            propRef = new CodePropertyReferenceExpression(
               fieldRef, "Images");
            als = new CodeAssignStatement(propRef,
               new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetSmallImageList(Resolution)"));
            // Small images go into the plain Images property, placed right after the medium list
            // at index 7.
            statements.Insert(8, als);
         }
         return codeObject;
      }
   }
}
