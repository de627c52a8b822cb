/*
 * Customizes the designer code written for the ribbon control. The serializer registered for
 * WND_MpRibbonBar's base type produces the statements, and the component name is read from the
 * Name assignment. A blank comment and a marker comment are then inserted at the top, followed by
 * two image list assignments that call Wnd.Wnd_UiServices with a Resolution identifier the
 * generated code must supply.
 */
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;

namespace Talredex
{
	/// <summary>
	/// Summary description for MpRibbonControlCodeDomSerializer.
	/// </summary>
	internal class MpRibbonControlCodeDomSerializer : CodeDomSerializer
	{
		#region Override methods
		/// <summary>
		/// Deserialization is passed unchanged to that same base serializer.
		/// </summary>
		public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
		{
			CodeDomSerializer baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpRibbonBar).BaseType, typeof(CodeDomSerializer));
			return baseSerializer.Deserialize(manager, codeObject);
		}
		#endregion
		
		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			string strComponentName = null;
			// Now verify that we have the correct baseclass to do the serialization
			CodeDomSerializer baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpRibbonBar).BaseType, typeof(CodeDomSerializer));
			object codeObject = baseSerializer.Serialize(manager, value);
			// Any other result of the base serializer is returned untouched.
			if (codeObject is System.CodeDom.CodeStatementCollection)
			{
				CodeStatementCollection codeState = (CodeStatementCollection)codeObject;
				// go throught the initial list and find the Name property

				foreach (CodeStatement codeStatement in codeState)
				{
					System.CodeDom.CodeAssignStatement codeAssign = codeStatement as System.CodeDom.CodeAssignStatement;
					if (codeAssign != null)
					{
						CodePropertyReferenceExpression propExp = codeAssign.Left as CodePropertyReferenceExpression;
						// The last Name assignment wins; its value becomes the field name targeted
						// by the inserted assignments.
						if (propExp != null && propExp.PropertyName == "Name")
						{
							CodePrimitiveExpression strValue = codeAssign.Right as CodePrimitiveExpression;
							strComponentName = (string)strValue.Value;
						}

					}
				}


				// Insert our comment -> comments have to be first
				codeState.Insert(0, new CodeCommentStatement(""));

				// Insert our comment
				string strComment = "Qualerex Auto Comment - This comment was added to this object by qualerex custom serializer.";
				// Insert our comment
				CodeCommentStatement commentStatement = new CodeCommentStatement(strComment);
				codeState.Insert(1, commentStatement);

				// We need to assign those values
				CodeFieldReferenceExpression field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strComponentName);
				CodePropertyReferenceExpression propInfo = new CodePropertyReferenceExpression(field, "Images");
				CodeAssignStatement assign = new CodeAssignStatement(propInfo, new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetSmallImageList(Resolution)"));
				// Index 6 counts the two inserted comments, so the assignment lands after the
				// first four base statements: with base statements A, B, C, D, E it follows D and
				// precedes E, and ImagesLarge then goes directly after it. The collection must
				// already hold at least six entries or Insert throws.
				codeState.Insert(6, assign);

				field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strComponentName);
				propInfo = new CodePropertyReferenceExpression(field, "ImagesLarge");
				assign = new CodeAssignStatement(propInfo, new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetSemiLargeImageList(Resolution)"));
				codeState.Insert(7, assign);
			}
			return codeObject;
		}


	}
}
