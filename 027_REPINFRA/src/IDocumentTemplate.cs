/*
 * A template holding raw document data plus settable names of the auto texts used for its header
 * and footer.
 */
namespace REPINFRA
{
    using System.Xml.XPath;

	public interface IDocumentTemplate : ITemplate
	{
        Infra.RawData data {
            get;
            set;
        }

        string headerAutoTextName {
            get;
            set;
        }

        string footerAutoTextName {
            get;
            set;
        }
	}
}
