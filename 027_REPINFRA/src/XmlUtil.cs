using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.XPath;

namespace REPINFRA
{
	/// <summary>
	/// Helpers for reading namespace declarations and editing WordML report content through XPath
	/// navigators.
	/// </summary>
	public class XmlUtil
	{
        /// <summary>
        /// Schemas - default values, overridden by the configuration.
        /// </summary>
        public static readonly string SCHEMA_ATTRIBUTE = "xmlns";
        public static readonly string LANVIRIO_SCHEMA = "http://www.lanviriohealth.com/radiology/reports/ReportTemplate.xsd";
        public static readonly string WORDML_SCHEMA = "http://schemas.microsoft.com/office/word/2003/wordml";
        public static readonly string SCHEMA_DICOM = "DICOM";
        public static readonly string SCHEMA_AUTO_TEXTS = "AutoTexts";
        public static readonly string SCHEMA_UM = "UM";
        public static readonly string SCHEMA_CS = "Lanvirio";
        public static readonly string LANVIRIO_SCHEMA_ALIAS = "cs";

        /// <summary>
        /// Each schema value is replaced from configuration when it can be read. If reading fails,
        /// the error is logged and the built-in defaults above stay in use.
        /// </summary>
        static XmlUtil()
        {
            try
            {
                UPLib.UP_IManager manager = new UPLib.UP_ManagerClass();
                CFGLib.CFG_ITree tree = (CFGLib.CFG_ITree)manager;
                SCHEMA_ATTRIBUTE = tree.get_DefaultValue("reports\\xml schemas\\schema attribute", SCHEMA_ATTRIBUTE);
                LANVIRIO_SCHEMA = tree.get_DefaultValue("reports\\xml schemas\\lanvirio schema", LANVIRIO_SCHEMA);
                WORDML_SCHEMA = tree.get_DefaultValue("reports\\xml schemas\\wordml schema", WORDML_SCHEMA);
                SCHEMA_DICOM = tree.get_DefaultValue("reports\\xml schemas\\dicom schema", SCHEMA_DICOM);
                SCHEMA_AUTO_TEXTS = tree.get_DefaultValue("reports\\xml schemas\\autotexts schema", SCHEMA_AUTO_TEXTS);
                SCHEMA_UM = tree.get_DefaultValue("reports\\xml schemas\\um schema", SCHEMA_UM);
                SCHEMA_CS = tree.get_DefaultValue("reports\\xml schemas\\cs schema", SCHEMA_CS);
                LANVIRIO_SCHEMA_ALIAS = tree.get_DefaultValue("reports\\xml schemas\\lanvirio schema alias", LANVIRIO_SCHEMA_ALIAS);
            }
            catch (Exception ex)
            {
                Infra.Log.Error(Infra.PackageID.REPINFRA, "An error occured while getting default values in XmlUtil static constructor: " + ex.ToString());
            }
        }

		/// <summary>
		/// Gets the XmlNamespaceManager from the root node attributes.
		/// </summary>
        public static XmlNamespaceManager GetXmlSchemas(StreamReader xmlData)
		{
			Infra.Log.Debug(Infra.PackageID.REPINFRA, "GetXmlSchema(Stream) started");
			return GetXmlSchemas(XmlReader.Create(xmlData));
		}

        /// <summary>
        /// Gets the XmlNamespaceManager from the root node attributes.
        /// </summary>
        public static XmlNamespaceManager GetXmlSchemas(string xmlData)
        {
            Infra.Log.Debug(Infra.PackageID.REPINFRA, "GetXmlSchema(String) started");
            return GetXmlSchemas(XmlReader.Create(new StringReader(xmlData)));
        }

