using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;

using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Talredex
{
	/// <summary>
	/// Summary description for MpRibbonTabItemCodeDomSerializer.
	/// </summary>
	internal class MpRibbonTabItemCodeDomSerializer : CodeDomSerializer
	{
		#region Override methods
		public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
		{
			CodeDomSerializer baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpRibbonTabItem).BaseType, typeof(CodeDomSerializer));
			return baseSerializer.Deserialize(manager, codeObject);
		}
		#endregion
		
		/// <summary>
		/// Same rewrite as the ribbon bar serializer, but without the image lists or the
		/// AutoOverflowEnabled change, and the field name comes from the Name property.
		/// </summary>
		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			string strText = null;
			string strNameNoDots = null;
			string strName = null;
			string strLngmString = null;

			// Get the object name
			PropertyDescriptorCollection sourceObjectProps = TypeDescriptor.GetProperties(value);
			PropertyDescriptor text = sourceObjectProps["Tag"];
			// strText is used in p included in its resource name
			strText = (string)text.GetValue(value);
			int p;

			if (strText != null && strText != "")
			{
				p = strText.IndexOf('&');
				if (p >= 0)
				{
					// Everything from the first "&" on is dropped, so "Main.File&x" gives the key
					// "Main_File_text".
					strText = strText.Substring(0, p);
				}
				strNameNoDots = strText + ".text";
				strNameNoDots = strNameNoDots.Replace(".", "_");
				strLngmString = strText;
				strLngmString = strLngmString.Replace(".", "_");
			}

			// The name is taken from the component itself, not from the generated Name statement,
			// so it is known even when no Name assignment is emitted.
			PropertyDescriptor nameDesc = sourceObjectProps["Name"];
			// get the current object name used in names of resources
			strName = (string)nameDesc.GetValue(value);
			
			// Now verify that we have the correct baseclass to do the serialization
			CodeDomSerializer baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpRibbonTabItem).BaseType, typeof(CodeDomSerializer));
			object codeObject = baseSerializer.Serialize(manager, value);
			// if there are any statements in the initial component
			if (codeObject is System.CodeDom.CodeStatementCollection)
			{
				CodeStatementCollection codeState = (CodeStatementCollection)codeObject;
				// go throught the initial list and find if there any property set
				// this mean property we need to replace
				
				// need to know how to update the resource file
				string strCurrentTextInLngmString = null;
				bool boolTextHasBeenSet = false;
				bool boolAccessibleNameHasBeenSet = false;

				foreach (CodeStatement codeStatement in codeState)
				{
					CodeAssignStatement codeAssign = codeStatement as CodeAssignStatement;
					if (codeAssign != null)
					{
						CodePropertyReferenceExpression propExp = codeAssign.Left as CodePropertyReferenceExpression;
						if (propExp != null && propExp.PropertyName == "Text")
						{
							if (strNameNoDots == null)
							{
								strNameNoDots = "dummy";
							}
							else
							{
								CodePrimitiveExpression srtValue = codeAssign.Right as CodePrimitiveExpression;
								if (srtValue != null)
								{
									strCurrentTextInLngmString = srtValue.Value as string;
								}
							}
							codeAssign.Right = new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + strNameNoDots + "\")");
							boolTextHasBeenSet = true;
						}
						if (propExp != null && propExp.PropertyName == "AccessibleName")
						{
							codeAssign.Right = new CodeSnippetExpression("\"" + strLngmString +"\"");
							boolAccessibleNameHasBeenSet = true;
						}
					}
				}
				// after the first change - we need to:
				// set back the text that has has been changed for toolbar (because it first came as C1 text - and this way it is without the "&"
				// other wise it will first come in C1 and be not changed - (if we remove from the resources then it restored to the values in
				// the init file but without "&")

				bool boolUpdateRresource = false;
				if (strCurrentTextInLngmString != null)
				{
					string strNewTextValue = LNGM.LanguageSupport.Instance.GetString(strNameNoDots);
					if (!strCurrentTextInLngmString.Equals(strNewTextValue))
					{
						boolUpdateRresource = true;
					}
				}
				if (boolUpdateRresource)
				{
					// if we are not running at the toolbar - the resources will be updated automaticaly
					// if we are - it will not happen, so we need to copy all resources and add
					// one more so we get that for free (will become part of all resources - but
					// with the correct value
					string executablePath = @"v:\mp\mp\src\Lngm\Lngm.resx";
					// check that the resource is not read only
					if (!File.Exists(executablePath))
					{
						MessageBox.Show("The Lngm.resx file was not found.\nThe text or tooltip was not changed!!", "Obveza Automatic UI creation");
					}
					else if ((File.GetAttributes(executablePath) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
					{
						try
						{
							ResXResourceReader resourceReader = new ResXResourceReader(executablePath);
							Dictionary<string, string> dict = new Dictionary<string, string>();
							foreach (DictionaryEntry d in resourceReader)
							{
								dict.Add(d.Key.ToString(), d.Value.ToString());
							}
							resourceReader.Close();
							if (strCurrentTextInLngmString != null)
							{
								dict.Remove(strNameNoDots);
							}
							ResXResourceWriter resourceWriter = new ResXResourceWriter(executablePath);
							foreach (KeyValuePair<string, string> kvp in dict)
							{
								resourceWriter.AddResource(kvp.Key, kvp.Value);
							}
							if (strCurrentTextInLngmString != null)
							{
								resourceWriter.AddResource(strNameNoDots, strCurrentTextInLngmString);
							}
							resourceWriter.Generate();
							resourceWriter.Close();
						}
						catch (System.IO.FileNotFoundException f)
						{
							MessageBox.Show("Source: " + f.Source + " Message: " + f.Message);
						}
						catch (System.ArgumentException s)
						{
							MessageBox.Show("Source: " + s.Source + "Message: " + s.Message);
						}						
					}
					else
					{
						MessageBox.Show("The Lngm.resx file is probably not checked out.\nThe text or tooltip was not changed!!\nPlease check out the file and do the change again", "Obveza Automatic UI creation");
					}
				}
				// The appended Text statement uses "dummy"-less key; with an empty Tag the key is
				// null and the snippet reads GetString("").
				if (!(boolTextHasBeenSet))
				{
					CodeFieldReferenceExpression field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strName);
					CodePropertyReferenceExpression propInfo = new CodePropertyReferenceExpression(field, "Text");
					CodeAssignStatement assign = new CodeAssignStatement(propInfo, new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + strNameNoDots +"\")"));
					codeState.Add(assign);
				}
				if (!(boolAccessibleNameHasBeenSet))
				{
					CodeFieldReferenceExpression field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strName);
					CodePropertyReferenceExpression propInfo = new CodePropertyReferenceExpression(field, "AccessibleName");
					CodeAssignStatement assign = new CodeAssignStatement(propInfo, new CodeSnippetExpression("\"" + strLngmString +"\""));
					codeState.Add(assign);
				}
			}
			return codeObject;
		}


	}
}
