/*
 * Serializes an editor range and stores the result on a template, choosing how to wrap it by which
 * interface the template implements at runtime. Init must run before SerializeFormat is read,
 * because that property goes through the stored editor to the active document's selection.
 * SerializeTemplateContent returns false when serialization throws or the template matches none of
 * the handled interfaces, and true in every other case.
 */
using System;
using REPINFRA;

namespace REPEDIT
{
    public class DefaultTemplateSerializer : ITemplateSerializer
    {
        private IEditor m_editor;

        public void Init(REPINFRA.IEditor editor)
        {
            m_editor = editor;
        }

        /// <summary>
        /// serializes selected range into template
        /// </summary>
        /// <param name="template">template to store data in</param>
        /// <param name="range">source of data</param>
        /// <returns></returns>
        public bool SerializeTemplateContent(REPINFRA.ITemplateBase template, REPINFRA.IRange range, REPINFRA.enSerializeFormat serializeFormat, bool bAutoTextCreation = false)
        {
            object serializedContent;
            try
            {
                // Serialization errors are caught and logged here, so the caller gets false
                // instead of an exception and the template's data is left as it was.
                serializedContent = range.Serialize(serializeFormat);
            }
            catch (Exception ex)
            {
                Qualerex.Infra.LogMinfra.Replacement.Log.Error((Qualerex.Infra.LogMinfra.Replacement.PackageID)4810000, "serialize_template_content failed.", ex, "V:\\mp\\mp\\src\\REPEDIT\\TemplateManager.cs", 3891, "SerializeTemplateContent");
                return false;
            }
            // Auto-text is tested first and takes the serialized object as is, with no cast, so a
            // template that also implements another handled interface is treated as auto-text.
            if (template is IAutoTextTemplate)
            {
                (template as IAutoTextTemplate).data = serializedContent;
            }
            else
            {
                if (template is IDocumentTemplate)
                {
                    // The "xml" case expects the range to return a string and "docx" a byte array;
                    // any other FileType matches no case, leaves data unchanged, and the method
                    // still returns true.
                    switch (template.FileType)
                    {
                        case "xml":
                            (template as IDocumentTemplate).data = Infra.UTF8Helper.GetRawData((string)serializedContent, template.FileType, null);
                            break;
                        case "docx":
                            byte[] serialized_data = (byte[])serializedContent;
                            (template as IDocumentTemplate).data = new Infra.RawData(serialized_data, serialized_data.Length, template.FileType, template);
                            break;
                    }
                }
                else
                {
                    if (template is IMasterTemplateBase)
                    {
                        // Master templates always store the result as raw bytes, whatever their
                        // FileType.
                        byte[] serialized_data = (byte[])serializedContent;
                        (template as IMasterTemplateBase).data = new Infra.RawData(serialized_data, serialized_data.Length, template.FileType, template);
                    }
                    else
                    {
                        Qualerex.Infra.LogMinfra.Replacement.Log.Error((Qualerex.Infra.LogMinfra.Replacement.PackageID)4810000, "serialize_template_content unknown template type.", "V:\\mp\\mp\\src\\REPEDIT\\TemplateManager.cs", 3919, "SerializeTemplateContent");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the current selection's format through the editor stored by Init.
        /// </summary>
        public enSerializeFormat SerializeFormat
        {
            get { return m_editor.ActiveDocument.Selection.serializeFormat; }
        }
    }
}