        /// <summary>
        /// Gets the XmlNamespaceManager from the root node attributes.
        /// </summary>
        public static XmlNamespaceManager GetXmlSchemas(XmlReader reader)
        {
            // Only the namespace declarations on the first content element are read, and the
            // reader is closed afterwards. On error the manager built so far is still returned, so
            // callers get null only if it failed to be created.
            Infra.Log.Debug(Infra.PackageID.REPINFRA, "GetXmlSchema started");
            XmlNamespaceManager nsMngr = null;
            try
            {
                nsMngr = new XmlNamespaceManager(reader.NameTable);
                if (XmlNodeType.None == reader.MoveToContent())
                {
                    Infra.Log.Warning(Infra.PackageID.REPINFRA, "No node was found while searching for schema information!");
                    reader.Close();
					Infra.Log.Debug(Infra.PackageID.REPINFRA, "GetXmlSchema ended");
                    return nsMngr;
                }
                if (reader.HasAttributes)
                {
                    while (reader.MoveToNextAttribute())
                    {
                        // "xmlns" alone registers the default namespace under an empty prefix.
                        // "xmlns:w" registers prefix "w", skipping the attribute name plus its
                        // colon.
                        if (reader.Name.StartsWith(SCHEMA_ATTRIBUTE))
                        {
                            string name = "";
                            if (reader.Name.Length > SCHEMA_ATTRIBUTE.Length)
                                name = reader.Name.Substring(SCHEMA_ATTRIBUTE.Length + 1);
                            Infra.Log.Debug(Infra.PackageID.REPINFRA, "Added namespace " + name + ":" + reader.Value);
                            nsMngr.AddNamespace(name, reader.Value);
                        }
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
				Infra.Log.Error(Infra.PackageID.REPINFRA, string.Format("Error at GetXmlSchema: {0}", ex.ToString()));
            }
            Infra.Log.Debug(Infra.PackageID.REPINFRA, "GetXmlSchema ended");
            return nsMngr;
        }

        /// <summary>
        /// Determinw if schema exists in the documnet
        /// </summary>
        public static bool HasSchema(string xmlData, string schema)
        {
            XmlNamespaceManager nsMngr = GetXmlSchemas(xmlData);
            return !(null == nsMngr.LookupPrefix(schema));
        }

        public static bool HasSchema(StreamReader xmlData, string schema)
        {
            XmlNamespaceManager nsMngr = GetXmlSchemas(xmlData);
            return !(null == nsMngr.LookupPrefix(schema));
        }


		/// <summary>
		/// Inserts a string to the paragraph element pointed by the given XPathNavigator object.
		/// </summary>
		public static void InsertStringToNode(string s, XPathNavigator xpathNav, XmlNamespaceManager namespaceMngr)
		{
			// An empty prefix means WordML is the default namespace, and that case is treated as
			// plain text, as is a document that declares no WordML prefix.
			string WordMLSchemaPrefix = namespaceMngr.LookupPrefix(XmlUtil.WORDML_SCHEMA);
			if (xpathNav.CanEdit)
			{
				if (string.IsNullOrEmpty(WordMLSchemaPrefix))
				{	//plain text document
					xpathNav.SetValue(s);
				}
				else
				{
					// When the target already holds a WordML paragraph, the first one is reused.
					// Its old text nodes and any further paragraphs are removed, leaving one
					// paragraph for the new run.
					XPathNodeIterator node_iter = xpathNav.SelectDescendants("p", XmlUtil.WORDML_SCHEMA, false);
					XmlWriter xmlParagraphWriter;
					if (node_iter.MoveNext())
					{
						// the node at the document contains paragraph node already
						xmlParagraphWriter = node_iter.Current.AppendChild();

						// delete paragraph format information from type's present text
						List<XPathNavigator> texts = new List<XPathNavigator>();
						foreach (XPathNavigator p in node_iter.Current.SelectDescendants(XPathNodeType.Text, false))
						{   // this will remove r,b,i,u,color and some other tags (attributes) followed by text node.
							texts.Add(p);
						}
						foreach (XPathNavigator p in texts)
						{
							p.DeleteSelf();
						}

						// delete all other paragraph nodes
						List<XPathNavigator> navs = new List<XPathNavigator>();
						// Following paragraphs are collected first and deleted afterwards, so no
						// node is deleted while the iterator is still walking over it.
						while (node_iter.MoveNext())
						{
							navs.Add(node_iter.Current.Clone());
						}
						foreach (XPathNavigator p in navs)
						{
							p.DeleteSelf();
						}
					}
					else
					{
						// the node at the document does not contain paragraph node, we will add one
						
						List<XPathNavigator> navs = new List<XPathNavigator>();
						// No paragraph exists, so every WordML descendant is cleared before the
						// run is appended straight to the target node.
						foreach (XPathNavigator d in xpathNav.SelectDescendants("", XmlUtil.WORDML_SCHEMA, false))
						{
							navs.Add(d);
						}
						foreach (XPathNavigator d in navs)
						{
							d.DeleteSelf();
						}

						// insert the string
						xmlParagraphWriter = xpathNav.AppendChild();
					}

					// The writer must be closed for the appended content to be committed to the
					// navigator's document.
					AddTextToWordML(xmlParagraphWriter, s, namespaceMngr);
					xmlParagraphWriter.Close();
				}
			}
			else
			{
				Infra.Log.Warning(Infra.PackageID.REPINFRA, "XPathNavigator object is not editable!");
			}
		}

		/// <summary>
		/// Insert string to WordML
		/// </summary>
		public static void AddTextToWordML(XmlWriter xmlParagraphWriter, string s, XmlNamespaceManager namespaceMngr)
		{
			// Writes one run, w:r containing w:t, holding the text as it is given.
			string WordMLSchemaPrefix = namespaceMngr.LookupPrefix(XmlUtil.WORDML_SCHEMA);
			xmlParagraphWriter.WriteStartElement(WordMLSchemaPrefix, "r", WORDML_SCHEMA);
			xmlParagraphWriter.WriteElementString(WordMLSchemaPrefix, "t", WORDML_SCHEMA, s);
			xmlParagraphWriter.WriteEndElement();
		}

		/// <summary>
		/// Insert xml data to the document at the position that is referenced by XPathNavigator object.
		/// </summary>
		public static void InsertXmlToNode(string xmlData, XPathNavigator xpathNav, XmlNamespaceManager namespaceMngr)
		{
			// Only WordML targets are handled here. A document whose WordML prefix is empty, or
			// that declares none, gets only a warning and stays unchanged.
			string WordMLSchemaPrefix = namespaceMngr.LookupPrefix(XmlUtil.WORDML_SCHEMA);

			if (xpathNav.CanEdit)
			{
				if (string.IsNullOrEmpty(WordMLSchemaPrefix))
				{
					Infra.Log.Warning(Infra.PackageID.REPINFRA, "Xml data is not a WordML document!");
				}
				else
				{
					XmlWriter xmlParagraphWriter = xpathNav.AppendChild();
					AddXmlDataToWordML(xmlParagraphWriter, xmlData, namespaceMngr);
					xmlParagraphWriter.Close();
				}
			}
			else
			{
				Infra.Log.Warning(Infra.PackageID.REPINFRA, "XPathNavigator object is not editable!");
			}
		}

        /// <summary>
        /// Copies the lists, styles, fonts and shapeDefaults of a full WordML document, then its
        /// body, into a single cfChunk element. Data without a wordDocument element adds nothing.
        /// </summary>
        public static void AddXmlDataToWordML(XmlWriter xmlParagraphWriter, string xmlData, XmlNamespaceManager namespaceMngr)
        {
            string WordMLSchemaPrefix = namespaceMngr.LookupPrefix(XmlUtil.WORDML_SCHEMA);
            XmlReaderSettings settings = new XmlReaderSettings();
            // Whitespace is kept so that spacing inside text runs survives the copy.
            settings.IgnoreWhitespace = false;
            XPathDocument xPathDocument = new XPathDocument(XmlReader.Create(new StringReader(xmlData), settings), XmlSpace.Preserve);
            XPathNavigator xpathNav = xPathDocument.CreateNavigator();
            if (!xpathNav.MoveToFollowing("wordDocument", XmlUtil.WORDML_SCHEMA))
            {
                Infra.Log.Warning(Infra.PackageID.REPINFRA, "Can't find content in xml data!");
                return;
            }
            xmlParagraphWriter.WriteStartElement(WordMLSchemaPrefix, "cfChunk", WORDML_SCHEMA);
            string stylesPath = string.Format("/{0}:wordDocument/{0}:lists | /{0}:wordDocument/{0}:styles | /{0}:wordDocument/{0}:fonts | {0}:shapeDefaults", WordMLSchemaPrefix);
            string bodyPath = string.Format("/{0}:wordDocument/{0}:body", WordMLSchemaPrefix);
            foreach (XPathNavigator element in xpathNav.Select(stylesPath, namespaceMngr))
            {
                xmlParagraphWriter.WriteNode(element, true);
            }
            XPathNavigator body = xpathNav.SelectSingleNode(bodyPath, namespaceMngr);
            if (null != body)
            {
                xmlParagraphWriter.WriteNode(body, true);
            }
            else
            {
                Infra.Log.Warning(Infra.PackageID.REPINFRA, "Can't find body content in xml data!");
            }
            xmlParagraphWriter.WriteEndElement();
        }

		/// <summary>
		/// Sets the value of the attribute by prefix, local name and namespace uri. If the attribute exists, value is changed. 
		/// Otherwise, a new attribute is created.
		/// </summary>
		public static bool SetAttribute(XPathNavigator xpathNav, string prefix, string localName, string uri, string value)
		{
			// Returns false only when an existing attribute was updated but the navigator could
			// not get back to its element. A newly created attribute leaves the navigator where it
			// was.
			if (xpathNav.MoveToAttribute(localName,uri))
			{
				xpathNav.SetValue(value);
				if (!xpathNav.MoveToParent())
				{
					return false;
				}
			}
			else
			{
				xpathNav.CreateAttribute(prefix, localName, uri, value);
			}
			return true;
		}

		/// <summary>
		/// Treats the XML as block content unless it is WordML with exactly one paragraph.
		/// Non-WordML data makes this return false. Malformed XML throws from Load.
		/// </summary>
		public static bool IsBlockContent(string xmlData)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// A null resolver keeps Load from resolving external entities or DTDs.
			xmlDoc.XmlResolver = null;
			XmlNamespaceManager nsMngr = null;
			MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlData));
			using (StreamReader textReader = new StreamReader(stream))
			{
				xmlDoc.Load(textReader);
				// Load consumed the stream, so it is rewound before the namespace scan reads it
				// again.
				stream.Seek(0, SeekOrigin.Begin);  // back to start of stream so schemas can be read
				nsMngr = GetXmlSchemas(textReader);
			}

			if (null == nsMngr)
			{
				return false;
			}
			string wordMLPrefix = nsMngr.LookupPrefix(WORDML_SCHEMA);
			if (null == wordMLPrefix)
			{
				return false;
			}
			XPathNavigator xpathNav = xmlDoc.CreateNavigator();
			XPathNodeIterator paragraphIterator = xpathNav.SelectDescendants("p", WORDML_SCHEMA, false);
			// if Only 1 paragraph is found, we do not need to put it in another paragraph, we are still considered as inline content
			if (1 == paragraphIterator.Count)
			{
				return false;  
			}
			
			return true;
		}
	}
}
