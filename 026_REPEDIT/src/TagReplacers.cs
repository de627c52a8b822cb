/*
 * Provides tag replacers for report text: each receives a tag and its code and, through an
 * ITagReplaceInserter, inserts a value or content, returning true only when something was
 * inserted. DicomTagReplacer reads values from a DICOM message wrapper and formats dates, times,
 * name parts and gender; CustomTagReplacer looks codes up in a CustomTagDictionary and falls back
 * to the current date and time. AutoTextTagReplacer inserts a chosen auto-text template, and
 * CountTagPrefix only counts calls. Replace in the shared base forwards to each subclass's
 * replace, and the serializable structs carry custom tag types and values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using REPINFRA;
using Infra;

namespace REPEDIT
{
    #region Dictionary container for easy serilization using the objects serializer
    // this is a class and not a typedef because it's easier to deal with in serialization
    // (we have a serializer our objects serializer serializes this type properly)
    class CustomTagDictionary : Dictionary<string, CustomTagTouple>
    {
        public CustomTagDictionary() : base() { } 
        public CustomTagDictionary(int arg) : base(arg) { }
        /// <summary>
        /// Builds a new dictionary with the same keys and fresh tuples, so adding or removing
        /// entries on the clone leaves the source unchanged.
        /// </summary>
        public CustomTagDictionary Clone()
        {
            CustomTagDictionary clone = new CustomTagDictionary();
            foreach(var kvp in this)
            {
                clone.Add(kvp.Key, new CustomTagTouple(kvp.Value.TagType, kvp.Value.Value));
            }

            return clone;
        }

    }
    #endregion

    internal abstract class TagReplacerBase : ITagReplacer
    {
        public abstract TagReplacerType identifier { get; }
        public abstract bool replace(string tag, string code, ITagReplaceInserter inserter);
        /// <summary>
        /// Public entry point; forwards to the subclass's replace.
        /// </summary>
        public bool Replace(string tag, string code, ITagReplaceInserter inserter)
        {
            return replace(tag, code, inserter);
        }
        
        /// <summary>
        /// Always reports success after asking the inserter to delete the tag.
        /// </summary>
        public bool Delete(string tag, string code, ITagReplaceInserter inserter)
        {
            inserter.DeleteTag();
            return true;
        }

        public ReplaceMissingDataField HowToReplace { get { return get_how_to_replace(); } }

        /// <summary>
        /// Subclasses override this to change HowToReplace; none here do, so all of them report
        /// DO_NOTHING.
        /// </summary>
        protected virtual ReplaceMissingDataField get_how_to_replace()
        {
            return ReplaceMissingDataField.DO_NOTHING;
        }
    }

    internal class DicomTagReplacer : TagReplacerBase
    {
        public DicomTagReplacer(IOD_MsgWrapper msg)
        {
            m_msg = msg;
            CFGLib.CFG_ITree cfg = new UPLib.UP_Manager();
            // The three formats are read on every construction; the defaults "d", "G" and "t" are
            // later passed to TextReplaceUtil.ConvertTag.
            m_sDefaultDateFormat = cfg.get_DefaultValue("reports\\editor\\date_format", "d");
            m_sDefaultDateTimeFormat = cfg.get_DefaultValue("reports\\editor\\datetime_format", "G");
            m_sDefaultTimeFormat = cfg.get_DefaultValue("reports\\editor\\time_format", "t");
            Log.Debug(PackageID.REPEDIT, string.Format("DicomTagReplacer formatters: date({0}) time({1}) datetime({2})", m_sDefaultDateFormat, m_sDefaultTimeFormat, this.m_sDefaultDateTimeFormat));
            // Fills the static gender strings shared by all instances.
            init_gender_values();
        }

        // instead of just inserting "F" or "M", it should insert the colloquial values we need to use
        void init_gender_values()
        {
            CFGLib.CFG_CFG cfg = new CFGLib.CFG_CFG();
            // Because the strings are static, configuration is read only while any of them is null
            // or empty; once one instance has loaded them, later instances reuse them.
            if (string.IsNullOrEmpty(m_femaleStr) || string.IsNullOrEmpty(m_maleStr) || string.IsNullOrEmpty(m_otherStr))
            {
                string genderF, genderM, genderO;
                int overridGenderSettings = cfg.get_DefaultIntValue("imaginet\\system\\applications\\default\\display_formats\\patient_gender\\override_ae_settings", 0);
                // The override flag selects which configuration branch supplies the three display
                // values.
                if (overridGenderSettings == 1)
                {
                    // Get local report custom settings
                    genderO = "imaginet\\system\\applications\\default\\display_formats\\patient_gender\\o";
                    genderM = "imaginet\\system\\applications\\default\\display_formats\\patient_gender\\m";
                    genderF = "imaginet\\system\\applications\\default\\display_formats\\patient_gender\\f";
                }
                else
                {
                    // Get settings from iDicomSCP configuration
                    genderO = "imaginet\\system\\applications\\mediprime\\ae\\filters\\sex\\o\\name";
                    genderM = "imaginet\\system\\applications\\mediprime\\ae\\filters\\sex\\m\\name";
                    genderF = "imaginet\\system\\applications\\mediprime\\ae\\filters\\sex\\f\\name";
                }

                // For gender values, set default of just letter
                m_otherStr = cfg.get_DefaultValue(genderO, "O");
                m_maleStr = cfg.get_DefaultValue(genderM, "M");
                m_femaleStr = cfg.get_DefaultValue(genderF, "F");
            }
            Log.Debug(PackageID.REPEDIT, string.Format("Replace tags, Gender values:  Male={0}. Female={1}, Other={2}.", m_maleStr, m_femaleStr, m_otherStr));
        }
        /// <summary>
        /// Swaps the message so the same replacer can serve another message; formats and gender
        /// strings are kept.
        /// </summary>
        public void Update(IOD_MsgWrapper msg)
        {
            m_msg = msg;
        }

        /// <summary>
        /// Dispatch order matters: date, time and datetime checks come first, then the named
        /// special codes, then person-name parts, and only then a plain lookup by code. Returns
        /// true only when a non-empty value was inserted; a failed date or time conversion returns
        /// false without inserting.
        /// </summary>
        public override bool replace(string tag, string code, ITagReplaceInserter inserter)
        {
            // allow case insensitive text replacement tags.
            string codeUpper = code.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            
            string val = string.Empty;
            if (m_msg.IsDateTag(codeUpper))
            {
                // convert the date from dicom format to the required format 
                Log.Debug(PackageID.REPEDIT, string.Format("replace date tag {0}.", codeUpper));
                if (TextReplaceUtil.ConvertTag(codeUpper, m_sDefaultDateFormat, m_msg, ref val) != Status.SUCCESS)
                {
                    Log.Error(PackageID.REPEDIT, string.Format("Failed to convert date tag {0} using formatter {1}.", codeUpper, m_sDefaultDateFormat));
                    return false;
                }
            }
            else if (m_msg.IsTimeTag(codeUpper))
            {
                // convert the time from dicom format to the required format 
                Log.Debug(PackageID.REPEDIT, string.Format("replace time tag {0}.", codeUpper));
                if (TextReplaceUtil.ConvertTag(codeUpper, m_sDefaultTimeFormat, m_msg, ref val) != Status.SUCCESS)
                {
                    Log.Error(PackageID.REPEDIT, string.Format("Failed to convert time tag {0} using formatter {1}.", codeUpper, m_sDefaultTimeFormat));
                    return false;
                }
            }
            else if (m_msg.IsDateTimeTag(codeUpper))
            {
                // convert the datetime from dicom format to the required format 
                Log.Debug(PackageID.REPEDIT, string.Format("replace datetime tag {0}.", codeUpper));
                if (TextReplaceUtil.ConvertTag(codeUpper, m_sDefaultDateTimeFormat, m_msg, ref val) != Status.SUCCESS)
                {
                    Log.Error(PackageID.REPEDIT, string.Format("Failed to convert datetime tag {0} using formatter {1}.", codeUpper, m_sDefaultDateTimeFormat));
                    return false;
                }
            }
            else if (codeUpper == "TAMAR_STUDY_AGE")
            {
                string dateToParse = m_msg.GetTag(codeUpper);
                try
                {
                    // An exception from the age conversion is logged and not rethrown; insertion
                    // then depends only on what val holds.
                    TextReplaceUtil.ConvertAgeTag(dateToParse, ref val);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.REPEDIT, "DicomTagReplacerBase - Failed to parse TAMAR_STUDY_AGE with value of: " + dateToParse, e);
                }

            }
            else if (codeUpper == "REFERRING_PHYSICIANS_TELEPHONE_NUMBER")
            {
                // Telephone numbers come as a multi-valued tag, and the first value is used.
                List<string> referring_physicians_tel = m_msg.GetTagWithVM("REFERRING_PHYSICIANS_TELEPHONE_NUMBERS");
                if (referring_physicians_tel != null && referring_physicians_tel.Count>0)
                {
                    val = referring_physicians_tel[0];
                }
            }
            else if (codeUpper == "REFERRING_PHYSICIANS_FAX_NUMBER")
            {
                // Reads the same multi-valued tag and uses its second value, so nothing is
                // inserted when it has fewer than two values.
                List<string> referring_physicians_fax = m_msg.GetTagWithVM("REFERRING_PHYSICIANS_TELEPHONE_NUMBERS");
                if (referring_physicians_fax != null && referring_physicians_fax.Count > 1)
                {
                    val = referring_physicians_fax[1];
                }
            }
            else if (codeUpper == "PATIENTS_SEX")
            {
                val = m_msg.GetTag(codeUpper);
                // Matching is case-insensitive; a value other than m, f or o is inserted
                // unchanged.
                switch (val.ToLower())
                {
                    case "m":
                        val = m_maleStr;
                        break;
                    case "f":
                        val = m_femaleStr;
                        break;
                    case "o":
                        val = m_otherStr;
                        break;
                }
            }
            else if (!handle_pn_tag(m_msg, codeUpper, out val))
            {
                // No custom handling found for this code, 
                // fetch and insert the value using original code address
                val = m_msg.GetTag(codeUpper);
            }

            // replace the tag
            if (val != null && val.Length > 0)
            {
                inserter.InsertText(val);
                Log.Debug(PackageID.REPEDIT, "DicomTagReplacerBase inserted in tag = " + tag + " val = " + val);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Handles codes of the form NAME.PART: "PATIENTS_NAME.LAST" splits into "PATIENTS_NAME"
        /// and "LAST" and yields the family name. Codes without exactly one dot, tags that are not
        /// person names, a null name and unknown parts all return false, so the caller falls back
        /// to GetTag on the whole code.
        /// </summary>
        private bool handle_pn_tag(Infra.IOD_MsgWrapper msg, string _code, out string val)
        {
            val = string.Empty;

            string[] words = _code.Split(new char[] { '.' });
            if (words.Length == 2 && msg.IsPNTag(words[0]))
            {
                Dicom_PNWrapper pn = m_msg.GetTagWithPN(words[0]);
                if (pn != null)
                {
                    // Comparing against upper-case words relies on replace having upper-cased the
                    // code.
                    if (words[1] == "FIRST")
                    {
                        val = pn.GivenName;
                        return true;
                    }
                    else if (words[1] == "MIDDLE")
                    {
                        val = pn.MiddleName;
                        return true;
                    }
                    else if (words[1] == "LAST")
                    {
                        val = pn.FamilyName;
                        return true;
                    }
                    else if (words[1] == "PREFIX")
                    {
                        val = pn.NamePrefix;
                        return true;
                    }
                    else if (words[1] == "SUFFIX")
                    {
                        val = pn.NameSuffix;
                        return true;
                    }
                    else
                    {
                        Log.Error(PackageID.REPEDIT, string.Format("handle_pn_tag got unknown name part({0}) for name({1}).", words[1], words[0]));
                    }
                }
            }

            return false;
        }

        IOD_MsgWrapper m_msg;
        string m_sDefaultDateFormat;
        string m_sDefaultDateTimeFormat;
        string m_sDefaultTimeFormat;
        /// <summary>
        /// Static so every DicomTagReplacer shares the values loaded once by init_gender_values.
        /// </summary>
        static string m_femaleStr = null;
        static string m_maleStr = null;
        static string m_otherStr = null;

        public override TagReplacerType identifier { get { return TagReplacerType.DicomTagReplacer; } }
    } // class dicomTagReplacer
    
    // replace a tag only if it is a custom tag! 
    internal class CustomTagReplacer : TagReplacerBase
    {
        /// <summary>
        /// Keeps the dictionary it is given rather than a copy, so later changes to it are seen by
        /// replace; Update swaps in another one.
        /// </summary>
        public CustomTagReplacer(CustomTagDictionary Dictionary)
        {
            m_Dictinoary = Dictionary;
            CFGLib.CFG_ITree cfg = new UPLib.UP_Manager();
            m_sDefaultDateFormat = cfg.get_DefaultValue("reports\\editor\\date_format", "d");
            m_sDefaultDateTimeFormat = cfg.get_DefaultValue("reports\\editor\\datetime_format", "G");
            m_sDefaultTimeFormat = cfg.get_DefaultValue("reports\\editor\\time_format", "t");
        }

        public void Update(CustomTagDictionary Dictionary)
        {
            m_Dictinoary = Dictionary;
        }

        /// <summary>
        /// Dictionary entries are looked up by the code as given, without upper-casing, and take
        /// precedence over the DATETIME, DATE and TIME fallbacks, so a custom entry named DATE
        /// shadows the current date.
        /// </summary>
        public override bool replace(string tag, string code, ITagReplaceInserter inserter)
        {
            Log.Debug(PackageID.REPEDIT, "replace- entering");
            bool b_retValue = false;
            CustomTagTouple val;

            if (m_Dictinoary.TryGetValue(code, out val))
            {
                switch (val.TagType)
                {
                    case TagType.String:
                        // A string entry counts as replaced even when its value is empty.
                        inserter.InsertText(val.Value);
                        b_retValue = true;
                        break;
                    case TagType.Blob:
                        // The stored value is passed to GetSignatureBLOB; when no bytes come back
                        // nothing is inserted and false is returned.
                        byte[] signatureBlob = SecurityInterface.Instance.GetSignatureBLOB(val.Value);
                        if (signatureBlob != null)
                        {
                            inserter.CustomTagInserter.Insert(signatureBlob, null);
                            b_retValue = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // special case - current date/time/datetime
                DateTime now = System.DateTime.Now;
                switch (code)
                {
                    case "DATETIME":
                        inserter.InsertText(now.ToString(m_sDefaultDateTimeFormat));
                        b_retValue = true;
                        break;
                    case "DATE":
                        inserter.InsertText(now.ToString(m_sDefaultDateFormat));
                        b_retValue = true;
                        break;
                    case "TIME":
                        inserter.InsertText(now.ToString(m_sDefaultTimeFormat));
                        b_retValue = true;
                        break;
                    default:
                        Log.Debug(PackageID.REPEDIT, "Code not found:" + code);
                        break;
                }
            }
            Log.Debug(PackageID.REPEDIT, "replace- leaving");
            return b_retValue;
        }

        CustomTagDictionary m_Dictinoary;
        string m_sDefaultDateFormat;
        string m_sDefaultDateTimeFormat;
        string m_sDefaultTimeFormat;

        public override TagReplacerType identifier { get { return TagReplacerType.CustomTagReplacer; } }
    }

    /// <summary>
    /// Serializable key and value pair for a custom tag.
    /// </summary>
    [Serializable]
    struct TagReplacerDataItem
    {
        public string Key;
        public CustomTagTouple Value;
        // Constructor.
        public TagReplacerDataItem(string key, CustomTagTouple value)
        {
            this.Key = key;
            this.Value = value;
        }
    }
    /// <summary>
    /// A value type, so assigning it copies both fields.
    /// </summary>
    [Serializable]
    struct CustomTagTouple
    {
        public TagType TagType;
        public string Value;

        // Constructor.
        public CustomTagTouple(TagType inputTagType, string inputTagValue)
        {
            this.TagType = inputTagType;
            this.Value = inputTagValue;
        }
    }

    internal class AutoTextTagReplacer : TagReplacerBase
    {
        public AutoTextTagReplacer(ITemplateContainer autoTextContainer, IOD_MsgWrapper msg)
        {
            // The matching context is built once from msg, so every later choice uses that
            // message.
            m_autoTextContainer = autoTextContainer as IAutoTextTemplateContainer;
            m_context = TemplateMatchingTables.Instance.CreateContext(msg);
        }

        public override bool replace(string tag, string code, ITagReplaceInserter inserter)
        {
            // The chooser matches on tag using the context, weight functions and synonym tables; a
            // result that is not an IAutoTextTemplate becomes null through the cast.
            IAutoTextTemplate insertedAutoTextTemplate =
                TemplateMatching.template_chooser.choose_template(tag, m_autoTextContainer, m_context, TemplateMatchingTables.Instance.WeightFunctionsTable,
                    TemplateMatchingTables.Instance.SynonymTableContainer)
                    as IAutoTextTemplate;

            if (null == insertedAutoTextTemplate)
            {
                // Falls back to a lookup by the tag itself.
                insertedAutoTextTemplate = (m_autoTextContainer as ITemplateContainerBase).Find(tag) as IAutoTextTemplate;
            }
            
            if (null != insertedAutoTextTemplate)
            {
                insertedAutoTextTemplate.InsertAutoText(inserter.AutoTextInserter);
                return true;
            }

            return false;
        }

        public override TagReplacerType identifier { get { return TagReplacerType.AutoTextTagReplacer; } }

        IAutoTextTemplateContainer m_autoTextContainer;
        TemplateMatching.TemplateMatchingContext m_context;
    }

    // this tag replacer not only does not replace any text, it also never inserts text.
    // it is here to help count tag occurrences. it is used by the preview module to ensure
    // part of the separation of concerns we need to have.
	class CountTagPrefix : TagReplacerBase
    {
        public CountTagPrefix(string tagID)
        {
            m_tagID = tagID;
            m_count = 0;
        }

        public override TagReplacerType identifier { get { return TagReplacerType.CustomTagReplacer; } }

        /// <summary>
        /// Counts every call and returns false, so no inserter method is used and the caller sees
        /// the tag as not replaced.
        /// </summary>
        public override bool replace(string tag, string code, ITagReplaceInserter inserter)
        {
            ++m_count;
            return false;
        }

        public int Count { get { return m_count; } }

        int m_count;
        string m_tagID;
    }
}
