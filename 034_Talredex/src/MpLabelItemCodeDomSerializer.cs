using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Design;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.CodeDom;
using System.Resources;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Talredex
{
        /// <summary>
        /// Serializers wrap all the complicated nasty details of how to serialize and deserialize
        /// an object.
        /// </summary>
    class MpLabelItemCodeDomSerializer : CodeDomSerializer
    {

        /// <summary>
        /// Reading code back is left to the serializer of the base button type; only writing is
        /// customised.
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
            // The Tag drives the generated code: text before any '&' becomes the resource key
            // stem, with dots turned into underscores. For example "scn.patient.name&x" gives the
            // text key "scn_patient_name_text" and the accessible name "scn_patient_name".
            string buttonName = null;
            string itemName = null;
            string indexIdentifier = null;
            string textIdentifier = null;

            //
            // Retrieve the buttonName.  We're going to use this as the variable name
            // to serialize our button.
            //
            PropertyDescriptorCollection propDescs = TypeDescriptor.GetProperties(value);
            PropertyDescriptor prop = propDescs["Tag"];
            buttonName = (string)prop.GetValue(value);
            if (buttonName != null && buttonName != "")
            {
                int i = buttonName.IndexOf('&');
                if (i >= 0)
                {
                    buttonName = buttonName.Substring(0, i);
                }
                indexIdentifier = buttonName + ".text";
                indexIdentifier = indexIdentifier.Replace(".", "_");
                textIdentifier = buttonName;
                textIdentifier = textIdentifier.Replace(".", "_");

            }
            



            // Get name of the item
            prop = propDescs["Name"];
            // Name is the designer field name, used when statements the base serializer left out
            // have to be added.
            itemName = (string)prop.GetValue(value);

            // Have it do its default work.
            //
            CodeDomSerializer _baseClassSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpLargeButtonItem).BaseType, typeof(CodeDomSerializer));
            object codeObj = _baseClassSerializer.Serialize(manager, value);
            // Now we need to add the new code that will get our extra fields in there.
            // 
            // Find out the right text from the Language support.
            if (codeObj is CodeStatementCollection)
            {
                string replacedText = null;
                bool imageIndexExist = false;
                bool textExist = false;
                bool accessibleNameExist = false;

                CodeStatementCollection statements = (CodeStatementCollection)codeObj;

                // The base output is edited in place: fixed Text, ImageIndex and AccessibleName
                // values are replaced by runtime lookups, and the flags record which ones were
                // present.
                foreach (CodeStatement statement in statements)
                {
                    if (statement is CodeAssignStatement)
                    {
                        CodeAssignStatement assignStatement = (CodeAssignStatement)statement;

                        if (assignStatement.Left is CodePropertyReferenceExpression)
                        {
                            CodePropertyReferenceExpression expression = (CodePropertyReferenceExpression)assignStatement.Left;


                            if (expression.PropertyName == "Text")
                            {
                                // With no Tag there is no key, so the lookup uses "dummy" and the
                                // typed caption is not kept for write-back.
                                if (indexIdentifier == null)
                                {
                                    indexIdentifier = "dummy";
                                }
                                else
                                {
                                    CodePrimitiveExpression primitiveExpression = assignStatement.Right as CodePrimitiveExpression;
                                    if (primitiveExpression != null)
                                    {
                                        // The caption typed in the designer is kept so it can be
                                        // compared with the resource value below.
                                        replacedText = primitiveExpression.Value as string;
                                    }
                                }
                                assignStatement.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + indexIdentifier + "\")");
                                textExist = true;
                            }
                            else if (expression.PropertyName == "ImageIndex")
                            {
                                assignStatement.Right = new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, \"" + buttonName + ".png\")");
                                imageIndexExist = true;
                            }
                            else if (expression.PropertyName == "AccessibleName")
                            {
                                assignStatement.Right = new CodeSnippetExpression("\"" + textIdentifier + "\"");
                                accessibleNameExist = true;
                            }
                            else if ("scn.patient.name".Equals(buttonName))
                            {
                                if (expression.PropertyName == "Width")
                                {
                                    assignStatement.Right = new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.RIBBON_PN_LABEL_WIDTH)");
                                }
                                else if (expression.PropertyName == "Height")
                                {
                                    assignStatement.Right = new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.RIBBON_PN_LABEL_HEIGHT)");
                                }
                            }
                        }

                    }
                }

                #region Find the original text to see if it has been changed
                // Resources are written only when the typed caption differs from what the language
                // support now returns for the key.
                bool textChanged = false;
                if (replacedText != null)
                {
                    string currentText = LNGM.LanguageSupport.Instance.GetString(indexIdentifier);
                    if (!replacedText.Equals(currentText))
                    {
                        textChanged = true;
                    }
                }
                #endregion
                #region Update the language resource file
                if (textChanged)
                {
                    string resxFileName = "v:\\mp\\mp\\src\\Lngm\\Lngm.resx";
                    // A missing or read-only file is taken to mean it is not checked out, so
                    // nothing is written and the designer is told.
                    if (File.Exists(resxFileName) && (File.GetAttributes(resxFileName) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                    {
                        try
                        {
                            ResXResourceReader resxReader = new ResXResourceReader(resxFileName);
                            Dictionary<string, string> currentValues = new Dictionary<string, string>();
                            // All entries are read first and the file is then rewritten from them,
                            // because the writer replaces the whole file.
                            foreach (DictionaryEntry entry in resxReader)
                            {
                                currentValues.Add(entry.Key.ToString(), entry.Value.ToString());
                            }
                            resxReader.Close();
                            // Write the file again with the changed text
                            ResXResourceWriter resxWriter = new ResXResourceWriter(resxFileName);
                            foreach (KeyValuePair<string, string> pair in currentValues)
                            {
                                if (replacedText != null && pair.Key == indexIdentifier) continue;
                                resxWriter.AddResource(pair.Key, pair.Value);
                            }
                            if (replacedText != null)
                            {
                                // The changed caption is added after the other entries, in place
                                // of its old entry.
                                resxWriter.AddResource(indexIdentifier, replacedText);
                            }
                            resxWriter.Generate();
                            resxWriter.Close();
                        }
                        catch (FileNotFoundException fex)
                        {
                            MessageBox.Show("Source: " + fex.Source + " Message: " + fex.Message);
                        }
                        catch (ArgumentException aex)
                        {
                            MessageBox.Show("Source: " + aex.Source + "Message: " + aex.Message);
                        }
                    }
                    else
                    {
                        MessageBox.Show("The Lngm.resx file is probably not checked out.\nThe text or tooltip was not changed!!\nPlease check out the file and do the change again", "Obveza Automatic UI creation");
                    }
                }
                #endregion

                #region Create the manditory properties if they could not be found
                {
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
                        imageIndexAssignStatement = new CodeAssignStatement(property, new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, \"" + buttonName + ".png\")"));
                        statements.Add(imageIndexAssignStatement);
                    }
                    // Add text
                    if (!textExist)
                    {
                        field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), itemName);
                        property = new CodePropertyReferenceExpression(field, "Text");
                        textAssignStatement = new CodeAssignStatement(property, new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + indexIdentifier + "\")"));
                        statements.Add(textAssignStatement);
                    }
                    // Add accessibleName
                    if (!accessibleNameExist)
                    {
                        field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), itemName);
                        property = new CodePropertyReferenceExpression(field, "AccessibleName");
                        accessibleNameAssignStatement = new CodeAssignStatement(property, new CodeSnippetExpression("\"" + textIdentifier + "\""));
                        statements.Add(accessibleNameAssignStatement);
                    }
                }
                #endregion
            }
            return codeObj;
        }
    }
}
