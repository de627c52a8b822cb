using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.XPath;
using Qualerex.Infra.Log;
using CFGLib;
using REPINFRA;
using REPSTOR;

namespace REPCORE
{
    public class DicomTagReplacer : TagReplacerBase
    {
        private Infra.IOD_MsgWrapper m_msg;
        public override TagReplacerType identifier { get { return TagReplacerType.DicomTagReplacer; } }

        public DicomTagReplacer(Infra.IOD_MsgWrapper msg)
        {
            m_msg = msg;
        }

        public void Update(Infra.IOD_MsgWrapper msg)
        {
            m_msg = msg;
        }

        public override bool replace(string tag, string code, ITagReplaceInserter inserter)
        {
            // Codes are compared upper-cased with the invariant culture, so template codes match
            // in any case. The aggregate branches below also compare ignoring case.
            string code_uc = code.ToUpper(System.Globalization.CultureInfo.InvariantCulture), value = string.Empty;

            if (code_uc == "TAMAR_STUDY_AGE")
            {
                value = m_msg.GetTag(code_uc);

                try
                {
                    // The converted age is written back into value. If conversion throws, value
                    // keeps the raw tag text, and that text is still inserted below.
                    Infra.TextReplaceUtil.ConvertAgeTag(value, ref value, ComponentInfra.Instance.IEditorConfiguration.FormatterConfiguration.WritingDirectionLeftToRight);
                }
                catch (Exception ex)
                {
                    Logger.CreateMessage(PkgID.REP).Error("DicomTagReplacerBase - Failed to parse TAMAR_STUDY_AGE with value of: {0}", ex, value);
                }
            }
            else if (code_uc == "REFERRING_PHYSICIANS_TELEPHONE_NUMBER") 
            {
                // Both the phone and fax codes read one multi-valued tag. The phone number is its
                // first value and the fax number its second. When fewer values are present,
                // nothing is inserted.
                List<string> vals = m_msg.GetTagWithVM("REFERRING_PHYSICIANS_TELEPHONE_NUMBERS");
                if (vals != null && vals.Count > 0)
                {
                    value = Infra.TextFormatUtilWrapper.GetTelephoneDisplayValue(vals[0]);
                }
            }
            else if (code_uc == "REFERRING_PHYSICIANS_FAX_NUMBER")
            {
                List<string> vals = m_msg.GetTagWithVM("REFERRING_PHYSICIANS_TELEPHONE_NUMBERS");
                if (vals != null && vals.Count > 1)
                {
                    value = Infra.TextFormatUtilWrapper.GetTelephoneDisplayValue(vals[1]);
                }
            }
            else if (code_uc == "PATIENTS_SEX")
            {
                value = GenderHelper.Instance.GetDisplayValue(m_msg.GetTag(code_uc));
            }
            else if (handle_pn_tag(m_msg, code_uc, out value))
            {
            }
            else //check if region_of_residence/country_residence are aggregated fields
            if (code_uc.Equals("region_of_residence.0", StringComparison.InvariantCultureIgnoreCase))
            {
                if (handle_aggregate_tag(m_msg, code_uc, out value))
                {
                    value = Infra.TextFormatUtilWrapper.GetAddressDisplayValue(value, Infra.TextFormatUtilWrapper.AddressComponent.REGION_OF_RESIDENCE);
                }
            }
            else if (code_uc.Equals("region_of_residence.1", StringComparison.InvariantCultureIgnoreCase))
            {
                if (handle_aggregate_tag(m_msg, code_uc, out value))
                {
                    value = Infra.TextFormatUtilWrapper.GetAddressDisplayValue(value, Infra.TextFormatUtilWrapper.AddressComponent.REGION_OF_RESIDENCE_LOWERCASE);
                }
            }
            else if (code_uc.Equals("country_residence.0", StringComparison.InvariantCultureIgnoreCase))
            {
                if (handle_aggregate_tag(m_msg, code_uc, out value))
                {
                    value = Infra.TextFormatUtilWrapper.GetAddressDisplayValue(value, Infra.TextFormatUtilWrapper.AddressComponent.COUNTRY_OF_RESIDENCE);
                }
            }
            else if (code_uc.Equals("country_residence.1", StringComparison.InvariantCultureIgnoreCase))
            {
                if (handle_aggregate_tag(m_msg, code_uc, out value))
                {
                    value = Infra.TextFormatUtilWrapper.GetAddressDisplayValue(value, Infra.TextFormatUtilWrapper.AddressComponent.COUNTRY_OF_RESIDENCE_LOWERCASE);
                }
            }
            else if (code_uc.Equals("patients_address.0", StringComparison.InvariantCultureIgnoreCase))
            {
                if (handle_aggregate_tag(m_msg, code_uc, out value))
                {
                    value = Infra.TextFormatUtilWrapper.GetAddressDisplayValue(value, Infra.TextFormatUtilWrapper.AddressComponent.CITY);
                }
            }
            else
            if (!handle_aggregate_tag(m_msg, code_uc, out value))
            {
                if (code_uc == "TAMAR_REPORT_VERSION_NUMBER")
                {
                    try
                    {
                        string tagval = m_msg.GetTag(code_uc);
                        if(!string.IsNullOrEmpty(tagval))
                        {
                            // Goes through double so that a stored value such as "3.0" becomes
                            // "3". Values are rounded to the nearest integer, with halves going to
                            // the even one.
                            value = Convert.ToInt32(Convert.ToDouble(tagval, System.Globalization.NumberFormatInfo.InvariantInfo)).ToString();
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.CreateMessage(PkgID.REP).Error("Failed to tag replace TAMAR_REPORT_VERSION_NUMBER", e);
                    }
                }
                else
                {
                    value = Infra.TextFormatUtilWrapper.GetTagDisplayValue(m_msg, code_uc, false);
                }
            }
            // A null or empty result inserts nothing and returns false, so another replacer or the
            // missing-data handling can take the tag.
            if (value != null && value.Length > 0)
            {
                inserter.InsertText(value);
                Logger.CreateMessage(PkgID.REP).Debug("DicomTagReplacerBase inserted in tag = {0} val = {1}.", tag, value);
                return true;
            }

            return false;
        }

        private bool handle_pn_tag(Infra.IOD_MsgWrapper msg, string _code, out string val)
        {
            val = string.Empty;
            string[] token = _code.Split('.');
            if (token.Length == 2)
            {
                int index = 0;
                // Takes only the last character as the index, so a single digit works:
                // "PATIENTS_NAME#2.FIRST" uses index 2. "#12" would give 2. A non-digit leaves
                // index at 0.
                if(token[0].StartsWith("PATIENTS_NAME#"))
                {
                    int.TryParse(token[0].Last().ToString(), out index);
                    token[0] = "PATIENTS_NAME"; //to get the first value, index is needed in order to fetch the desired value from the list's derived data
                }
                // Codes that are not person-name tags return false here, so the later branches in
                // replace still get a chance to handle them.
                if (msg.IsPNTag(token[0]))//PN_TAG
                {
                    bool is_patient_name = (token[0] == "PATIENTS_NAME");
                    Infra.Dicom_PNWrapper pn = m_msg.GetTagWithPN(token[0]);
                    if(pn != null)
                    {
                        if (token[1] == "FIRST")
                        {
                            val = Infra.TextFormatUtilWrapper.GetNameDisplayValue(pn.GetGivenName(index), Infra.TextFormatUtilWrapper.NameComponent.FIRST, is_patient_name);
                            return true;
                        }
                        if (token[1] == "MIDDLE")
                        {
                            val = Infra.TextFormatUtilWrapper.GetNameDisplayValue(pn.GetMiddleName(index), Infra.TextFormatUtilWrapper.NameComponent.MIDDLE, is_patient_name);
                            return true;
                        }
                        if (token[1] == "LAST")
                        {
                            val = Infra.TextFormatUtilWrapper.GetNameDisplayValue(pn.GetFamilyName(index), Infra.TextFormatUtilWrapper.NameComponent.LAST, is_patient_name);
                            return true;
                        }
                        if (token[1] == "PREFIX")
                        {
                            val = Infra.TextFormatUtilWrapper.GetNameDisplayValue(pn.GetNamePrefix(index), Infra.TextFormatUtilWrapper.NameComponent.PREFIX, is_patient_name);
                            return true;
                        }
                        if (token[1] == "SUFFIX")
                        {
                            val = Infra.TextFormatUtilWrapper.GetNameDisplayValue(pn.GetNameSuffix(index), Infra.TextFormatUtilWrapper.NameComponent.SUFFIX, is_patient_name);
                            return true;
                        }
                        // An unknown name part is logged and false is returned, so the code goes
                        // on to the aggregate-field checks in replace.
                        Logger.CreateMessage(PkgID.REP).Error("handle_pn_tag got unknown name part({0}) for name({1}).", token[1], token[0]);
                    }
                }
            }
            return false;
        }

        private bool handle_aggregate_tag(Infra.IOD_MsgWrapper msg, string _code, out string val)
        {
            val = string.Empty;
            string[] token = _code.Split('.');
            if (token.Length == 2)
            {
                // It starts at -1 so that a suffix that does not parse leaves index negative and
                // the method returns false. For "PATIENTS_ADDRESS.0", index is 0 and the tag name
                // looked up is "PATIENTS_ADDRESS".
                int index = -1;
                try
                {
                    index = Convert.ToInt32(token[1]);
                }
                catch (Exception e)
                {
                    Logger.CreateMessage(PkgID.REP).Debug("handle_aggregate_tag- couldn't convert index in tag({0}). Reason: {1}", _code, e.Message);
                }
                if (index >= 0)
                {
                    string all = m_msg.GetTag(token[0]);
                    // Every character of the delimiter string counts as a separator on its own.
                    // Empty parts are kept, so the positions of later components do not shift.
                    string[] split = all.Split(TagReplacerFormatsHelper.AggregateTagDelimiter.ToCharArray());
                    // An index past the last part is logged and treated as not handled, so the
                    // caller falls through to its default handling.
                    if (index < split.Length)
                    {
                        val = split[index];
                        return true;
                    }
                    Logger.CreateMessage(PkgID.REP).Error("handle_aggregate_tag index in tag is out of range, full_val({0}) code({1}).", all, _code);
                } 
            }
            return false;
        }
    }

