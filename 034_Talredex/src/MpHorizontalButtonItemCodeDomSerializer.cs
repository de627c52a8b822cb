using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Collections;
using System.CodeDom;
using System.ComponentModel;

namespace Talredex
{

        /// <summary>
        /// Serializer for WND_MpHorizontalButtonItem: replaces Tooltip and Text with translated
        /// lookups and ImageIndex with a resolution-dependent lookup, and sets AccessibleName from
        /// the Tag.
        /// </summary>
        internal class MpHorizontalButtonItemCodeDomSerializer : CodeDomSerializer
        {
            
            public override object Deserialize(IDesignerSerializationManager manager, Object codeObject)
            {
                CodeDomSerializer baseSerializer2;
                baseSerializer2 = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpHorizontalButtonItem).BaseType, 
                    typeof(CodeDomSerializer));
                return baseSerializer2.Deserialize(manager, codeObject);
            }
            public override Object Serialize(IDesignerSerializationManager manager, Object value)
            {
                
                string tag = null , name = null ;
                string tooltip = null, text = null;
                string image = null;
                PropertyDescriptor property;
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(value);
                property = props["Tag"];
                
                tag = (string)property.GetValue(value);
                bool allowEmptyText = true;
                if ( tag != null && tag != "")
                {
                    int index;
                    // The "&no.text" flag suppresses the text lookup so the button shows no
                    // caption.
                    if (tag.Contains("&no.text"))
                        allowEmptyText = false;
                    // parse tag for OperationName
                    index = tag.IndexOf('&');
                    if (index >= 0)
                    {
                        tag = tag.Substring(0, index);
                    }

                    // Example: tag "file.open" gives tooltip key "file_open_tooltip", text key
                    // "file_open_text" and image key "file_open".
                    tooltip = tag;
                    tooltip += ".tooltip";
                    tooltip = tooltip.Replace(".", "_");

                    text = tag + ".text";
                    text = text.Replace(".", "_");

                    image = tag ;
                    image = image.Replace(".", "_");

                }
                property = props["Name"];
                name = (string)property.GetValue(value);
                // Serialize this instance using the base serializer.
                CodeDomSerializer baseSerializer;
                baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpHorizontalButtonItem).BaseType, 
                    typeof(CodeDomSerializer));
                object codeObject = baseSerializer.Serialize(manager, value);
                // At this point codeObject represents the code already created by 
                // the base serializer... now add the new code statement...
                //
                // This code checks that the base serializer returned a valid 
                // statement collection and if so, adds the new code...
                if (codeObject is CodeStatementCollection)
                {
                    string tooltipOldValue = null;
                    string textOldValue = null;
                    bool tooltipChanged = false;
                    bool textChenged = false;
                    bool imageChanged = false;
                    bool accessibilityChanged = false;
                    CodeStatementCollection statements = (CodeStatementCollection)codeObject;
                    foreach (CodeStatement statement in statements)
                    {
                        CodeAssignStatement assignStatement = statement as CodeAssignStatement;
                        if (assignStatement != null)
                        {
                            CodePropertyReferenceExpression propertyRef = assignStatement.Left as CodePropertyReferenceExpression;
                            if ((propertyRef != null) && (propertyRef.PropertyName == "Tooltip"))
                            {
                                if (tooltip == null)
                                {
                                    tooltip = "dummy";
                                }
                                else
                                {
                                    CodePrimitiveExpression pe = assignStatement.Right as CodePrimitiveExpression;
                                    if ( pe != null)
                                    {
                                        tooltipOldValue = pe.Value as string;
                                    }
                                }
                                assignStatement.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + tooltip + "\")");
                                tooltipChanged = true;
                            }
                            if ((propertyRef != null) && (propertyRef.PropertyName == "Text"))
                            {
                               if (allowEmptyText)
                               {
                                    if (text == null)
                                    {
                                        text = "dummy";
                                    }
                                    else
                                    {
                                        CodePrimitiveExpression pe = assignStatement.Right as CodePrimitiveExpression;
                                        if (pe != null)
                                        {
                                            textOldValue = pe.Value as string;
                                        }
                                    }
                                    assignStatement.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + text + "\")");
                                }
                                else
                                {
                                    // An empty string literal leaves the button without a
                                    // caption.
                                    assignStatement.Right = new CodePrimitiveExpression("");
                                }
                            	textChenged = true;
                            }
                            if ((propertyRef != null) && (propertyRef.PropertyName == "ImageIndex"))
                            {
                            	// The image file name keeps the dots of the tag, e.g.
                            	// "file.open.png", and differs from the underscored keys.
                            	assignStatement.Right = new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetHorizontalImageIndex(Resolution, \"" + tag + ".png\")");
                                imageChanged = true;
                            }
                            if ((propertyRef != null) && (propertyRef.PropertyName == "AccessibleName"))
                            {
                            	assignStatement.Right = new CodeSnippetExpression("\"" + image + "\"");
                            	accessibilityChanged = true;
                            }

                        }
                    }

                    // Create code to serialize the rest of the custom properties of the control     
                    //////////////////////////////////////
                    //    Ensure Lngm resource file is up to data
                    /////////////////////////////////////////

                    bool textUpdated = false;
                    bool tooltipUpdated = false;
                    string currentValue = null;
                    // Tooltip and text are compared separately, but either difference rewrites the
                    // file with both old values.
                    if (tooltipOldValue != null)
                    {
                        currentValue = LNGM.LanguageSupport.Instance.GetString(tooltip);
                        if (!tooltipOldValue.Equals(currentValue))
                            tooltipUpdated = true;
                    }
                    if (textOldValue != null)
                    {
                        currentValue = LNGM.LanguageSupport.Instance.GetString(text);
                        if (!textOldValue.Equals(currentValue))
                            textUpdated = true;
                    }
                    bool updateResourceFile = textUpdated || tooltipUpdated;

                    if (updateResourceFile)
                    {
                        string resourceFile = "v:\\mp\\mp\\src\\Lngm\\Lngm.resx";
                        // A missing or read-only file is treated as not checked out; the designer
                        // shows a message and the resource file is left as it is.
                        if (File.Exists(resourceFile) && (File.GetAttributes(resourceFile) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                        {
                            try
                            {
                                // The reader is closed before the writer opens the same path. A
                                // duplicate key would throw ArgumentException, which is reported
                                // below.
                                ResXResourceReader reader = new ResXResourceReader(resourceFile);
                                // create temporary dictionary while writing into the file or the reader will block the writer!!!
                                Dictionary<string, string> resourceEntries = new Dictionary<string ,string>();
                                foreach (DictionaryEntry entry in reader)
                                {
                                    resourceEntries.Add(entry.Key.ToString(), entry.Value.ToString());
                                }
                                reader.Close();
                                // The writer recreates the file, so every existing entry is added
                                // again before the changed values, which replace their old entries.
                                ResXResourceWriter writer = new ResXResourceWriter(resourceFile);
                                foreach (KeyValuePair<string,string> entry in resourceEntries)
                                {
                                    if ((textOldValue != null && entry.Key == text) || (tooltipOldValue != null && entry.Key == tooltip)) continue;
                                    writer.AddResource(entry.Key, entry.Value);
                                }
                                if (textOldValue != null)
                                {
                                    writer.AddResource(text, textOldValue);
                                }
                                if (tooltipOldValue != null)
                                {
                                    writer.AddResource(tooltip, tooltipOldValue);
                                }
                                writer.Generate();
                                writer.Close();
                            }
                            catch (FileNotFoundException fnfe)
                            {
                                MessageBox.Show("Source: " + fnfe.Source + " Message: " + fnfe.Message);
                            }
                            catch (ArgumentException ae)
                            {
                                MessageBox.Show("Source: " + ae.Source + "Message: " + ae.Message);
                            }
                        }
                        else
                            MessageBox.Show("The Lngm.resx file is probably not checked out.\nThe text or tooltip was not changed!!\nPlease check out the file and do the change again", "Obveza Automatic UI creation");
                    }
                    { // Create image
                        // Statements the base serializer did not emit are appended, so each
                        // property gets exactly one assignment.
                        if (imageChanged == false)
                        {
                            CodeFieldReferenceExpression fieldRef = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), name);
                            CodePropertyReferenceExpression propertyRef = new CodePropertyReferenceExpression(fieldRef, "ImageIndex");
                            CodeAssignStatement assignStatement = new
                                CodeAssignStatement(propertyRef,
                                new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetHorizontalImageIndex(Resolution, \"" + tag + ".png\")"));
                            statements.Add(assignStatement);
                        }
                    }
                    {
                        if (textChenged == false)
                        {
                            // With "&no.text", no Text assignment is added at all.
                            if (allowEmptyText)
                            {
                                CodeFieldReferenceExpression fieldRef = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), name);
                                CodePropertyReferenceExpression propertyRef = new CodePropertyReferenceExpression(fieldRef, "Text");
                                CodeAssignStatement assignStatement = new
                                            CodeAssignStatement(propertyRef,
                                            new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + text + "\")"));
                                statements.Add(assignStatement);
                            }
                        }
                    }
                    if (tooltipChanged == false)
                    {
                        CodeFieldReferenceExpression fieldRef = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), name);
                        CodePropertyReferenceExpression propertyRef = new CodePropertyReferenceExpression(fieldRef, "Tooltip");
                        CodeAssignStatement assignStatement = new
                                   CodeAssignStatement(propertyRef,
                                   new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + tooltip + "\")"));
                        statements.Add(assignStatement);
                    }
                    // With an empty Tag, image is null and the emitted AccessibleName is an empty
                    // string literal.
                    if (accessibilityChanged == false)
                    {
                        CodeFieldReferenceExpression fieldRef = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), name);
                        CodePropertyReferenceExpression propertyRef = new CodePropertyReferenceExpression(fieldRef, "AccessibleName");
                        CodeAssignStatement assignStatement = new
                                    CodeAssignStatement(propertyRef,
                                    new CodeSnippetExpression("\"" + image + "\""));
                        statements.Add(assignStatement);
                    }
                }
                return codeObject;
            }
        }
}
