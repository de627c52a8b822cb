using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using LNGM;
using System.CodeDom;



namespace Talredex
{
    /// <summary>
    /// Design-time serializer for the semi-large button: lets the base serializer emit the
    /// statements, then rewrites text, tooltip, image and accessible-name values to lookups keyed
    /// by the item's Tag.
    /// </summary>
    internal class MpSemiLargeButtonItemCodeDomSerializer : CodeDomSerializer
    {
        /// <summary>
        /// Deserialization is left to the base type's serializer, so the rewritten lookup calls are
        /// read back as ordinary code.
        /// </summary>
        public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
        {
            // Obtain the base class' serializer from the manager and let it
            // do the actual deserialization.
            //
            CodeDomSerializer baseClassSerializer =
                (CodeDomSerializer)manager.GetSerializer(
                    typeof(WND_MpSemiLargeButtonItem).BaseType, typeof(CodeDomSerializer));

            return baseClassSerializer.Deserialize(manager, codeObject);
        }

        /// <summary>
        /// Every key comes from the Tag with dots turned into underscores, e.g. Tag "file.open"
        /// gives "file_open_text", "file_open_tooltip", "file_open_supertooltip_footer" and
        /// "file_open_supertooltip_body". With no Tag, all keys stay null.
        /// </summary>
        public override object Serialize(IDesignerSerializationManager manager, object value)
        {
            string tagText = null;
            string Name = null;
            string tooltipText = null;
            string SupertooltipHeader = null;
            string SupertooltipBody = null;
            string LangString = null;
            string accessibleName = null;

            // retrieve TAG
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(value);

            PropertyDescriptor property = props["Tag"];
            tagText = (string)property.GetValue(value);
            // A Tag containing "&no.text" turns off the Text lookup. Everything after the first
            // '&' is cut off before the keys are built.
            bool setText = true;    // set the text or not in Lngm resource

            int iChar;

            if ((tagText != null) && (tagText != ""))
            {
                if (tagText.Contains("&no.text"))
                {
                    setText = false;
                }

                // Options after '&' are stripped, so "file.open&no.text" yields the key stem
                // "file.open".
                iChar = tagText.IndexOf('&');
                if (iChar >= 0)
                    tagText = tagText.Substring(0, iChar);


                //  Init string names from the TAG
                tooltipText = tagText;
                tooltipText += ".tooltip";
                tooltipText = tooltipText.Replace(".", "_");

                SupertooltipHeader = tagText + ".supertooltip.footer";
                SupertooltipHeader = SupertooltipHeader.Replace(".", "_");

                SupertooltipBody = tagText + ".supertooltip.body";
                SupertooltipBody = SupertooltipBody.Replace(".", "_");

                LangString = tagText + ".text";
                LangString = LangString.Replace(".", "_");


                // Accessible name from the TAG
                accessibleName = tagText;
                accessibleName = accessibleName.Replace(".", "_");
            }

            // retrieve NAME from design
            property = props["Name"];
            Name = (string)property.GetValue(value);


            // Obtain the base class' serializer from the manager and let it
            // do the actual serialization.
            //
            CodeDomSerializer baseClassSerializer =
                (CodeDomSerializer)manager.GetSerializer(
                    typeof(WND_MpSemiLargeButtonItem).BaseType, typeof(CodeDomSerializer));

            // Serialize the value using the baseclass' serializer
            //
            object codeObject = baseClassSerializer.Serialize(manager, value);

            // Ensure that base class serializers succeeded.
            //
            if (codeObject is CodeStatementCollection)
            {
                CodeAssignStatement accessibleNameAssign = null;
                CodeStatement toDelete = null;
                string valueOfButtonText = null;
                bool ImageIndexSet = false;
                bool textInBaseClass = false;
                bool SupertooltipInBaseClass = false;
                bool accessibleNameInBaseClass = false;
                string tooltiptext = null;
                string supertooltipHeader = null;
                string supertooltipBody = null;

                // Statements are changed in place during the loop. Removals and additions wait
                // until after it, because the collection cannot change while it is being
                // enumerated.
                CodeStatementCollection col = ((CodeStatementCollection)codeObject);


                foreach (CodeStatement st in col)
                {
                    CodeExpressionStatement expr = st as CodeExpressionStatement;
                    if (expr != null)
                    {
                        CodeExpression callExpression = expr.Expression;
                        CodeMethodInvokeExpression methodInvokeExpr = callExpression as CodeMethodInvokeExpression;

                        // look for super tooltip
                        if (methodInvokeExpr != null)
                        {
                            CodeMethodReferenceExpression methodReference = methodInvokeExpr.Method;

                            // Is this a method called SetSuperTooltip?
                            if (methodReference.MethodName.Equals("SetSuperTooltip"))
                            {
                                CodeExpressionCollection exprCol = methodInvokeExpr.Parameters;

                                // Only the two-argument SetSuperTooltip(item, new
                                // SuperTooltipInfo(...)) form is rewritten. Any other shape is
                                // marked for removal.
                                if (exprCol.Count == 2)
                                {
                                    CodeObjectCreateExpression objExpr = exprCol[1] as CodeObjectCreateExpression;

                                    if (objExpr != null)
                                    {
                                        CodeExpressionCollection objExprCol = objExpr.Parameters;

                                        // Assumes the SuperTooltipInfo constructor has at least
                                        // three arguments. A call with fewer would throw here.
                                        CodePrimitiveExpression exprTitle = objExprCol[0] as CodePrimitiveExpression;
                                        CodePrimitiveExpression exprToolTip = objExprCol[1] as CodePrimitiveExpression;
                                        CodePrimitiveExpression exprMessage = objExprCol[2] as CodePrimitiveExpression;

                                        // if title, body & message exist correct text
                                        if ((exprTitle != null) &&
                                            (exprToolTip != null) &&
                                            (exprMessage != null))
                                        {

                                            // Only non-empty designer texts are kept as candidates
                                            // for writing back to the resource files.
                                            if ((exprTitle.Value != null) &&
                                                (exprTitle.Value.ToString() != ""))
                                            {
                                                tooltiptext = exprTitle.Value.ToString();
                                            }

                                            if ((exprToolTip.Value != null) &&
                                                (exprToolTip.Value.ToString() != ""))
                                            {
                                                supertooltipHeader = exprToolTip.Value.ToString();
                                            }

                                            if ((exprMessage.Value != null) &&
                                                (exprMessage.Value.ToString() != ""))
                                            {
                                                supertooltipBody = exprMessage.Value.ToString();
                                            }

                                            SupertooltipInBaseClass = true;

                                            // The header key (footer) and the body key read from
                                            // the super-tooltip resource. The title reads from the
                                            // main language resource.
                                            objExprCol[0] = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + tooltipText + "\")");
                                            objExprCol[1] = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + SupertooltipHeader + "\")");
                                            objExprCol[2] = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + SupertooltipBody + "\")");

                                        }
                                        else
                                        {
                                            toDelete = st;        // wrong TAG - delet it
                                        }

                                    }
                                    else
                                    {
                                        toDelete = st;        // wrong TAG - delet it
                                    }
                                }
                                else
                                {
                                    toDelete = st;        // wrong TAG - delet it
                                }
                            }

                        }
                        // end of look for super tooltip

                    }
                    // look for statements
                    else
                    {
                        CodeAssignStatement expr2 = st as CodeAssignStatement;
                        if (expr2 != null)
                        {
                            CodePropertyReferenceExpression propExpr = expr2.Left as CodePropertyReferenceExpression;

                            if (propExpr != null &&

                            propExpr.PropertyName == "Tooltip")
                            {
                                // no TAG - use a dummy key
                                if (tooltipText == null)
                                {
                                    // Without a Tag the lookup uses the key "dummy", so the
                                    // generated code still compiles.
                                    tooltipText = "dummy";
                                }

                                expr2.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + tooltipText + "\")");
                                // This Tooltip assignment is removed after the loop. Its text
                                // moves into the super tooltip instead.
                                accessibleNameAssign = expr2;
                            }

                            if (propExpr != null &&

                            propExpr.PropertyName == "Text")
                            {
                                if (setText)
                                {
                                    // look for old value
                                    if (LangString == null)
                                    {
                                        // Without a Tag the designer text is not captured, so
                                        // nothing is written back for it.
                                        LangString = "dummy";
                                    }
                                    else
                                    {
                                        CodePrimitiveExpression exprText = expr2.Right as CodePrimitiveExpression;

                                        if (exprText != null)
                                        {
                                            valueOfButtonText = exprText.Value as string;
                                        }
                                    }

                                    expr2.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + LangString + "\")");
                                }
                                else
                                {
                                    // With "&no.text" the right-hand side is set to a null literal.
                                    expr2.Right = new CodePrimitiveExpression(null);
                                }
                                textInBaseClass = true;
                            }

