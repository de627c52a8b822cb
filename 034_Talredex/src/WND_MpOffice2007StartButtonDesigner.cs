using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DevComponents.DotNetBar.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Drawing;
using System.CodeDom;
using System.IO;
using System.Resources;

namespace Talredex
{
    /// <summary>
    /// Serializer for the start button that takes the base type's CodeDom output and rewrites it so
    /// tooltips, texts, images and accessibility names come from the language resources.
    /// </summary>
    internal class MpOffice2007StartButtonCodeDomSerializer : CodeDomSerializer
        {
        /// <summary>
        /// Deserializes the specified serialized CodeDom object into an object.
        /// </summary>
        public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
            {
            // Delegates to the base type's serializer. Asking for this button's own type would
            // return this serializer again and recurse.
            CodeDomSerializer codeDomSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpOffice2007StartButton).BaseType, typeof(CodeDomSerializer));
            return codeDomSerializer.Deserialize(manager, codeObject);
            }

        /// <summary>
        /// Serializes the specified object into a CodeDom object.
        /// </summary>
        public override object Serialize(IDesignerSerializationManager manager, object value)
            {// we add image index !!!!
            // have also to deal with  the Text property, in this project we get retrieved from resource
            string strTag = null;
            string strName = null;
            string strToolTipKey = null;
            string strSuptertooltipFooterKey = null;
            string strSuptertooltipBodyKey = null;
            string strTextKey = null;
            string accname = null;
            System.ComponentModel.PropertyDescriptorCollection propDescColl = TypeDescriptor.GetProperties(value);
            // Resource keys come from Tag. An empty or null Tag leaves every key null, so the
            // snippets emitted later will contain the text "null" as their key.
            PropertyDescriptor nameDescriptor = propDescColl["Tag"];
            strTag = (String)nameDescriptor.GetValue(value);
            bool do_text_stuff = true;
            if (strTag != null && strTag != "")
                {
                // A Tag containing "&no.text" keeps the Text assignment from being redirected to a
                // resource string.
                if (strTag.Contains("&no.text"))
                    {
                    do_text_stuff = false;
                    }
                // the keys depend on the Tag property and not on the Name property
                int nAccel = strTag.IndexOf('&');
                // Everything from the first '&' onward is a flag, not part of the key. For example
                // "file.open&no.text" becomes "file.open".
                if (nAccel >= 0)
                    {
                    strTag = strTag.Substring(0, nAccel);
                    }
                strToolTipKey = strTag;
                strToolTipKey = strToolTipKey + ".tooltip";
                // Dots become underscores in resource names. For example "file.open" gives
                // "file_open_tooltip".
                strToolTipKey = strToolTipKey.Replace(".", "_");
                strSuptertooltipFooterKey = strTag + ".supertooltip.footer";
                strSuptertooltipFooterKey = strSuptertooltipFooterKey.Replace(".", "_");
                strSuptertooltipBodyKey = strTag + ".supertooltip.body";
                strSuptertooltipBodyKey = strSuptertooltipBodyKey.Replace(".", "_");
                strTextKey = strTag + ".text";
                strTextKey = strTextKey.Replace(".", "_");
                accname = strTag;
                accname = accname.Replace(".", "_");
                }
            nameDescriptor = propDescColl["Name"];
            strName = (String)nameDescriptor.GetValue(value);
            // Produces the designer's default statements, which the loop below edits in place.
            CodeDomSerializer codeDomSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpOffice2007StartButton).BaseType, typeof(CodeDomSerializer));
            object statement = codeDomSerializer.Serialize(manager, value);
            // replace the controls tooltip property by retrieving the right tooltip string from the resources
            if (statement is CodeStatementCollection)
                {
                string tooltipToUse = null;
                CodeAssignStatement tooltipAssignStatement = null;
                CodeStatement superToolTipStatement = null;
                bool changed_image = false;
                bool changed_text = false;
                bool changed_acc_name = false; // accessibility name
                bool supertTooltipHandled = false;
                // used for updating resource file
                string old_resource_key_tooltip = null;
                string frst_sptooltip_resource = null;

                string old_resource_value_text = null;

                // Scans the generated statements, replacing literal strings with resource lookups
                // and noting which properties were already assigned.
                foreach (CodeStatement cts in (CodeStatementCollection)statement)
                    {
                    CodeExpressionStatement cet = cts as CodeExpressionStatement;
                    if (cet != null)
                        {
                        CodeExpression ce = cet.Expression;
                        CodeMethodInvokeExpression cmie = ce as CodeMethodInvokeExpression;
                        if (cmie != null)
                            {
                            CodeMethodReferenceExpression cmre = cmie.Method;
                            if (cmre.MethodName.Equals("SetSuperTooltip"))
                                {
                                CodeExpressionCollection cec = cmie.Parameters;
                                // Only the two-argument form SetSuperTooltip(item, new
                                // SuperTooltipInfo(...)) is rewritten. Any other shape is marked
                                // for removal and replaced by a generated call further down.
                                if (cec.Count == 2)
                                    {
                                    CodeObjectCreateExpression coe = cec[1] as CodeObjectCreateExpression;
                                    if (coe != null)
                                        {
                                        CodeExpressionCollection cec1 = coe.Parameters;
                                        CodePrimitiveExpression cpe1 = cec1[0] as CodePrimitiveExpression;
                                        CodePrimitiveExpression cpe2 = cec1[1] as CodePrimitiveExpression;
                                        CodePrimitiveExpression cpe3 = cec1[2] as CodePrimitiveExpression;
                                        // The first three constructor arguments must be literals,
                                        // and the designer's first literal is kept so it can be
                                        // compared with the resource text.
                                        if (cpe1 != null && cpe2 != null && cpe3 != null)
                                            {
                                            // find the strings before replaced (used for updating resource later on)
                                            if (cpe1.Value != null && !cpe1.Value.ToString().Equals(""))
                                                {
                                                frst_sptooltip_resource = cpe1.Value.ToString();
                                                }
                                            supertTooltipHandled = true;
                                            // replace
                                            cec1[0] = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + strToolTipKey + "\")");
                                            cec1[1] = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + strSuptertooltipFooterKey + "\")");
                                            cec1[2] = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + strSuptertooltipBodyKey + "\")");
                                            }
                                        else
                                            {
                                            superToolTipStatement = cts;
                                            }
                                        }
                                    else
                                        {
                                        superToolTipStatement = cts;
                                        }
                                    }   
                                else
                                    {
                                    superToolTipStatement = cts;
                                    }
                                }
                            }
                        }
                    else
                        {
                        CodeAssignStatement tmp = cts as CodeAssignStatement;
                        if (tmp != null)
                            {
                            CodePropertyReferenceExpression cet1 = tmp.Left as CodePropertyReferenceExpression; // the left part
                            // With no Tag-derived key the Tooltip still points at "dummy", so the
                            // generated code always has a key to look up.
                            if (cet1 != null && cet1.PropertyName == "Tooltip")
                                {
                                // The old literal is captured only when a real key exists, so a
                                // "dummy" key is never written back to the resource file.
                                if (strToolTipKey == null)
                                    {
                                    strToolTipKey = "dummy";  // necessary to have something in the resources
                                    }
                                else
                                    {
                                    // find the tooltip strings before replaced (used for updating resource file later on)
                                    CodePrimitiveExpression cpe1 = tmp.Right as CodePrimitiveExpression;  // the right part of the expression
                                    if (cpe1 != null)
                                        {
                                        old_resource_key_tooltip = cpe1.Value as string;
                                        }
                                    }
                                tmp.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + strToolTipKey + "\")");
                                tooltipAssignStatement = tmp;
                                }

                            // Reaching this branch marks Text as handled whether it was redirected
                            // or nulled, so no second Text assignment is appended later.
                            if (cet1 != null && cet1.PropertyName == "Text")
                                {
                                if (do_text_stuff)
                                    {
                                    if (strTextKey == null)
                                        {
                                        strTextKey = "dummy";  // necessary to have something in the resources
                                        }
                                    else
                                        {
                                        // fin the text before changing for updating resource file later on
                                        CodePrimitiveExpression cpe1 = tmp.Right as CodePrimitiveExpression;  // the right part of the expression
                                        if (cpe1 != null)
                                            {
                                            old_resource_value_text = cpe1.Value as string;
                                            }
                                        }
                                    tmp.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + strTextKey + "\")");
                                    }
                                else
                                    {
                                    // With "&no.text" the right-hand side is set to null and the
                                    // property keeps whatever the runtime gives it.
                                    tmp.Right = new CodePrimitiveExpression(null);
                                    }
                                changed_text = true;
                                }
                            if (cet1 != null && cet1.PropertyName == "ImageIndex")
                                {
                                // The image is looked up by Tag plus ".png" and depends on the
                                // start button's Resolution property.
                                tmp.Right = new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, \"" + strTag + ".png\")");
                                changed_image = true;
                                }
                            if (cet1 != null && cet1.PropertyName == "AccessibleName")
                                {
                                tmp.Right = new CodeSnippetExpression("\"" + accname + "\"");
                                changed_acc_name = true;
                                }
                            }
                        }
                    }

                {// handle the resource files		
                    bool text_changed = false;
                    bool tooltip_changed = false;
                    string currentResource = null;
                    // A designer edit is detected when the literal found in the code differs from
                    // the current resource value for the same key.
                    if (frst_sptooltip_resource != null)
                        {
                        currentResource = LNGM.LanguageSupport.Instance.GetString(strToolTipKey);
                        if (!frst_sptooltip_resource.Equals(currentResource))
                            {
                            tooltip_changed = true;
                            }
                        }
                    if (old_resource_value_text != null)
                        {
                        currentResource = LNGM.LanguageSupport.Instance.GetString(strTextKey);
                        if (!old_resource_value_text.Equals(currentResource))
                            {
                            text_changed = true;
                            }
                        }
                    if (text_changed || tooltip_changed)
                        {
                        // The resource file path is fixed. A read-only file (not checked out)
                        // blocks the write and shows a message.
                        string lngmResFilename = "v:\\mp\\mp\\src\\Lngm\\Lngm.resx";
                        if (System.IO.File.Exists(lngmResFilename) && (System.IO.File.GetAttributes(lngmResFilename) & System.IO.FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                            {
                            try
                                {
                                ResXResourceReader rsxr;
                                rsxr = new ResXResourceReader(lngmResFilename);
                                System.Collections.Generic.Dictionary<string, string> d;
                                d = new System.Collections.Generic.Dictionary<string, string>();
                                // Every existing entry is read into memory first because
                                // ResXResourceWriter recreates the file and would otherwise lose
                                // them. The values are kept only as strings.
                                foreach (DictionaryEntry entry in rsxr)
                                    {
                                    d.Add(entry.Key.ToString(), entry.Value.ToString());
                                    }
                                rsxr.Close();
                                ResXResourceWriter rsx = new ResXResourceWriter(lngmResFilename);
                                foreach (KeyValuePair<string, string> entry in d)
                                    {
                                    if ((old_resource_value_text != null && entry.Key == strTextKey) || (frst_sptooltip_resource != null && entry.Key == strToolTipKey))
                                        continue;
                                    rsx.AddResource(entry.Key, entry.Value);
                                    }
                                // add the changed texts
                                if (old_resource_value_text != null)
                                    {
                                    rsx.AddResource(strTextKey, old_resource_value_text);
                                    }
                                // The tooltip is written only when the super tooltip's first
                                // literal was captured, and that literal is the value written.
                                if (frst_sptooltip_resource != null)
                                    {
                                    rsx.AddResource(strToolTipKey, frst_sptooltip_resource);
                                    }
                                rsx.Generate();
                                rsx.Close();
                                }
                            catch (System.IO.FileNotFoundException fnfe)
                                {
                                System.Windows.Forms.MessageBox.Show("Source: " + fnfe.Source + " Message: " + fnfe.Message);
                                }
                            catch (ArgumentException fnfe)
                                {
                                System.Windows.Forms.MessageBox.Show("Source: " + fnfe.Source + "Message: " + fnfe.Message);
                                }
                            }
                        else
                            {
                            System.Windows.Forms.MessageBox.Show("The Lngm.resx file is probably not checked out.\nThe text or tooltip was not changed!!\nPlease check out the file and do the change again",
                             "Contoso Automatic UI creation");
                            }    
                        }
                    }

                {// add image if we dont have one
                    // Whatever the designer left out is appended, so the image, text and
                    // accessibility name are always generated.
                    if (!changed_image)
                    {
                        CodeFieldReferenceExpression codeField = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strName);
                        CodePropertyReferenceExpression codeProp = new CodePropertyReferenceExpression(codeField, "ImageIndex");
                        CodeAssignStatement codeAssignment = new CodeAssignStatement(codeProp,
                            new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, \"" + strTag + ".png\")"));
                        ((CodeStatementCollection)statement).Add(codeAssignment);
                    }
                    if (!changed_text)
                        {
                        CodeFieldReferenceExpression codeField = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strName);
                        CodePropertyReferenceExpression codeProp = new CodePropertyReferenceExpression(codeField, "Text");
                        CodeAssignStatement codeAssignment = new CodeAssignStatement(codeProp,
                            new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + strTextKey + "\")"));
                        ((CodeStatementCollection)statement).Add(codeAssignment);
                        }
                }

                {// add tootip and superolltip if needed
                    // A super tooltip is added only when the tooltip key resolves to a non-null
                    // string.
                    tooltipToUse = LNGM.LanguageSupport.Instance.GetString(strToolTipKey);
                    if (!supertTooltipHandled)
                        {
                        if (tooltipToUse != null)
                            {
                            // The generated call assumes the containing class has a field named
                            // m_userControlSuperTooltip.
                            CodeFieldReferenceExpression codeField1 = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "m_userControlSuperTooltip");
                            CodeMethodReferenceExpression codeProp = new CodeMethodReferenceExpression(codeField1, "SetSuperTooltip");
                            String tmpString = "new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString(\"" + strToolTipKey +
                                "\"), LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + strSuptertooltipFooterKey +
                                "\"), LNGM.LanguageSupport.Instance.GetSuperTooltipString(\"" + strSuptertooltipBodyKey +
                                "\"), null, null, DevComponents.DotNetBar.eTooltipColor.Cyan)";
                            CodeExpression[] invokeParams = { new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strName),
                                new CodeSnippetExpression(tmpString)};
                            CodeMethodInvokeExpression invoke = new CodeMethodInvokeExpression(codeProp, invokeParams);
                            CodeExpressionStatement tmpState = new CodeExpressionStatement(invoke);
                            ((CodeStatementCollection)statement).Add(tmpState);
                            }
                        }

                    if (!changed_acc_name)
                        {
                        CodeFieldReferenceExpression codeField = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strName);
                        CodePropertyReferenceExpression codeProp = new CodePropertyReferenceExpression(codeField, "AccessibleName");
                        CodeAssignStatement codeAssignment = new CodeAssignStatement(codeProp,
                            new CodeSnippetExpression("\"" + accname + "\""));
                        ((CodeStatementCollection)statement).Add(codeAssignment);
                        }
                    }
                // The plain Tooltip assignment is removed, and so is any super tooltip call that
                // could not be rewritten. Removal happens after the loop because the collection
                // cannot change while it is being enumerated.
                if (tooltipAssignStatement != null)
                    {
                    ((CodeStatementCollection)statement).Remove(tooltipAssignStatement);
                    }
                if (superToolTipStatement != null)
                    {
                    ((CodeStatementCollection)statement).Remove(superToolTipStatement);
                    }
                }
            return statement;
            }
        }
    [System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(MpOffice2007StartButtonCodeDomSerializer),
    typeof(System.ComponentModel.Design.Serialization.CodeDomSerializer))]
    [System.ComponentModel.Designer(typeof(MpOffice2007StartButtonDesigner))]
    public class WND_MpOffice2007StartButton : DevComponents.DotNetBar.Office2007StartButton
        {
        protected UPLib.MONITOR_RESOLUTION m_resolution;
        /// <summary>
        /// Medium images match the semi-large image index that the serializer emits.
        /// </summary>
        public WND_MpOffice2007StartButton()
            {
            ImageListSizeSelection = eButtonImageListSelection.Medium;
            this.ToolTipVisibleChanged += new EventHandler(MpBtnToolTipVisibleChanged);
            }

        /// <summary>
        /// On 8-bit colour monitors the tooltip switches to a flat, non-antialiased Office2000 look
        /// with a resolution-dependent font.
        /// </summary>
        private void MpBtnToolTipVisibleChanged(object sender, EventArgs e)
            {
            Point p = Control.MousePosition;
            BaseItem t = sender as BaseItem;
            if (t != null)
                {
                DevComponents.DotNetBar.ToolTip tt = t.ToolTipControl;
                if (tt != null)
                    {
                    Point p1 = tt.PointToScreen(p);
                    int nBitsPerPixel = Wnd_UiServices.Instance.GetMonitorBitsPerPixelAccordingToPoint(p1);
                    if (nBitsPerPixel == 8)
                        {
                        tt.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
                        tt.AntiAlias = false;
                        tt.BackColor = Color.White;
                        tt.Font = WND_AppearanceObj.Instance.FontByResolution(Resolution);
                        }
                    }
                }
            }        
        /// <summary>
        /// Read by the generated code through GetSemiLargeImageIndex(Resolution, ...), so it must
        /// be set before that code runs.
        /// </summary>
        public UPLib.MONITOR_RESOLUTION Resolution
            {
            get
                {
                return m_resolution;
                }
            set
                {
                m_resolution = value;
                }
            }
        }
}
