using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.IO;
using System.CodeDom;
using System.Resources;
using System.Collections;
using System.ComponentModel;

namespace Talredex
{

    /// <summary>
    /// Design-time serializer for WND_MpComboBoxItem: wraps the base type's serializer and rewrites
    /// the Tooltip into a translated lookup and AccessibleName into a key derived from the Tag.
    /// </summary>
    internal class MpComboBoxItemCodeDomSerializer : CodeDomSerializer
    {
        /// <summary>
        /// Deserialization is left entirely to the serializer registered for the base type, so the
        /// rewritten snippet expressions are read back as ordinary property assignments.
        /// </summary>
        public override object Deserialize(IDesignerSerializationManager manager, Object codeObject)
        { 
            CodeDomSerializer baseSerializer;
            // Asking for the base type's serializer instead of this type's avoids getting this
            // serializer back and recursing.
            baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpComboBoxItem).BaseType, typeof(CodeDomSerializer));
            return baseSerializer.Deserialize(manager, codeObject);
        }
        public override Object Serialize(IDesignerSerializationManager manager, Object value)
        {
            string tag = null, name = null;
            string tooltip = null, text = null;
            PropertyDescriptor property;
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(value);
            property = props["Tag"];
            // The cast assumes Tag holds a string or null; any other Tag value throws
            // InvalidCastException here.
            tag = (string)property.GetValue(value);
            if (tag != null && tag != "")
            {
                int index;
                // parse tag for OperationName
                index = tag.IndexOf('&');
                if (index >= 0)
                {
                    tag = tag.Substring(0, index);
                }

                // Example: tag "file.open" gives tooltip key "file_open_tooltip" and text
                // "file_open".
                tooltip = tag;
                tooltip += ".tooltip";
                tooltip = tooltip.Replace(".", "_");

                text = tag;
                text = text.Replace(".", "_");

            }
            property = props["Name"];
            name = (string)property.GetValue(value);
            // Serialize this instance using the base serializer.
            CodeDomSerializer baseSerializer;
            // This looks up the serializer for WND_MpLargeButtonItem's base type, not this item's
            // base type, so the emitted statements follow that type's base serializer.
            baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpLargeButtonItem).BaseType, typeof(CodeDomSerializer));
            object codeObject = baseSerializer.Serialize(manager, value);
            // At this point codeObject represents the code already created by 
            // the base serializer... now add the new code statement...
            //
            // This code checks that the base serializer returned a valid 
            // statement collection and if so, adds the new code...
            if (codeObject is CodeStatementCollection)
            {
                bool tooltipChanged = false;
                bool textChanged = false;
                CodeStatementCollection statements = (CodeStatementCollection)codeObject;
                string tooltipOldValue = null;
                // Only assignments the base serializer already emitted are touched; a Tooltip
                // assignment is rewritten in place so no second one is added further down.
                foreach (CodeStatement statement in statements)
                {
                    CodeAssignStatement assignStatement = statement as CodeAssignStatement;
                    if (assignStatement != null)
                    {
                        CodePropertyReferenceExpression propertyRef = assignStatement.Left as CodePropertyReferenceExpression;
                        if ((propertyRef != null) && (propertyRef.PropertyName == "Tooltip"))
                        {
                            // With an empty Tag the lookup key falls back to "dummy" and the
                            // literal is not kept, so nothing is written to the resource file.
                            if (tooltip == null)
                            {
                                tooltip = "dummy";
                            }
                            else
                            {
                                CodePrimitiveExpression pe = assignStatement.Right as CodePrimitiveExpression;
                                if (pe != null)
                                {
                                    // The designer-entered literal is remembered so it can be
                                    // compared with the translation and written back under the
                                    // key.
                                    tooltipOldValue = pe.Value as string;
                                }
                            }
                            assignStatement.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + tooltip + "\")");
                            tooltipChanged = true;
                        }
                    }
                }

                // Create code to serialize the rest of the custom properties of the control     
                //////////////////////////////////////
                //    Ensure Lngm resource file is up to data
                /////////////////////////////////////////

                bool updateResourceFile = false;
                // The file is rewritten only when the typed tooltip differs from what the language
                // support currently returns for the key.
                if (tooltipOldValue != null)
                {
                    string s = LNGM.LanguageSupport.Instance.GetString(tooltip);
                    if (!tooltipOldValue.Equals(s))
                        updateResourceFile = true;
                }

                if (updateResourceFile)
                {
                    string resourceFile = "v:\\mp\\mp\\src\\Lngm\\Lngm.resx";
                    // A missing or read-only file is treated as not checked out; the designer shows
                    // a message and the resource file is left as it is.
                    if (File.Exists(resourceFile) && (File.GetAttributes(resourceFile) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                    {
                        try
                        {
                            ResXResourceReader reader = new ResXResourceReader(resourceFile);
                            // create temporary dictionary while writing into the file or the reader will block the writer!!!
                            Dictionary<string, string> resourceEntries = new Dictionary<string, string>();
                            // All entries are copied into memory and the reader is closed before
                            // the writer opens the same path. A duplicate key would throw
                            // ArgumentException, which is reported below.
                            foreach (DictionaryEntry entry in reader)
                            {
                                resourceEntries.Add(entry.Key.ToString(), entry.Value.ToString());
                            }
                            reader.Close();
                            // ResXResourceWriter recreates the file, so every existing entry must
                            // be added again or it is lost.
                            ResXResourceWriter writer = new ResXResourceWriter(resourceFile);
                            foreach (KeyValuePair<string, string> entry in resourceEntries)
                            {
                                if (tooltipOldValue != null && entry.Key == tooltip) continue;
                                writer.AddResource(entry.Key, entry.Value);
                            }

                            if (tooltipOldValue != null)
                            {
                                // Added after the copied entries, in place of the old entry under
                                // this key.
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

                {
                    // When the base serializer emitted no Tooltip assignment, one is added so the
                    // generated code always asks the language support. A null tooltip here yields
                    // a lookup of an empty-named key.
                    if (tooltipChanged == false)
                    {
                        CodeFieldReferenceExpression fieldRef = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), name);
                        CodePropertyReferenceExpression propertyRef = new CodePropertyReferenceExpression(fieldRef, "Tooltip");
                        CodeAssignStatement assignStatement = new
                                   CodeAssignStatement(propertyRef,
                                   new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + tooltip + "\")"));
                        statements.Add(assignStatement);
                    }

                    // textChanged is never set, so AccessibleName is always appended; with an
                    // empty Tag, text is null and the emitted literal is an empty string.
                    if (textChanged == false )
                    {
                        CodeFieldReferenceExpression fieldRef = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), name);
                        CodePropertyReferenceExpression propertyRef = new CodePropertyReferenceExpression(fieldRef, "AccessibleName");
                        CodeAssignStatement assignStatement = new
                                    CodeAssignStatement(propertyRef,
                                    new CodeSnippetExpression("\"" + text + "\""));
                        statements.Add(assignStatement);
                    }
                }
            }
            return codeObject;
        }
    }
}