                            if (propExpr != null &&

                            propExpr.PropertyName == "ImageIndex")
                            {
                                // The image is looked up by "<Tag>.png" at the form's Resolution.
                                // With no Tag this becomes ".png".
                                expr2.Right = new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, \"" + tagText + ".png\")");
                                ImageIndexSet = true;
                            }

                            if (propExpr != null &&

                            propExpr.PropertyName == "AccessibleName")
                            {
                                expr2.Right = new CodeSnippetExpression("\"" + accessibleName + "\"");
                                accessibleNameInBaseClass = true;
                            }

                        }
                    }
                    // end of look for statements
                }


                ///////////////////////////////////////////////////////////////
                ///////////////////////////////////////////////////////////////
                /////
                /////     Set the content in the language resource
                /////
                ///////////////////////////////////////////////////////////////
                ///////////////////////////////////////////////////////////////


                bool textResxUpdated = false;
                bool tooltipResxUpdated = false;
                bool supertooltipResxUpdated = false;
                bool supertooltipPartialResxUpdated = false;
                string tmp = null;

                // A resource file is rewritten only when a designer value differs from what the
                // language support currently returns for its key.
                if (valueOfButtonText != null)
                {
                    tmp = LanguageSupport.Instance.GetString(LangString);
                    if (valueOfButtonText.Equals(tmp) == false)
                    {
                        textResxUpdated = true;
                    }
                }

                if (tooltiptext != null)
                {
                    tmp = LanguageSupport.Instance.GetString(tooltipText);
                    if (tooltiptext.Equals(tmp) == false)
                    {
                        tooltipResxUpdated = true;
                    }
                }


                if (supertooltipHeader != null)
                {

                    tmp = LanguageSupport.Instance.GetSuperTooltipString(SupertooltipHeader);

                    if (supertooltipHeader.Equals(tmp) == false)
                    {
                        supertooltipResxUpdated = true;
                    }
                }

                if (supertooltipBody != null)
                {
                    tmp = LanguageSupport.Instance.GetSuperTooltipString(SupertooltipBody);

                    if (supertooltipBody.Equals(tmp) == false)
                    {
                        supertooltipPartialResxUpdated = true;
                    }
                }




                Dictionary<string, string> valuesAndKeys = new Dictionary<string, string>();

                // Both the text and the tooltip are written together, even if only one of them
                // changed.
                if ((textResxUpdated == true) || (tooltipResxUpdated == true))
                {
                    if (valueOfButtonText != null)
                    {
                        valuesAndKeys.Add(LangString, valueOfButtonText);
                    }

                    if (tooltiptext != null)
                    {
                        valuesAndKeys.Add(tooltipText, tooltiptext);
                    }

                    UpdateResxFile("Lngm.resx", valuesAndKeys);
                }



                // The dictionary is reused, so it must be cleared before the super-tooltip keys
                // are added.
                if ((supertooltipResxUpdated == true) || (supertooltipPartialResxUpdated == true))
                {
                    valuesAndKeys.Clear();

                    if (supertooltipHeader != null)
                    {
                        valuesAndKeys.Add(SupertooltipHeader, supertooltipHeader);
                    }

                    if (supertooltipBody != null)
                    {
                        valuesAndKeys.Add(SupertooltipBody, supertooltipBody);
                    }

                    UpdateResxFile("LNGMSuperTooltip.resx", valuesAndKeys);
                }




                ///////////////////////////////////////////////////////////////
                ///////////////////////////////////////////////////////////////
                /////
                /////     direct CodeDom manipulations
                /////
                ///////////////////////////////////////////////////////////////
                ///////////////////////////////////////////////////////////////



                // check if image properties are set
                // if not - set them by default
                if (ImageIndexSet == false)
                {
                    // The added statement is built on this.<Name>, so the Name property must be
                    // set.
                    CodeFieldReferenceExpression exprField = new CodeFieldReferenceExpression
                            (new CodeThisReferenceExpression(), Name);

                    CodePropertyReferenceExpression exprRef = new CodePropertyReferenceExpression(exprField, "ImageIndex");

                    CodeAssignStatement exprDef = new CodeAssignStatement(exprRef,
                        new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, \"" + tagText + ".png\")"));

                    col.Add(exprDef);
                }


                // check if text properties are set
                // if not - set them by default
                if (textInBaseClass == false)
                {
                    // if setText is false - no required
                    if (setText)
                    {

                        CodeFieldReferenceExpression exprField = new CodeFieldReferenceExpression
                            (new CodeThisReferenceExpression(), Name);

                        CodePropertyReferenceExpression exprRef = new CodePropertyReferenceExpression(exprField, "Text");

                        CodeAssignStatement exprDef = new CodeAssignStatement(exprRef,
                            new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + LangString + "\")"));


                        col.Add(exprDef);
                    }
                }

                // retrieve currect tooltip value before deleting item
                if (tooltipText != null)
                {
                    tmp = LanguageSupport.Instance.GetString(tooltipText);
                }
                else
                {
                    tmp = null;
                }

                // add supertooltip if not set programatically
                if (!SupertooltipInBaseClass)
                {
                    if (tmp != null)
                    {

                        // Assumes the form declares a field m_userControlSuperTooltip of a type
                        // with SetSuperTooltip.
                        CodeFieldReferenceExpression refExp = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "m_userControlSuperTooltip");

                        CodeMethodReferenceExpression methodRef =
                            new CodeMethodReferenceExpression(refExp, "SetSuperTooltip");


                        string str = "new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString(\"" +
                            tooltipText + "\"), LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" +
                            SupertooltipHeader + "\"), LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" +
                            SupertooltipBody + "\"), null, null, DevComponents.DotNetBar.eTooltipColor.Cyan)";

                        CodeExpression[] exprs =
                            new CodeExpression[] { new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), Name),
                                new CodeSnippetExpression(str)};

                        CodeMethodInvokeExpression methodInvoke =
                            new CodeMethodInvokeExpression(methodRef, exprs);

                        CodeExpressionStatement exprDef = new CodeExpressionStatement(methodInvoke);

                        col.Add(exprDef);
                    }

                }


                // add accesssible name if it doesn't exist

                if (!accessibleNameInBaseClass)
                {
                    CodeFieldReferenceExpression exprField = new CodeFieldReferenceExpression
                            (new CodeThisReferenceExpression(), Name);

                    CodePropertyReferenceExpression exprRef = new CodePropertyReferenceExpression(exprField, "AccessibleName");

                    CodeAssignStatement exprDef = new CodeAssignStatement(exprRef,
                                new CodeSnippetExpression("\"" + accessibleName + "\""));


                    col.Add(exprDef);
                }



                // delete the tooltip assignment
                if (accessibleNameAssign != null)
                {
                    col.Remove(accessibleNameAssign);
                }

                // delete the incorrect item from the code dom
                if (toDelete != null)
                {
                    col.Remove(toDelete);
                }
            }

            return codeObject;
        }

        /// <summary>
        /// Rewrites the whole resx file: the existing entries first, then the new ones. A key in
        /// both is written once, with the new value.
        /// </summary>
        public void UpdateResxFile(string resxFileName, Dictionary<string, string> newValues)
        {
            resxFileName = @"v:\mp\mp\src\Lngm\" + resxFileName;

            // A missing or read-only file is left untouched and the user is told to check it out.
            if (System.IO.File.Exists(resxFileName) && (System.IO.File.GetAttributes(resxFileName) & System.IO.FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
            {
                try
                {
                    ResXResourceReader res = new ResXResourceReader(resxFileName);

                    Dictionary<string, string> resources = new Dictionary<string, string>();

                    foreach (System.Collections.DictionaryEntry node in res)
                    {
                        // Each value is stored as a string, so entries that are not strings are
                        // written back as their ToString() text.
                        resources.Add(node.Key.ToString(), node.Value.ToString());
                    }

                    res.Close();

                    // Create a ResXResourceWriter object.
                    ResXResourceWriter rw = new ResXResourceWriter(resxFileName);

                    //Save all old resource
                    foreach (KeyValuePair<string, string> kvp in resources)
                    {
                        if (!newValues.ContainsKey(kvp.Key))
                            rw.AddResource(kvp.Key, kvp.Value);
                    }

                    // Save all new resources 
                    foreach (KeyValuePair<string, string> kvp in newValues)
                    {
                        rw.AddResource(kvp.Key, kvp.Value);
                    }


                    // Call Generate() to write all resources.
                    rw.Generate();

                    // Close the ResXResourceWriter.
                    rw.Close();
                }
                catch (System.IO.FileNotFoundException ex)
                {
                    MessageBox.Show("Source: " + ex.Source + " Message: " + ex.Message);
                }
                catch (ArgumentException ex)
                {
                    MessageBox.Show("Source: " + ex.Source + "Message: " + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("The " + resxFileName + " file is probably not checked out.\n" +
                    "The text or tooltip was not changed!!\nPlease check out the file and do the change again", "Mediprime Automatic UI creation");
            }
        }

    }


    
    /// <summary>
    /// The designer and serializer attributes tie this item to the custom verbs and code generation
    /// above.
    /// </summary>
    [Designer(typeof(MpSemiLargeButtonItemDesigner))]
    [DesignerSerializer(typeof(MpSemiLargeButtonItemCodeDomSerializer), typeof(CodeDomSerializer))]
    public class WND_MpSemiLargeButtonItem : WND_MpButtonItem
    {

        #region Constructor
        public WND_MpSemiLargeButtonItem()
            : base()
        {
            // The semi-large item uses the Large image list.
            ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        }
        #endregion
    }
}
