/*
 * Generates designer code for a button item so that its text, tooltips, image index and accessible
 * name are looked up at run time from keys derived from the item's Tag, instead of being written
 * as literals. Serialize derives the keys first. It then lets the base-type serializer emit
 * statements, rewrites matching assignments and SetSuperTooltip calls in place, and appends the
 * ones the base serializer left out. Text and tooltip values typed in the designer are compared
 * with the current localized strings, and any that differ are written to .resx files through
 * UpdateResxFile. Deserialize passes the code straight to the base-type serializer.
 */
namespace Talredex
{
    using System;
    using System.CodeDom;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.IO;
    using System.Resources;
    using System.Collections.Generic;

    internal class MpSmallButtonItemCodeDomSerializer : CodeDomSerializer
    {
    
        /// <summary>
        /// The Deserialize method of the serializer...
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="codeObject"></param>
        public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
        {            
            CodeDomSerializer baseClassSerializer;
            // Reading code needs no rewriting back, so the serializer registered for the base type
            // of WND_MpLargeButtonItem rebuilds the object from the CodeDom unchanged.
            baseClassSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpLargeButtonItem).BaseType, typeof(CodeDomSerializer));
            return baseClassSerializer.Deserialize(manager, codeObject);
        }

        /// <summary>
        /// The Serialize method of the serializer..
        /// </summary>
        /// <returns>Statement Collection</returns>
        /// <param name="manager">DesignerSerializationManager</param>
        /// <param name="value">object</param>
        public override object Serialize(IDesignerSerializationManager manager, object value)
        {
            // These hold resource keys built from the Tag; they stay null when the Tag is null or
            // empty, and later steps test for that.
            String ToolTipStr = null;
            String strName = null;

            String strFooterToolTip = null;
            String strToolTip = null;
            String strAccessibleName = null;
            String strItemText = null;

            // get the tag property of the Item
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value);
            PropertyDescriptor cdpTag = pdc["Tag"];
            // The cast assumes Tag holds a string or null; any other type makes it throw
            // InvalidCastException.
            String value1 = (String)cdpTag.GetValue(value);

            // A Tag containing "&no.text" marks an item without localized text, so its Text is
            // later set to null instead of a lookup.
            bool bTextIsMandatory = true;
            if (value1 != null && value1 != "")
            {
                if (value1.Contains("&no.text"))
                    bTextIsMandatory = false;

                // Everything from the first '&' on is dropped, so options never reach the keys.
                // Example: "file.open&no.text" becomes "file.open".
                int iEsacpe = value1.IndexOf('&');
                if (iEsacpe >= 0)
                    value1 = value1.Substring(0, iEsacpe);

                // Each key swaps dots for underscores after its suffix is added. For "file.open"
                // this gives "file_open_tooltip", "file_open_supertooltip_footer",
                // "file_open_supertooltip_body", "file_open_text" and "file_open" for the
                // accessible name.
                ToolTipStr = value1;
                ToolTipStr += ".tooltip";
                ToolTipStr = ToolTipStr.Replace(".", "_");

                strFooterToolTip = value1 + ".supertooltip.footer";
                strFooterToolTip = strFooterToolTip.Replace(".", "_");

                strToolTip = value1 + ".supertooltip.body";
                strToolTip = strToolTip.Replace(".", "_");

                strItemText = value1 + ".text";
                strItemText = strItemText.Replace(".", "_");

                strAccessibleName = value1;
                strAccessibleName = strAccessibleName.Replace(".", "_");
            }
            
            // The item's Name is used below to build "this.<Name>" references for statements the
            // base serializer did not emit.
            cdpTag = pdc["Name"];
            strName = (String)cdpTag.GetValue(value);

            // get the serializer for the base class and the statement returned
            // by the base serializer
            CodeDomSerializer baseClassSerializer;
            object statements;
            baseClassSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpLargeButtonItem).BaseType, typeof(CodeDomSerializer));
            // The base serializer writes the ordinary property code; this method then edits its
            // output.
            statements = baseClassSerializer.Serialize(manager, value);

            // Any other result from the base serializer is returned untouched.
            if (statements is System.CodeDom.CodeStatementCollection)
            {
                // cas and toRemoveStmnt each remember a single statement to remove after the loop,
                // because the collection cannot change while foreach walks it.
                CodeAssignStatement cas = null;
                CodeStatement toRemoveStmnt = null;
                String CurrItemText = null;

                // These flags record which localized statements already exist, so the later block
                // adds only the missing ones.
                bool bSetImageIndex = false;
                bool bSetItemText = false;
                bool bSetToolTip = false;
                bool bSetAccessibleName = false;

                // These hold the literal values typed in the designer, which are compared against
                // the resource files after the loop.
                String CurTooltipValue = null;
                String CurFooterToolTipValue = null;
                String CurToolTipValue = null;

                CodeStatementCollection csc = (CodeStatementCollection)statements;
                foreach (CodeStatement statement in csc)
                {
                    // Change const text and property value to LNGM-assed literal.
                    if (statement is CodeExpressionStatement)
                    {
                        // Special case for SuperTooltip...
                        CodeExpressionStatement ces = statement as CodeExpressionStatement;
                        CodeExpression ce = ces.Expression;
                        CodeMethodInvokeExpression cmie = ce as CodeMethodInvokeExpression;
                        if (cmie != null)
                        {
                            CodeMethodReferenceExpression cmre = cmie.Method;
                            // Only a SetSuperTooltip call with two arguments, whose second is an
                            // object creation with primitive first three arguments, is rewritten;
                            // any other shape of this call is marked for removal.
                            if (cmre.MethodName.Equals("SetSuperTooltip"))
                            {
                                CodeExpressionCollection mCEC = cmie.Parameters;
                                if (mCEC.Count == 2)
                                {
                                    CodeObjectCreateExpression mCOC = mCEC[1] as CodeObjectCreateExpression;
                                    if (mCOC != null)
                                    {
                                        CodeExpressionCollection cecMParams = mCOC.Parameters;
                                        CodePrimitiveExpression cpeTooltip = cecMParams[0] as CodePrimitiveExpression;
                                        CodePrimitiveExpression cpeFooterTooltip = cecMParams[1] as CodePrimitiveExpression;
                                        CodePrimitiveExpression cpeTooltipMessage = cecMParams[2] as CodePrimitiveExpression;
                                        if ((cpeTooltip != null) && (cpeFooterTooltip != null) && (cpeTooltipMessage != null))
                                        {

                                            // Only non-empty design values are captured, so empty
                                            // tooltips never cause a resource write.
                                            if (cpeTooltip.Value != null && cpeTooltip.Value.ToString() != "")
                                                CurTooltipValue = cpeTooltip.Value.ToString();
                                            if (cpeFooterTooltip.Value != null && cpeFooterTooltip.Value.ToString() != "")
                                                CurFooterToolTipValue = cpeFooterTooltip.Value.ToString();
                                            if (cpeTooltipMessage.Value != null && cpeTooltipMessage.Value.ToString() != "")
                                                CurToolTipValue = cpeTooltipMessage.Value.ToString();

                                            bSetToolTip = true;
                                            // there can be tooltips which are just strings and they are used over Lngm too
                                            cecMParams[0] = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + ToolTipStr + "\")");
                                            cecMParams[1] = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + strFooterToolTip + "\")");
                                            cecMParams[2] = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + strToolTip + "\")");
                                        }
                                        else
                                        {
                                            toRemoveStmnt = statement;
                                        }
                                    }
                                    else
                                    {
                                        toRemoveStmnt = statement;
                                    }
                                }
                                else
                                {
                                    toRemoveStmnt = statement;
                                }
                            }
                        }
                    }
                    else if (statement is CodeAssignStatement)
                    {
                        CodeAssignStatement cassign = statement as CodeAssignStatement;
                        CodePropertyReferenceExpression cpre = cassign.Left as CodePropertyReferenceExpression;
                        // A "Tooltip" assignment gets a lookup on its right side, but it is
                        // recorded in cas and dropped from the output after the loop.
                        if (cpre != null && cpre.PropertyName == "Tooltip")
                        {
                            if (ToolTipStr == null)
                            {
                                // Without a Tag-derived key, "dummy" is used. ToolTipStr is then
                                // non-null for the tooltip lookup further down.
                                ToolTipStr = "dummy";
                            }

                            cassign.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + ToolTipStr + "\")");
                            cas = cassign;
                        }

                        if (cpre != null && cpre.PropertyName == "Text")
                        {
                            if (bTextIsMandatory)
                            {
                                // The design text is captured only when the key came from the Tag;
                                // a "dummy" key never leads to a resource write.
                                if (strItemText == null)
                                {
                                    strItemText = "dummy";
                                }
                                else
                                {
                                    //retrieving the original item text (from Lngm.resx)
                                    //for us it is enough to simply store the new item text (from the design)
                                    CodePrimitiveExpression cpe2 = cassign.Right as CodePrimitiveExpression;
                                    if (cpe2 != null)
                                    {
                                        CurrItemText = (cpe2.Value as String);
                                    }
                                }
                                // The literal text is replaced by a lookup of the item-text key,
                                // for example GetString("file_open_text").
                                cassign.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + strItemText + "\")");
                            }
                            else
                            {
                                // here the WND_MpButtonItem default text is set to null
                                cassign.Right = new CodePrimitiveExpression(null);
                            }

                            bSetItemText = true;
                        }

                        // The image index is resolved at run time from the trimmed Tag plus
                        // ".png", so whatever index the designer chose is discarded.
                        if (cpre != null && cpre.PropertyName == "ImageIndex")
                        {
                            // there can be more than one ImageItems situated in the WND_MpImageList
                            // only the resulting value of this statement interests us
                            cassign.Right = new CodeSnippetExpression
                                ("Wnd.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, \"" + value1 + ".png\")");
                            bSetImageIndex = true;
                        }

                        if (cpre != null && cpre.PropertyName == "AccessibleName")
                        {
                            // AccessibleName is emitted as the underscore form of the trimmed Tag
                            // in quotes, for example "file_open".
                            cassign.Right = new CodeSnippetExpression("\"" + strAccessibleName + "\"");
                            bSetAccessibleName = true;
                        }
                    }
                }

                //verify the original values of the strings in Lngm.resx
                //-> if the codechanges were not done then nothing is to be changed in the resx files
                bool bItemTextIsDirty = false;
                // Each dirty flag is set only when a value was captured and it differs from what
                // the language service currently returns for its key.
                bool bTooltipIsDirty = false;
                bool bFooterTooltipIsDirty = false;
                bool bBodyTooltipIsDirty = false;
                {
                    string strCurrentValue = null;
                    if (CurTooltipValue != null)
                    {
                        strCurrentValue = LNGM.LanguageSupport.Instance.GetString(ToolTipStr);
                        if (!CurTooltipValue.Equals(strCurrentValue))
                            bTooltipIsDirty = true;
                    }
                    if (CurFooterToolTipValue != null)
                    {
                        strCurrentValue = LNGM.LanguageSupport.Instance.GetSuperTooltipString(strFooterToolTip);
                        if (!CurFooterToolTipValue.Equals(strCurrentValue))
                            bFooterTooltipIsDirty = true;
                    }
                    if (CurToolTipValue != null)
                    {
                        strCurrentValue = LNGM.LanguageSupport.Instance.GetSuperTooltipString(strToolTip);
                        if (!CurToolTipValue.Equals(strCurrentValue))
                            bBodyTooltipIsDirty = true;
                    }
                    if (CurrItemText != null)
                    {
                        strCurrentValue = LNGM.LanguageSupport.Instance.GetString(strItemText);
                        if (!CurrItemText.Equals(strCurrentValue))
                            bItemTextIsDirty = true;
                    }
                }

                //UPDATE the resx files if necesarry
                {
                    //we're goona use twice a dictionary...
                    Dictionary<string, string> dNewValues = new Dictionary<string, string>();
                    // The dictionary is shared by both files. If either the item text or the
                    // tooltip changed, both captured values go into Lngm.resx.
                    if (bItemTextIsDirty || bTooltipIsDirty)
                    {
                        if(CurrItemText!=null)
                            dNewValues.Add(strItemText, CurrItemText);
                        if(CurTooltipValue!=null)
                            dNewValues.Add(ToolTipStr, CurTooltipValue);
                        UpdateResxFile("Lngm.resx", dNewValues);
                    }
                    if (bFooterTooltipIsDirty || bBodyTooltipIsDirty)
                    {
                        // Clear removes the Lngm.resx entries, so that only footer and body values
                        // go into the super-tooltip file.
                        dNewValues.Clear();
                        if(CurFooterToolTipValue!=null)
                            dNewValues.Add(strFooterToolTip, CurFooterToolTipValue);
                        if(CurToolTipValue!=null)
                            dNewValues.Add(strToolTip, CurToolTipValue);
                        UpdateResxFile("LNGMSuperTooltip.resx", dNewValues);                        
                    }
                }                

                // If the base serializer did not emit the values
                // which need to be lngm-ized, we add those lines ourselves.
                {
                    // Add the ImageIndex assignment if the code wasn't there already
                    if (!bSetImageIndex)
                    {
                        // Appended statements assign through "this.<Name>", so they depend on the
                        // generated field carrying the component's Name.
                        CodeFieldReferenceExpression cfre = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strName);
                        CodePropertyReferenceExpression cpre = new CodePropertyReferenceExpression(cfre, "ImageIndex");
                        CodeAssignStatement cas2 = new CodeAssignStatement(cpre, new CodeSnippetExpression
                                ("Wnd.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, \"" + value1 + ".png\")"));
                        csc.Add(cas2);
                    }
                    if (!bSetItemText)
                    {
                        // An item marked "&no.text" gets no Text statement here at all.
                        if (bTextIsMandatory)
                        {
                            CodeFieldReferenceExpression cfre = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strName);
                            CodePropertyReferenceExpression cpre = new CodePropertyReferenceExpression(cfre, "Text");
                            CodeAssignStatement cas2 = new CodeAssignStatement(cpre, new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + strItemText + "\")"));
                            csc.Add(cas2);
                        }
                    }
                    // The tooltip lookup decides whether a SuperTooltip call is added: with no
                    // key, or a null result, none is generated.
                    String strItemName;
                    if (ToolTipStr != null)
                        strItemName = LNGM.LanguageSupport.Instance.GetString(ToolTipStr);
                    else
                        strItemName = null;

                    // Add the SuperTooltip call if change didn't happen 
                    if (!bSetToolTip && strItemName != null)
                    {
                        // The call targets a field named m_userControlSuperTooltip, so the
                        // designed class must declare that field for the generated code to
                        // compile.
                        CodeFieldReferenceExpression cfre = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "m_userControlSuperTooltip");
                        CodeMethodReferenceExpression cmre = new CodeMethodReferenceExpression(cfre, "SetSuperTooltip");
                        // The SuperTooltipInfo constructor is emitted as one snippet string: three
                        // lookups, two null arguments and a fixed color.
                        string methodParameters = "new DevComponents.DotNetBar.SuperTooltipInfo(" +
                            "LNGM.LanguageSupport.Instance.GetString(\"" + ToolTipStr + "\"), " +
                            "LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + strFooterToolTip + "\"), " +
                            "LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + strToolTip + "\"), " +
                            "null, null, DevComponents.DotNetBar.eTooltipColor.Cyan)";
                        CodeExpression[] ccaExpression = { new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strName),
                            new CodeSnippetExpression(methodParameters) };
                        CodeMethodInvokeExpression cmie = new CodeMethodInvokeExpression(cmre, ccaExpression);
                        CodeExpressionStatement ces = new CodeExpressionStatement(cmie);
                        csc.Add(ces);
                    }

                    // AccessibleName is always added when missing, even with an empty Tag, in
                    // which case strAccessibleName is null and the snippet is just two quotes.
                    if (!bSetAccessibleName)
                    {
                        CodeFieldReferenceExpression cfre = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strName);
                        CodePropertyReferenceExpression cpre = new CodePropertyReferenceExpression(cfre, "AccessibleName");
                        CodeAssignStatement cas2 = new CodeAssignStatement(cpre, new CodeSnippetExpression("\"" + strAccessibleName + "\""));
                        csc.Add(cas2);
                    }

                    // The rewritten Tooltip assignment is removed here, along with a
                    // SetSuperTooltip statement of unexpected shape. Only the last statement of
                    // each kind seen in the loop is removed.
                    if (cas != null)
                        csc.Remove(cas);
                    if (toRemoveStmnt != null)
                        csc.Remove(toRemoveStmnt);
                }
            }

            // The same collection object from the base serializer is returned, now carrying the
            // edits and additions.
            return statements;
        }

        /// <summary>
        /// Rewrites a .resx file so that it keeps all existing entries and adds or replaces the
        /// given key/value pairs.
        /// </summary>
        public void UpdateResxFile(string resxFileName, Dictionary<string, string> newValues)
        {
            // The name is joined to a fixed directory prefix, so only files in that directory are
            // ever touched.
            resxFileName = @"v:\mp\mp\src\Lngm\" + resxFileName;

            // we want to make sure that we are not writing to missing or readonly files.
            if (System.IO.File.Exists(resxFileName) && (System.IO.File.GetAttributes(resxFileName) & System.IO.FileAttributes.ReadOnly) != System.IO.FileAttributes.ReadOnly)
            {
                try
                {
                    // Values are stored through ToString, so non-string resources come back as
                    // strings when the file is rewritten.
                    ResXResourceReader rrReader = new ResXResourceReader(resxFileName);
                    //we first read in all the elements from the .resx file (we don't want to change them) 
                    Dictionary<string, string> dkit = new Dictionary<string, string>();
                    foreach (DictionaryEntry dictionaryEntry in rrReader)
                    {
                        // Keys are unique in a .resx, but a repeated key here would make
                        // Dictionary.Add throw ArgumentException, which the handler below reports.
                        dkit.Add(dictionaryEntry.Key.ToString(), dictionaryEntry.Value.ToString());
                    }
                    rrReader.Close();

                    //then we write back what we read + the changes
                    ResXResourceWriter rrWriter = new ResXResourceWriter(resxFileName);

                    foreach (KeyValuePair<string, string> kvp in dkit)
                    {
                        // Entries being replaced are skipped, so each key is written only once.
                        if (!newValues.ContainsKey(kvp.Key))
                            rrWriter.AddResource(kvp.Key, kvp.Value);
                    }

                    foreach (KeyValuePair<string, string> kvp in newValues)
                    {
                        rrWriter.AddResource(kvp.Key, kvp.Value); // overwrites previous value if it exists
                    }

                    // Generate writes the accumulated resources to the file, and Close then
                    // releases it.
                    rrWriter.Generate();
                    rrWriter.Close();
                }
                catch (FileNotFoundException exc)
                {
                    // Only FileNotFoundException and ArgumentException are shown to the user. Any
                    // other exception propagates to the caller of Serialize.
                    System.Windows.Forms.MessageBox.Show("Source: " + exc.Source + " Message: " + exc.Message);
                }
                catch (ArgumentException exc)
                {
                    System.Windows.Forms.MessageBox.Show("Source: " + exc.Source + "Message: " + exc.Message);
                }
            }
            else
                System.Windows.Forms.MessageBox.Show("The " + resxFileName + " file is probably not checked out.\n" +
                                                     "The text or tooltip was not changed!!\n" +
                                                     "Please check out the file and do the change again", 
                                                     "Obveza Automatic UI creation");
        }
    }
}
