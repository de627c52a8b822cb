/*
 * Tells template kinds apart by checking, through reflection, whether the template's runtime type
 * implements an interface with a given simple name.
 */
namespace REPEDIT
{
    class template_type_helper
    {
        public static bool is_document_template(REPINFRA.ITemplate template)
        {
            return template.GetType().GetInterface("IDocumentTemplate") != null;
        }

        public static bool is_autotext_template(REPINFRA.ITemplate template)
        {
            return template.GetType().GetInterface("IAutoTextTemplate") != null;
        }
    }

}
