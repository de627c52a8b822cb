/*
 * Generates designer code for the item panel by handing the work to the serializer registered for
 * its base type and then editing the statement list that serializer returns. Deserialization goes
 * straight to that base serializer, so the added statements are read back as ordinary property
 * assignments. On serialize, the component's Name is read first and the base statements are
 * produced. A blank comment and a fixed comment are then put at the top, and three image-list
 * assignments are placed at fixed positions. An AccessibleName assignment equal to the Name is
 * appended only when the base output had none.
 */
using System.ComponentModel;
using System.CodeDom;
using System.Reflection;
using System.ComponentModel.Design.Serialization;

namespace Talredex
{
   internal class MpItemPanelCodeDomSerializer : CodeDomSerializer
   {
      public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
      {
         // Looks up the serializer for the base type so the stock ItemPanel code generation does
         // the reading.
         CodeDomSerializer baseSerializer = (CodeDomSerializer)
           manager.GetSerializer(typeof(WND_MpItemPanel).BaseType,
             typeof(CodeDomSerializer));
         return baseSerializer.Deserialize(manager, codeObject);
      }

      public override object Serialize(IDesignerSerializationManager manager, object value)
      {
         string strName = null;
         string strAccessibleName = null;

         PropertyDescriptorCollection propcoll
            = TypeDescriptor.GetProperties(value);
         // Name is read through its property descriptor; a null or empty Name leaves
         // strAccessibleName null, which later suppresses the AccessibleName statement.
         PropertyDescriptor prop = propcoll["Name"];
         strName = (string)prop.GetValue(value);
         if (strName != null && strName != "")
         {
            strAccessibleName = strName;
         }

         CodeDomSerializer baseSerializer = (CodeDomSerializer)
           manager.GetSerializer(typeof(WND_MpItemPanel).BaseType,
             typeof(CodeDomSerializer));
         object codeObject = baseSerializer.Serialize(manager, value);

         // Only a statement collection is edited; any other result from the base serializer is
         // returned unchanged.
         if (codeObject is CodeStatementCollection)
         {
            //Check whether '.AccessibleName=' statement exist or not.
            bool bSetAccessibleName = false;
            CodeStatementCollection statements = (CodeStatementCollection)codeObject;
            // Scans every statement for an assignment to a property named AccessibleName, so that
            // the assignment appended at the end is not emitted twice.
            foreach (CodeStatement statement in statements)
            {
               CodeAssignStatement assign = statement as CodeAssignStatement;
               if (assign != null)
               {
                  CodePropertyReferenceExpression property = assign.Left as CodePropertyReferenceExpression;
                  if (property != null && property.PropertyName == "AccessibleName")
                  {
                     bSetAccessibleName = true;
                  }
               }
            }
            // Index 0 gets a blank comment and index 1 the fixed comment, which shifts every base
            // statement down by two before the fixed-index inserts below.
            statements.Insert(0, new CodeCommentStatement(""));

            string comment = "Qualerex Auto Comment - This comment was added to this object by qualerex custom serializer.";
            CodeCommentStatement commentStatement = new CodeCommentStatement(comment);
            ((CodeStatementCollection)codeObject).Insert(1, commentStatement);

            // Builds this.<Name>.ImagesLarge = ...; the right side is a raw snippet emitted as
            // written, so the generated code needs a Resolution member in scope.
            CodeFieldReferenceExpression fieldRef = new CodeFieldReferenceExpression(
               new CodeThisReferenceExpression(), strName);

            CodePropertyReferenceExpression propRef = new CodePropertyReferenceExpression(
               fieldRef, "ImagesLarge");
            CodeAssignStatement als = new CodeAssignStatement(propRef,
               new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetLargeImageList(Resolution)"));
            // Positions 6, 7 and 8 are counted after the two comment inserts, so the large, medium
            // and small assignments land one after another in that order.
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
            statements.Insert(8, als);

            // The assignment is appended at the end, with the Name wrapped in quotes as a string
            // literal: a panel named panel1 gets this.panel1.AccessibleName = "panel1".
            if (!bSetAccessibleName && strAccessibleName != null && strAccessibleName != "")
            {
               fieldRef = new CodeFieldReferenceExpression(
                  new CodeThisReferenceExpression(), strName);
               propRef = new CodePropertyReferenceExpression(
                  fieldRef, "AccessibleName");
               als = new CodeAssignStatement(propRef,
                  new CodeSnippetExpression("\"" + strAccessibleName + "\""));
               statements.Add(als);
            }
         }
         return codeObject;
      }
   }
}
