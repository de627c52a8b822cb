using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Text;
using System.CodeDom;
using System.IO;
using System.Resources;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using UPLib;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Design;
using LNGM;
namespace Talredex
{
    /// <summary>
    /// Serializers wrap all the complicated nasty details of how to serialize and deserialize
    /// an object.
    /// </summary>
    class MpLargeButtonItemCodeDomSerializer : CodeDomSerializer
    {
        /// <summary>
        /// Reading code back is left to the serializer of the base button type.
        /// </summary>
        public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
        {
            // Locate the base class serializer.
            // Each object inherits from another, so one of the base
            // class serializers will know how to serialize us.  In this case
            // it would be whatever serializer the designer normally uses for
            // a LargeButtonItem.
            //
            CodeDomSerializer baseClassSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpLargeButtonItem).BaseType, typeof(CodeDomSerializer));

            // Have it do its default work.
            //
            return baseClassSerializer.Deserialize(manager, codeObject);
        }

        /// <summary>
        /// Serializes the given value object into a series of CodeDom statements.
        /// </summary>
        public override object Serialize(IDesignerSerializationManager manager, object value)
        {
            string buttonName = null;
            string itemName = null;
            string tooltipIdentifier = null;
            string footerIdentifier = null;
            string bodyIdentifier = null;
            string indexIdentifier = null;
            string textIdentifier = null;

            //
            // Retrieve the buttonName.  We're going to use this as the variable name
            // to serialize our button.
            //
            PropertyDescriptorCollection propDescs = TypeDescriptor.GetProperties(value);
            PropertyDescriptor prop = propDescs["Tag"];
            buttonName = (string)prop.GetValue(value);
            // A Tag containing "&no.text" keeps the caption out of the generated code and out of
            // the resources.
            bool writeText = true;
            
            if (buttonName != null && buttonName != "")
            {
                if (buttonName.Contains("&no.text"))
                {
                    writeText = false;
                }
               
                int i = buttonName.IndexOf('&');
                if (i >= 0)
                {
                    buttonName = buttonName.Substring(0, i);
                }
                // Every key comes from the same stem. For example "a.b" gives a_b_tooltip,
                // a_b_supertooltip_footer, a_b_supertooltip_body and a_b_text, and the accessible
                // name a_b.
                tooltipIdentifier = buttonName;
                tooltipIdentifier += ".tooltip";
                tooltipIdentifier = tooltipIdentifier.Replace(".", "_");
                footerIdentifier = buttonName + ".supertooltip.footer";
                footerIdentifier = footerIdentifier.Replace(".", "_");
                bodyIdentifier = buttonName + ".supertooltip.body";
                bodyIdentifier = bodyIdentifier.Replace(".", "_");
                indexIdentifier = buttonName + ".text";
                indexIdentifier = indexIdentifier.Replace(".", "_");
                textIdentifier = buttonName;
                textIdentifier = textIdentifier.Replace(".", "_");
            }
            

            // Get name of the item
            prop = propDescs["Name"];
            itemName = (string)prop.GetValue(value);

            // Have it do its default work.
            //
            CodeDomSerializer _baseClassSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpLargeButtonItem).BaseType, typeof(CodeDomSerializer));
            object codeObj = _baseClassSerializer.Serialize(manager, value);
            //
            // Now we need to add the new code that will get our extra fields in there.
            // 
            // Find out the right text from the Language support.
            if (codeObj is CodeStatementCollection)
            {
                CodeAssignStatement tooltipExitingStatement=null;
                CodeStatement setSuperTooltipExistingStatement = null;
                string replacedText = null;
                bool imageIndexExist = false;
                bool textExist = false;
                bool accessibleNameExist = false;
                string replacedTooltipText = null;
                string replacedText2 = null;
                string replacedText3 = null;
                bool setSuperTooltipExist = false; 
                CodeStatementCollection statements = (CodeStatementCollection)codeObj;

                #region Find if some of the statement already exists
                // Fixed texts in the base output are replaced by language lookups, and the typed
                // texts are kept for the change check below.
                foreach (CodeStatement statement in statements)
                {
                    
                    if (statement is CodeExpressionStatement)
                    {
                        CodeExpression expression = (statement as CodeExpressionStatement).Expression;
                        CodeMethodInvokeExpression methodInvoke = expression as CodeMethodInvokeExpression;
                        if (methodInvoke != null)
                        {
                            CodeMethodReferenceExpression methodReference = methodInvoke.Method;
                            if (methodReference.MethodName.Equals("SetSuperTooltip"))
                            {
                                CodeExpressionCollection parameters = methodInvoke.Parameters;
                                // Only a SetSuperTooltip call with two arguments whose second
                                // builds an object with literal title, footer and body is
                                // rewritten in place. Any other form is marked and removed further
                                // down, and a standard call is added in its place.
                                if (parameters.Count == 2)
                                {
                                    CodeObjectCreateExpression objCreate = parameters[1] as CodeObjectCreateExpression;
                                    if (objCreate != null)
                                    {
                                        CodeExpressionCollection objParameters = objCreate.Parameters;
                                        CodePrimitiveExpression title = objParameters[0] as CodePrimitiveExpression;
                                        CodePrimitiveExpression footer = objParameters[1] as CodePrimitiveExpression;
                                        CodePrimitiveExpression body = objParameters[2] as CodePrimitiveExpression;
                                        if (title != null && footer != null && body != null)
                                        {
                                            // Empty title, footer or body strings are not kept, so
                                            // clearing a text in the designer never blanks a
                                            // resource entry.
                                            if (title.Value != null && title.Value.ToString() != "")
                                            {
                                                replacedTooltipText = title.Value.ToString();
                                            }
                                            if (footer.Value != null && footer.Value.ToString() != "")
                                            {
                                                replacedText2 = footer.Value.ToString();
                                            }
                                            if (body.Value != null && body.Value.ToString() != "")
                                            {
                                                replacedText3 = body.Value.ToString();
                                            }
                                            setSuperTooltipExist = true;
                                            // Update the objCreate variables
                                            objParameters[0] = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + tooltipIdentifier + "\")");
                                            objParameters[1] = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + footerIdentifier + "\")");
                                            objParameters[2] = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + bodyIdentifier + "\")");
                                        }
                                        else
                                        {
                                            setSuperTooltipExistingStatement = statement;
                                        }
                                    }
                                    else
                                    {
                                        setSuperTooltipExistingStatement = statement;
                                    }

                                }
                                else
                                {
                                    setSuperTooltipExistingStatement = statement;
                                }
                            }
                        }

                    }
                    else if (statement is CodeAssignStatement)
                    {
                        CodeAssignStatement assignStatement = (CodeAssignStatement)statement;

                        if (assignStatement.Left is CodePropertyReferenceExpression)
                        {
                            CodePropertyReferenceExpression expression = (CodePropertyReferenceExpression)assignStatement.Left;
                            if ( expression != null && expression.PropertyName == "Tooltip")
                            {
                                if (tooltipIdentifier == null)
                                {
                                    tooltipIdentifier = "dummy";
                                }
                                // Any plain Tooltip assignment is rewritten here but dropped from
                                // the output further down.
                                assignStatement.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + tooltipIdentifier + "\")");
                                tooltipExitingStatement = assignStatement;
                            }
                            if (expression != null &&  expression.PropertyName == "Text")
                            {
                                if (writeText)
                                {
                                    if (indexIdentifier == null)
                                    {
                                        indexIdentifier = "dummy";
                                    }
                                    else
                                    {
                                        CodePrimitiveExpression primitiveExpression = assignStatement.Right as CodePrimitiveExpression;
                                        if (primitiveExpression != null)
                                        {
                                            replacedText = primitiveExpression.Value as string;
                                        }
                                    }
                                    assignStatement.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + indexIdentifier + "\")");
                                }
                                else
                                {
                                    // Clear the assigned text to avoid that text is set in design phase
                                    assignStatement.Right = new CodePrimitiveExpression(null);
                                }
                                textExist = true;
                            }
                            if (expression != null && expression.PropertyName == "ImageIndex")
                            {
                                assignStatement.Right = new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, \"" + buttonName + ".png\")");
                                imageIndexExist = true;
                            }
                            if (expression != null && expression.PropertyName == "AccessibleName")
                            {
                                assignStatement.Right = new CodeSnippetExpression("\"" + textIdentifier + "\"");
                                accessibleNameExist = true;
                            }
                        }

                    }
                }
                #endregion
                #region Find the original texts to see if they have been changed
                // Each text is checked against what the language support returns now; only texts
                // that differ cause a resource write.
                bool textChanged = false;
                bool tooltipChanged = false;
                bool footerChanged = false;
                bool bodyChanged = false;

                string currentText = null;
                if (replacedTooltipText != null)
                {
                    currentText = LanguageSupport.Instance.GetString(tooltipIdentifier);
                    
                    if (!replacedTooltipText.Equals(currentText))
                    {
                        tooltipChanged = true;
                    }
                }
                if (replacedText2 != null)
                {
                    currentText = LanguageSupport.Instance.GetSuperTooltipString(footerIdentifier);
                    
                    if (!replacedText2.Equals(currentText))
                    {
                        footerChanged = true;
                    }
                }
                if (replacedText3 != null)
                {
                    currentText = LanguageSupport.Instance.GetSuperTooltipString(bodyIdentifier);
                    
                    if (!replacedText3.Equals(currentText))
                    {
                        bodyChanged = true;
                    }
                }

                if (replacedText != null)
                {
                    currentText = LanguageSupport.Instance.GetString(indexIdentifier);
                    if (!replacedText.Equals(currentText))
                    {
                        textChanged = true;
                    }
                    
                }
                #endregion
                #region Generate Label tooltips and super tool tip
                // Init dictionary to update language support for tooltip and text.
                Dictionary<string, string> d = new Dictionary<string, string>();
                // Text and tooltip go to Lngm.resx together; when either one changed, both are
                // written if they were captured.
                if (textChanged || tooltipChanged)
                {
                    if (replacedText != null)
                    {
                        d.Add(indexIdentifier, replacedText);
                    }
                    // Update tooltip support
                    if (replacedTooltipText != null && tooltipIdentifier != null)
                    {
                        d.Add(tooltipIdentifier, replacedTooltipText);
                    }


                    UpdateResxFile("Lngm.resx", d);
                }

                // Update SuperTooltip...
                if ((footerChanged || bodyChanged))
                {
                    d.Clear();
                    if (replacedText2 != null)
                    {
                        d.Add(footerIdentifier, replacedText2);
                    }
                    if (replacedText3 != null)
                    {
                        d.Add(bodyIdentifier, replacedText3);
                    }
                    UpdateResxFile("LNGMSuperTooltip.resx", d);
                }
                #endregion
                #region Create the manditory properties if they could not be found
                
                    CodeFieldReferenceExpression field;
                    CodePropertyReferenceExpression property;
                    CodeAssignStatement imageIndexAssignStatement;
                    CodeAssignStatement textAssignStatement;
                    CodeAssignStatement accessibleNameAssignStatement;
                    // Add image index
                    if (!imageIndexExist)
                    {
                        field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), itemName);
                        property = new CodePropertyReferenceExpression(field, "ImageIndex");
                        imageIndexAssignStatement = new CodeAssignStatement(property, new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, \"" + buttonName + ".png\")"));
                        statements.Add(imageIndexAssignStatement);
                    }
                    // Add text
                    if (!textExist)
                    {
                        if (writeText)
                        {
                            field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), itemName);
                            property = new CodePropertyReferenceExpression(field, "Text");
                            textAssignStatement = new CodeAssignStatement(property, new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + indexIdentifier + "\")"));
                            statements.Add(textAssignStatement);
                        }
                    }
                    // A super tooltip call is added only when a tooltip key exists and the lookup
                    // for it gives a non-null value.
                    if (tooltipIdentifier != null)
                    {
                        currentText = LanguageSupport.Instance.GetString(tooltipIdentifier);
                    }
                    else
                    {
                        currentText = null;
                    }
                    if (!setSuperTooltipExist)
                    {
                        if (currentText != null)
                        {
                            field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "m_userControlSuperTooltip");
                            CodeMethodReferenceExpression method = new CodeMethodReferenceExpression(field, "SetSuperTooltip");
                            string snippetString =
                                "new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString(\"" + tooltipIdentifier + "\")" +
                                ", LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + footerIdentifier + "\")" +
                                ", LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + bodyIdentifier + "\")" +
                                ", null, null, DevComponents.DotNetBar.eTooltipColor.Cyan)";
                            CodeExpression[] methodParameters = new CodeExpression[] {
                                new CodeFieldReferenceExpression(new CodeThisReferenceExpression(),itemName),
                                new CodeSnippetExpression(snippetString)};
                            CodeMethodInvokeExpression methodInvoke = new CodeMethodInvokeExpression(method, methodParameters);
                            CodeExpressionStatement statement = new CodeExpressionStatement(methodInvoke);

                            statements.Add(statement);
                        }
                    }
                    // Add accessibleName
                    if (!accessibleNameExist)
                    {
                        field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), itemName);
                        property = new CodePropertyReferenceExpression(field, "AccessibleName");
                        accessibleNameAssignStatement = new CodeAssignStatement(property, new CodeSnippetExpression("\"" + textIdentifier + "\""));
                        statements.Add(accessibleNameAssignStatement);
                    }
                    // Removals happen after the loop, since the collection cannot be changed while
                    // it is being enumerated.
                    if (tooltipExitingStatement != null)
                    {
                        statements.Remove(tooltipExitingStatement);

                    }
                    if (setSuperTooltipExistingStatement != null)
                    {
                        statements.Remove(setSuperTooltipExistingStatement);
                    }
                

                #endregion
            }
            return codeObj;
        }

        /// <summary>
        /// Rewrites one file in the Lngm folder by keeping all existing entries and then adding the
        /// new values. A read-only file is left alone and the designer is told. Only a missing file
        /// or a bad argument is caught and shown; any other error is passed on.
        /// </summary>
        public void UpdateResxFile(string resxFileName, Dictionary<string, string> newValues)
        {
            resxFileName = "v:\\mp\\mp\\src\\Lngm\\" + resxFileName;
            if (!File.Exists(resxFileName))
            {
                MessageBox.Show("Message: Could not find file '" + resxFileName + "'.");
                return;
            }
            if ((File.GetAttributes(resxFileName) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
            {
                try
                {
                    ResXResourceReader resxReader = new ResXResourceReader(resxFileName);
                    ResXResourceWriter resxWriter;
                    Dictionary<string, string> currentValues = new Dictionary<string, string>();
                    
                    foreach (DictionaryEntry test in resxReader)
                    {
                        currentValues.Add(test.Key.ToString(), test.Value.ToString());
                    }
                    resxReader.Close();
                    // So now we shall write the file!!!
                    resxWriter = new ResXResourceWriter(resxFileName);
                    foreach (KeyValuePair<string, string> d in currentValues)
                    {
                        if (!newValues.ContainsKey(d.Key))
                            resxWriter.AddResource(d.Key, d.Value);
                    }

                    // New values are added after the old entries, in place of the old entry of a
                    // key already in the file.
                    foreach (KeyValuePair<string, string> d in newValues)
                    {
                        resxWriter.AddResource(d.Key, d.Value);
                    }

                    resxWriter.Generate();
                    resxWriter.Close();
                }
                catch (FileNotFoundException fex)
                {
                    MessageBox.Show("Source: " + fex.Source + " Message: " + fex.Message);

                }
                catch (ArgumentException fex)
                {
                    MessageBox.Show("Source: " + fex.Source + "Message: " + fex.Message);
                }
            }
            else
            {
                MessageBox.Show("The " + resxFileName + " file is probably not checked out.\nThe text or tooltip was not changed!!\nPlease check out the file and do the change again", "Obveza Automatic UI creation");
            }
        }
    }
}