    public class CustomTagReplacer : TagReplacerBase
    {
        private CustomTagDictionary m_Dictinoary;
        private string m_sVueMotionServerName = string.Empty;
        
        public override TagReplacerType identifier { get { return TagReplacerType.CustomTagReplacer; } }

        public CustomTagReplacer(CustomTagDictionary Dictionary,string VueMotionServerName)
        {
            m_Dictinoary = Dictionary;
            m_sVueMotionServerName = VueMotionServerName;
        }

        public void Update(CustomTagDictionary Dictionary)
        {
            m_Dictinoary = Dictionary;
        }

        public override bool replace(string tag, string code, ITagReplaceInserter inserter)
        {
            Logger.CreateMessage(PkgID.REP).Debug("replace- entering");

            bool bRetVal = false;
            CustomTagTouple tagVal;
            // A code found in the dictionary is never treated as a built-in date or server code,
            // even when its value is null or its blob is missing.
            if (m_Dictinoary.TryGetValue(code, out tagVal))
            {
                if (tagVal.Value != null)
                {
                    switch (tagVal.TagType)
                    {
                        case TagType.String:
                            {
                                string valueToInsert = tagVal.Value;
                                // The checks are substring matches tried in this order, so a code
                                // that contains both "FIRSTNAME" and "TITLE" is formatted as a
                                // first name.
                                if (code.Contains("FIRSTNAME"))
                                {
                                    valueToInsert = Infra.TextFormatUtilWrapper.GetNameDisplayValue(tagVal.Value, Infra.TextFormatUtilWrapper.NameComponent.FIRST, false);
                                }
                                else if (code.Contains("LASTNAME"))
                                {
                                    valueToInsert = Infra.TextFormatUtilWrapper.GetNameDisplayValue(tagVal.Value, Infra.TextFormatUtilWrapper.NameComponent.LAST, false);
                                }
                                else if (code.Contains("MIDDLENAME"))
                                {
                                    valueToInsert = Infra.TextFormatUtilWrapper.GetNameDisplayValue(tagVal.Value, Infra.TextFormatUtilWrapper.NameComponent.MIDDLE, false);
                                }
                                else if (code.Contains("TITLE"))
                                {
                                    valueToInsert = Infra.TextFormatUtilWrapper.GetNameDisplayValue(tagVal.Value, Infra.TextFormatUtilWrapper.NameComponent.PREFIX, false);
                                }
                                else if (code.Contains("SUFFIX"))
                                {
                                    valueToInsert = Infra.TextFormatUtilWrapper.GetNameDisplayValue(tagVal.Value, Infra.TextFormatUtilWrapper.NameComponent.SUFFIX, false);
                                }
                                inserter.InsertText(valueToInsert);
                                bRetVal = true;
                                break;
                            }
                        case TagType.Blob:
                            {
                                byte[] blobBytes = Infra.SecurityInterface.Instance.GetSignatureBLOB(tagVal.Value);
                                if (blobBytes == null) break;

                                byte[] img = null;
                                // Only the signature blob is passed. The second argument is always
                                // null here.
                                inserter.CustomTagInserter.Insert(blobBytes, img);
                                bRetVal = true;
                                break;
                            }
                    }// switch
                }
            }
            else // the code has not been found in the dictionary
            {
                // The time is read once, so every date and time code in one call shows the same
                // moment.
                DateTime val = DateTime.Now;

                switch (code)
                {
                    case "DATETIME":
                        {
                            // Only "G" selects the long date-time form. Any other configured
                            // format gives the short form.
                            bool bIsLong = (TagReplacerFormatsHelper.DefaultDateTimeFormat == "G");
                            inserter.InsertText(Infra.TextFormatUtilWrapper.GetDateTimeDisplayValue(val, false, bIsLong, false, true));
                            bRetVal = true;
                        }
                        break;

                    case "DATE":
                        {
                            bool bIsLong = (TagReplacerFormatsHelper.DefaultDateFormat != "d");
                            inserter.InsertText(Infra.TextFormatUtilWrapper.GetDateDisplayValue(val, bIsLong, false, true));
                            bRetVal = true;
                        }
                        break;

                    case "TIME":
                        {
                            bool bIsLong = (TagReplacerFormatsHelper.DefaultTimeFormat != "t");
                            inserter.InsertText(Infra.TextFormatUtilWrapper.GetTimeDisplayValue(val, bIsLong, true));
                            bRetVal = true;
                            break;
                        }
                    case "YESTERDAY":
                        {
                            bool bIsLong = (TagReplacerFormatsHelper.DefaultDateFormat != "d");
                            inserter.InsertText(Infra.TextFormatUtilWrapper.GetDateDisplayValue(val.AddDays(-1), bIsLong, false,true));
                            bRetVal = true;
                            break;
                        }
                    case "VUE_MOTION_SERVER_NAME":
                        {
                            inserter.InsertText(m_sVueMotionServerName);
                            bRetVal = true;
                            break;
                        }
                    case "H_DATE":
                        {
                            // The Hebrew culture's calendar is switched to the Hebrew calendar, so
                            // the configured date pattern prints a Hebrew-calendar date instead of
                            // a Gregorian one.
                            System.Globalization.CultureInfo hebrew = System.Globalization.CultureInfo.CreateSpecificCulture("he-IL");
                            hebrew.DateTimeFormat.Calendar = new System.Globalization.HebrewCalendar();
                            string hebrewDateStr = val.ToString(TagReplacerFormatsHelper.DefaultDateFormat, hebrew);
                            inserter.InsertText(hebrewDateStr);
                            bRetVal = true;
                        }
                        break;
                    default:
                        Logger.CreateMessage(PkgID.REP).Debug("Code not found: {0}", code);
                        break;
                }             
            }

            Logger.CreateMessage(PkgID.REP).Debug("replace- leaving");
            return bRetVal;
        }
    }
    
