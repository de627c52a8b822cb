using REPINFRA;

namespace REPTMPL
{
    /// <summary>A report document template, with the auto-texts of its header and footer.</summary>
    public class DocumentTemplate : TemplateBase, IDocumentTemplate
    {
        public DocumentTemplate(string sUserId)
            : base(sUserId)
        {
        }

        protected override string get_cfg_path()
        {
            return "document_templates";
        }

        public string headerAutoTextName { get; set; }
        public string footerAutoTextName { get; set; }
    }

    /// <summary>Document templates; the default one is the template of the default type, else the factory default by name.</summary>
    public class DocumentTemplateContainer : TemplateContainerBase, IDocumentTemplateContainer
    {
        public const string FACTORY_DEFAULT_TEMPLATE_NAME = "default";

        public IDocumentTemplate DefaultTemplate { get; set; }

        public string FactoryDefaultTemplateName
        {
            get { return FACTORY_DEFAULT_TEMPLATE_NAME; }
        }

        public override TemplateBase create_object(enSerializeFormat serializeFormat)
        {
            return new DocumentTemplate(m_sCurrUser);
        }

        public override string get_cfg_path()
        {
            return "document_templates";
        }

        /// <summary>Loads the templates and selects the default one among them.</summary>
        public override TemplateError Load()
        {
            TemplateError error = base.Load();
            SelectDefaultTemplate();
            return error;
        }

        public void SelectDefaultTemplate()
        {
            DefaultTemplate = null;
            foreach (TemplateBase t in this)
            {
                if (t.type == TemplateType.Default)
                {
                    DefaultTemplate = (IDocumentTemplate)t;
                    return;
                }
            }
            DefaultTemplate = Find(FACTORY_DEFAULT_TEMPLATE_NAME) as IDocumentTemplate;
        }
    }
}
