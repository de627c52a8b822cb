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
	/// Summary description for MpRibbonBarCodeDomSerializer.
	/// </summary>
	internal class MpRibbonBarCodeDomSerializer : CodeDomSerializer
	{
		#region Override methods
		/// <summary>
		/// Loading is left to the serializer of the base type, so reading the generated code back
		/// uses the stock rules and only writing is customised.
		/// </summary>
		public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
		{
			CodeDomSerializer baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpRibbonBar).BaseType, typeof(CodeDomSerializer));
			return baseSerializer.Deserialize(manager, codeObject);
		}
		#endregion
		
		/// <summary>
		/// Runs the base serializer, then rewrites its statements so Text reads from the shared
		/// language resource keyed by Tag, AccessibleName holds the key, and the image lists come
		/// from the resolution-aware service.
		/// </summary>
		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			string strComponentName = null;
			string strText = null;
			string strNameNoDots = null;
			string strLngmString = null;
			// Get the object name
			PropertyDescriptorCollection sourceObjectProps = TypeDescriptor.GetProperties(value);
			PropertyDescriptor text = sourceObjectProps["Tag"];
			// The Tag holds the translation key; an empty or missing Tag leaves the key unset and
			// later falls back to "dummy".
			strText = (string)text.GetValue(value);

			if (strText != null && strText != "")
			{
				// Example: a Tag of "Main.File" gives the Text key "Main_File_text" and the
				// AccessibleName "Main_File".
				strNameNoDots = strText + ".text";
				strNameNoDots = strNameNoDots.Replace(".", "_");
				strLngmString = strText;
				strLngmString = strLngmString.Replace(".", "_");
			}
			
			// Now verify that we have the correct baseclass to do the serialization
			CodeDomSerializer baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpRibbonBar).BaseType, typeof(CodeDomSerializer));
			object codeObject = baseSerializer.Serialize(manager, value);
			if (codeObject is System.CodeDom.CodeStatementCollection)
			{
				CodeStatementCollection codeState = (CodeStatementCollection)codeObject;
				
				// go throught the initial list and find if there any property set
				// this mean property we need to replace
				// this loop is also use to see if Text or AccessibleName properties were set and to replace the Name property

				string strCurrentTextInLngmString = null;
				bool boolTextHasBeenSet = false;
				bool boolAccessibleNameHasBeenSet = false;
				foreach (CodeStatement codeStatement in codeState)
				{
					System.CodeDom.CodeAssignStatement codeAssign = codeStatement as System.CodeDom.CodeAssignStatement;
					if (codeAssign != null)
					{
						CodePropertyReferenceExpression propExp = codeAssign.Left as CodePropertyReferenceExpression;
						// Any Text set in the designer is replaced by a lookup, so the literal
						// only survives when it has to be written back to the resource file.
						if (propExp != null && propExp.PropertyName == "Text")
						{
							if (strNameNoDots == null)
							{
								// Without a Tag there is no key, so the lookup uses a fixed
								// placeholder key and the literal text is not kept.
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
						if (propExp != null && propExp.PropertyName == "Name")
						{
							CodePrimitiveExpression strValue = codeAssign.Right as CodePrimitiveExpression;
							// Assumes the base serializer emits the Name as a string literal; the
							// later inserted statements use this name to refer to the field.
							strComponentName = (string)strValue.Value;
						}
						if (propExp != null && propExp.PropertyName == "AutoOverflowEnabled")
						{
							CodePrimitiveExpression strValue = codeAssign.Right as CodePrimitiveExpression;
							bool numValue = false;
							// Whatever the designer set, the generated code always turns
							// AutoOverflowEnabled off.
							strValue.Value = numValue;
						}

						if (propExp != null && propExp.PropertyName == "AccessibleName")
						{
							codeAssign.Right = new CodeSnippetExpression("\"" + strLngmString +"\"");
							boolAccessibleNameHasBeenSet = true;
						}
					}
				}
				// after the first change - we need to:
				// set back the text that has been changed for toolbar (because it first came as C1 text - and this way it is without the "&"
				// other wise it will first come in C1 and be not changed - (if we remove from the resources then it restored to the values in
				// the init file but without "&")

				bool boolUpdateRresource = false;
				// The resource file is only rewritten when the designer text differs from what the
				// resource currently returns for the key.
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
					string executablePath =  @"v:\mp\mp\src\Lngm\Lngm.resx";
					// check that the resource is not read only
					if (File.Exists(executablePath) && (File.GetAttributes(executablePath) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
					{
						try
						{
							// The whole file is read into memory first because the writer
							// recreates the file; every existing entry is copied back before the
							// changed one is added.
							ResXResourceReader resourceReader = new ResXResourceReader(executablePath);
							Dictionary<string, string> dict = new Dictionary<string, string>();
							foreach (DictionaryEntry d in resourceReader)
							{
								// A duplicate key in the file makes Add throw ArgumentException,
								// which the catch below reports and leaves the file as it was.
								dict.Add(d.Key.ToString(), d.Value.ToString());
							}
							resourceReader.Close();
							ResXResourceWriter resourceWriter = new ResXResourceWriter(executablePath);
							foreach (KeyValuePair<string, string> kvp in dict)
							{
								if (kvp.Key != strNameNoDots)
									resourceWriter.AddResource(kvp.Key, kvp.Value);
							}
							if (strCurrentTextInLngmString != null)
							{
								// Adding the key after the copied entries gives the new text for
								// it; its old entry was left out of the copy above.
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
					else if (File.Exists(executablePath))
					{
						// A read-only resource file is not touched, and the user is told to make
						// it writable and repeat the change.
						MessageBox.Show("The Lngm.resx file is probably not checked out.\nThe text or tooltip was not changed!!\nPlease check out the file and do the change again", "Obveza Automatic UI creation");
					}
				}
				// Insert our comment -> comments have to be first
				codeState.Insert(0, new CodeCommentStatement(""));

				// Insert our comment
				string strComment = "Qualerex Auto Comment - This comment was added to this object by qualerex custom serializer.";
				// Insert our comment
				CodeCommentStatement commentStatement = new CodeCommentStatement(strComment);
				// The two comments go first, so the blank line and the marker head the component's
				// block in the generated code.
				codeState.Insert(1, commentStatement);

				// We need to assign those values
				CodeFieldReferenceExpression field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strComponentName);
				CodePropertyReferenceExpression propInfo = new CodePropertyReferenceExpression(field, "ImagesLarge");
				CodeAssignStatement assign = new CodeAssignStatement(propInfo, new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetLargeImageList(Resolution)"));
				// The fixed positions 6, 7 and 8 count the two inserted comments and assume the
				// base output has at least four statements before them; the inserts shift the
				// later ones down.
				codeState.Insert(6, assign);

				field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strComponentName);
				propInfo = new CodePropertyReferenceExpression(field, "ImagesMedium");
				assign = new CodeAssignStatement(propInfo, new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetMediumImageList(Resolution)"));
				codeState.Insert(7, assign);

				field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strComponentName);
				propInfo = new CodePropertyReferenceExpression(field, "Images");
				assign = new CodeAssignStatement(propInfo, new CodeSnippetExpression("Wnd.Wnd_UiServices.Instance.GetSmallImageList(Resolution)"));
				codeState.Insert(8, assign);

                // When the designer left Text at its default there was no statement to rewrite, so
                // one is appended with the same lookup.
                if (!(boolTextHasBeenSet))
				{
					field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strComponentName);
					propInfo = new CodePropertyReferenceExpression(field, "Text");
					assign = new CodeAssignStatement(propInfo, new CodeSnippetExpression("LNGM.LanguageSupport.Instance.GetString(\"" + strNameNoDots + "\")"));
					codeState.Add(assign);
				}
				if (!(boolAccessibleNameHasBeenSet))
				{
					field = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), strComponentName);
					propInfo = new CodePropertyReferenceExpression(field, "AccessibleName");
					assign = new CodeAssignStatement(propInfo, new CodeSnippetExpression("\"" + strLngmString + "\""));
					codeState.Add(assign);
				}
			}
			return codeObject;
		}


	}
}