    public class AutoTextTagReplacer : TagReplacerBase
    {
        private IAutoTextTemplateContainer m_autoTextContainer;
        private TemplateMatchingContext m_context;
        public override TagReplacerType identifier { get { return TagReplacerType.AutoTextTagReplacer; } }

        public AutoTextTagReplacer(ITemplateContainer autoTextContainer, Infra.IOD_MsgWrapper msg)
        {
            // When the container does not implement IAutoTextTemplateContainer, this field is
            // null.
            m_autoTextContainer = autoTextContainer as IAutoTextTemplateContainer;
            m_context = TemplateMatchingTables.Instance.CreateContext(msg);
        }

        public override bool replace(string tag, string code, ITagReplaceInserter inserter)
        {
            // Template matching comes first. When it finds nothing, the container is searched for
            // an exact match on the whole tag.
            IAutoTextTemplate at = (IAutoTextTemplate)template_chooser.choose_template(tag, m_autoTextContainer, m_context, TemplateMatchingTables.Instance.WeightFunctionsTable, TemplateMatchingTables.Instance.SynonymTableContainer);
            if (at == null)
            {
                at = m_autoTextContainer.Find(tag) as IAutoTextTemplate;
            }    
            if (at != null)
            {
                at.InsertAutoText(inserter.AutoTextInserter);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// count the number of occurances of a specific tag.
    /// this tag replacer doesn't insert anything.
    /// </summary>
    public class CountTagPrefix : TagReplacerBase
    {
        private int m_count;
        private string m_tagID;
        public override TagReplacerType identifier { get { return TagReplacerType.CustomTagReplacer; } }

        public int Count { get { return m_count; } }

        public CountTagPrefix(string tagID)
        {
            m_tagID = tagID;
            m_count = 0;
        }

        public override bool replace(string tag, string code, ITagReplaceInserter inserter)
        {
            // Counts every call whatever the tag, because m_tagID is not compared. Returning false
            // leaves the tag for other replacers.
            ++m_count;
            return false;
        }
    }

    public abstract class XMLTagReplacer : TagReplacerBase
    {
        protected struct XML_Info
        {
            public StreamReader reader;
            public XPathDocument doc;
            public XPathNavigator nav;
        };

        protected bool m_bInitialized;
        protected List<XML_Info> m_lstXMLs;

        static XMLTagReplacer()
	    {
	    }
        
        protected void add_reader(StreamReader reader)
        {
            if (m_lstXMLs == null)
            {
                m_lstXMLs = new List<XML_Info>();
            }

             XML_Info info = new XML_Info();
             
             if(reader != null)
             {
                try
                {
                    info.reader = reader;

                    // The whole stream is loaded into an XPathDocument here. Readers that fail to
                    // parse are logged and left out of the list, so m_lstXMLs holds only usable
                    // navigators.
                    info.doc = new XPathDocument(reader);
                    info.nav = info.doc.CreateNavigator();
                    m_lstXMLs.Add(info);
                }
                catch (Exception e)
                {
                    Logger.CreateMessage(PkgID.REP).Error("Failed to initiate reader", e);
                }
             }
             else
             {
                 Logger.CreateMessage(PkgID.REP).Error("XMLTagReplacer.add_reader reader is null");
             }
        }
    }

    public class SRTagReplacer : XMLTagReplacer
    {
        protected static ReplaceMissingDataField m_replaceMissingDataField;
        public override TagReplacerType identifier { get { return TagReplacerType.SRTagReplacer; } }
        
        public SRTagReplacer(REPSTOR.Procedure procedure, CFG_ITree cfg)
        {
            m_bInitialized = false;

            if (procedure == null)
            {
                Logger.CreateMessage(PkgID.REP).Debug("SRTagReplacer got null procedure.");
                return;
            }

            // initialize static member
            m_replaceMissingDataField = ReplaceMissingDataField.ReplaceWithNAValue;

            if (cfg != null)
            {
                // When the key is absent, "MandatoryField" is parsed. If parsing fails, the
                // ReplaceWithNAValue set just above stays in place.
                string valStr = cfg.get_DefaultValue("reports\\schemas\\sr\\replace_missing_data_field", "MandatoryField");
                try
                {
                    m_replaceMissingDataField = (ReplaceMissingDataField)Enum.Parse(typeof(ReplaceMissingDataField), valStr);
                }
                catch (Exception e)
                {
                    Logger.CreateMessage(PkgID.REP).Error("SRTagReplacer failed to parse replace_missing_data_field", e);
                }

            }

            ReportList reports = procedure.reportList;
            if (reports == null)
            {
                Logger.CreateMessage(PkgID.REP).Debug("SRTagReplacer got null reportList.");
                return;
            }
            foreach (Report rep in reports)
            {
                add_reader(rep.ModalitySR);

                // m_bInitialized becomes true as soon as any report's SR document loads, so
                // reports whose document fails to load are simply skipped.
                if (m_lstXMLs != null && m_lstXMLs.Count > 0)
                {
                    m_bInitialized = true;
                }
            }
        }

        public override bool replace(string tag, string code, ITagReplaceInserter inserter)
        {
            if (!m_bInitialized)
            {
                return false;
            }

            // Documents are searched in report-list order, and the first non-empty match across
            // them wins.
            foreach (XML_Info xml in m_lstXMLs)
            {
                XPathExpression xpath;
                // The code's dots become XPath steps from the document root, and the match is case
                // sensitive. For example, "A.B.C" becomes "/A/B/C".
                string full_path = "/" + code.Replace('.', '/');
                xpath = xml.nav.Compile(full_path);
                XPathNodeIterator xpathit = xml.nav.Select(xpath);
                if (xpathit.MoveNext())
                {
                    string val = xpathit.Current.Value;

                    if (val != null && val.Length > 0)
                    {
                        inserter.InsertText(val);
                        Logger.CreateMessage(PkgID.REP).Debug("SRTagReplacer.replace inserted in tag = {0} val = {1}.", tag, val);
                        return true;
                    }
                }
            }

            return false;
        }

        protected override ReplaceMissingDataField get_how_to_replace()
        {
            return m_replaceMissingDataField;
        }
    }

    public class RISTagReplacer : XMLTagReplacer
    {
        private static string xpathInsensitive = "*[translate(local-name(), 'ABCDEFGHIJKLMNOPQRSTUVWXYZ','abcdefghijklmnopqrstuvwxyz')='{0}']";

        public override TagReplacerType identifier { get { return TagReplacerType.RISTagReplacer; } }

        public RISTagReplacer(Report editedReport)
        {
            m_bInitialized = false;

            if (editedReport == null)
            {
                Logger.CreateMessage(PkgID.REP).Debug("RISTagReplacer got null editedReport.");
                return;
            }

            add_reader(editedReport.OrderAdditionalDetails);
            add_reader(editedReport.PatientAdditionalDetails);
            add_reader(editedReport.VisitAdditionalDetails);
            add_reader(editedReport.ReportAdditionalDetails);
            
            if (m_lstXMLs != null && m_lstXMLs.Count > 0)
            {
                m_bInitialized = true;
            }
        }
       
        /// <summary>
        /// The part of the code before the first '.' is discarded. Each following part separated by '.' maps to a deeper level
        /// within the XML tree, and is matched case insensitively against the element names.
        /// e.g. "_ORC47_RIS_OD_PDBN_ORDERDETAILS.ORDERDETAILS.PDBN" gives the path "*/*[orderdetails]/*[pdbn]".
        /// Date, date-time and base64 RTF values are converted according to the node's Type attribute.
        /// </summary>
        /// <param name="tag"> The entire tag that surrounds the placeholder</param>
        /// <param name="code">the namespace to search</param>
        /// <param name="inserter"></param>
        /// <returns></returns>
        public override bool replace(string tag, string code, ITagReplaceInserter inserter)
        {
            if (!m_bInitialized)
            {
                return false;
            }

            // Each reader is searched in the order it was added: order, patient, visit, then
            // report details. The first element that matches with a non-empty value wins, so an
            // element in the order details hides a same-named one further down the list.
            foreach (XML_Info xml in m_lstXMLs)
            {
                //discard part of the tag- _ORC47_RIS_OD_, _SRC47_RIS_OD_
                if (code.IndexOf('.') < 0)
                {
                    return false;
                }
                code = code.Substring(code.IndexOf('.'));

                //plant the split string in the full Xpath string -> "*/*[LOWER(split string #1)]/*[LOWER(split string #2)]..."
                string[] bits = code.Split('.');
                // The leading "*" matches the document's root element whatever its name, so only
                // the levels below the root come from the code.
                string full_path = "*";
                foreach (string bit in bits)
                {
                    if (!String.IsNullOrWhiteSpace(bit))
                    {
                        // Each level is compared after lower-casing both the element's local name
                        // and the code part. Only A to Z are folded, because translate() is given
                        // just those letters, so other characters must match exactly. Using
                        // local-name() also ignores any namespace prefix.
                        full_path += "/" + string.Format(xpathInsensitive, bit.ToLower());
                    }
                }

                //compile the Xpath
                XPathExpression xpath;

                xpath = xml.nav.Compile(full_path);

                //execute the Xpath and look for matches
                XPathNodeIterator xpathit = xml.nav.Select(xpath);
                // Only the first matching node is used, even when the path matches several
                // elements.
                if (xpathit.MoveNext())
                {
                    string val = xpathit.Current.Value;
                    bool dataProcessed = false;
                    if (val != null && val.Length > 0)
                    {
                        string schemaFieldType = SchemaFieldTypes.STRING;
                        try
                        {
                            // When the node has no Type attribute, GetAttribute returns an empty
                            // string. That value matches none of the checks below, so the text is
                            // inserted as it stands.
                            schemaFieldType = xpathit.Current.GetAttribute("Type", "");
                        }
                        catch(Exception e)
                        {
                            Logger.CreateMessage(PkgID.REP).Error("RISTagReplacer.replace failed to read Type for tag = {0} val = {1}", e, tag, val);
                        }

                        if (schemaFieldType == SchemaFieldTypes.DATE || schemaFieldType == SchemaFieldTypes.DATETIME)
                        {
                            DateTime dateTimeValue;
                            // Parsing uses the current culture. A value that fails to parse is
                            // logged and then inserted unchanged, not dropped.
                            if (DateTime.TryParse(val, out dateTimeValue))
                            {
                                if (schemaFieldType == SchemaFieldTypes.DATE)
                                {
                                    // The long form is chosen only when the configured default
                                    // date format is exactly "D". The DATE and YESTERDAY codes in
                                    // CustomTagReplacer treat every format other than "d" as long,
                                    // so the two classes can disagree on the same setting.
                                    bool longDate = TagReplacerFormatsHelper.DefaultDateFormat == "D";
                                    val = Infra.TextFormatUtilWrapper.GetDateDisplayValue(dateTimeValue, longDate, false, true);
                                }
                                else if (schemaFieldType == SchemaFieldTypes.DATETIME)
                                {
                                    bool longDateTime = TagReplacerFormatsHelper.DefaultDateTimeFormat == "G";
                                    val = Infra.TextFormatUtilWrapper.GetDateTimeDisplayValue(dateTimeValue, false, longDateTime, false, true);
                                }
                            }
                            else
                            {
                                Logger.CreateMessage(PkgID.REP).Error("Failed to convert to datetime tag {0} with value {1}.", code, val);
                            }
                        }
                        else if (schemaFieldType == SchemaFieldTypes.BASE64RTF)
                        {
                            // Decodes base64, then reads the bytes as UTF-8 and inserts the result
                            // through the auto-text inserter as RTF, not as plain text.
                            // dataProcessed stops it from also being inserted as plain text.
                            byte[] decodedBytes = Convert.FromBase64String(val);
                            val = Encoding.UTF8.GetString(decodedBytes);
                            inserter.AutoTextInserter.Insert(decodedBytes, Encoding.UTF8.GetBytes("rtf"));
                            dataProcessed = true;
                        }

                        if (!dataProcessed)
                        {
                            inserter.InsertText(val);
                        }
                        Logger.CreateMessage(PkgID.REP).Debug("RISTagReplacer.replace inserted in tag = {0} val = {1}", tag, val);
                        // The replacement counts as done once a non-empty value is found, whatever
                        // its Type.
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
