/*
 * Provides a DotNetBar Bar that the MP designer can fill with buttons and containers, plus a
 * CodeDom serializer that makes its image lists depend on resolution in generated code. The
 * constructor loads the small image list for the low resolution. The serializer then adds
 * assignments of the large, medium and small image lists from Wnd_UiServices using the form's
 * Resolution. Dispose detaches the three lists before the base class disposes.
 */
using System.Drawing.Design;
using System.ComponentModel;
using DevComponents.DotNetBar;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using CFGLib;
using System.CodeDom;

namespace Talredex
{
    [Designer(typeof(MpStatusBarDesigner))]
    [DesignerSerializer(typeof(MpStatusBarCodeDomSerializer), typeof(CodeDomSerializer))]
    public class WND_MpStatusBar : DevComponents.DotNetBar.Bar
    {
        public WND_MpStatusBar()
            : base()
        {
            this.Images = Wnd_UiServices.Instance.GetSmallImageList(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW);
        }

        #region Dispose
        /// <summary>
        /// The image list properties are set to null only on explicit disposal, before base.Dispose
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ImagesLarge = null;
                ImagesMedium = null;
                Images = null;
            }


            base.Dispose(disposing);
        }
        #endregion

    }
    #region CodeDom Serializer
    internal class MpStatusBarCodeDomSerializer : CodeDomSerializer
    {
        /// <summary>
        /// Deserialize delegates to the serializer registered for Bar, the base type of
        /// WND_MpStatusBar.
        /// </summary>
        public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
        {
            // Obtain the base class' serializer from the manager and let it
            // do the actual deserialization.
            //
            CodeDomSerializer baseClassSerializer =
                (CodeDomSerializer)manager.GetSerializer(
                   typeof(WND_MpStatusBar).BaseType, typeof(CodeDomSerializer));

            return baseClassSerializer.Deserialize(manager, codeObject);
        }

        public override object Serialize(IDesignerSerializationManager manager, object value)
        {
            string Name = null;

            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(value);

            // Serialization uses the serializer registered for the base type of WND_MpRibbonBar,
            // not of WND_MpStatusBar.
            CodeDomSerializer baseClassSerializer2 =
               (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpRibbonBar).BaseType, typeof(CodeDomSerializer));

            object codeObject = baseClassSerializer2.Serialize(manager, value);

            if (codeObject is CodeStatementCollection)
            {
                CodeStatementCollection col = (CodeStatementCollection)codeObject;

                // Finds the designer's Name assignment to learn the field name. The right side
                // must be a primitive string: any other expression throws at the Value access or
                // the cast.
                foreach (CodeStatement st in col)
                {
                    CodeAssignStatement expr = st as CodeAssignStatement;

                    if (expr != null)
                    {
                        CodePropertyReferenceExpression propExpr = expr.Left as CodePropertyReferenceExpression;

                        if (propExpr != null &&
                            propExpr.PropertyName == "Name")
                        {
                            CodePrimitiveExpression exprTitle = expr.Right as CodePrimitiveExpression;

                            Name = (string)exprTitle.Value;
                        }
                    }
                }

                // Two comment lines are inserted at the top, which moves every base statement down
                // by two.
                col.Insert(0, new CodeCommentStatement(""));

                string str1 = "Qualerex Auto Comment - This comment was added to this object by qualerex custom serializer.";
                CodeCommentStatement comment1 = new CodeCommentStatement(str1);
                col.Insert(1, comment1);

                CodeFieldReferenceExpression fieldExpr1 = new CodeFieldReferenceExpression
                        (new CodeThisReferenceExpression(), Name);

                CodePropertyReferenceExpression propExpr1 =
                    new CodePropertyReferenceExpression(fieldExpr1, "ImagesLarge");

                CodeAssignStatement newAssignStatement1 =
                    new CodeAssignStatement(propExpr1,
                        new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetLargeImageList(Resolution)"));

                // The indices are fixed. With the two comments in front, index 6 falls after the
                // first four base statements, and inserting at 6, 7 and 8 in turn keeps
                // ImagesLarge, ImagesMedium and Images consecutive in that order. The base output
                // must hold at least four statements, or Insert throws
                // ArgumentOutOfRangeException.
                col.Insert(6, newAssignStatement1);

                CodeFieldReferenceExpression fieldExpr2 = new CodeFieldReferenceExpression
                        (new CodeThisReferenceExpression(), Name);

                CodePropertyReferenceExpression propExpr2 =
                    new CodePropertyReferenceExpression(fieldExpr2, "ImagesMedium");

                CodeAssignStatement newAssignStatement2 =
                    new CodeAssignStatement(propExpr2,
                        new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetMediumImageList(Resolution)"));

                col.Insert(7, newAssignStatement2);

                CodeFieldReferenceExpression fieldExpr3 = new CodeFieldReferenceExpression
                        (new CodeThisReferenceExpression(), Name);

                CodePropertyReferenceExpression propExpr3 =
                    new CodePropertyReferenceExpression(fieldExpr3, "Images");

                CodeAssignStatement newAssignStatement3 =
                    new CodeAssignStatement(propExpr3,
                        new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetSmallImageList(Resolution)"));

                col.Insert(8, newAssignStatement3);


            }

            return codeObject;
        }
    }
    #endregion
}
