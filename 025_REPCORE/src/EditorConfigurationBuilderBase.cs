using Qualerex.pacs.cfgbrg;
using CFGLib;
using Infra;
using LNGM;
using REPINFRA;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UPLib;
using UTLLib;
using Ic = Qualerex.Infra.Log;

namespace REPCORE
{
    /// <summary>
    /// Static builders that turn the layered configuration store into typed editor settings
    /// objects. Each builder starts from hard-coded defaults and overrides them only when its
    /// subtree is found. Unparsable enum values are logged and replaced by the default, so a bad
    /// entry never stops the editor from loading.
    /// </summary>
    public class EditorConfigurationBuilderBase
    {
        #region Build!

        protected static REPINFRA.FormatterConfigurationBase BuildFormatterConfigurationBase(EditorConfigurationBuilderHelper helper)
        {
            int minimumFontSize = 8;
            int maximumFontSize = 36;
            int defaultFontSize = 10;
            int autotextTemplatesFontSize = 0;
            int minimumZoomFactor = 75;
            int maximumZoomFactor = 400;
            int defaultZoomFactor = 120;
            bool showWhiteSpaceChars = false;
            Color highlightColor = Color.Yellow;
            Color penColor = Color.Black;
            Color foreColor = Color.Black;
            Color backColor = Color.LightGray;
            Color hyperlinkColor = Util.CreateColorFromString(@"#009abd", @"#009abd");
            String defaultFont = @"Arial";
            String textPrecursorInList = "Space";
            bool writingDirectionLeftToRight = true;
            bool goToEndOfParagraphBeforeNextListItem = true;
            bool nextBulletCommandAppliesNumberList = true;

            CFG_SubTreeValues_Wrapper formattingSection = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor", 
                "formatting", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (formattingSection != null)
            {
                minimumFontSize = formattingSection.GetIntegerValue("minimum_font_size", 8);
                maximumFontSize = formattingSection.GetIntegerValue("maximum_font_size", 36);
                defaultFontSize = formattingSection.GetIntegerValue("default_font_size", 10);
                autotextTemplatesFontSize = formattingSection.GetIntegerValue("autotext_templates_font_size", autotextTemplatesFontSize);
                minimumZoomFactor = formattingSection.GetIntegerValue("minimum_zoom", 75);
                maximumZoomFactor = formattingSection.GetIntegerValue("maximum_zoom", 400);
                defaultZoomFactor = formattingSection.GetIntegerValue("default_zoom", 120);
                // A non-zero integer converts to true; for example, 2 counts as enabled, just as 1
                // does.
                showWhiteSpaceChars = Convert.ToBoolean(formattingSection.GetIntegerValue("show_whitespace_chars", 0));
                highlightColor = Util.CreateColorFromString(formattingSection.GetValue("highlight_color", "yellow"), "yellow");
                penColor = Util.CreateColorFromString(formattingSection.GetValue("pen_color", "black"), "black");
                foreColor = Util.CreateColorFromString(formattingSection.GetValue("fore_color", "black"), "black");
                backColor = Util.CreateColorFromString(formattingSection.GetValue("back_color", "lightGray"), "lightGray");
                hyperlinkColor = Util.CreateColorFromString(formattingSection.GetValue("hyperlink_color", "#009abd"), "#009abd");
                defaultFont = formattingSection.GetValue("default_font", "Arial");
                textPrecursorInList = formattingSection.GetValue("text_precursor_in_list", "Space");
                writingDirectionLeftToRight = Convert.ToBoolean(formattingSection.GetIntegerValue("writing_direction_left_to_right", 1));
                goToEndOfParagraphBeforeNextListItem = Convert.ToBoolean(formattingSection.GetIntegerValue("go_to_end_of_paragraph_before_next_list_item", 1));
                nextBulletCommandAppliesNumberList = Convert.ToBoolean(formattingSection.GetIntegerValue("next_bullet_command_applies_number_list", 1));
            }

            // A size of 0, whether from the default or from configuration, means the size is taken
            // from the user profile's appearance font settings.
            if (autotextTemplatesFontSize == 0)
            {
                autotextTemplatesFontSize = GetTemplateAutotextFontSize();
            }
            // The cap applies to both configured and profile-derived sizes. For example, 18
            // becomes 14, while values under 14 are kept as they are.
            if (autotextTemplatesFontSize > 14)
            {
                autotextTemplatesFontSize = 14;
            }

            REPINFRA.FormatterConfigurationBase formatterConfiguration = new REPINFRA.FormatterConfigurationBase
            (
                minimumFontSize, maximumFontSize, defaultFontSize, autotextTemplatesFontSize, 
                minimumZoomFactor, maximumZoomFactor, defaultZoomFactor, 
                showWhiteSpaceChars, 
                highlightColor, penColor, foreColor, backColor, hyperlinkColor, 
                defaultFont,
                textPrecursorInList,
                writingDirectionLeftToRight,
                goToEndOfParagraphBeforeNextListItem,
                nextBulletCommandAppliesNumberList
            );

            return formatterConfiguration;
        }

        protected static REPINFRA.FieldConfigurationBase BuildFieldConfigurationBase(EditorConfigurationBuilderHelper helper)
        {
            bool checkMandatoryTextFields = true;
            bool storeImpressionSection = true;
            int numberOfRecursions = 3;
            String impressionSectionIdentifier = "IMPRESSION:";
            String additionalMandatorySections = "";
            bool additionalMandatorySectionsCaseSensitive = false;
            string leftFieldDelimiter = "[";
            string rightFieldDelimiter = "]";
            string defaultLeftFieldDelimiter = "<";
            string defaultRightFieldDelimiter = ">";
            string replaceTagLeftDelimiter = "<<";
            string replaceTagRightDelimiter = ">>";
            string replaceTagLeftReadOnlyDelimiter = "<#";
            string replaceTagRightReadOnlyDelimiter = "#>";
            string replaceTagLeftHyperlinkDelimiter = "~!";
            string replaceTagRightHyperlinkDelimiter = "!~";
            string replaceInnerTagLeftDelimiter = "{";
            string replaceInnerTagRightDelimiter = "}";
            string prefixIdentifier = " PREFIX ";
            string suffixIdentifier = " SUFFIX ";
            string priorStudyPrefix = string.Empty;
            string priorStudySuffix = string.Empty;
            string priorStudySeperator = "; ";
            string priorStudyString = @"<#modalities#> <#body_part#> <#study_date>";
            bool priorStudiesOrder = true;
            string hyperlinkSearchPattern = @"[\w\d\s]+";
            FieldOption fieldOption = FieldOption.SMART_SELECTION;
            bool checkBracketsLegality = true;
            string excludeInsertPriorsByModality = "OT,ECG";
            bool excludeInsertPriorsWithSR = true;
            bool enableAutomaticInsertPriors = false;
            bool enableAutomaticInsertProcedures = false;
            bool disableAutomaticInsertPriorsWhenReportExists = true;
            var emptyPriorsFieldDefaultValueType = DefaultFieldValue.KEEP_FIELD;
            string emptyPriorsFieldText = string.Empty;
            string[] priorsTextFieldTextIndications = new string[] { "Comparison:" };
            string[] proceduresTextFieldTextIndications = new string[] { "Procedure:" };
            bool autoTextSelectFirstField = true;

            CFG_SubTreeValues_Wrapper checkReportItemsSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports",
                "editor", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (checkReportItemsSubtree != null)
            {
                checkMandatoryTextFields = Convert.ToBoolean(checkReportItemsSubtree
                    .GetIntegerValue("check_mandatory_text_fields", 1));
                storeImpressionSection = Convert.ToBoolean(checkReportItemsSubtree
                    .GetIntegerValue("store_impression_section", 1));
                impressionSectionIdentifier = checkReportItemsSubtree
                    .GetValue("impression_section_identifier", "IMPRESSION:");
                additionalMandatorySections = checkReportItemsSubtree
                    .GetValue("additional_mandatory_sections", "");
                additionalMandatorySectionsCaseSensitive = Convert.ToBoolean(checkReportItemsSubtree
                    .GetIntegerValue("additional_mandatory_sections_case_sesitive", 0));
            }

            CFG_SubTreeValues_Wrapper fieldParams = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "fields", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (fieldParams != null)
            {
                leftFieldDelimiter = fieldParams.GetValue("left_field_delimiter", "[");
                rightFieldDelimiter = fieldParams.GetValue("right_field_delimiter", "]");
                defaultLeftFieldDelimiter = fieldParams.GetValue("default_left_field_delimiter", "<");
                defaultRightFieldDelimiter = fieldParams.GetValue("default_right_field_delimiter", ">");
                replaceTagLeftDelimiter = fieldParams.GetValue("replace_tag_left_delimiter", "<<");
                replaceTagRightDelimiter = fieldParams.GetValue("replace_tag_right_delimiter", ">>");
                replaceTagLeftReadOnlyDelimiter = fieldParams.GetValue("replace_tag_left_readonly_delimiter", "<#");
                replaceTagRightReadOnlyDelimiter = fieldParams.GetValue("replace_tag_right_readonly_delimiter", "#>");
                replaceTagLeftHyperlinkDelimiter = fieldParams.GetValue("replace_tag_left_hyperlink_delimiter", "~!");
                replaceTagRightHyperlinkDelimiter = fieldParams.GetValue("replace_tag_right_hyperlink_delimiter", "!~");
                replaceInnerTagLeftDelimiter = fieldParams.GetValue("replace_inner_tag_left_delimiter", "{");
                replaceInnerTagRightDelimiter = fieldParams.GetValue("replace_inner_tag_right_delimiter", "}");
                numberOfRecursions = fieldParams.GetIntegerValue("number_of_recursions", 3);
                prefixIdentifier = fieldParams.GetValue("prefix_identifier", " PREFIX ");
                suffixIdentifier = fieldParams.GetValue("suffix_identifier", " SUFFIX ");
                priorStudyPrefix = fieldParams.GetValue("prior_study_prefix", string.Empty);
                priorStudySuffix = fieldParams.GetValue("prior_study_suffix", string.Empty);
                priorStudySeperator = fieldParams.GetValue("prior_study_seperator", "; ");
                priorStudyString = fieldParams.GetValue("prior_study_string", @"<#modalities#> <#body_part#> <#study_date>");
                priorStudiesOrder = Convert.ToBoolean(fieldParams.GetIntegerValue("prior_studies_order", 1));
                hyperlinkSearchPattern = fieldParams.GetValue("hyperlink_search_pattern", @"[\w\d\s]+");
                checkBracketsLegality = Convert.ToBoolean(fieldParams.GetIntegerValue("check_brackets_legality", 1));
                excludeInsertPriorsByModality = fieldParams.GetValue("exclude_insert_priors_by_modality", "OT,ECG");
                excludeInsertPriorsWithSR = Convert.ToBoolean(fieldParams.GetIntegerValue("exclude_insert_priors_with_sr", 1));
                enableAutomaticInsertPriors = Convert.ToBoolean(fieldParams.GetIntegerValue("enable_automatic_insert_priors", 1));
                enableAutomaticInsertProcedures = Convert.ToBoolean(fieldParams.GetIntegerValue("enable_automatic_insert_procedures", 1));
                disableAutomaticInsertPriorsWhenReportExists = Convert.ToBoolean(fieldParams.GetIntegerValue("disable_automatic_insert_priors_when_report_exists", 1));

                string fo = fieldParams.GetValue("field_option", FieldOption.SMART_SELECTION.ToString());
                try
                {
                    // Enum.Parse here is case-sensitive, so the setting must match the member name
                    // exactly.
                    fieldOption = (FieldOption)Enum.Parse(typeof(FieldOption), fo);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse FieldOption({0}), choosing default.", e, fo);
                    fieldOption = FieldOption.SMART_SELECTION;
                }
                // The custom text is read before the type is parsed, because the
                // DEFAULT_FIELD_TEXT check below depends on it.
                emptyPriorsFieldText = fieldParams.GetValue("empty_priors_field_custom_text", string.Empty);
                string emptyPriorsFieldDefaultValueTypeString = fieldParams.GetValue("empty_priors_field_default_value_type", DefaultFieldValue.KEEP_FIELD.ToString());
                try
                {
                    emptyPriorsFieldDefaultValueType = (DefaultFieldValue)Enum.Parse(typeof(DefaultFieldValue), emptyPriorsFieldDefaultValueTypeString);
                    // DEFAULT_FIELD_TEXT needs non-blank custom text; without it the type is
                    // downgraded to EMPTY, not to the KEEP_FIELD default.
                    if (emptyPriorsFieldDefaultValueType == DefaultFieldValue.DEFAULT_FIELD_TEXT && string.IsNullOrWhiteSpace(emptyPriorsFieldText))
                    {
                        Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("BuildFieldConfigurationBase - empty_priors_field_default_value_type is set to DEFAULT_FIELD_TEXT, but empty_priors_field_custom_text is undefined. Use EMPTY instead");
                        emptyPriorsFieldDefaultValueType = DefaultFieldValue.EMPTY;
                    }
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse DefaultFieldValue({0}), choosing default.", e, emptyPriorsFieldDefaultValueTypeString);
                    emptyPriorsFieldDefaultValueType = DefaultFieldValue.KEEP_FIELD;
                }
                //insert priors text field indications
                string piTextFieldTextIndications = fieldParams.GetValue("priors_text_field_text_indications", "Comparison:");
                // Entries are split on ',' or ';', trimmed, and blanks are dropped. For example,
                // "Comparison: ; Prior:" gives ["Comparison:", "Prior:"]. A blank setting keeps
                // the default array, but a setting such as ",," gives an empty array.
                if (!string.IsNullOrWhiteSpace(piTextFieldTextIndications))
                    priorsTextFieldTextIndications = piTextFieldTextIndications.Split(new Char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => !string.IsNullOrEmpty(x)).ToArray();
                //insert procedures text field indications
                string ipTextFieldTextIndications = fieldParams.GetValue("procedures_text_field_text_indications", "Procedure:");
                // Parsed the same way as the priors indications above.
                if (!string.IsNullOrWhiteSpace(ipTextFieldTextIndications))
                    proceduresTextFieldTextIndications = ipTextFieldTextIndications.Split(new Char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => !string.IsNullOrEmpty(x)).ToArray();
                autoTextSelectFirstField = Convert.ToBoolean(fieldParams.GetIntegerValue("autotext_select_first_field", 1));
            }


            REPINFRA.FieldConfigurationBase fieldConfiguration = new REPINFRA.FieldConfigurationBase
            (checkMandatoryTextFields, storeImpressionSection,
            numberOfRecursions, leftFieldDelimiter,
            rightFieldDelimiter, defaultLeftFieldDelimiter, defaultRightFieldDelimiter,
            replaceTagLeftDelimiter, replaceTagRightDelimiter, replaceInnerTagLeftDelimiter,
            replaceInnerTagRightDelimiter, replaceTagLeftReadOnlyDelimiter, replaceTagRightReadOnlyDelimiter,
            replaceTagLeftHyperlinkDelimiter, replaceTagRightHyperlinkDelimiter,
            impressionSectionIdentifier, additionalMandatorySections,
            prefixIdentifier, suffixIdentifier, priorStudyPrefix, priorStudySuffix, priorStudySeperator, priorStudyString, priorStudiesOrder,
            additionalMandatorySectionsCaseSensitive,
            fieldOption,
            hyperlinkSearchPattern,
            checkBracketsLegality,
            excludeInsertPriorsByModality,
            excludeInsertPriorsWithSR,
            enableAutomaticInsertPriors,
            enableAutomaticInsertProcedures,
            disableAutomaticInsertPriorsWhenReportExists,
            emptyPriorsFieldDefaultValueType,
            emptyPriorsFieldText,
            priorsTextFieldTextIndications,
            proceduresTextFieldTextIndications,
            autoTextSelectFirstField);


            return fieldConfiguration;
        }

        protected static REPINFRA.ObjectInsertionConfigurationBase BuildObjectInsertionConfigurationBase(EditorConfigurationBuilderHelper helper)
        {
            ObjectInsertionPoint defaultObjectInsertionPoint = ObjectInsertionPoint.BOTTOM;
            string placeholderImageColor = @"Black";
            bool useSimplifiedImageLayout = true;
            bool usePlaceholderImages = false;
            bool supportAsymmetricImageLayout = true;
            double keyImageTableDisplayFactor = 1.0;
            bool insertPageBreakBeforeKeyImages = false;
            bool keyImageAsHyperlink = false;
            string keyImageViewText = @"<view>";

            CFG_SubTreeValues_Wrapper reportsSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports",
                "editor", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (reportsSubtree != null)
            {
                String defaultObjectInsertionPointStr = reportsSubtree.GetValue("default_object_insertion_point", ObjectInsertionPoint.BOTTOM.ToString());
                try
                {
                    defaultObjectInsertionPoint = (ObjectInsertionPoint)Enum.Parse(typeof(ObjectInsertionPoint), defaultObjectInsertionPointStr);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse DefaultObjectInsertionPoint({0}), choosing default.", e, defaultObjectInsertionPointStr);
                    defaultObjectInsertionPoint = ObjectInsertionPoint.BOTTOM;
                }
                placeholderImageColor = reportsSubtree.GetValue("placeholder_image_color", @"Black");
                useSimplifiedImageLayout = Convert.ToBoolean(reportsSubtree.GetIntegerValue("use_simplified_image_layout", 1));
                usePlaceholderImages = Convert.ToBoolean(reportsSubtree.GetIntegerValue("use_placeholder_images", 0));
                supportAsymmetricImageLayout = Convert.ToBoolean(reportsSubtree.GetIntegerValue("support_asymmetric_image_layout", 1));
                keyImageTableDisplayFactor = reportsSubtree.GetDoubleValue("key_image_table_display_factor", 1.0);
                insertPageBreakBeforeKeyImages = Convert.ToBoolean(reportsSubtree.GetIntegerValue("insert_page_break_before_key_images", 0));

                CFG_SubTreeValues_Wrapper keyImageAsHyperlinkSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor\hyperlinks_in_editor",
                    "key_image_as_hyperlink", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
                // The key image link settings come from a separate subtree under
                // hyperlinks_in_editor, read only when the editor section exists.
                if (keyImageAsHyperlinkSubtree != null)
                {
                    keyImageAsHyperlink = Convert.ToBoolean(keyImageAsHyperlinkSubtree.GetIntegerValue("enable", 0));
                    keyImageViewText = keyImageAsHyperlinkSubtree.GetValue("displayed_text", "<view>");
                }
            }

            REPINFRA.ObjectInsertionConfigurationBase objectInsertionConfiguration = new REPINFRA.ObjectInsertionConfigurationBase
            (defaultObjectInsertionPoint,
            placeholderImageColor,
            useSimplifiedImageLayout, usePlaceholderImages, supportAsymmetricImageLayout,
            keyImageTableDisplayFactor, insertPageBreakBeforeKeyImages,
            keyImageAsHyperlink, keyImageViewText);

            return objectInsertionConfiguration;
        }

        protected static REPINFRA.PageSetupConfigurationBase BuildPageSetupConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            int marginTop = 80;
            int marginBottom = 80;
            int marginLeft = 80;
            int marginRight = 80;
            bool forceCfgMargins = false;

            var marginsInfo = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor\page_setup",
                "margins", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (marginsInfo != null)
            {
                marginTop = marginsInfo.GetIntegerValue("top", 80);
                marginBottom = marginsInfo.GetIntegerValue("bottom", 80);
                marginLeft = marginsInfo.GetIntegerValue("left", 80);
                marginRight = marginsInfo.GetIntegerValue("right", 80);
                forceCfgMargins = Convert.ToBoolean(marginsInfo.GetIntegerValue("force_cfg_margins", 0));
            }

            int paperWidth = 850;
            int paperHeight = 1100;

            var paperInfo = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor\page_setup", "paper",
                helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (paperInfo != null)
            {
                paperWidth = paperInfo.GetIntegerValue("width", 850);
                paperHeight = paperInfo.GetIntegerValue("height", 1100);
            }

            var pageSetupConfiguration = new REPINFRA.PageSetupConfigurationBase(marginTop, marginBottom, marginLeft, marginRight, paperWidth, paperHeight, forceCfgMargins);
            return pageSetupConfiguration;
        }

        protected static REPINFRA.ExportConfigurationBase BuildExportConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            #region Plain text export

            int columnBlankPaddingLength = 3;
            // Translating the empty string yields an empty suffix; the call only keeps the default
            // in the same form as a configured value.
            String columnPaddingSuffixStr = TranslateEscapeSequences(string.Empty);
            AnalysisTableExportMode analysisTableExportMode = AnalysisTableExportMode.CONVERT_TABLES_IN_EDITOR;

            var plainTextInfo = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor\export", "plain_text",
                helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (plainTextInfo != null)
            {
                columnBlankPaddingLength = plainTextInfo.GetIntegerValue("table_column_blank_padding", 3);
                // Escape sequences in the suffix are translated. For example, "\t" (backslash
                // followed by t) becomes a tab character.
                columnPaddingSuffixStr = TranslateEscapeSequences(plainTextInfo.GetValue("table_column_suffix", string.Empty));
                // The value is upper-cased before parsing, so any letter case of a member name is
                // accepted.
                string analysisTableExportModeString = plainTextInfo.GetValue("analysis_table_export_mode", @"CONVERT_TABLES_IN_EDITOR").ToUpper();
                try
                {
                    analysisTableExportMode = (AnalysisTableExportMode)Enum.Parse(typeof(AnalysisTableExportMode), analysisTableExportModeString);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse AnalysisTableExportMode({0}), choosing default.", e, analysisTableExportModeString);
                    analysisTableExportMode = AnalysisTableExportMode.CONVERT_TABLES_IN_EDITOR;
                }
            }

            #endregion

            #region PDF params

            bool enablePdfExport = false;
            ReportRenderingHyperlinkBehaviour pdfHyperlinksBehavior = ReportRenderingHyperlinkBehaviour.REMOVE;
            ReportRenderingKeyImagesBehavior pdfKeyImagesBehavior = ReportRenderingKeyImagesBehavior.REMOVE;
            ReportRenderingAnalysisBehavior pdfAnalysisBehavior = ReportRenderingAnalysisBehavior.REMOVE;
            ReportRenderingStructuredFieldsBehavior pdfStructuredFieldsBehavior = ReportRenderingStructuredFieldsBehavior.PRESERVE_AND_STORE_SEPERATELY;

            var pdfParams = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor\export", "pdf",
                helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (pdfParams != null)
            {
                enablePdfExport = Convert.ToBoolean(pdfParams.GetIntegerValue("enable", 0));
                string hyperlinksBehaviorString = pdfParams.GetValue("hyperlinks_behavior", ReportRenderingHyperlinkBehaviour.REMOVE.ToString());
                try
                {
                    pdfHyperlinksBehavior = (ReportRenderingHyperlinkBehaviour)Enum.Parse(typeof(ReportRenderingHyperlinkBehaviour), hyperlinksBehaviorString);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse ReportRenderingHyperlinkBehaviour({0}), choosing default.", e, hyperlinksBehaviorString);
                    pdfHyperlinksBehavior = ReportRenderingHyperlinkBehaviour.REMOVE;
                }
                string keyImagesBehaviorString = pdfParams.GetValue("key_images_behavior", ReportRenderingKeyImagesBehavior.REMOVE.ToString());
                try
                {
                    pdfKeyImagesBehavior = (ReportRenderingKeyImagesBehavior)Enum.Parse(typeof(ReportRenderingKeyImagesBehavior), keyImagesBehaviorString);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse ReportRenderingKeyImagesBehavior({0}) for PDF, choosing default.", e, keyImagesBehaviorString);
                    pdfKeyImagesBehavior = ReportRenderingKeyImagesBehavior.REMOVE;
                }
                string analysisBehaviorString = pdfParams.GetValue("analysis_behavior", ReportRenderingAnalysisBehavior.REMOVE.ToString());
                try
                {
                    pdfAnalysisBehavior = (ReportRenderingAnalysisBehavior)Enum.Parse(typeof(ReportRenderingAnalysisBehavior), analysisBehaviorString);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse ReportRenderingAnalysisBehavior({0}) for PDF, choosing default.", e, analysisBehaviorString);
                    pdfAnalysisBehavior = ReportRenderingAnalysisBehavior.REMOVE;
                }
                string structuredFieldsBehaviorString = pdfParams.GetValue("structured_fields_behavior", ReportRenderingStructuredFieldsBehavior.PRESERVE_AND_STORE_SEPERATELY.ToString());
                try
                {
                    pdfStructuredFieldsBehavior = (ReportRenderingStructuredFieldsBehavior)Enum.Parse(typeof(ReportRenderingStructuredFieldsBehavior), structuredFieldsBehaviorString);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse ReportRenderingStructuredFieldsBehavior({0}) for PDF, choosing default.", e, structuredFieldsBehaviorString);
                    pdfStructuredFieldsBehavior = ReportRenderingStructuredFieldsBehavior.PRESERVE_AND_STORE_SEPERATELY;
                }
            }

            #endregion

            #region HTML params

            ReportRenderingKeyImagesBehavior htmlKeyImagesBehavior = ReportRenderingKeyImagesBehavior.PROVIDE;

            var htmlParams = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor\export", "html",
                helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (htmlParams != null)
            {
                string keyImagesBehaviorString = htmlParams.GetValue("key_images_behavior", ReportRenderingKeyImagesBehavior.PROVIDE.ToString());
                try
                {
                    htmlKeyImagesBehavior = (ReportRenderingKeyImagesBehavior)Enum.Parse(typeof(ReportRenderingKeyImagesBehavior), keyImagesBehaviorString);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse ReportRenderingKeyImagesBehavior({0}) for HTML, choosing default.", e, keyImagesBehaviorString);
                    htmlKeyImagesBehavior = ReportRenderingKeyImagesBehavior.PROVIDE;
                }
            }

            #endregion

            #region RTF params

            bool enableRtfExport = false;
            ReportRenderingHyperlinkBehaviour rtfHyperlinksBehavior = ReportRenderingHyperlinkBehaviour.TRANSFER_RAW_TAGS;
            ReportRenderingKeyImagesBehavior rtfKeyImagesBehavior = ReportRenderingKeyImagesBehavior.REMOVE;
            ReportRenderingAnalysisBehavior rtfAnalysisBehavior = ReportRenderingAnalysisBehavior.REMOVE;
            ReportRenderingStructuredFieldsBehavior rtfStructuredFieldsBehavior = ReportRenderingStructuredFieldsBehavior.PRESERVE_AND_STORE_SEPERATELY;

            var rtfParams = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor\export", "rtf",
                helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (rtfParams != null)
            {
                enableRtfExport = Convert.ToBoolean(rtfParams.GetIntegerValue("enable", 0));
                string hyperlinksBehaviorString = rtfParams.GetValue("hyperlinks_behavior", ReportRenderingHyperlinkBehaviour.TRANSFER_RAW_TAGS.ToString());
                try
                {
                    rtfHyperlinksBehavior = (ReportRenderingHyperlinkBehaviour)Enum.Parse(typeof(ReportRenderingHyperlinkBehaviour), hyperlinksBehaviorString);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse ReportRenderingHyperlinkBehaviour({0}) for RTF, choosing default.", e, hyperlinksBehaviorString);
                    rtfHyperlinksBehavior = ReportRenderingHyperlinkBehaviour.TRANSFER_RAW_TAGS;
                }
                string keyImagesBehaviorString = rtfParams.GetValue("key_images_behavior", ReportRenderingKeyImagesBehavior.REMOVE.ToString());
                try
                {
                    rtfKeyImagesBehavior = (ReportRenderingKeyImagesBehavior)Enum.Parse(typeof(ReportRenderingKeyImagesBehavior), keyImagesBehaviorString);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse ReportRenderingKeyImagesBehavior({0}) for RTF, choosing default.", e, keyImagesBehaviorString);
                    rtfKeyImagesBehavior = ReportRenderingKeyImagesBehavior.REMOVE;
                }
                string analysisBehaviorString = rtfParams.GetValue("analysis_behavior", ReportRenderingAnalysisBehavior.REMOVE.ToString());
                try
                {
                    rtfAnalysisBehavior = (ReportRenderingAnalysisBehavior)Enum.Parse(typeof(ReportRenderingAnalysisBehavior), analysisBehaviorString);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse ReportRenderingAnalysisBehavior({0}) for RTF, choosing default.", e, analysisBehaviorString);
                    rtfAnalysisBehavior = ReportRenderingAnalysisBehavior.REMOVE;
                }
                string structuredFieldsBehaviorString = rtfParams
                    .GetValue("structured_fields_behavior", ReportRenderingStructuredFieldsBehavior.PRESERVE_AND_STORE_SEPERATELY.ToString());
                try
                {
                    rtfStructuredFieldsBehavior = (ReportRenderingStructuredFieldsBehavior)Enum.Parse(typeof(ReportRenderingStructuredFieldsBehavior), structuredFieldsBehaviorString);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse ReportRenderingStructuredFieldsBehavior({0}) for RTF, choosing default.", e, structuredFieldsBehaviorString);
                    rtfStructuredFieldsBehavior = ReportRenderingStructuredFieldsBehavior.PRESERVE_AND_STORE_SEPERATELY;
                }
            }

            #endregion

            #region PDF digital signature params

            bool enableDigitalSignature = false;
            String certificateFile = string.Empty;
            String certificatePassword = string.Empty;
            String timeServerUrl = string.Empty;

            var pdfDigitalSignature = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor\export\pdf", "digital_signature",
                helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (pdfDigitalSignature != null)
            {
                enableDigitalSignature = Convert.ToBoolean(pdfDigitalSignature.GetIntegerValue("enable", 0));
                certificateFile = pdfDigitalSignature.GetValue("certificate_file", string.Empty);
                certificatePassword = pdfDigitalSignature.GetValue("certificate_password", string.Empty);
                timeServerUrl = pdfDigitalSignature.GetValue("time_server_url", string.Empty);
            }
            #endregion

            #region editor export params

            bool addNewLineSeparatorOnAddendum = false;
            bool showPrelimNotificationOnReviewedReport = false;
            bool showPrelimNotificationOnWetReadReport = false;
            bool useTextEncoding = false;
            int encodingCodePage = 0;
            bool exportStructuredFieldsXml = true;
            string vueMotionExternalDomainName = null;
            string vueMotionExternalDomainProtocol = null;
            bool enableBoundKeyImages = true;
            string addedUrlParams = String.Empty;

            bool showNotificationOnWetReadReport = false;
            bool showNotificationOnPrelimReport = true;
            bool showNotificationOnAddendumReport = true;
            bool showNotificationOnReviewedReport = false;
            bool showNotificationOnApprovedReport = false;
            bool showNotificationOnFinalReport = false;

            var editorExport = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor", "export",
                helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (editorExport != null)
            {
                addNewLineSeparatorOnAddendum = Convert.ToBoolean(editorExport.GetIntegerValue("add_new_line_separator_on_addendum", 0));
                showPrelimNotificationOnReviewedReport = Convert.ToBoolean(editorExport.GetIntegerValue("show_prelim_notification_on_reviewed_report", 0));
                showPrelimNotificationOnWetReadReport = Convert.ToBoolean(editorExport.GetIntegerValue("show_prelim_notification_on_wet_read_report", 0));
                useTextEncoding = Convert.ToBoolean(editorExport.GetIntegerValue("use_text_encoding", 0));
                encodingCodePage = editorExport.GetIntegerValue("encoding_code_page", 0);
                exportStructuredFieldsXml = Convert.ToBoolean(editorExport.GetIntegerValue("export_structured_fields_xml", 1));
                vueMotionExternalDomainName = editorExport.GetValue("vue_motion_external_domain_name", null);
                vueMotionExternalDomainProtocol = editorExport.GetValue("vue_motion_external_domain_protocol", null);
                enableBoundKeyImages = Convert.ToBoolean(editorExport.GetIntegerValue("bound_key_images", 1));
                addedUrlParams = editorExport.GetValue("additional_url_params", string.Empty);

                showNotificationOnWetReadReport = Convert.ToBoolean(editorExport.GetIntegerValue("show_notification_on_wet_read_report", 0));
                showNotificationOnPrelimReport = Convert.ToBoolean(editorExport.GetIntegerValue("show_notification_on_prelim_report", 1));
                showNotificationOnAddendumReport = Convert.ToBoolean(editorExport.GetIntegerValue("show_notification_on_addendum_report", 1));
                showNotificationOnReviewedReport = Convert.ToBoolean(editorExport.GetIntegerValue("show_notification_on_reviewed_report", 0));
                showNotificationOnApprovedReport = Convert.ToBoolean(editorExport.GetIntegerValue("show_notification_on_approved_report", 0));
                showNotificationOnFinalReport = Convert.ToBoolean(editorExport.GetIntegerValue("show_notification_on_final_report", 0));
            }

            // Each value that is still null after the export section is read is filled separately
            // from the profile utilities, so a configured name is kept even when the protocol has
            // to be looked up.
            if (vueMotionExternalDomainProtocol == null || vueMotionExternalDomainName == null)
            {
                UP_IUtils upUtil = new UP_UtilsImpClass();
                vueMotionExternalDomainName = vueMotionExternalDomainName ?? upUtil.GetVueMotionServerName();
                vueMotionExternalDomainProtocol = vueMotionExternalDomainProtocol ?? upUtil.GetVueMotionProtocol();
            }

            REPINFRA.ExportConfigurationBase exportConfiguration = new REPINFRA.ExportConfigurationBase
            (columnBlankPaddingLength, columnPaddingSuffixStr,
            enablePdfExport, enableRtfExport, enableBoundKeyImages,
            pdfHyperlinksBehavior, pdfKeyImagesBehavior, pdfAnalysisBehavior, pdfStructuredFieldsBehavior,
            rtfHyperlinksBehavior, rtfKeyImagesBehavior, rtfAnalysisBehavior, rtfStructuredFieldsBehavior,
            htmlKeyImagesBehavior,
            enableDigitalSignature, certificateFile, certificatePassword, timeServerUrl,
            analysisTableExportMode, vueMotionExternalDomainName, vueMotionExternalDomainProtocol, addNewLineSeparatorOnAddendum,
            showPrelimNotificationOnReviewedReport, showPrelimNotificationOnWetReadReport,
            useTextEncoding, encodingCodePage, exportStructuredFieldsXml, addedUrlParams,
            showNotificationOnWetReadReport, showNotificationOnPrelimReport, showNotificationOnAddendumReport,
            showNotificationOnReviewedReport, showNotificationOnApprovedReport, showNotificationOnFinalReport);

            #endregion

            return exportConfiguration;
        }

        protected static REPINFRA.ColorCodingConfigurationBase BuildColorCodingConfigurationBase(EditorConfigurationBuilderHelper helper)
        {
            Color neutralBackgroundColor = Util.CreateColorFromString(@"Window", @"Window");
            Color neutralTextColor = Util.CreateColorFromString(@"WindowText", @"WindowText");
            bool alwaysApplyNeutralColors = false;

            var neutralColorsInfo = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor", "color_coding",
                helper.UserName, helper.GroupName, ConfigurationLevel.SYSTEM);
            if (neutralColorsInfo != null)
            {
                neutralBackgroundColor = Util.CreateColorFromString(neutralColorsInfo.GetValue("neutral_background_color", @"Window"), @"Window");
                neutralTextColor = Util.CreateColorFromString(neutralColorsInfo.GetValue("neutral_text_color", @"WindowText"), @"WindowText");
                alwaysApplyNeutralColors = Convert.ToBoolean(neutralColorsInfo.GetIntegerValue("always_apply_neutral_colors", 0));
            }

            bool applyColorCoding = false;
            bool alwaysRemoveColorOnSign = true;
            bool changeBackgroundColorDuringRecord = false;
            bool removeColorsFromOtherUserDraft = true;
            REPINFRA.enSelectionBackgroundColor enInverseSelectionBackgroundColor = REPINFRA.enSelectionBackgroundColor.None;
            Color recordingBackgroundColor = Util.CreateColorFromString(@"BurlyWood", @"BurlyWood");
            bool extendUndo = false;

            #region Parse configuration

            var colorCodingInfo = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor", "color_coding",
                helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (colorCodingInfo != null)
            {
                applyColorCoding = Convert.ToBoolean(colorCodingInfo.GetIntegerValue("apply", 0));
                alwaysRemoveColorOnSign = Convert.ToBoolean(colorCodingInfo.GetIntegerValue("always_remove_color_on_sign", 1));
                changeBackgroundColorDuringRecord = Convert.ToBoolean(colorCodingInfo.GetIntegerValue("change_background_color_during_record", 0));
                removeColorsFromOtherUserDraft = Convert.ToBoolean(colorCodingInfo.GetIntegerValue("remove_colors_from_other_user_draft", 1));
                // The name is matched case-insensitively. An unknown name leaves None.
                if (!Enum.TryParse(colorCodingInfo.GetValue("inverse_selection_background_color", REPINFRA.enSelectionBackgroundColor.None.ToString()),
                    true, out enInverseSelectionBackgroundColor))
                {
                    enInverseSelectionBackgroundColor = REPINFRA.enSelectionBackgroundColor.None;
                }
                recordingBackgroundColor = Util.CreateColorFromString(
                    colorCodingInfo.GetValue("recording_background_color", @"BurlyWood"),
                    @"BurlyWood");
                extendUndo = Convert.ToBoolean(colorCodingInfo.GetIntegerValue("extend_undo", 1));
            }

            CFG_SubTree_Wrapper colorSubtree
                = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor\color_coding", "map",
                    helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            ColorCodingSerializer s = new ColorCodingSerializer();

            var colorCodingConfigurationBase = new REPINFRA.ColorCodingConfigurationBase
                (s.Read(colorSubtree), applyColorCoding, neutralBackgroundColor, neutralTextColor, alwaysApplyNeutralColors,
                alwaysRemoveColorOnSign, changeBackgroundColorDuringRecord, removeColorsFromOtherUserDraft, enInverseSelectionBackgroundColor, recordingBackgroundColor, extendUndo);

            #endregion

            return colorCodingConfigurationBase;
        }

        protected static REPINFRA.SpecialWordsConfigurationBase BuildSpecialWordsConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            bool enableSpecialWords = false;
            bool checkAsYouType = false;
            SpecialWordsConfigurationBase.AsYouTypeMode checkAsYouTypeMode = SpecialWordsConfigurationBase.AsYouTypeMode.ALL_WORDS;
            bool checkBeforeSigning = false;
            bool removeDocumentColorCoding = false;
            bool signButtonHoveringEnabled = false;

            var specialWords = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor", "special_words",
                    helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (!specialWords.IsNULL())
            {
                enableSpecialWords = Convert.ToBoolean(specialWords.GetIntegerValue("enable", 0));
                checkAsYouType = Convert.ToBoolean(specialWords.GetIntegerValue("check_as_you_type", 0));
                if (!Enum.TryParse<SpecialWordsConfigurationBase.AsYouTypeMode>(specialWords
                        .GetValue("check_as_you_type_mode", SpecialWordsConfigurationBase.AsYouTypeMode.ALL_WORDS.ToString()), true,
                            out checkAsYouTypeMode))
                {
                    checkAsYouTypeMode = SpecialWordsConfigurationBase.AsYouTypeMode.ALL_WORDS;
                }
                checkBeforeSigning = Convert.ToBoolean(specialWords.GetIntegerValue("check_before_signing", 0));
                removeDocumentColorCoding = Convert.ToBoolean(specialWords
                    .GetIntegerValue("remove_document_color_coding", 0));
                signButtonHoveringEnabled = Convert.ToBoolean(specialWords
                    .GetIntegerValue("sign_button_hovering_enabled", 0));
            }

            // The order of the paths is user, then group, then system, and the serializer receives
            // them in that order.
            string[] primaryKeys = new string[3];
            primaryKeys[0] = helper.TranslateCFGReportsPath("editor", ConfigurationLevel.USER);
            primaryKeys[1] = helper.TranslateCFGReportsPath("editor", ConfigurationLevel.GROUP);
            primaryKeys[2] = helper.TranslateCFGReportsPath("editor", ConfigurationLevel.SYSTEM);

            var specialWordsSerializer = new SpecialWordSerializer();
            var specialWordsDic = specialWordsSerializer.Read(specialWords, primaryKeys, helper.CFGManager);
            var specialWordsConfigurationBase = new REPINFRA.SpecialWordsConfigurationBase
                (specialWordsDic, enableSpecialWords, checkAsYouTypeMode, checkAsYouType, checkBeforeSigning, 
                removeDocumentColorCoding, signButtonHoveringEnabled);
            return specialWordsConfigurationBase;
        }

        /// <summary>
        /// This method sets a passed color to be lighter
        /// </summary>
        /// <param name="color">Color to be lighter</param>
        /// <returns>A lighter than original color</returns>
        public static Color MakeLighterColor(Color color)
        {
            double lightenFactor = 0.75;
            // Each channel moves 75% of the way toward LightGray (211,211,211). Pure red (255,0,0)
            // becomes (222,158,158). The alpha of the input is not carried over, so the result is
            // always opaque.
            int redValue = (int)(color.R + (Color.LightGray.R - color.R) * lightenFactor);
            int greenValue = (int)(color.G + (Color.LightGray.G - color.G) * lightenFactor);
            int blueValue = (int)(color.B + (Color.LightGray.B - color.B) * lightenFactor);
            return Color.FromArgb(redValue, greenValue, blueValue);
        }

        protected static REPINFRA.StructuredFieldsConfigurationBase BuildStructuredFieldsConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            bool enableStructuredFields = false;
            Color mandatoryFieldColor = Color.Red;
            Color nonMandatoryFieldColor = Color.Green;
            Color satisfiedMandatoryFieldColor = Color.Green;
            Dictionary<Color, Color> structuredFieldActiveColors = new Dictionary<Color, Color>();
            bool removeFromAddendum = true;
            String emptyFieldSymbol = DecodeEncodedNonAsciiCharacters("…");//unicode char 8230 in html char &#8230;
            String appendOptionsSeperator = @" ";
            bool showDoubleInputPosition = true;
            bool showActivatedBackground = false;
            // enableStructuredFields is still false at this point, so these start as false and
            // "docx". They are recomputed after "enable" is read, and that read must stay first,
            // because the defaults of "double_buffer" and "memory_only_internal_stream_type"
            // depend on it.
            bool useBufferedControls = enableStructuredFields ? true : false;
            string structuredFieldsInternalStreamType = enableStructuredFields ? "internalUnicode" : "docx";
            bool talkingFields = false;
            bool talkingFieldsForVoiceCommandNavigation = false;
            bool allowFieldSelectionOnTripleClick = false;
            StructuredFieldBracketsStyle structuredFieldsBracketsStyle = StructuredFieldBracketsStyle.GAP;
            bool thinBrackets = false;
            bool enablePickListForStructuredField = true;
            int timeToDisableOptionsUiWhenClicking = 150;
            bool autoMigrateFieldsToStructuredFieldsOnOpening = false;
            bool showOfflineMigrationErrorMessage = true;
            bool allowEmptyWhenTextMustBeChanged = true;
            bool sendFieldEnteredNotification = false;
            bool ignoreFieldsConversionInStructuredField = true;
            bool enableAutotextFeature = false;
            bool enableDrawCachingForStructuredFields = true;
            NextFieldPolicy fieldPolicy = NextFieldPolicy.SelectOnly;
            var structuredFieldsCfg = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor", 
                "structured_fields", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (structuredFieldsCfg != null)
            {
                enableStructuredFields = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("enable", 0));
                mandatoryFieldColor = Util.CreateColorFromString(structuredFieldsCfg.GetValue("mandatory_field_color", "Red"), "Red");
                nonMandatoryFieldColor = Util.CreateColorFromString(structuredFieldsCfg.GetValue("non_mandatory_field_color", "Green"), "Green");
                // Without its own value, the satisfied colour is the same as the non-mandatory
                // colour.
                satisfiedMandatoryFieldColor = Util.CreateColorFromString(structuredFieldsCfg.GetValue("satisfied_mandatory_field_color", nonMandatoryFieldColor.Name), nonMandatoryFieldColor.Name);
                // The colour is the key here. When two of the three colours are equal, as with the
                // default Green/Green, the indexer overwrites the entry instead of throwing.
                structuredFieldActiveColors[mandatoryFieldColor] = MakeLighterColor(mandatoryFieldColor);
                structuredFieldActiveColors[nonMandatoryFieldColor] = MakeLighterColor(nonMandatoryFieldColor);
                structuredFieldActiveColors[satisfiedMandatoryFieldColor] = MakeLighterColor(satisfiedMandatoryFieldColor);
                removeFromAddendum = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("remove_from_addendum", 1));
                emptyFieldSymbol = DecodeEncodedNonAsciiCharacters(structuredFieldsCfg.GetValue("empty_field_symbol", "…"));//unicode char 8230 in html char &#8230;
                appendOptionsSeperator = structuredFieldsCfg.GetValue("field_append_options_seperator", @" ");
                showDoubleInputPosition = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("double_input_position", 1));
                showActivatedBackground = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("show_activated_background", 0));
                useBufferedControls = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("double_buffer", (enableStructuredFields) ? 1 : 0));
                structuredFieldsInternalStreamType = structuredFieldsCfg.GetValue("memory_only_internal_stream_type", (enableStructuredFields) ? "internalUnicode" : @"docx");
                talkingFields = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("enable_talking_fields", 0));
                // Voice-command navigation can be on only when talking fields are on; otherwise
                // the key is not read.
                talkingFieldsForVoiceCommandNavigation = talkingFields
                    ? Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("talking_fields_for_voice_command_navigation", 1))
                    : false;
                allowFieldSelectionOnTripleClick = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("allow_field_selection_on_triple_click", 1));
                string bracketsStylestr = structuredFieldsCfg.GetValue("brackets_style", "GAP");
                try
                {
                    structuredFieldsBracketsStyle = (StructuredFieldBracketsStyle)Enum.Parse(typeof(StructuredFieldBracketsStyle), bracketsStylestr);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Error(
                        "BuildStructuredFieldsConfigurationBase Failed to parse StructuredFieldBracketsStyle, using default value.", e);
                }
                
                thinBrackets = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("thin_brackets", 0));
                enablePickListForStructuredField = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("enable_pick_list_voice_command", 1));
                timeToDisableOptionsUiWhenClicking = structuredFieldsCfg.GetIntegerValue("time_to_disable_options_ui_when_clicking", 150);
                // Automatic migration is forced off while structured fields are disabled.
                autoMigrateFieldsToStructuredFieldsOnOpening = enableStructuredFields ? Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("enable_automatic_migration_to_structured_fields", 1)) : false;
                showOfflineMigrationErrorMessage = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("show_migration_to_structured_error_message", 1));
                allowEmptyWhenTextMustBeChanged = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("allow_empty_when_text_must_be_changed", 1));
                enableAutotextFeature = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("enable_autotext_feature", 0));
                enableDrawCachingForStructuredFields = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("enable_draw_caching", 1));
                // Turning off "go_to_next_field_when_choosing_an_option" yields
                // NextFieldPolicy.Never, whatever the policy key says.
                if (Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("go_to_next_field_when_choosing_an_option", 1)))
                {

                    var policyStr = structuredFieldsCfg.GetValue("next_field_policy_when_choosing_an_option", "SelectOnly");
                    if (!Enum.TryParse(policyStr, true, out fieldPolicy))
                    {
                        fieldPolicy = NextFieldPolicy.SelectOnly;
                        Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("BuildStructuredFieldsConfigurationBase Failed to parse next_field_policy_when_choosing_an_option value {0} setting value to default NextFieldPolicy.SelectOnly", policyStr);
                    }
                }
                else
                {
                    fieldPolicy = NextFieldPolicy.Never;
                }
                sendFieldEnteredNotification = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("send_field_entered_notification", 0));

                ignoreFieldsConversionInStructuredField = Convert.ToBoolean(structuredFieldsCfg.GetIntegerValue("ignore_fields_conversion_in_structured_field", 1));
            }
            return new REPINFRA.StructuredFieldsConfigurationBase(enableStructuredFields, mandatoryFieldColor, nonMandatoryFieldColor,
                satisfiedMandatoryFieldColor, structuredFieldActiveColors, 
                removeFromAddendum, emptyFieldSymbol, appendOptionsSeperator, showDoubleInputPosition, showActivatedBackground, useBufferedControls,
                structuredFieldsInternalStreamType,
                talkingFields, talkingFieldsForVoiceCommandNavigation,
                structuredFieldsBracketsStyle, thinBrackets, enablePickListForStructuredField,
                fieldPolicy, timeToDisableOptionsUiWhenClicking, autoMigrateFieldsToStructuredFieldsOnOpening, showOfflineMigrationErrorMessage,
                allowEmptyWhenTextMustBeChanged, enableDrawCachingForStructuredFields, sendFieldEnteredNotification, ignoreFieldsConversionInStructuredField, enableAutotextFeature, allowFieldSelectionOnTripleClick);
        }

        protected static REPINFRA.LinkedStudiesConfigurationBase BuildLinkedStudiesConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            String handleInSameProcedureHeader = "Multiple Studies Reported:\v";
            String handleInSameProcedureHeaderSingleStudy = "";
            String handleInSameProcedureFooter = "";
            String handleInSameProcedureBody = "Accession: <#Accession Number#>, Date: <#Study Date#>, Procedure: <#Study Description#>\v";
            bool addLocationManually = false;
            bool includeCurrentProcedure = true;
            bool alwaysInsertNotification = false;

            var linkedMasterTemplates = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports",
                "linked_studies_master_templates", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (linkedMasterTemplates != null)
            {
                handleInSameProcedureHeader = linkedMasterTemplates.GetValue("master_template_header", "Multiple Studies Reported:\v");
                handleInSameProcedureBody = linkedMasterTemplates.GetValue("master_template_body", "Accession: <#Accession Number#>, Date: <#Study Date#>, Procedure: <#Study Description#>\v");
                handleInSameProcedureFooter = linkedMasterTemplates.GetValue("master_template_footer", "");
                addLocationManually = Convert.ToBoolean(linkedMasterTemplates.GetIntegerValue("add_location_manually", 0));
                includeCurrentProcedure = Convert.ToBoolean(linkedMasterTemplates.GetIntegerValue("include_current_procedure", 1));
                alwaysInsertNotification = Convert.ToBoolean(linkedMasterTemplates.GetIntegerValue("always_insert_notification", 0));
                handleInSameProcedureHeaderSingleStudy = linkedMasterTemplates.GetValue("master_template_header_single_study", "");
            }


            var editorContextPane = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "context_pane", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            String handleInSameProcedureRepeatingLine = "Accession: <#Accession Number#>, Date: <#Study Date#>, Procedure: <#Study Description#>\v";
            if(editorContextPane != null)
            {
                handleInSameProcedureRepeatingLine = editorContextPane.GetValue("linked_studies_repeating_line", "Accession: <#Accession Number#>, Date: <#Study Date#>, Procedure: <#Study Description#>\v");
            }

            var linkedStudiesConfiguration = new REPINFRA.LinkedStudiesConfigurationBase(
                handleInSameProcedureHeader, handleInSameProcedureBody, handleInSameProcedureFooter, 
                handleInSameProcedureRepeatingLine, addLocationManually, includeCurrentProcedure, alwaysInsertNotification, handleInSameProcedureHeaderSingleStudy);

            return linkedStudiesConfiguration;
        }

        protected static REPINFRA.InsertProceduresConfigurationBase BuildInsertProceduresConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            bool enable = true;
            String procedureTemplateBody = @"<#Study Description#>";
            String procedureHeader = String.Empty;
            String procedureFooter = String.Empty;
            String proceduresSeparator = ", ";

            var insertProceduresInfo = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "insert_procedures", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (insertProceduresInfo != null)
            {
                enable = Convert.ToBoolean(insertProceduresInfo.GetIntegerValue("enable", 1));
                procedureTemplateBody = insertProceduresInfo.GetValue("procedure_template_body", procedureTemplateBody);
                procedureHeader = insertProceduresInfo.GetValue("procedures_header", String.Empty);
                procedureFooter = insertProceduresInfo.GetValue("procedures_footer", String.Empty);
                proceduresSeparator = insertProceduresInfo.GetValue("procedures_separator", proceduresSeparator);
            }

            var insertProceduresConfigurationBase = new REPINFRA.InsertProceduresConfigurationBase
                (enable, procedureTemplateBody, procedureHeader, procedureFooter, proceduresSeparator);

            return insertProceduresConfigurationBase;
        }

        protected static REPINFRA.MultipleReportForStudyConfigurationBase BuildMultipleReportForStudyConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            String studiesHeader = "Additional reports for the same imaging study:\v";
            String studiesFooter = "";
            String studiesBody = "Accession: <#Accession Number#>, Date: <#Study Date#> <#, Procedure: {Study Description}#>\v";
            bool addLocationManually = false;
            bool includeCurrentProcedure = false;

            var multipleReportMasterTemplateInfo
                = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports",
                    "multiple_report_master_template", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (multipleReportMasterTemplateInfo != null)
            {
                studiesHeader = multipleReportMasterTemplateInfo.GetValue("studies_header", "Additional reports for the same imaging study:\v");
                studiesFooter = multipleReportMasterTemplateInfo.GetValue("studies_footer", "");
                studiesBody = multipleReportMasterTemplateInfo.GetValue("studies_body", "Accession: <#Accession Number#>, Date: <#Study Date#> <#, Procedure: {Study Description}#>\v");
                addLocationManually = Convert.ToBoolean(multipleReportMasterTemplateInfo.GetIntegerValue("add_location_manually", 0));
                includeCurrentProcedure = Convert.ToBoolean(multipleReportMasterTemplateInfo.GetIntegerValue("include_current_procedure", 0));
            }


            var multipleReportForStudyConfigurationBase = new REPINFRA.MultipleReportForStudyConfigurationBase
                (studiesHeader, studiesFooter, studiesBody, addLocationManually, includeCurrentProcedure);

            return multipleReportForStudyConfigurationBase;
        }

        protected static REPINFRA.BookmarksConfigurationBase BuildBookmarksConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            bool enable = true;
            bool addMeasurement = true;
            bool autojumpWhenAdding = true;
            String multiMeasurementsSeperator = "x";
            bool documentTargetDeletion = false;
            bool doubledInputPositionInHyperlinks = true;
            bool measurementInParenthesis = true;
            String tagMeasurementLeft = "(";
            String tagMeasurementRight = ")";
            bool addDetails = false;
            bool includePriorsInHyperlinkToLastBookmark = false;
            string format1 = "(series {0}, image {1}, {2})";
            string format2 = "(series {0}, {1})";
            string format3 = "(series {0}, image {1})";
            string format4 = "(series {0})";
            string format5 = "({0})";
            bool addDateInCurrentStudyHyperlink = false;
            bool addDateInPriorStudyHyperlink = true;
            bool checkHyperlinkExistence = true;
            bool alwaysAddDetailsForBookmarkWithoutMeasurement = true;

            var bookmarksInEditor = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "bookmarks_in_editor", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (bookmarksInEditor != null)
            {
                enable = Convert.ToBoolean(bookmarksInEditor.GetIntegerValue("enable", 1));
                addMeasurement = Convert.ToBoolean(bookmarksInEditor.GetIntegerValue("add_measurement", 1));
                autojumpWhenAdding = Convert.ToBoolean(bookmarksInEditor.GetIntegerValue("autojump_when_adding", 1));
                multiMeasurementsSeperator = bookmarksInEditor.GetValue("multi_measurements_seperator", "x");
                doubledInputPositionInHyperlinks
                    = bookmarksInEditor.GetIntegerValue("doubled_input_poisition_in_hyperlinks", 1) == 1;
                measurementInParenthesis = Convert.ToBoolean(bookmarksInEditor.GetIntegerValue("measurement_in_parenthesis", 1));
                tagMeasurementLeft = bookmarksInEditor.GetValue("measurement_prefix", "(");
                tagMeasurementRight = bookmarksInEditor.GetValue("measurement_suffix", ")");
                addDetails = Convert.ToBoolean(bookmarksInEditor.GetIntegerValue("add_details", 0));
                includePriorsInHyperlinkToLastBookmark = Convert.ToBoolean(bookmarksInEditor.GetIntegerValue("include_priors_in_hyperlink_to_last_bookmark", 0));
                format1 = bookmarksInEditor.GetValue("details_full_format", "(series {0}, image {1}, {2})");
                format2 = bookmarksInEditor.GetValue("details_format_series_date", "(series {0}, {1})");
                format3 = bookmarksInEditor.GetValue("details_format_series_image", "(series {0}, image {1})");
                format4 = bookmarksInEditor.GetValue("details_format_series", "(series {0})");
                format5 = bookmarksInEditor.GetValue("details_format_date", "({0})");
                addDateInCurrentStudyHyperlink = Convert.ToBoolean(bookmarksInEditor.GetIntegerValue("add_date_in_current_study_hyperlink", 0));
                addDateInPriorStudyHyperlink = Convert.ToBoolean(bookmarksInEditor.GetIntegerValue("add_date_in_prior_study_hyperlink", 1));
                checkHyperlinkExistence = Convert.ToBoolean(bookmarksInEditor.GetIntegerValue("check_hyperlinks_existence", 1));
                alwaysAddDetailsForBookmarkWithoutMeasurement = Convert.ToBoolean(bookmarksInEditor.GetIntegerValue("always_add_details_for_bookmark_without_measurement", 1));
            }

            var txCFG = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "tx", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (txCFG != null)
            {
                // Only exactly 1 enables deletion of document targets.
                documentTargetDeletion = (txCFG.GetIntegerValue("delete_document_targets", 0) == 1);
            }

            var bookmarksConfigurationBase = new REPINFRA.BookmarksConfigurationBase
            (enable, addMeasurement,
            autojumpWhenAdding, multiMeasurementsSeperator,
            documentTargetDeletion, doubledInputPositionInHyperlinks, measurementInParenthesis,
            tagMeasurementLeft, tagMeasurementRight, addDetails, includePriorsInHyperlinkToLastBookmark,
            format1, format2, format3, format4, format5, addDateInCurrentStudyHyperlink,
            addDateInPriorStudyHyperlink, checkHyperlinkExistence, alwaysAddDetailsForBookmarkWithoutMeasurement);

            return bookmarksConfigurationBase;
        }

        protected static REPINFRA.DiagnosticAideConfigurationBase BuildDiagnosticAideConfigurationBase(EditorConfigurationBuilderHelper helper)
        {
            bool enable = false;
            bool forceHyperlinkInsertion = true;
            DiagnosticAideContainer diagnosticAideLabelResults = new DiagnosticAideContainer();

            var diagnosticAideInfo = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports",
                "diagnostic_aide", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (diagnosticAideInfo != null)
            {
                // Only exactly 1 counts as enabled for both keys.
                enable = (diagnosticAideInfo.GetIntegerValue("enable", 0) == 1);
                forceHyperlinkInsertion = (diagnosticAideInfo.GetIntegerValue("force_hyperlink_insertion", 1) == 1);
            }

            // The organ tree is read only when the feature is enabled, and otherwise the container
            // stays empty.
            if (enable)
            {
                diagnosticAideLabelResults = ReadDiagnosticAideCFGTree(helper);
            }

            var diagnosticAideConfigurationBase = new REPINFRA.DiagnosticAideConfigurationBase
                (enable, forceHyperlinkInsertion, diagnosticAideLabelResults);

            return diagnosticAideConfigurationBase;
        }

        protected static REPINFRA.HeaderFooterConfigurationBase BuildHeaderFooterConfigurationBase
            (EditorConfigurationBuilderHelper helper)
        {
            int initialPageNumber = 1;
            string pageNumberFormat = "ArabicNumbers";

            var headerInfo = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "header_footer", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (headerInfo != null)
            {
                // The initial page number is passed on as read, without range checks.
                initialPageNumber = headerInfo.GetIntegerValue("initial_page_number", 1);
                pageNumberFormat = headerInfo.GetValue("page_number_format", "ArabicNumbers");
            }

            REPINFRA.HeaderFooterConfigurationBase headerFooterConfigurationBase
                = new REPINFRA.HeaderFooterConfigurationBase(initialPageNumber, pageNumberFormat);

            return headerFooterConfigurationBase;
        }

        protected static REPINFRA.SemanticSearchConfigurationBase BuildSemanticSearchConfigurationBase
            (EditorConfigurationBuilderHelper helper)
        {
            string serverIp = @"http://203.0.113.66:5601";
            string queryText = @"?#/discover?_g=(time:(from:now-5y,mode:quick,to:now))&_a=(columns:!(_source),index:'reports*',interval:auto,query:(query_string:(analyze_wildcard:!t,query:'concept:%20""{0}""')),sort:!(study_date,desc))";
            var semanticSearchCFG = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "semantic_search", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (semanticSearchCFG != null)
            {
                serverIp = semanticSearchCFG.GetValue("server_ip", @"http://203.0.113.66:5601");
                queryText = semanticSearchCFG.GetValue("query_text", @"?#/discover?_g=(time:(from:now-5y,mode:quick,to:now))&_a=(columns:!(_source),index:'reports*',interval:auto,query:(query_string:(analyze_wildcard:!t,query:'concept:%20""{0}""')),sort:!(study_date,desc))");
            }

            REPINFRA.SemanticSearchConfigurationBase semanticSearchConfigurationBase
                = new SemanticSearchConfigurationBase(serverIp, queryText);

            return semanticSearchConfigurationBase;
        }

        protected static REPINFRA.SmartSelectionConfigurationBase BuildSmartSelectionConfigurationBase
            (EditorConfigurationBuilderHelper helper)
        {
            bool keepEndLine = true;
            bool omitHalfField = false;
            bool selectWordEdges = false;
            bool selectWordWhenDictationStarting = true;
            bool selectWordWhenDictationStartingOnlyWithoutSelection = false;
            bool positionCaretBetweenWordsOnNextWordSelection = false;
            var smartSelectionCFGSubTree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "smart_selection", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (smartSelectionCFGSubTree != null)
            {
                keepEndLine = Convert.ToBoolean(smartSelectionCFGSubTree.GetIntegerValue("keep_end_line", 1));
                omitHalfField = Convert.ToBoolean(smartSelectionCFGSubTree.GetIntegerValue("omit_half_field", 0));
                selectWordEdges = Convert.ToBoolean(smartSelectionCFGSubTree.GetIntegerValue("select_word_edges", 0));
                selectWordWhenDictationStarting = Convert.ToBoolean(smartSelectionCFGSubTree.GetIntegerValue("select_word_when_dictation_starting", 1));
                selectWordWhenDictationStartingOnlyWithoutSelection = Convert.ToBoolean(smartSelectionCFGSubTree.GetIntegerValue("select_word_when_dictation_starting_Only_WO_Selection", 0));
                positionCaretBetweenWordsOnNextWordSelection = Convert.ToBoolean(smartSelectionCFGSubTree.GetIntegerValue("position_caret_between_words_on_next_word_selection", 0));
            }
            var smartSelectionConfigurationBase = new REPINFRA.SmartSelectionConfigurationBase
                (keepEndLine, omitHalfField, selectWordEdges, selectWordWhenDictationStarting,
                selectWordWhenDictationStartingOnlyWithoutSelection, positionCaretBetweenWordsOnNextWordSelection);

            return smartSelectionConfigurationBase;
        }

        protected static REPINFRA.HyperlinksConfigurationBase BuildHyperlinksConfigurationBase
                    (EditorConfigurationBuilderHelper helper)
        {
            bool enableHyperlinks = true;
            bool enableAutojumps = false;
            bool showOptionsByDefault = true;
            bool sortLatestToEarliest = false;
            var hyperlinksToPriorsType = HyperlinkToPriorType.SORT;
            bool allowHyperlinkToOtherPatientPriors = false;
            bool getLatestPriorBeforeCurrentStudy = false;
            bool includeProcedureWithoutImage = false;
            var hyperlinksInEditorCfgSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor", 
                "hyperlinks_in_editor", helper.UserName, helper.GroupName, helper.ConfigurationLevel );
            if (hyperlinksInEditorCfgSubtree != null)
            {
                enableHyperlinks = Convert.ToBoolean(hyperlinksInEditorCfgSubtree.GetIntegerValue("enable", 1));
                enableAutojumps = Convert.ToBoolean(hyperlinksInEditorCfgSubtree.GetIntegerValue("autojump_when_adding", 0));
                showOptionsByDefault = Convert.ToBoolean(hyperlinksInEditorCfgSubtree.GetIntegerValue("show_data_fields_options_by_default", 1));
                sortLatestToEarliest = Convert.ToBoolean(hyperlinksInEditorCfgSubtree.GetIntegerValue("sort_hyperlink_to_priors_latest_to_earliest", 1));
                string hyperlinksToPriorsTypeString = hyperlinksInEditorCfgSubtree
                    .GetValue("hyperlink_to_priors", HyperlinkToPriorType.SORT.ToString());
                allowHyperlinkToOtherPatientPriors = Convert.ToBoolean(hyperlinksInEditorCfgSubtree.GetIntegerValue("allow_hyperlink_to_other_patient_priors", 0));
                getLatestPriorBeforeCurrentStudy = Convert.ToBoolean(hyperlinksInEditorCfgSubtree.GetIntegerValue("get_latest_prior_before_current_study", 0));
                includeProcedureWithoutImage = Convert.ToBoolean(hyperlinksInEditorCfgSubtree.GetIntegerValue("include_procedure_without_image", 0));
                try
                {
                    // Any parse failure falls back to SORT silently, without logging.
                    hyperlinksToPriorsType = (HyperlinkToPriorType)Enum.Parse(typeof(HyperlinkToPriorType), hyperlinksToPriorsTypeString);
                }
                catch
                {
                    hyperlinksToPriorsType = HyperlinkToPriorType.SORT;
                }
            }
            var hyperlinksConfigurationBase = 
                new HyperlinksConfigurationBase(enableHyperlinks, enableAutojumps, showOptionsByDefault, sortLatestToEarliest, 
                hyperlinksToPriorsType, allowHyperlinkToOtherPatientPriors, getLatestPriorBeforeCurrentStudy, includeProcedureWithoutImage);
            return hyperlinksConfigurationBase;
        }

        protected static REPINFRA.LiveHyperlinksConfigurationBase BuildLiveHyperlinksConfigurationBase(EditorConfigurationBuilderHelper helper)
        {
            var enable = true;
            var enableFromApplicationCfg = true;
            var updateOnReportOpening = true;
            bool waitForPriorsBookmarks = true;
            int defaultTimeToWaitForLiveHyperlinks = 2;
            int timeToWaitForPriorsBookmarks = defaultTimeToWaitForLiveHyperlinks;
            bool deleteHyperlinksDeletedFromExam = true;
            NotificationType notAllBookmarksLoadedNotificationType = NotificationType.NONE;
            bool deleteHyperlinksDeletedFromPriorsExam = false;
            var liveHyperlinksCfgSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor\hyperlinks_in_editor", 
                "live_hyperlinks", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (liveHyperlinksCfgSubtree != null)
            {
                enable = Convert.ToBoolean(liveHyperlinksCfgSubtree.GetIntegerValue("enable", 1));
                enableFromApplicationCfg = Convert.ToBoolean(liveHyperlinksCfgSubtree.GetIntegerValue("enable_from_application_configuration", 1));
                updateOnReportOpening = Convert.ToBoolean(liveHyperlinksCfgSubtree.GetIntegerValue("update_on_report_opening", 1));
                waitForPriorsBookmarks = Convert.ToBoolean(liveHyperlinksCfgSubtree.GetIntegerValue("wait_for_priors_bookmarks", 1));
                timeToWaitForPriorsBookmarks = liveHyperlinksCfgSubtree.GetIntegerValue("time_to_wait_for_priors_bookmarks_in_seconds", defaultTimeToWaitForLiveHyperlinks);
                // The wait must be between 1 and 300 seconds. A value outside that range falls
                // back to 2 seconds and is logged at debug level only.
                if (timeToWaitForPriorsBookmarks < 1 || timeToWaitForPriorsBookmarks > 300)
                {
                    timeToWaitForPriorsBookmarks = defaultTimeToWaitForLiveHyperlinks;
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Debug("BuildLiveHyperlinksConfigurationBase - time_to_wait_for_priors_bookmarks_in_seconds is not valid. Setting value to {0}", timeToWaitForPriorsBookmarks);
                }
                deleteHyperlinksDeletedFromExam = Convert.ToBoolean(liveHyperlinksCfgSubtree.GetIntegerValue("live_hyperlinks_deletion", 1));
                var notAllBookmarksLoadedNotificationTypeCfgStr = liveHyperlinksCfgSubtree.GetValue("not_all_bookmarks_loaded_notification_type", NotificationType.NONE.ToString());
                try
                {
                    notAllBookmarksLoadedNotificationType = (NotificationType)Enum.Parse(typeof(NotificationType), notAllBookmarksLoadedNotificationTypeCfgStr);
                }
                catch (Exception ex)
                {
                    notAllBookmarksLoadedNotificationType = NotificationType.NONE;
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("BuildLiveHyperlinksConfigurationBase - invalid CFG value({0}) for key not_all_bookmarks_loaded_notification_type", notAllBookmarksLoadedNotificationTypeCfgStr, ex);
                }
                deleteHyperlinksDeletedFromPriorsExam = Convert.ToBoolean(liveHyperlinksCfgSubtree.GetIntegerValue("notify_text_deletion_on_update", 0));
            }
            return new LiveHyperlinksConfigurationBase(enable, enableFromApplicationCfg, updateOnReportOpening, waitForPriorsBookmarks,
                timeToWaitForPriorsBookmarks, notAllBookmarksLoadedNotificationType, deleteHyperlinksDeletedFromExam, deleteHyperlinksDeletedFromPriorsExam);
        }
        protected static REPINFRA.PrintingConfigurationBase BuildPrintingConfigurationBase(EditorConfigurationBuilderHelper helper)
        {
            var removeLiveHyperlinks = true;
            var showDraftIndication = true;
            var draftIndicationStr = "DRAFT DRAFT DRAFT";
            var draftIndicationColor = Color.FromArgb(64, Color.Black);
            var openOnSignEnabled = false;
            var openOnSignForMultiplePagesOnly = false;
            var openOnSignBeforeSpecificTransition = false;
            ISet<Infra.TransitionID> transitions = new HashSet<Infra.TransitionID>();

            var printingCfgSubtree = helper.CFGManager.GetCFGSubTreeValues(
                @"applications\mediprime\reports\editor", "print_preview", helper.UserName, 
                helper.GroupName, helper.ConfigurationLevel);
            if (printingCfgSubtree != null)
            {
                removeLiveHyperlinks = Convert.ToBoolean(printingCfgSubtree.GetIntegerValue("remove_hyperlinks", 1));
                showDraftIndication = Convert.ToBoolean(printingCfgSubtree.GetIntegerValue("show_draft_indication", 1));
                var cfgDraftIndicationStr = printingCfgSubtree.GetValue("draft_indication_str", "");
                // The localized "IDS_REP_PRINT_PREVIEW_DRAFT" string is used only when the
                // configured text is empty.
                if (string.IsNullOrEmpty(cfgDraftIndicationStr))
                {
                    cfgDraftIndicationStr = LanguageSupport.Instance.GetGeneralString("IDS_REP_PRINT_PREVIEW_DRAFT");
                }
                // When both the configured and the localized text are empty, the default "DRAFT
                // DRAFT DRAFT" stays in place.
                if (!string.IsNullOrEmpty(cfgDraftIndicationStr))
                {
                    // The text is repeated three times, with two spaces after the first copy and
                    // one after the second.
                    draftIndicationStr = $"{cfgDraftIndicationStr}  {cfgDraftIndicationStr} {cfgDraftIndicationStr}";
                }
                draftIndicationColor = Util.CreateColorFromString(printingCfgSubtree.GetValue("draft_indication_color", "Black"), "Black");
                int draftIndicationColorOpacity = printingCfgSubtree.GetIntegerValue("draft_indication_color_opacity", 64);
                // Opacity must lie in 1..254. For example, 0, 255 and 300 all fall back to 64,
                // which is about a quarter of full opacity.
                if (draftIndicationColorOpacity >= 255 ||  draftIndicationColorOpacity < 1 )
                {
                    draftIndicationColorOpacity = 64;
                }
                // The opacity replaces the alpha of the configured colour, so any alpha in the
                // colour string is discarded.
                draftIndicationColor = Color.FromArgb(draftIndicationColorOpacity, draftIndicationColor);

                var openOnSignCfgSubtree = helper.CFGManager.GetCFGSubTree(
                    @"applications\mediprime\reports\editor\print_preview",
                    "open_on_sign", helper.UserName,
                    helper.GroupName, helper.ConfigurationLevel);
                if (!openOnSignCfgSubtree.IsNULL())
                {
                    openOnSignEnabled = Convert.ToBoolean(openOnSignCfgSubtree.GetIntegerValue("enable", 0));
                    // The multiple-pages and specific-transition settings are read only when
                    // open-on-sign is enabled, and they stay false otherwise.
                    if (openOnSignEnabled)
                    {
                        openOnSignForMultiplePagesOnly = Convert.ToBoolean(openOnSignCfgSubtree
                            .GetIntegerValue("open_for_multiple_pages_only", 0));
                        Qualerex.pacs.cfgbrg.CFG_SubTree_Wrapper beforeSpecificTransitionSubTree
                            = helper.CFGManager.GetCFGSubTree(
                                @"applications\mediprime\reports\editor\print_preview\open_on_sign",
                                "run_before_specific_transition", helper.UserName,
                                helper.GroupName, helper.ConfigurationLevel);
                        if (!beforeSpecificTransitionSubTree.IsNULL())
                        {
                            openOnSignBeforeSpecificTransition = Convert.ToBoolean(beforeSpecificTransitionSubTree
                            .GetIntegerValue("enable", 0));
                            // Transitions are parsed only when this option is enabled, and
                            // otherwise the set stays empty.
                            if (openOnSignBeforeSpecificTransition)
                            {
                                transitions = ParseTransitionsFromCFG(
                                    beforeSpecificTransitionSubTree.GetSubTree("transitions"));
                            }
                        }
                    }
                }
            }

            var printingConfigurationBase = new REPINFRA.PrintingConfigurationBase
                (removeLiveHyperlinks, showDraftIndication, draftIndicationStr,
                draftIndicationColor, openOnSignEnabled, openOnSignForMultiplePagesOnly,
                openOnSignBeforeSpecificTransition, transitions);

            return printingConfigurationBase;
        }

        protected static REPINFRA.CopyPriorConfigurationBase BuildCopyPriorConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            var enableCopyPrior = true;
            var removeAnalysisReport = true;
            var removeHyperlink = true;
            var removeKeyImages = true;

            var copyPriorInfo = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "copy_prior", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (copyPriorInfo != null)
            {
                enableCopyPrior = Convert.ToBoolean(copyPriorInfo.GetIntegerValue("enable_copy_prior", 1));
                removeAnalysisReport = Convert.ToBoolean(copyPriorInfo.GetIntegerValue("remove_analysis_report", 1));
                removeHyperlink = Convert.ToBoolean(copyPriorInfo.GetIntegerValue("remove_hyperlink", 1));
                removeKeyImages = Convert.ToBoolean(copyPriorInfo.GetIntegerValue("remove_key_images", 1));
            }

            var copyPriorConfigurationBase = new REPINFRA.CopyPriorConfigurationBase
                (enableCopyPrior, removeKeyImages, removeAnalysisReport, removeHyperlink);

            return copyPriorConfigurationBase;
        }

        protected static REPINFRA.AlternativeCursorConfigurationBase BuildAlternativeCursorConfigurationBase
            (EditorConfigurationBuilderHelper helper)
        {
            var enabled = true;
            var width = 1;
            var color = Color.Black;

            var alternativeCursorCfgSubtree
                = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "alternative_cursor", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (alternativeCursorCfgSubtree != null)
            {
                enabled = Convert.ToBoolean(alternativeCursorCfgSubtree.GetIntegerValue("enable", 0));
                // With the section present, a missing "enable" means off and a missing width means
                // 2. Without the section, the cursor is on with width 1.
                width = alternativeCursorCfgSubtree.GetIntegerValue("width", 2);
                color = Util.CreateColorFromString(alternativeCursorCfgSubtree.GetValue("color", "black"), "black");
            }

            var alternativeCursorConfigurationBase
                = new REPINFRA.AlternativeCursorConfigurationBase(enabled, width, color);

            return alternativeCursorConfigurationBase;
        }

        protected static REPINFRA.ScrollConfigurationBase BuildScrollConfigurationBase
                            (EditorConfigurationBuilderHelper helper)
        {
            var scrollToInitialField = false;
            ScrollToFieldType scrollToPolicy = ScrollToFieldType.PageStart;
            var automaticScrollDistance = 2;

            var editorCfgSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports",
                "editor", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (editorCfgSubtree != null)
            {
                scrollToInitialField = Convert.ToBoolean(editorCfgSubtree.GetIntegerValue("scroll_to_initial_field", 0));
                try
                {
                    scrollToPolicy = (ScrollToFieldType)Enum.Parse(typeof(ScrollToFieldType),
                        editorCfgSubtree.GetValue("scroll_to_type", "PageStart"));
                }
                catch (Exception ex)
                {
                    scrollToPolicy = ScrollToFieldType.PageStart;
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("invalid CFG value scroll_to_type", ex);
                }
                automaticScrollDistance = editorCfgSubtree.GetIntegerValue("lines_to_jump_in_autoscroll", 2);
            }
            var scrollConfigurationBase = new REPINFRA.ScrollConfigurationBase(scrollToInitialField, scrollToPolicy, automaticScrollDistance);
            return scrollConfigurationBase;
        }

        protected static REPINFRA.MSWordConfigurationBase BuildMSWordConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            int protectionWindowOpacity = 0;
            var reportsCfgSubtree
                = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime", "reports",
                    helper.UserName, helper.GroupName,helper.ConfigurationLevel);
            if (reportsCfgSubtree != null)
            {
                protectionWindowOpacity = reportsCfgSubtree.GetIntegerValue("protection_window_opacity", 0);
            }
            // The value is divided by 100.0 rather than 100, so integer division does not truncate
            // it. For example, 40 gives 0.4, and 0 gives 0.0.
            var protectionWindowTransparency = protectionWindowOpacity / 100.0;
            bool restoreSpellCheck = true;
            bool enableSpellCheck = true;
            int allocatedFramersCount = 1;
            if (helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports", "editor",
                helper.UserName, helper.GroupName, helper.ConfigurationLevel) != null)
            {
                restoreSpellCheck = Convert.ToBoolean(reportsCfgSubtree.GetIntegerValue("restore_word_spell_check", 1));
                enableSpellCheck = Convert.ToBoolean(reportsCfgSubtree.GetIntegerValue("disable_word_spell_check", 1));
                allocatedFramersCount = reportsCfgSubtree.GetIntegerValue("allocate_framers_count", 1);
            }
            var mswordConfigurationBase = new REPINFRA.MSWordConfigurationBase(
                protectionWindowTransparency, restoreSpellCheck, enableSpellCheck, allocatedFramersCount);
            return mswordConfigurationBase;
        }

        protected static REPINFRA.KeyboardShortcutsConfigurationBase BuildKeyboardShortcutsConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            bool ctrlAltPassedToTx = false;
            var keyboardShorcutsCfgSubtree
                = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                    "keyboard_shortcuts", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (keyboardShorcutsCfgSubtree != null)
            {
                ctrlAltPassedToTx = Convert.ToBoolean(keyboardShorcutsCfgSubtree.GetIntegerValue("ctrl_alt_passed_to_tx", 0));
            }

            string basePath = @"applications\mediprime\reports\editor\keyboard_shortcuts";
            var nextFeildKey = GetShorcutKeysConfiguration(helper, "Alt+Right", basePath, "next_field");
            var prevFeildKey = GetShorcutKeysConfiguration(helper, "Alt+Left", basePath, "previous_field");
            var nextWordKey = GetShorcutKeysConfiguration(helper, "Ctrl+Period", basePath, "select_next_word");
            var prevWordKey = GetShorcutKeysConfiguration(helper, "Ctrl+Comma", basePath, "select_previous_word");
            var recordKey = GetShorcutKeysConfiguration(helper, "Ctrl+Shift+R", basePath, "record");
            var scratchThatKey = GetShorcutKeysConfiguration(helper, "Ctrl+Shift+S", basePath, "scratch_that");
            var structuredFieldOptionModifierKey = GetShorcutKeysConfiguration(helper, "Ctrl+Shift", basePath, "structured_field_option_modifier");
            var structuredFieldAppendOptionModifierKey = GetShorcutKeysConfiguration(helper, "Ctrl+Shift", basePath, "structured_field_append_option_modifier");
            var insertPriorsKey = GetShorcutKeysConfiguration(helper, "Ctrl+Shift+P", basePath, "insert_priors");
            var newLineKey = GetShorcutKeysConfiguration(helper, "Ctrl+Shift+L", basePath, "new_line");
            var toggleEditorKey = GetShorcutKeysConfiguration(helper, "Ctrl+Shift+T", basePath, "toggle_editor");
            var hyperlinkToLastBookmarkKey = GetShorcutKeysConfiguration(helper, "Ctrl+Shift+B", basePath, "hyperlink_to_last_bookmark");
            var hyperlinkToLastPriorKey = GetShorcutKeysConfiguration(helper, "Ctrl+Shift+Q", basePath, "hyperlink_to_last_prior");
            var insertProceduresKey = GetShorcutKeysConfiguration(helper, "Ctrl+Shift+J", basePath, "insert_procedures");
            var togglePlayPauseKey = GetShorcutKeysConfiguration(helper, "Ctrl+Shift+A", basePath, "toggle_play_start_stop");
            var toggleChangeSpellAndGrammarLanguageKey = GetShorcutKeysConfiguration(helper, "Ctrl+Shift+G", basePath, "change_language");
            FieldOptionShortcutType structuredFieldDefaultShortcutType = parseFieldOptionShortcutType(helper, basePath, "structured_field_option_shortcut_type", FieldOptionShortcutType.ARROW_UP_DOWN);
            FieldOptionShortcutType structuredFieldAppendDefaultShortcutType = parseFieldOptionShortcutType(helper, basePath, "structured_field_append_option_shortcut_type", FieldOptionShortcutType.Numbers);


            // The list of possible shortcuts comes from the system level only. The single-element
            // array passed in is the fallback used when that list is absent or unreadable.
            var nextFeildKeyconfiguration = GetPossibleKeyboardShortcutsConfiguration("next_field", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(nextFeildKey) }, helper);
            var prevFeildKeyconfiguration = GetPossibleKeyboardShortcutsConfiguration("previous_field", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(prevFeildKey) }, helper);
            var nextWordKeyconfiguration = GetPossibleKeyboardShortcutsConfiguration("select_next_word", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(nextWordKey) }, helper);
            var prevWordKeyconfiguration = GetPossibleKeyboardShortcutsConfiguration("select_previous_word", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(prevWordKey) }, helper);
            var recordKeyconfiguration = GetPossibleKeyboardShortcutsConfiguration("record", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(recordKey) }, helper);
            var scratchThatKeyconfiguration = GetPossibleKeyboardShortcutsConfiguration("scratch_that", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(scratchThatKey) }, helper);
            var structuredFieldOptionModifierKeyConfiguration = GetPossibleKeyboardShortcutsConfiguration("structured_field_option_modifier", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(structuredFieldOptionModifierKey) }, helper);
            var structuredFieldAppendOptionModifierKeyConfiguration = GetPossibleKeyboardShortcutsConfiguration("structured_field_append_option_modifier", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(structuredFieldAppendOptionModifierKey) }, helper);
            var structuredFieldOptionShortcutType = GetPossibleKeyboardShortcutsConfiguration("structured_field_option_shortcut_type", new[] { structuredFieldDefaultShortcutType.ToString() }, helper);
            var structuredFieldAppendOptionShortcutType = GetPossibleKeyboardShortcutsConfiguration("structured_field_append_option_shortcut_type", new[] { structuredFieldAppendDefaultShortcutType.ToString() }, helper);
            var insertPriorsKeyconfiguration = GetPossibleKeyboardShortcutsConfiguration("insert_priors", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(insertPriorsKey) }, helper);
            var newLineKeyconfiguration = GetPossibleKeyboardShortcutsConfiguration("new_line", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(newLineKey) }, helper);
            var toggleEditorKeyconfiguration = GetPossibleKeyboardShortcutsConfiguration("toggle_editor", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(toggleEditorKey) }, helper);
            var hyperlinkToLastBookmarkKeyconfiguration = GetPossibleKeyboardShortcutsConfiguration("hyperlink_to_last_bookmark", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(hyperlinkToLastBookmarkKey) }, helper);
            var hyperlinkToLastPriorKeyconfiguration = GetPossibleKeyboardShortcutsConfiguration("hyperlink_to_last_prior", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(hyperlinkToLastPriorKey) }, helper);
            var insertProceduresKeyconfiguration = GetPossibleKeyboardShortcutsConfiguration("insert_procedures", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(insertProceduresKey) }, helper);
            var togglePlayPauseKeyConfigurtion = GetPossibleKeyboardShortcutsConfiguration("toggle_start_stop_play", new[] { ShortcutKeysUtil.ConvertShortcutKeysToString(togglePlayPauseKey) }, helper);
            var structuredFieldPossibleShortcutType = new[]{FieldOptionShortcutType.ARROW_UP_DOWN,
                FieldOptionShortcutType.Numbers, FieldOptionShortcutType.F_Keys};
            try
            {
                // One unparsable entry discards the whole list, which then falls back to all three
                // shortcut types.
                structuredFieldPossibleShortcutType = structuredFieldOptionShortcutType.Select(x => (FieldOptionShortcutType)Enum.Parse(typeof(FieldOptionShortcutType), x)).ToArray();
            }
            catch (Exception e)
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse structuredFieldOptionPossibleShortcutType({0}), choosing default.", e, structuredFieldOptionShortcutType.ToString());
            }
            var appendFieldPossibleShortcutType = new[]{FieldOptionShortcutType.ARROW_UP_DOWN,
                FieldOptionShortcutType.Numbers, FieldOptionShortcutType.F_Keys};
            try
            {
                appendFieldPossibleShortcutType = structuredFieldAppendOptionShortcutType.Select(x => (FieldOptionShortcutType)Enum.Parse(typeof(FieldOptionShortcutType), x)).ToArray();
            }
            catch (Exception e)
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse appendFieldOptionPossibleShortcutType({0}), choosing default.", e, structuredFieldAppendOptionShortcutType.ToString());
            }

            KeyboardShortcutsConfigurationBase keyboardShorcutsConfigurationBase =
                    new KeyboardShortcutsConfigurationBase(ctrlAltPassedToTx, nextFeildKey, prevFeildKey, nextWordKey, prevWordKey,
                    insertPriorsKey, newLineKey, toggleEditorKey, hyperlinkToLastBookmarkKey, hyperlinkToLastPriorKey, recordKey, 
                    scratchThatKey, structuredFieldOptionModifierKey, structuredFieldAppendOptionModifierKey, insertProceduresKey,
                    togglePlayPauseKey, structuredFieldDefaultShortcutType, structuredFieldAppendDefaultShortcutType,
                    nextFeildKeyconfiguration, prevFeildKeyconfiguration, nextWordKeyconfiguration, prevWordKeyconfiguration,
                    recordKeyconfiguration, scratchThatKeyconfiguration, insertPriorsKeyconfiguration, newLineKeyconfiguration,
                    toggleEditorKeyconfiguration, hyperlinkToLastBookmarkKeyconfiguration, hyperlinkToLastPriorKeyconfiguration,
                    structuredFieldOptionModifierKeyConfiguration, structuredFieldAppendOptionModifierKeyConfiguration,
                    insertProceduresKeyconfiguration, togglePlayPauseKeyConfigurtion,
                    structuredFieldPossibleShortcutType, appendFieldPossibleShortcutType, toggleChangeSpellAndGrammarLanguageKey);
            return keyboardShorcutsConfigurationBase;
        }

        private static FieldOptionShortcutType parseFieldOptionShortcutType(EditorConfigurationBuilderHelper helper,
                                                                     string baseCFGPath, string cfgKeyName,
                                                                     FieldOptionShortcutType defaultType)
        {
            FieldOptionShortcutType parsedType = defaultType;
            var cfgSubtree = helper.CFGManager.GetCFGSubTreeValues(baseCFGPath, cfgKeyName,
                                    helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (cfgSubtree != null)
            {
                // A missing "shortcut" key yields " ", which never parses. So when the subtree
                // exists without that key, a warning is logged and the default is used.
                string keyString = cfgSubtree.GetValue("shortcut", " ");
                // Names are matched case-insensitively.
                if (!Enum.TryParse(keyString, true, out parsedType))
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse FieldOptionShortcutType({0}), for key <{1}> , choosing default  <{2}>.", keyString, cfgKeyName, defaultType.ToString());
                    parsedType = defaultType;
                }
            }
            return parsedType;
        }
        protected static REPINFRA.CapitalizationConfigurationBase BuildCapitalizationConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            bool capitalize = true;
            Dictionary<char, char> postWordAllowedChars = CreateCharDictionaryFromString(MakeDefaultPunctuation());
            List<char> additionalInWordChars = CreateCharListFromString("'");
            List<char> endSentenceChars = CreateCharListFromString(".?!");
            List<char> endLineChars = CreateCharListFromString("\r");
            List<char> postEndLineAllowedChars = CreateCharListFromString(" \"\t[]<>");
            List<char> postEndLineMustChars = CreateCharListFromString(string.Empty);
            List<char> postEndSentenceAllowedChars = CreateCharListFromString("\"[]<>");
            List<char> postEndSentenceMustChars = CreateCharListFromString(" \t");

            var cfgSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "capitalization", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (cfgSubtree != null)
            {
                capitalize = Convert.ToBoolean(cfgSubtree.GetIntegerValue("capitalize", 1));
                postWordAllowedChars = CreateCharDictionaryFromString(cfgSubtree.GetValue("post_word_allowed_chars", MakeDefaultPunctuation()));
                additionalInWordChars = CreateCharListFromString(cfgSubtree.GetValue("additional_in_word_chars", "'"));
                endSentenceChars = CreateCharListFromString(cfgSubtree.GetValue("end_sentence_chars", ".?!"));
                endLineChars = CreateCharListFromString(cfgSubtree.GetValue("end_line_chars", "\r"));
                postEndLineAllowedChars = CreateCharListFromString(cfgSubtree.GetValue("post_end_line_allowed_chars", " \"\t[]<>"));
                postEndLineMustChars = CreateCharListFromString(cfgSubtree.GetValue("post_end_line_must_chars", string.Empty));
                postEndSentenceAllowedChars = CreateCharListFromString(cfgSubtree.GetValue("post_end_sentence_allowed_chars", "\"[]<>"));
                postEndSentenceMustChars = CreateCharListFromString(cfgSubtree.GetValue("post_end_sentence_must_chars", " \t"));
            }

            List<string> words = new List<string>();
            var wordstSubtree = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor\capitalization", 
                "words", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            CFG_Iterator_wrapper iter = new CFG_Iterator_wrapper();
            iter.InitValueIterator(wordstSubtree, "word");

            // Words are collected in configuration order, and duplicates are kept.
            while (iter.IsValid())
            {
                words.Add(iter.GetValueStr());
                iter.NextVal();
            }
            var capitalizerConfigurationBase = new CapitalizationConfigurationBase
                (capitalize, postWordAllowedChars, additionalInWordChars, endSentenceChars, endLineChars,
                postEndLineAllowedChars, postEndLineMustChars, postEndSentenceAllowedChars, postEndSentenceMustChars, words);

            return capitalizerConfigurationBase;
        }

        protected static REPINFRA.CharactersMappingConfigurationBase BuildCharactersMappingConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            bool enableCharReplacement = true;
            var cfgSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "character_mapping", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (cfgSubtree != null)
            {
                enableCharReplacement = Convert.ToBoolean(cfgSubtree.GetIntegerValue("enable_char_replacement", 1));
            }

            var characterMappingDic = new Dictionary<int, int>();

            if (enableCharReplacement)
            {
                var subtree = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor",
                    "character_mapping", helper.UserName, helper.GroupName,
                    helper.ConfigurationLevel);
                if (!subtree.IsNULL())
                {
                    // Each child subtree is one mapping with integer "old_val" and "new_val"
                    // entries.
                    var characterMappingItems = subtree.GetSubTreeNum(string.Empty);
                    for (var i = 0; i < characterMappingItems; i++)
                    {
                        var characterMappingItem = subtree.GetSubTree(string.Empty, i);
                        if (!characterMappingItem.IsNULL())
                        {
                            try
                            {
                                var newVal = characterMappingItem.GetIntegerValue("new_val", 0);
                                var oldVal = characterMappingItem.GetIntegerValue("old_val", 0);
                                // A duplicate "old_val" makes Add throw; the exception is logged,
                                // and the first mapping is kept.
                                characterMappingDic.Add(oldVal, newVal);
                            }
                            catch (Exception ex)
                            {
                                Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("BuildCharactersMappingConfiguration found unknown mapping for key {0}", ex, characterMappingItem.GetKeyName());
                            }
                        }
                    }
                }
                else
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("BuildCharactersMappingConfiguration \"editor\\character_mapping\" was not found");
            }

            REPINFRA.CharactersMappingConfigurationBase charactersMappingConfigurationBase
                = new CharactersMappingConfigurationBase(enableCharReplacement, characterMappingDic);
            return charactersMappingConfigurationBase;
        }

        protected static REPINFRA.SymbolDropDownConfigurationBase BuildSymbolDropDownConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            bool showInsertSymbol = true;
            int symbolsInWidth = 2;
            int symbolsInHeight = 2;

            var symbolsInfo = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "symbols", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (symbolsInfo != null)
            {
                showInsertSymbol = Convert.ToBoolean(symbolsInfo.GetIntegerValue("show_insert_symbol", 1));
                symbolsInWidth = symbolsInfo.GetIntegerValue("symbols_in_width", 2);
                symbolsInHeight = symbolsInfo.GetIntegerValue("symbols_in_height", 2);
            }

            List<string> symbols = new List<string>();
            var symbolListSubTree = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor\symbols", 
                "symbol_list", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (!symbolListSubTree.IsNULL())
            {
                CFG_Iterator_wrapper iter = new CFG_Iterator_wrapper();
                iter.InitValueIterator(symbolListSubTree, "symbol");
                while (iter.IsValid())
                {
                    try
                    {
                        // The configured integer becomes its four little-endian bytes, which are
                        // decoded as two UTF-16 code units. For example, 8226 gives bytes 22 20 00
                        // 00, which decode to U+2022 followed by U+0000, so each symbol string is
                        // always two chars long.
                        byte[] symbolAsBytes = BitConverter.GetBytes(Convert.ToInt32(iter.GetValueStr()));
                        symbols.Add(Encoding.Unicode.GetString(symbolAsBytes));
                    }
                    catch (Exception ex)
                    {
                        Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("BuildSymbolDropDownConfiguration - Invalid symbol read from configuration.", ex);
                    }
                    iter.NextVal();
                }
                if (symbols.Count == 0)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("BuildSymbolDropDownConfiguration - No symbols are defined.");
                }
            }
            else
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("BuildSymbolDropDownConfiguration - Symbol list not defined.");
            }
            // This only warns and does not trim the list. With the default 2 by 2 grid, a fifth
            // symbol triggers it.
            if (symbolsInWidth * symbolsInHeight < symbols.Count)
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("BuildSymbolDropDownConfiguration - Too many symbols are defined for the specified grid size.");
            }

            var symbolDropDownConfigurationBase = new REPINFRA.SymbolDropDownConfigurationBase
                (showInsertSymbol, symbolsInWidth, symbolsInHeight, symbols);

            return symbolDropDownConfigurationBase;
        }

        protected static REPINFRA.WorkflowButtonsConfigurationBase BuildWorkflowButtonsConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            string createAndSignAction = "none";
            bool enableBackToArchiveOnSigning = false;

            var workflowButtonsInfo =
                helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "workflow_buttons", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (workflowButtonsInfo != null)
            {
                createAndSignAction = workflowButtonsInfo.GetValue("create_and_sign_action", "none");
                enableBackToArchiveOnSigning = Convert.ToBoolean(workflowButtonsInfo.GetIntegerValue("enable_back_to_archive_on_signing", 0));
            }

            List<string> leadingButtons = new List<string>();
            var leadingButtonsSubTree = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor\workflow_buttons",
                "leading_buttons", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (!leadingButtonsSubTree.IsNULL())
            {
                CFG_Iterator_wrapper iter = new CFG_Iterator_wrapper();
                // Button names are kept in the order they are stored under the "priority" values.
                iter.InitValueIterator(leadingButtonsSubTree, "priority");
                while (iter.IsValid())
                {
                    leadingButtons.Add(iter.GetValueStr());
                    iter.NextVal();
                }
            }

            var workflowButtonsBase = new REPINFRA.WorkflowButtonsConfigurationBase
                (createAndSignAction, leadingButtons, enableBackToArchiveOnSigning);

            return workflowButtonsBase;
        }

        protected static REPINFRA.SpellerConfigurationBase BuildSpellerConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            UP_DXAppEnvParams appEnvParams = new UP_DXAppEnvParamsClass();
            String spellerConfigurationDirectry
                = String.Format(@"{0}\spell_checker", appEnvParams.DXTempDirectory);

            string assemblyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Dictionaries are looked up in a "Dictionaries" folder beside the executing assembly.
            string dictionariesPath = String.Format(@"{0}\Dictionaries", assemblyDir);
            // Each user gets their own dictionary file, named after the user name.
            String userSpecificDictionary = String.Format(@"user_dictionary_{0}.txd", helper.UserName);
            String systemDictionary = String.Format(@"system_dictionary.txd");
            String speakUpUserOptions = @"user_options.prm";
            String sLocale = String.Empty;

            var spellcheckerSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\default",
                "i18n", helper.UserName,
                helper.GroupName, helper.ConfigurationLevel);
            if (spellcheckerSubtree != null)
            {
                sLocale = spellcheckerSubtree.GetValue("locale", string.Empty);
            }

            bool spellcheckerAvailable = true;
            bool showSuggestions = true;
            bool checkIncorrectWords = true;
            bool spellCheckerRunBeforeSigning = false;
            string strMedicalSuffix = @"OpenMedSpel.dic";
            String ignoreCaseOptions = "AllUpper,WordBeginUpper";
            String ignoreWordOptions = "InUpperCase,IsEmail,IsURL,WithNumbers";
            int iMaxNumberOfSuggestions = 5;
            var dictionaryOption = enDictionaryOption.ALL;
            int grammarCheckLinkTimer = 2000;
            var messageFormatGrammarDisclaimer = false;
            var grammarDisclaimer = string.Empty;
            var showGrammarDisclaimer = true;
            var grammarDictionaryFile = string.Empty;
            ISet<Infra.TransitionID> spellCheckerBeforeSpecificTransitionTransitions = new HashSet<Infra.TransitionID>();
            var backgroundCheckerEnabled = false;
            var backgroundCheckerDueTime = 0;
            var backgroundCheckerTimerInterval = 10000;
            var spellcheckerSubtreeWrapper = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "spell_checker", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (spellcheckerSubtreeWrapper != null)
            {
                // A locale in the spell checker section overrides the general i18n locale read
                // above.
                sLocale = spellcheckerSubtreeWrapper.GetValue("locale", sLocale);
                spellcheckerAvailable = Convert.ToBoolean(spellcheckerSubtreeWrapper.GetIntegerValue("enable", 1));
                showSuggestions = Convert.ToBoolean(spellcheckerSubtreeWrapper.GetIntegerValue("show_suggestions", 1));
                checkIncorrectWords = Convert.ToBoolean(spellcheckerSubtreeWrapper.GetIntegerValue("check_incorrect_words", 1));
                spellCheckerRunBeforeSigning = Convert.ToBoolean(spellcheckerSubtreeWrapper.GetIntegerValue("run_before_sign", 0));
                strMedicalSuffix = spellcheckerSubtreeWrapper.GetValue("medical_suffix", @"OpenMedSpel.dic");
                ignoreCaseOptions = spellcheckerSubtreeWrapper.GetValue("ignore_case_options", "AllUpper,WordBeginUpper");
                ignoreWordOptions = spellcheckerSubtreeWrapper.GetValue("ignore_word_options", "InUpperCase,IsEmail,IsURL,WithNumbers");
                iMaxNumberOfSuggestions = spellcheckerSubtreeWrapper.GetIntegerValue("max_number_of_suggestions", 5);
                var cfgDictionaryOption = spellcheckerSubtreeWrapper.GetValue("dictionary_option", enDictionaryOption.ALL.ToString());
                try
                {
                    dictionaryOption = (enDictionaryOption)Enum.Parse(typeof(enDictionaryOption), cfgDictionaryOption);
                }
                catch (Exception exc)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("BuildSpellerConfiguration Failed to parse dictionary option.", exc);
                    dictionaryOption = enDictionaryOption.ALL;
                }
                grammarCheckLinkTimer = spellcheckerSubtreeWrapper.GetIntegerValue("grammar_checker_timer_interval", 2000);
                showGrammarDisclaimer = Convert.ToBoolean(spellcheckerSubtreeWrapper.GetIntegerValue("show_grammer_checker_disclaimer", 1));
                if (showGrammarDisclaimer)
                {
                    messageFormatGrammarDisclaimer = Convert.ToBoolean(spellcheckerSubtreeWrapper.GetIntegerValue("grammer_disclaimer_was_shown", 0));
                    grammarDisclaimer = spellcheckerSubtreeWrapper.GetValue("grammar_disclaimer_string", string.Empty);
                }
                grammarDictionaryFile = spellcheckerSubtreeWrapper.GetValue("dictionary_name", "");
                if (string.IsNullOrEmpty(grammarDictionaryFile))
                {
                    // Without a configured dictionary name, the file name is built from the
                    // locale; for example, a locale "de" gives "de.dic". An empty locale gives
                    // ".dic".
                    grammarDictionaryFile = $"{sLocale}.dic";
                }
            }

            List<string> openOfficeDictionaries = ReadDictionaryList(helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor\spell_checker",
                "open_office_dict", helper.UserName, helper.GroupName, helper.ConfigurationLevel));

            List<string> customDictionaries = ReadDictionaryList(helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor\spell_checker",
                "custom_dict", helper.UserName, helper.GroupName, helper.ConfigurationLevel));

            var spellCheckerBeforeSpecificTransition = false;
            var spellCheckerBeforeSpecificTransitionSubTree
                        = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor\spell_checker",
                            "run_before_specific_transition", helper.UserName, helper.GroupName,
                            helper.ConfigurationLevel);
            if (!spellCheckerBeforeSpecificTransitionSubTree.IsNULL())
            {
                spellCheckerBeforeSpecificTransition = Convert.ToBoolean(spellCheckerBeforeSpecificTransitionSubTree
                        .GetIntegerValue("enable", 0));
                // Transitions are parsed only when the feature is enabled, and otherwise the set
                // stays empty.
                if (spellCheckerBeforeSpecificTransition)
                {
                    spellCheckerBeforeSpecificTransitionTransitions
                        = ParseTransitionsFromCFG(
                            spellCheckerBeforeSpecificTransitionSubTree.GetSubTree("transitions"));
                }
            }
            var backgroundSpellerCheckerSubTree
                = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor\spell_checker",
                    "background_spell_checker",
                    helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (!backgroundSpellerCheckerSubTree.IsNULL())
            {
                backgroundCheckerEnabled = Convert.ToBoolean(backgroundSpellerCheckerSubTree
                    .GetIntegerValue("enabled", 0));
                // The due time and the interval are read only when the background checker is
                // enabled. Otherwise they keep 0 and 10000.
                if (backgroundCheckerEnabled)
                {
                    backgroundCheckerDueTime = backgroundSpellerCheckerSubTree
                        .GetIntegerValue("backgroud_speller_due_time", 0);
                    backgroundCheckerTimerInterval = backgroundSpellerCheckerSubTree
                        .GetIntegerValue("backgroud_speller_timer_interval", 10000);
                }
            }
            // Each blob load catches its own failure, so a missing user dictionary, system
            // dictionary or options blob leaves that value null and does not stop the other loads.
            object sContentsVar = null;
            try
            {
                sContentsVar = GetSpellCheckerDictionary(@"applications\mediprime\reports\editor\spell_checker\dictionary_data_new",
                    "contents", helper.UserName, ConfigurationLevel.USER);
            }
            catch (Exception ex)
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("BuildSpellerConfiguration Failed to load dictionary from CFG.", ex);
            }

            object systemDictionaryVar = null;
            try
            {
                systemDictionaryVar = GetSpellCheckerDictionary(@"applications\mediprime\reports\editor\spell_checker\dictionary_data_new",
                    "contents", helper.UserName, ConfigurationLevel.SYSTEM);
            }
            catch (Exception ex)
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("BuildSpellerConfiguration Failed to load system dictionary from CFG.", ex);
            }

            object sOptions = null;
            try
            {
                sOptions = GetSpellCheckerOptions(
                    @"applications\mediprime\reports\editor\spell_checker\options_new",
                    "contents", helper.UserName);
            }
            catch (Exception ex)
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("BuildSpellerConfiguration Failed to load options from CFG.", ex);
            }

            REPINFRA.SpellerConfigurationBase spellerConfiguration =
                new SpellerConfigurationBase(sLocale, userSpecificDictionary, 
                spellcheckerAvailable, showSuggestions, checkIncorrectWords, spellCheckerRunBeforeSigning, 
                spellCheckerBeforeSpecificTransition, spellCheckerBeforeSpecificTransitionTransitions, 
                dictionariesPath, openOfficeDictionaries, customDictionaries, strMedicalSuffix,
                ignoreCaseOptions, ignoreWordOptions, dictionaryOption, grammarDictionaryFile, iMaxNumberOfSuggestions, sContentsVar,
                systemDictionaryVar, sOptions, systemDictionary, speakUpUserOptions, grammarCheckLinkTimer,
                showGrammarDisclaimer, messageFormatGrammarDisclaimer, grammarDisclaimer,
                backgroundCheckerEnabled, backgroundCheckerDueTime, backgroundCheckerTimerInterval,
                spellerConfigurationDirectry);
            return spellerConfiguration;
        }

        static object GetSpellCheckerDictionary(string cfgBasePath, string cfgSubTreeName, string sUserName,
                            ConfigurationLevel configurationLevel)
        {
            // User data lives under the user's own path, and system data under the system path;
            // the level argument chooses between the two.
            String userPath = String.Format(@"imaginet\users\{0}\{1}", sUserName, cfgBasePath);
            String systemPath = String.Format(@"imaginet\system\{0}", cfgBasePath);

            // This one-byte array is only a starting value, because the call replaces it through
            // the ref parameter.
            byte[] blobArray = new byte[1];
            string cfgPath = configurationLevel == ConfigurationLevel.USER ? userPath : systemPath;

            if (!CFGHelperImp.ReadBlobDataToByteArray(cfgPath, cfgSubTreeName, ref blobArray))
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("failed to read spell checker system dictionary data or cfg not found - {0}", cfgPath);
                return null;
            }
            String spellCheckerDictionary = System.Text.Encoding.UTF8.GetString(blobArray);

            // A blob that decodes to an empty string is treated the same as a missing one, and
            // null is returned.
            if (string.IsNullOrEmpty(spellCheckerDictionary))
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("failed to read spell checker system dictionary data GetString failed {0}", cfgPath);
                return null;
            }

            // Dictionary words are stored joined by "~@", and empty entries are kept because
            // StringSplitOptions.None is used.
            return spellCheckerDictionary.Split(new[] { "~@" }, System.StringSplitOptions.None);
        }


        static object GetSpellCheckerOptions(string cfgBasePath, string cfgSubTreeName, string sUserName)
        {
            var userPath = $@"imaginet\users\{sUserName}\{cfgBasePath}";
            var blobArray = new byte[1];
            // The options are always read from the user path and are returned as raw bytes,
            // without decoding.
            if (!CFGHelperImp.ReadBlobDataToByteArray(userPath, cfgSubTreeName, ref blobArray))
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("failed to read spell checker options data or cfg not found.");
                return null;
            }

            return blobArray;
        }

        protected static REPINFRA.DictationConfigurationBase BuildDictationConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            var syncPlayback = true;
            var acousticFeedback = true;
            var context = @"Radiology - English US - 510.200 - Inst001";
            var languageId = 54;
            var autoBackspaceInterval = 0;
            var rebuildGrammarTimeLimit = 2000; //2000 millisec
            var syncInBackground = true;
            var syncDelayMinutes = 1;
            var bringEditorToFrontOnRecord = false;
            var toggleOnRecordIfEditorIsHidden = false;
            var microphoneType = enMicrophoneType.DragonBuiltIn;
            var footPedalType = enMicrophoneType.GrundigFootControl;
            var dictationMicType = enMicrophoneType.DragonBuiltIn;
            var streamingSyncMode = VoiceProfileOfflineSyncMode.AUTO;
            var recordingMode = RecordingMode.SELECT_N_HOLD;
            List<LanguageConfig> languageConfigurations = null;
            var multiLanguagesEnabled = false;
            var translateLanguageTag = string.Empty;
            var enableRecordingNotificationSounds = false;
            var recordingNotificationStartSound = (byte[])null;
            var recordingNotificationEndSound = (byte[])null;
            var perProfileSynchronizeOnLoginEnableFlags = new[] { true, true };
            var perProfileSynchronizeOnLoginMinimumIntervalInMinutes = new[] { 720, 720 };

            var speechCfgSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports", "speech",
                helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (speechCfgSubtree != null)
            {
                syncPlayback = Convert.ToBoolean(speechCfgSubtree.GetIntegerValue("sync_playback", 1));
                acousticFeedback = Convert.ToBoolean(speechCfgSubtree.GetIntegerValue("acoustic_feedback", 1));
                context = speechCfgSubtree.GetValue("context", @"Radiology - English US - 510.200 - Inst001");
                languageId = speechCfgSubtree.GetIntegerValue("language_id", 54);
                autoBackspaceInterval = speechCfgSubtree.GetIntegerValue("auto_backspace_interval", 0);
                rebuildGrammarTimeLimit = speechCfgSubtree.GetIntegerValue("rebuild_grammar_time_limit_millisec", 2000);
                syncInBackground = Convert.ToBoolean(speechCfgSubtree.GetIntegerValue("sync_in_background", 1));
                syncDelayMinutes = speechCfgSubtree.GetIntegerValue("sync_delay_minutes", 1);
                bringEditorToFrontOnRecord = Convert.ToBoolean(speechCfgSubtree.GetIntegerValue("bring_editor_to_front_on_record", 0));
                toggleOnRecordIfEditorIsHidden = Convert.ToBoolean(speechCfgSubtree.GetIntegerValue("toggle_on_record_if_editor_is_hidden", 1));

                var languagesSubTree = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\speech", "languages", 
                    helper.UserName, helper.GroupName, helper.ConfigurationLevel);
                multiLanguagesEnabled = Convert.ToBoolean(languagesSubTree.GetIntegerValue("enable_multiple_languages", 0));
                languageConfigurations = readLanguagesConfig(languagesSubTree);
                // The tag is upper-cased, so comparisons made with it should use upper case.
                translateLanguageTag = languagesSubTree.GetValue("report_master_template_by_language_tag", "virtual_language_tag").ToUpper();
                microphoneType = MicrophoneTypeHelper.ToType(speechCfgSubtree.GetValue("mic_model", MicrophoneTypeHelper.FromType(enMicrophoneType.DragonBuiltIn)));
                footPedalType = MicrophoneTypeHelper.ToType(speechCfgSubtree.GetValue("foot_pedal_model", MicrophoneTypeHelper.FromType(enMicrophoneType.GrundigFootControl)));
                dictationMicType = MicrophoneTypeHelper.ToType(speechCfgSubtree.GetValue("dictation_mic_model", MicrophoneTypeHelper.FromType(enMicrophoneType.DragonBuiltIn)));
                var streamingSyncModeStr = speechCfgSubtree.GetValue("streaming_sync_mode", VoiceProfileOfflineSyncMode.AUTO.ToString());
                try
                {
                    // The streaming mode is parsed case-insensitively, while the recording mode
                    // below is case-sensitive.
                    streamingSyncMode = (VoiceProfileOfflineSyncMode)Enum.Parse(typeof(VoiceProfileOfflineSyncMode),
                        streamingSyncModeStr, true);
                }
                catch
                {
                    streamingSyncMode = VoiceProfileOfflineSyncMode.AUTO;
                }

                var recordingModeStr = speechCfgSubtree.GetValue("default_recording_mode", RecordingMode.SELECT_N_HOLD.ToString());
                try
                {
                    recordingMode = (RecordingMode)Enum.Parse(typeof(RecordingMode), recordingModeStr);
                }
                catch
                {
                    recordingMode = RecordingMode.SELECT_N_HOLD;
                }
            }

            var recordingNotificationCfgSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\speech",
                "recording_notification",
                helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (recordingNotificationCfgSubtree != null)
            {

                enableRecordingNotificationSounds =
                    Convert.ToBoolean(recordingNotificationCfgSubtree
                        .GetIntegerValue("enable_notification_sounds", 0));
                // Both sounds are read as raw blobs from the user or group level whenever the
                // notification section exists, even when the sounds are disabled.
                recordingNotificationStartSound =
                    helper.CFGManager.ReadBlobToByteArray(
                        @"applications\mediprime\reports\speech\recording_notification\start_sound", "contents",
                        helper.UserName, helper.GroupName);
                recordingNotificationEndSound =
                    helper.CFGManager.ReadBlobToByteArray(
                        @"applications\mediprime\reports\speech\recording_notification\end_sound", "contents",
                        helper.UserName, helper.GroupName);

            }
            // Both arrays are indexed by the profile type's integer value, so FAST and SLOW must
            // stay valid indexes into these two-element arrays.
            perProfileSynchronizeOnLoginEnableFlags[(int)enDragonProfileType.FAST] = true;
            perProfileSynchronizeOnLoginEnableFlags[(int)enDragonProfileType.SLOW] = true;
            perProfileSynchronizeOnLoginMinimumIntervalInMinutes[(int)enDragonProfileType.FAST] = 720;
            perProfileSynchronizeOnLoginMinimumIntervalInMinutes[(int)enDragonProfileType.SLOW] = 720;

            var dragonFastProfileCfgSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\speech",
                "fast", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (dragonFastProfileCfgSubtree != null)
            {
                perProfileSynchronizeOnLoginEnableFlags[(int)enDragonProfileType.FAST] = Convert.ToBoolean(dragonFastProfileCfgSubtree.GetIntegerValue("synchronize_on_login", 1));
                perProfileSynchronizeOnLoginMinimumIntervalInMinutes[(int)enDragonProfileType.FAST] =
                    dragonFastProfileCfgSubtree.GetIntegerValue("synchronization_min_interval", 720);
            }
            var dragonSlowProfileCfgSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\speech",
                "slow", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (dragonSlowProfileCfgSubtree != null)
            {
                perProfileSynchronizeOnLoginEnableFlags[(int)enDragonProfileType.SLOW] = Convert.ToBoolean(dragonSlowProfileCfgSubtree.GetIntegerValue("synchronize_on_login", 1));
                perProfileSynchronizeOnLoginMinimumIntervalInMinutes[(int)enDragonProfileType.SLOW] =
                    dragonSlowProfileCfgSubtree.GetIntegerValue("synchronization_min_interval", 720);
            }

            var startRecordingOnEditorOpening = false;
            var startRecordingOnEditorOpeningOnTemplateReplacement = false;
            var startRecordingOnEditorOpeningOneTimeMessage = false;
            var startRecordingOnEditorOpeningSubTree = helper.CFGManager.GetCFGSubTreeValues(
                @"applications\mediprime\reports\speech", "start_record_on_editor_opening",
                helper.UserName, helper.GroupName, helper.ConfigurationLevel);

            if (startRecordingOnEditorOpeningSubTree != null)
            {
                startRecordingOnEditorOpening = Convert.ToBoolean(startRecordingOnEditorOpeningSubTree.GetIntegerValue("enabled", 0));
                startRecordingOnEditorOpeningOnTemplateReplacement = Convert.ToBoolean(startRecordingOnEditorOpeningSubTree.GetIntegerValue("on_template_replacement", 0));
                startRecordingOnEditorOpeningOneTimeMessage = Convert.ToBoolean(startRecordingOnEditorOpeningSubTree.GetIntegerValue("one_time_information_message", 0));
            }

            var sendRecordingUsedTag = false;
            var recordingUsedTagCfgSubtree = helper.CFGManager.GetCFGSubTreeValues(
                @"applications\mediprime\reports\speech", 
                "recording_used", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (recordingUsedTagCfgSubtree != null)
            {
                sendRecordingUsedTag = Convert.ToBoolean(recordingUsedTagCfgSubtree
                    .GetIntegerValue("set_voice_rec_tag_after_recording_used", 1));
            }

            var reportVoiceRecUsedValue = "Y";
            var voiceRecFelfieldTag = "TAMAR_REP_VOICE_REC_USED";
            var reportVoiceRecUsedDictationOnlyValue = "D";
            var reportVoiceRecUsedEnable = false;
            var reportVoiceRecUsedCfgSubtree
                = helper.CFGManager.GetCFGSubTreeValues(
                    @"applications\mediprime\reports\speech\recording_used", 
                    "report_voice_rec_used", helper.UserName,
                    helper.GroupName, helper.ConfigurationLevel);
            if (reportVoiceRecUsedCfgSubtree != null)
            {
                reportVoiceRecUsedEnable = Convert.ToBoolean(reportVoiceRecUsedCfgSubtree.GetIntegerValue("enable", 0));
                reportVoiceRecUsedValue = reportVoiceRecUsedCfgSubtree.GetValue("value", "Y");
                voiceRecFelfieldTag = reportVoiceRecUsedCfgSubtree.GetValue("field_tag", "TAMAR_REP_VOICE_REC_USED");
                reportVoiceRecUsedDictationOnlyValue = reportVoiceRecUsedCfgSubtree.GetValue("dictation_only_value", "D");
            }

            var reportFirstVoiceRecUsedTimeFieldTag = "TAMAR_REP_FIRST_VOICE_REC_USED_TIME";
            var reportFirstVoiceRecUsedTimeEnabled = false;
            var reportFirstVoiceRecUsedTimeSubTree
                = helper.CFGManager.GetCFGSubTreeValues(
                    @"applications\mediprime\reports\speech\recording_used",
                    "report_first_rec_used_time", helper.UserName,
                    helper.GroupName, helper.ConfigurationLevel);
            if (reportFirstVoiceRecUsedTimeSubTree != null)
            {
                reportFirstVoiceRecUsedTimeFieldTag = reportFirstVoiceRecUsedTimeSubTree.GetValue("field_tag",
                    "TAMAR_REP_FIRST_VOICE_REC_USED_TIME");
                reportFirstVoiceRecUsedTimeEnabled =
                    Convert.ToBoolean(
                        reportFirstVoiceRecUsedTimeSubTree.GetIntegerValue("enable", 0));
            }

            bool isAutoPunctutionEnabled = false;
            var dictationCfgSubtree = helper.CFGManager
                .GetCFGSubTreeValues(@"applications\mediprime\reports\speech\recognizers", "dictation",
                helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (dictationCfgSubtree != null)
            {
                // The setting is a text boolean such as "True" or "False". Anything
                // Convert.ToBoolean cannot parse, such as "1", is treated as false.
                string autoPunctuation = dictationCfgSubtree.GetValue("auto_punctuation", "False");
                try
                {
                    isAutoPunctutionEnabled = Convert.ToBoolean(autoPunctuation);
                }
                catch
                {
                    isAutoPunctutionEnabled = false;
                }
            }
            var dictationConfiguration = new REPINFRA.DictationConfigurationBase
            (syncPlayback, acousticFeedback, 
            isAutoPunctutionEnabled,
            streamingSyncMode, perProfileSynchronizeOnLoginEnableFlags,
            perProfileSynchronizeOnLoginMinimumIntervalInMinutes,
            startRecordingOnEditorOpening, startRecordingOnEditorOpeningOnTemplateReplacement, startRecordingOnEditorOpeningOneTimeMessage,
            reportVoiceRecUsedValue, voiceRecFelfieldTag, reportFirstVoiceRecUsedTimeFieldTag,
            context,
            languageId, recordingMode, autoBackspaceInterval,
            microphoneType, footPedalType, dictationMicType, rebuildGrammarTimeLimit,
            syncInBackground, syncDelayMinutes, enableRecordingNotificationSounds,
            bringEditorToFrontOnRecord, toggleOnRecordIfEditorIsHidden, recordingNotificationStartSound,
            recordingNotificationEndSound, sendRecordingUsedTag,
            reportVoiceRecUsedDictationOnlyValue, reportVoiceRecUsedEnable, reportFirstVoiceRecUsedTimeEnabled, languageConfigurations, multiLanguagesEnabled, translateLanguageTag);

            return dictationConfiguration;
        }

        private static List<LanguageConfig> readLanguagesConfig(CFG_SubTree_Wrapper additionalLangSubTree)
        {
            var result = new List<LanguageConfig>();
            // Every child of the "languages" subtree is treated as one language entry, and the key
            // name of the child becomes part of its configuration.
            int languagesNum = additionalLangSubTree.GetSubTreeNum();
            if (languagesNum > 0)
            {
                for (int i = 0; i < languagesNum; i++)
                {
                    var languagesSubTree = additionalLangSubTree.GetSubTree("", i);
                    // "id" must be an integer string; otherwise int.Parse throws and the exception
                    // leaves this method. The training flag is true only for "True" in any letter
                    // case.
                    var languageConfig = new LanguageConfig(int.Parse(languagesSubTree.GetValue("id")),
                        languagesSubTree.GetValue("culture"),
                        languagesSubTree.GetValue("context"), languagesSubTree.GetValue("display_name"),
                        languagesSubTree.GetKeyName(),
                        String.Compare("True",languagesSubTree.GetValue("initial_training_performed", "False"),true)==0);
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Debug
                            (string.Format("read language config  ID:{0}  DisplayName:{1}  Context:{2}  Culture:{3} ",
                            languageConfig.ID,languageConfig.DisplayName, languageConfig.Context, languageConfig.Culture));
                    result.Add(languageConfig);
                }
            }
            return result;
        }

        protected static REPINFRA.AppearanceConfigurationBase BuildAppearanceConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            string viewModeMAIN = "FloatingText";
            int indentationSize = 200;
            bool enableIndentation = false;
            bool enableContextMenuParagraphFormat = false;
            bool enableContextMenuPageSetup = false;
            bool enableContextMenuPageBreak = false;
            int normalViewLeftPadding = 10;
            int normalViewTopPadding = 10;
            bool allowDragAndDrop = false;
            bool enableWritingDirection = false;

            bool displayDockedSpeechProgressBar = true;
            bool displayStartRegisterBalloonHelp = true;
            int displayStartRegisterBalloonHelpTimeOut = 5;
            bool displayFinishRegisterBalloonHelp = true;
            int displayFinishRegisterBalloonHelpTimeOut = 5;
            bool syncEndedBalloonHelp = false;

            var Appearance = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "tx", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (Appearance != null)
            {
                viewModeMAIN = Appearance.GetValue("view_mode", "FloatingText");
                indentationSize = Appearance.GetIntegerValue("indentation_size", 200);
                enableIndentation = Convert.ToBoolean(Appearance.GetIntegerValue("enable_indentation", 0));
                enableContextMenuParagraphFormat = Convert.ToBoolean(Appearance.GetIntegerValue("enable_context_menu_paragraph_format", 0));
                enableContextMenuPageSetup = Convert.ToBoolean(Appearance.GetIntegerValue("enable_context_menu_page_setup", 0));
                enableContextMenuPageBreak = Convert.ToBoolean(Appearance.GetIntegerValue("enable_context_menu_page_break", 0));
                normalViewLeftPadding = Appearance.GetIntegerValue("normal_view_left_padding", 10);
                normalViewTopPadding = Appearance.GetIntegerValue("normal_view_top_padding", 10);
                allowDragAndDrop = Convert.ToBoolean(Appearance.GetIntegerValue("allow_drag_and_drop", 0));
                enableWritingDirection = Convert.ToBoolean(Appearance.GetIntegerValue("enable_writing_direction", 0));
            }

            var speechAppearance = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\speech",
                "appearance", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (speechAppearance != null)
            {
                displayDockedSpeechProgressBar = Convert.ToBoolean(speechAppearance.GetIntegerValue("docked_speech_progress_bar", 1));
                displayStartRegisterBalloonHelp = Convert.ToBoolean(speechAppearance.GetIntegerValue("init_started_balloon", 1));
                // Balloon durations are passed on as read, with no range checks.
                displayStartRegisterBalloonHelpTimeOut = speechAppearance.GetIntegerValue("init_started_balloon_duration", 5);
                displayFinishRegisterBalloonHelp = Convert.ToBoolean(speechAppearance.GetIntegerValue("init_ended_balloon", 1));
                displayFinishRegisterBalloonHelpTimeOut = speechAppearance.GetIntegerValue("init_ended_balloon_duration", 5);
                syncEndedBalloonHelp = Convert.ToBoolean(speechAppearance.GetIntegerValue("sync_ended_balloon", 0));
            }


            AppearanceConfigurationBase.enTemplateViewMode enTemplateViewMode = AppearanceConfigurationBase.enTemplateViewMode.SortedByClassification;
            AppearanceConfigurationBase.enTemplateViewMode enAutoTextViewMode = AppearanceConfigurationBase.enTemplateViewMode.SortedByClassification;
            CFG_SubTreeValues_Wrapper templateViewSubtree
                = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor\appearance",
                    "template_view", helper.UserName, helper.GroupName,
                    helper.ConfigurationLevel);
            if (templateViewSubtree != null)
            {
                String templateViewMode = templateViewSubtree.GetValue("template_view_mode",
                    AppearanceConfigurationBase.enTemplateViewMode.SortedByClassification.ToString());
                try
                {
                    // The template and autotext view modes are parsed independently, so an invalid
                    // value in one does not reset the other.
                    enTemplateViewMode =
                        (AppearanceConfigurationBase.enTemplateViewMode)
                            Enum.Parse(typeof(AppearanceConfigurationBase.enTemplateViewMode), templateViewMode);
                }
                catch
                {
                    enTemplateViewMode = AppearanceConfigurationBase.enTemplateViewMode.SortedByClassification;
                }

                String autoTextViewMode =
                    templateViewSubtree.GetValue("autotext_view_mode",
                        AppearanceConfigurationBase.enTemplateViewMode.SortedByClassification.ToString());
                try
                {
                    enAutoTextViewMode =
                        (AppearanceConfigurationBase.enTemplateViewMode)
                            Enum.Parse(typeof(AppearanceConfigurationBase.enTemplateViewMode), autoTextViewMode);
                }
                catch
                {
                    enAutoTextViewMode = AppearanceConfigurationBase.enTemplateViewMode.SortedByClassification;
                }
            }

            var limitedViewForSecondaryWindows = false;
            Array applicationTypes = Enum.GetValues(typeof(enReportingApplicationType));
            var showPlaybackControlsPerApplicationType = new bool[applicationTypes.Length];
            var defaultViewTypePerApplicationType = new AppearanceConfigurationBase.enLayoutType[applicationTypes.Length];
            // These arrays are indexed by casting the enum member to int, which relies on the
            // members being numbered 0 to n-1 without gaps.
            foreach (enReportingApplicationType applicationType in applicationTypes)
            {
                showPlaybackControlsPerApplicationType[(int)applicationType] = true;
                defaultViewTypePerApplicationType[(int)applicationType] = AppearanceConfigurationBase.enLayoutType.DEFAULT_SINGLE_WINDOW;
            }
            CFG_SubTree_Wrapper layoutSubtree
                = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports", "layout",
                    helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (!layoutSubtree.IsNULL())
            {
                limitedViewForSecondaryWindows = Convert.ToBoolean(layoutSubtree.GetIntegerValue("enable_limited_view", 0));
                foreach (enReportingApplicationType applicationType in applicationTypes)
                {
                    // Per-application values are read from a child named after the enum member,
                    // for example "<member>\show_playback_controls".
                    showPlaybackControlsPerApplicationType[(int)applicationType]
                        = Convert.ToBoolean(layoutSubtree.GetIntegerValue(
                            $@"{applicationType}\show_playback_controls", 1));
                    String defaultViewType = layoutSubtree.GetValue(
                        $@"{applicationType}\default_view_type",
                        AppearanceConfigurationBase.enLayoutType.DEFAULT_SINGLE_WINDOW.ToString());
                    try
                    {
                        defaultViewTypePerApplicationType[(int)applicationType]
                            = (AppearanceConfigurationBase.enLayoutType)
                                Enum.Parse(typeof(AppearanceConfigurationBase.enLayoutType), defaultViewType);
                    }
                    catch
                    {
                        defaultViewTypePerApplicationType[(int)applicationType]
                            = AppearanceConfigurationBase.enLayoutType.DEFAULT_SINGLE_WINDOW;
                    }
                }
            }

            var keepFormatOnPaste = true;
            var modalDialogsAreTopMost = false;
            var otherEditorConfiguration = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports",
                "editor", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            if (otherEditorConfiguration != null)
            {
                keepFormatOnPaste = Convert.ToBoolean(otherEditorConfiguration.GetIntegerValue("keep_format_on_paste", 1));
                modalDialogsAreTopMost = Convert.ToBoolean(otherEditorConfiguration.GetIntegerValue("modal_dialogs_are_top_most", 0));
            }

            var appearanceConfiguration
                = new REPINFRA.AppearanceConfigurationBase(viewModeMAIN, showPlaybackControlsPerApplicationType, defaultViewTypePerApplicationType,
                indentationSize, enableIndentation,
                enableContextMenuParagraphFormat, enableContextMenuPageSetup, enableContextMenuPageBreak,
                limitedViewForSecondaryWindows, keepFormatOnPaste,
                normalViewLeftPadding, normalViewTopPadding,
                enTemplateViewMode, enAutoTextViewMode, allowDragAndDrop, enableWritingDirection,
                displayDockedSpeechProgressBar, displayStartRegisterBalloonHelp, displayStartRegisterBalloonHelpTimeOut,
                displayFinishRegisterBalloonHelp, syncEndedBalloonHelp, displayFinishRegisterBalloonHelpTimeOut, modalDialogsAreTopMost);

            return appearanceConfiguration;
        }

        protected static REPINFRA.WorkflowConfigurationBase BuildWorkflowConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            bool confirmTemplateReplace = true;
            bool confirmSignUnchangedTemplate = false;
            bool confirmSaveBeforeDismiss = true;
            bool focusInitialField = false;
            bool focusInitialEmptyField = false;
            int maxControlPoolSize = 5;
            bool useControlPooling = true;
            bool enableServerGracePeriod = false;
            bool useAbbreviations = true;
            List<char> abbreviationExecutionKeys = new List<char>();
            abbreviationExecutionKeys.Add(' ');
            abbreviationExecutionKeys.Add('\r');
            bool supportsCorrectionSyncPlayback = true;
            bool forceAssignTo = false;
            bool forceAssignToOnSign = false;

            var editorCfgSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports",
                "editor", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (editorCfgSubtree != null)
            {
                confirmTemplateReplace = Convert.ToBoolean(editorCfgSubtree.GetIntegerValue("confirm_replace_template_text_modified", 1));
                confirmSignUnchangedTemplate = Convert.ToBoolean(editorCfgSubtree.GetIntegerValue("confirm_sign_unchanged_template", 0));
                confirmSaveBeforeDismiss = Convert.ToBoolean(editorCfgSubtree.GetIntegerValue("confirm_save_before_dismiss", 1));
                focusInitialField = Convert.ToBoolean(editorCfgSubtree.GetIntegerValue("focus_initial_field", 0));
                focusInitialEmptyField = Convert.ToBoolean(editorCfgSubtree.GetIntegerValue("focus_initial_empty_field", 0));
                maxControlPoolSize = editorCfgSubtree.GetIntegerValue("max_control_pool_size", 5);
                useControlPooling = Convert.ToBoolean(editorCfgSubtree.GetIntegerValue("use_control_pooling", 1));
                enableServerGracePeriod = Convert.ToBoolean(editorCfgSubtree.GetIntegerValue("enable_server_grace_period", 0));
                useAbbreviations = Convert.ToBoolean(editorCfgSubtree.GetIntegerValue("use_abbreviatios", 1));
                // Entries are separated by ';', so ';' itself cannot be configured as a key. A
                // one-character entry is taken literally. The names space, backspace, enter, tab
                // and esc map to control characters, and any other multi-character name is
                // silently ignored. The default "space;enter" gives ' ' and '\r'.
                string[] abbreviationKeys = editorCfgSubtree.GetValue("abbreviation_execution_keys", "space;enter").Split(';');
                // When the section exists, the list is rebuilt from configuration, which replaces
                // the built-in space and enter keys rather than adding to them.
                abbreviationExecutionKeys = new List<char>();
                foreach (string abbreviationKey in abbreviationKeys)
                {
                    if (abbreviationKey.Length == 1)
                    {
                        abbreviationExecutionKeys.Add(abbreviationKey[0]);
                    }
                    else
                    {
                        switch (abbreviationKey)
                        {
                            case "space":
                                abbreviationExecutionKeys.Add(' ');
                                break;
                            case "backspace":
                                abbreviationExecutionKeys.Add('\b');
                                break;
                            case "enter":
                                abbreviationExecutionKeys.Add('\r');
                                break;
                            case "tab":
                                abbreviationExecutionKeys.Add('\t');
                                break;
                            case "esc":
                                abbreviationExecutionKeys.Add('\u001B');
                                break;
                        }
                    }
                }
                supportsCorrectionSyncPlayback = Convert.ToBoolean(editorCfgSubtree.GetIntegerValue("supports_correction_sync_playback", 1));
                forceAssignTo = Convert.ToBoolean(editorCfgSubtree.GetIntegerValue("force_assign_to", 0));
                forceAssignToOnSign = Convert.ToBoolean(editorCfgSubtree.GetIntegerValue("force_assign_to_on_sign", 0));
            }

            bool enableUndo = false;
            int maxInternalUndoActions = 50;
            var undoCfgSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "undo", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (undoCfgSubtree != null)
            {
                enableUndo = Convert.ToBoolean(undoCfgSubtree.GetIntegerValue("enable", 0));
                maxInternalUndoActions = undoCfgSubtree.GetIntegerValue("max_internal_undo_actions", 50);
            }

            enRecoveryMechanismType recoveryMechanism = enRecoveryMechanismType.NONE;
            int writeCacheTimeInterval = 10; //10 secs
            int snapshotInterval = 3;
            bool activateWriteTimer = true;
            bool enableCacheTimer = true;
            bool useUIThreadCacheFiles = true;
            bool recoveryInInternalFormat = true;
            var recoveryCfgSubtree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports\editor",
                "recovery", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (recoveryCfgSubtree != null)
            {
                String recoveryModeCfg = recoveryCfgSubtree.GetValue("recovery_mode", enRecoveryMechanismType.NONE.ToString());
                // This TryParse is case-sensitive, so the recovery mode name must match exactly.
                if (!Enum.TryParse<enRecoveryMechanismType>(recoveryModeCfg, out recoveryMechanism))
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse recovery_mode({0}), choosing default ({1}).", recoveryModeCfg, enRecoveryMechanismType.NONE.ToString());
                    recoveryMechanism = enRecoveryMechanismType.NONE;
                }
                writeCacheTimeInterval = recoveryCfgSubtree.GetIntegerValue("recovery_timer_interval_in_sec", 10);
                // A negative snapshot interval is clamped to 0.
                snapshotInterval = Math.Max(recoveryCfgSubtree.GetIntegerValue("recovery_snapshot_interval_in_sec", 3), 0);
                activateWriteTimer = Convert.ToBoolean(recoveryCfgSubtree.GetIntegerValue("activate_write_recovery_timer", 1));
                enableCacheTimer = Convert.ToBoolean(recoveryCfgSubtree.GetIntegerValue("enable_recovery_timer", 1));
                useUIThreadCacheFiles = Convert.ToBoolean(recoveryCfgSubtree.GetIntegerValue("recovery_on_ui_thread", 1));
                recoveryInInternalFormat = Convert.ToBoolean(recoveryCfgSubtree.GetIntegerValue("recovery_in_internal_format", 1));
            }

            int gracePeriod = 0;
            bool useGracePeriodShutdown = false;
            bool ignoreGracePeriodInShutdown = true;
            bool gracePeriodSaveToServer = false;
            bool showTransactionsAlerts = false;
            bool addendumConfirmationMessage = false;
            enTransactionsAlertsMode transactionsAlertsMode = enTransactionsAlertsMode.MessageBoxDialog;
            enSigningMode fastModeSigningMode = enSigningMode.SigningAndDialog;
            enSigningMode slowModeSigningMode = enSigningMode.AsynchronousFullBlocking;

            #region Report items

            var reportItemsSubtree = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports",
                "spooler", helper.UserName, helper.GroupName,
                helper.ConfigurationLevel);
            var editorSubtree = helper.CFGManager.GetCFGSubTree
                (String.Format(@"applications\mediprime\reports"), "editor", helper.UserName, helper.GroupName,
                    helper.ConfigurationLevel);

            if (!reportItemsSubtree.IsNULL())
            {
                useGracePeriodShutdown
                    = Convert.ToBoolean(reportItemsSubtree.GetIntegerValue("disable_grace_period_system_wide", 0));
                // The system-wide disable flag wins. The grace period then stays 0, and
                // "grace_period" is not read.
                if (!useGracePeriodShutdown)
                {
                    gracePeriod = reportItemsSubtree.GetIntegerValue("grace_period", 0);
                }
                else
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Debug("BuildWorkflowConfiguration spooler\\disable_grace_period_system_wide was set to 1 - disable grace period");
                }
                ignoreGracePeriodInShutdown = Convert.ToBoolean(reportItemsSubtree.GetIntegerValue("ignore_grace_period_in_shutdown", 1));
                gracePeriodSaveToServer = Convert.ToBoolean(reportItemsSubtree.GetIntegerValue("save_to_server_before_grace_period", 0));
                showTransactionsAlerts = Convert.ToBoolean(reportItemsSubtree.GetIntegerValue("show_transactions_alerts", 0));
                // This key is read from the editor subtree but only when the spooler subtree
                // exists.
                addendumConfirmationMessage = Convert.ToBoolean(editorSubtree.GetIntegerValue("addendum_confirmation_message", 0));
                String transactionsAlertsModeCfg = reportItemsSubtree.GetValue("transactions_alerts_mode", enTransactionsAlertsMode.MessageBoxDialog.ToString());
                if (!Enum.TryParse<enTransactionsAlertsMode>(transactionsAlertsModeCfg, out transactionsAlertsMode))
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse TransactionsAlertsMode({0}), choosing default.", transactionsAlertsModeCfg);
                    transactionsAlertsMode = enTransactionsAlertsMode.MessageBoxDialog;
                }
                // The fast and slow signing modes are read from child paths of the spooler
                // subtree.
                String fastSigningModeCfg = reportItemsSubtree.GetValue("fast\\signing_mode", enSigningMode.SigningAndDialog.ToString());
                if (!Enum.TryParse<enSigningMode>(fastSigningModeCfg, out fastModeSigningMode))
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse FastSigningMode({0}), choosing default.", fastSigningModeCfg);
                    fastModeSigningMode = enSigningMode.SigningAndDialog;
                }
                String slowSigningModeCfg = reportItemsSubtree.GetValue("slow\\signing_mode", enSigningMode.AsynchronousFullBlocking.ToString());
                if (!Enum.TryParse<enSigningMode>(slowSigningModeCfg, out slowModeSigningMode))
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse SlowSigningMode({0}), choosing default.", slowSigningModeCfg);
                    slowModeSigningMode = enSigningMode.AsynchronousFullBlocking;
                }
            }

            var isUsingSem = new UTL_IntegrationHelperM().IsUsingSEM();
            // When SEM integration is used, concurrent transitions are always on, regardless of
            // configuration.
            var enableConcurrentTransition = (isUsingSem) ||
                                             Convert.ToBoolean(editorSubtree.GetIntegerValue(
                                                 "enable_perform_transitions_concurrently", 1));
            bool ePasswordForSpecificTransitionEnable = false;
            ISet<Infra.TransitionID> ePasswordForSpecificTransitionTransitions = new HashSet<Infra.TransitionID>();
            var passwordForSpecificTransitionSubTree
                = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports",
                    "password_on_sign", helper.UserName, helper.GroupName,
                    helper.ConfigurationLevel);
            if (!passwordForSpecificTransitionSubTree.IsNULL())
            {
                ePasswordForSpecificTransitionEnable = Convert.ToBoolean(passwordForSpecificTransitionSubTree
                        .GetIntegerValue("enable_password_for_specific_transition", 0));
                // Transitions are parsed only when the feature is enabled, and otherwise the set
                // stays empty.
                if (ePasswordForSpecificTransitionEnable)
                {
                    ePasswordForSpecificTransitionTransitions
                        = ParseTransitionsFromCFG(
                            passwordForSpecificTransitionSubTree.GetSubTree("transitions"));
                }
            }

            bool printOnSign = false;
            bool printLinkedStudy = false;
            var printOnSignMode = enPrintOnSignMode.LP_MODEL;
            var printOnSignSubTree = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\print",
                    "print_on_sign", helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (!printOnSignSubTree.IsNULL())
            {
                printOnSign = Convert.ToBoolean(printOnSignSubTree.GetIntegerValue("enable", 0));
                printLinkedStudy = Convert.ToBoolean(printOnSignSubTree.GetIntegerValue("print_linked_studies", 0));
                var printOnSignModeStr = printOnSignSubTree.GetValue("mode", enPrintOnSignMode.LP_MODEL.ToString());
                try
                {
                    printOnSignMode = (enPrintOnSignMode)Enum
                        .Parse(typeof(enPrintOnSignMode), printOnSignModeStr);
                }
                catch (Exception e)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse ePrintOnSignMode({0}), choosing default.", e, printOnSignModeStr);
                    printOnSignMode = enPrintOnSignMode.LP_MODEL;
                }
            }

            bool checkMandatoryFieldOnSave = false;
            ISet<Infra.TransitionID> checkMandatoryFieldsTransitions = new HashSet<Infra.TransitionID>();
            var checkMandatoryFieldsOnSaveSubTree = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor",
                            "check_mandatory_fields_on_save", helper.UserName, helper.GroupName,
                            helper.ConfigurationLevel);
            if (!checkMandatoryFieldsOnSaveSubTree.IsNULL())
            {
                checkMandatoryFieldOnSave = Convert.ToBoolean(checkMandatoryFieldsOnSaveSubTree
                   .GetIntegerValue("enable", 0));
                // Transitions are parsed only when the check is enabled, and otherwise the set
                // stays empty.
                if (checkMandatoryFieldOnSave)
                {
                    checkMandatoryFieldsTransitions
                        = ParseTransitionsFromCFG(
                            checkMandatoryFieldsOnSaveSubTree.GetSubTree("transitions"));
                }
            }
            // These arrays are indexed by the integer value of each enum member, which assumes the
            // members are numbered 0 to n-1 without gaps.
            Array reportApplicationTypesFlags = Enum.GetValues(typeof(enReportingApplicationType));
            bool[] workflowButtonsAccessCfg = new bool[reportApplicationTypesFlags.Length];
            foreach (enReportingApplicationType applicationType in reportApplicationTypesFlags)
            {
                workflowButtonsAccessCfg[(int)applicationType] = false;
            }
            var workflowButtonAccessSubTree
                = helper.CFGManager.GetCFGSubTreeValues(
                    $@"applications\mediprime\reports\templates", "template_choosing",
                    helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (workflowButtonAccessSubTree != null)
            {
                foreach (enReportingApplicationType applicationType in reportApplicationTypesFlags)
                {
                    // The key name is the enum member's name, and a missing key leaves that
                    // application type without access.
                    workflowButtonsAccessCfg[(int)applicationType]
                        = Convert.ToBoolean(workflowButtonAccessSubTree.GetIntegerValue(applicationType.ToString(), 0));
                }
            }

            var crn = true;
            var crnSubTree
                = helper.CFGManager.GetCFGSubTreeValues(
                    $@"applications\mediprime\reports", "crn", helper.UserName,
                    helper.GroupName, helper.ConfigurationLevel);
            if (crnSubTree != null)
            {
                crn = Convert.ToBoolean(crnSubTree.GetIntegerValue("enable_reporting_crn", 1));
            }

            var ignoreErrorInWavSerialization = false;
            var speechSubTree
                = helper.CFGManager.GetCFGSubTreeValues(
                    $@"applications\mediprime\reports", "speech", helper.UserName,
                    helper.GroupName, helper.ConfigurationLevel);
            if (speechSubTree != null)
            {
                ignoreErrorInWavSerialization = Convert.ToBoolean(speechSubTree.GetIntegerValue("ignore_erros_in_wav_serialization", 0));
            }

            #endregion

            var redoVisible = true;

            #region untl

            // Redo is hidden in streaming mode.
            if (new UP_NetworkConfigurationClass().IsStreamingMode() == 1)
            {
                redoVisible = false;
            }
            #endregion

            bool useSystemLevelTemplateMode = false;
            string firstSignedByTag = String.Empty;
            string firstSignedByStatus = String.Empty;
            bool disableSystemTemplateAssociationDeletion = true;

            #region System template
            var reportsCfgSubTree = helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime", "reports", 
                helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (reportsCfgSubTree != null)
            {
                // Both "1" and "true" are accepted, in any letter case, and any other value means
                // false.
                string useSystemLevelTemplateConfigValue = reportsCfgSubTree.GetValue("system_level_template_mode","false").ToLower();
                useSystemLevelTemplateMode = (useSystemLevelTemplateConfigValue == "1") || (useSystemLevelTemplateConfigValue == "true");
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Info("system_level_template_mode is " + (useSystemLevelTemplateMode ? "true" : "false") + " (cfg = " + useSystemLevelTemplateConfigValue +")");
                // Tag and status are lower-cased here, so comparisons made with them should also
                // be done in lower case.
                firstSignedByTag = reportsCfgSubTree.GetValue("first_signed_by_tag", string.Empty).ToLower();
                firstSignedByStatus = reportsCfgSubTree.GetValue("first_signed_by_status", string.Empty).ToLower();
                disableSystemTemplateAssociationDeletion = Convert.ToBoolean(reportsCfgSubTree.GetIntegerValue("disable_system_template_association_deletion", 1));
            }
            #endregion

            var workflowConfiguration = new REPINFRA.WorkflowConfigurationBase
                (confirmTemplateReplace, confirmSignUnchangedTemplate, confirmSaveBeforeDismiss,
                focusInitialField, focusInitialEmptyField,
                workflowButtonsAccessCfg, recoveryMechanism,
                snapshotInterval, writeCacheTimeInterval, activateWriteTimer, enableCacheTimer,
                useUIThreadCacheFiles, recoveryInInternalFormat,
                maxControlPoolSize, useControlPooling, gracePeriod,
                ignoreGracePeriodInShutdown, useGracePeriodShutdown, crn, 
                showTransactionsAlerts, addendumConfirmationMessage, transactionsAlertsMode,
                useAbbreviations, abbreviationExecutionKeys, ignoreErrorInWavSerialization,
                supportsCorrectionSyncPlayback, fastModeSigningMode, slowModeSigningMode,
                redoVisible, gracePeriodSaveToServer, forceAssignTo, forceAssignToOnSign,
                ePasswordForSpecificTransitionEnable, ePasswordForSpecificTransitionTransitions,
                checkMandatoryFieldOnSave, checkMandatoryFieldsTransitions, enableServerGracePeriod,
                useSystemLevelTemplateMode, firstSignedByTag, firstSignedByStatus, disableSystemTemplateAssociationDeletion,
                enableConcurrentTransition, isUsingSem, maxInternalUndoActions, enableUndo,
                printOnSign, printLinkedStudy, printOnSignMode);
            
            return workflowConfiguration;
        }

        protected static REPINFRA.AddendumTemplateConfigurationBase BuildAddendumTemplateConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            var template = @"applications\mediprime\reports\editor\addendum\template";
            var addendum = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor", "addendum", 
                helper.UserName, helper.GroupName, 
                helper.ConfigurationLevel);
            byte[] mTemplate = null;
            var enableTemplate = false;
            var isFormBased = false;
            if (!addendum.IsNULL())
            {
                // "enable_template" and "is_form_based" are read only when the template blob was
                // read without throwing. After a read failure the template stays disabled, even if
                // it is enabled in configuration.
                bool readCfgSuccess = true;
                try
                {
                    mTemplate = helper.CFGManager.ReadBlobToByteArray(template, "contents", helper.UserName,
                        helper.GroupName);
                }
                catch (Exception exp)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("Failed to load addendum template from CFG.", exp);
                    mTemplate = null;
                    readCfgSuccess = false;
                }
                if (readCfgSuccess)
                {
                    enableTemplate = Convert.ToBoolean(addendum.GetIntegerValue("enable_template", 0));
                    var addendumData
                        = helper.CFGManager.GetCFGSubTree(template, "data",
                            helper.UserName, helper.GroupName, helper.ConfigurationLevel);
                    if (!addendumData.IsNULL())
                    {
                        isFormBased = Convert.ToBoolean(addendumData.GetBooleanValue("is_form_based", false));
                    }
                }
            }
            return new REPINFRA.AddendumTemplateConfigurationBase(mTemplate, enableTemplate, isFormBased);
        }

        protected static REPINFRA.ReviewReportConfigurationBase BuildReviewReportConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            bool enableReviewReport = false;
            var enableReviewReportSystemWide =
                helper.CFGManager.GetCFGSubTreeValues(@"applications\mediprime\reports", "reports_review", 
                helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            // The system-wide flag is read straight from the system path, so user and group levels
            // cannot override it. Review is enabled only when both this flag and the security
            // permission allow it.
            bool enableReportsReviewSystemWide =
                Convert.ToBoolean(helper.CFGManager.GetIntegerValue(@"imaginet\system\applications\mediprime\reports\reports_review",
                "enable_reports_review_system_wide", 0));
            try
            {
                // Any exception from the security check disables review instead of propagating.
                enableReviewReport = SecurityInterface.Instance.AllowReviewReports && enableReportsReviewSystemWide;
            }
            catch (Exception exp)
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("Failed to load template from CFG.", exp);
                enableReviewReport = false;
            }

            REPINFRA.ReviewReportConfigurationBase reviewReportConfigurationBase
                = new REPINFRA.ReviewReportConfigurationBase(enableReviewReport);
            return reviewReportConfigurationBase;
        }

        protected static REPINFRA.ContextPaneConfigurationBase BuildContextPaneConfigurationBase(
            EditorConfigurationBuilderHelper helper)
        {
            var template = @"applications\mediprime\reports\editor\context_pane\template";
            CFG_SubTree_Wrapper editorContextPaneSubTree
                = helper.CFGManager.GetCFGSubTree(@"applications\mediprime\reports\editor", "context_pane",
                    helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            string viewMode = "FloatingText";
            int zoomPercentage = 120;
            var foreColor = Util.CreateColorFromString("WindowText", "WindowText");
            var backColor = Util.CreateColorFromString("Window", "Window");
            byte[] mTemplate = null;
            var contextPaneMode = ContextPaneMode.SIDE_BY_SIDE;

            if (!editorContextPaneSubTree.IsNULL())
            {
                viewMode = editorContextPaneSubTree.GetValue("appearance\\view_mode", "FloatingText");
                zoomPercentage = editorContextPaneSubTree.GetIntegerValue("appearance\\zoom_factor", 120);
                foreColor
                    = Util.CreateColorFromString(editorContextPaneSubTree.GetValue("appearance\\fore_color"),
                        "WindowText");
                backColor
                    = Util.CreateColorFromString(editorContextPaneSubTree.GetValue("appearance\\back_color"), "Window");
                bool readCFGSuccess = true;
                try
                {
                    mTemplate
                        = helper.CFGManager.ReadBlobToByteArray(template, "contents", helper.UserName,
                            helper.GroupName);
                }
                catch (Exception exp)
                {
                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("Failed to load template from CFG.", exp);
                    mTemplate = null;
                    readCFGSuccess = false;
                }
                // The pane mode is parsed only after a successful template read; after a failure
                // it keeps SIDE_BY_SIDE.
                if (readCFGSuccess)
                {
                    string cpMode = editorContextPaneSubTree.GetValue("mode", ContextPaneMode.SIDE_BY_SIDE.ToString());
                    // The mode is parsed case-insensitively, so "side_by_side" is accepted.
                    if (!Enum.TryParse<ContextPaneMode>(cpMode, true, out contextPaneMode))
                    {
                        contextPaneMode = ContextPaneMode.SIDE_BY_SIDE;
                        Ic::Logger.CreateMessage(Ic::PkgID.REP).Warning("failed to parse ContextPaneMode({0}), choosing default.", cpMode);
                    }
                }
            }

            var contextPaneConfigurationBase = new REPINFRA.ContextPaneConfigurationBase(mTemplate, contextPaneMode, viewMode, zoomPercentage, foreColor, backColor);
            return contextPaneConfigurationBase;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Translate sequence of chars to escape chars
        /// </summary>
        /// <param name="str">String to translate</param>
        /// <returns>translated string</returns>
        static string TranslateEscapeSequences(string str)
        {
            // A backslash followed by a known letter becomes that control character; for example,
            // backslash-t becomes a tab. A backslash before any other character keeps only that
            // character, so backslash-q becomes "q". A trailing lone backslash is dropped and
            // logged.
            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '\\')
                {
                    if (i + 1 < str.Length)
                    {
                        strBuilder.Append(ChangeCharToEscape(str[i + 1]));
                        ++i;
                    }
                    else
                    {
                        Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("TranslateEscapeSequences: Error parsing parameter '{0}' - ends with single \\", str);
                    }
                }
                else
                {
                    strBuilder.Append(str[i]);
                }
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Convert (\t, \n. etc.)which are two chars to the relevant escape char
        /// </summary>
        /// <param name="cOrigin">char to translate</param>
        /// <returns>translated char</returns>
        private static char ChangeCharToEscape(char cOrigin)
        {
            // Characters not listed here pass through unchanged, so a backslash before them only
            // removes the backslash.
            switch (cOrigin)
            {
                case 'r':
                    return '\r';
                case 't':
                    return '\t';
                case 'n':
                    return '\n';
                case '0':
                    return '\0';
                case '\\':
                    return '\\';
                case 'a':
                    return '\a';
                case 'b':
                    return '\b';
                case 'f':
                    return '\f';
                case 'v':
                    return '\v';
            }
            return cOrigin;
        }

        private static string DecodeEncodedNonAsciiCharacters(string value)
        {
            return Regex.Replace(value, @"\\u(?<Value>[a-zA-Z0-9]{4})",
                m => Convert.ToChar(int.Parse(m.Groups["Value"].Value, System.Globalization.NumberStyles.HexNumber)).ToString());
        }

        /// <summary>
        /// Get keyboard shortcuts configurations from CFG
        /// </summary>
        /// <param name="command">keybord shortcut command</param>
        private static string[] GetPossibleKeyboardShortcutsConfiguration(string command, string[] defaultValues, EditorConfigurationBuilderHelper helper)
        {
            string[] res = defaultValues;
            try
            {
                // This path is fixed at system level, so user and group levels cannot change the
                // possible shortcuts.
                String keyboardShortcutPath = String.Format(@"imaginet\system\applications\mediprime\reports\editor\keyboard_shortcuts\{0}", command);

                Qualerex.pacs.cfgbrg.CFG_SubTree_Wrapper subTree = helper.CFGManager.GetCFGSubTree(keyboardShortcutPath, "possible_shortcuts");

                // When there are no child entries, the caller's defaults are returned unchanged.
                var iterNum = subTree.GetSubTreeNum();
                if (iterNum > 0)
                {
                    res = new string[iterNum];
                    for (int iter = 0; iter < iterNum; iter++)
                    {
                        // The stored period and comma tokens are replaced by localized display
                        // names, so the result is display text.
                        var tmpStr = new StringBuilder(subTree.GetSubTree("", iter).GetValue("shortcut"));
                        tmpStr.Replace(ShortcutKeysUtil.PERIOD, LanguageSupport.Instance.GetGeneralString("IDS_REP_PERIOD"));
                        tmpStr.Replace(ShortcutKeysUtil.COMMA, LanguageSupport.Instance.GetGeneralString("IDS_REP_COMMA"));

                        res[iter] = tmpStr.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("GetPossibleKeyboardShortcutsConfiguration failed:", ex);
                res = defaultValues;
            }

            // Null is returned as an empty array only when the caller passed null defaults.
            return res ?? new string[0];
        }

        /// <summary>
        /// Get shortcuts key configuration
        /// </summary>
        /// <param name="helper">Configuration access helper</param>
        /// <param name="defaultKeys">Default key setting if no configuration found</param>
        /// <param name="cfgBasePath">CFG base path</param>
        /// <param name="subTreeName">CFG key name</param>
        private static Keys GetShorcutKeysConfiguration(EditorConfigurationBuilderHelper helper, string defaultKeys,
            string cfgBasePath, string subTreeName)
        {
            var keyboardCfgSubtree1 = helper.CFGManager.GetCFGSubTreeValues(cfgBasePath, subTreeName,
                helper.UserName, helper.GroupName, helper.ConfigurationLevel);
            if (keyboardCfgSubtree1 != null)
            {
                // The configured string replaces the default only when the subtree exists. Both
                // strings go through the same conversion to Keys.
                defaultKeys = keyboardCfgSubtree1.GetValue("shortcut", defaultKeys);
            }
            return ShortcutKeysUtil.ConvertStringToShortcutKeys(defaultKeys);
        }
        /// <summary>
        /// Create list of chars from string - translating escape sequences
        /// </summary>
        /// <param name="sChars">String to parse</param>
        /// <returns>List of chars</returns>
        private static List<char> CreateCharListFromString(string sChars)
        {
            List<char> charList = new List<char>();

            // The escape rules are the same as in TranslateEscapeSequences, but the result is a
            // list of characters.
            for (int i = 0; i < sChars.Length; i++)
            {
                if (sChars[i] == '\\')
                {
                    if (i + 1 < sChars.Length)
                    {
                        charList.Add(ChangeCharToEscape(sChars[i + 1]));
                        ++i;
                    }
                    else
                    {
                        Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("Wrong CFG parameter for the Editor Capitalizer- ends with single \\");
                    }
                }
                else
                {
                    charList.Add(sChars[i]);
                }
            }
            return charList;
        }

        /// <summary>
        /// Create dictionary from string
        /// </summary>
        /// <param name="sChars">String to parse</param>
        /// <returns>Dictionary of chars</returns>
        private static Dictionary<char, char> CreateCharDictionaryFromString(string sChars)
        {
            Dictionary<char, char> charDictionary = new Dictionary<char, char>();
            for (int i = 0; i < sChars.Length; i++)
            {
                // Each character may appear only once in the configured string. A repeated
                // character makes Dictionary.Add throw ArgumentException out of this method.
                charDictionary.Add(sChars[i], sChars[i]);
            }
            return charDictionary;
        }

        /// <summary>
        /// Make default setting of unicode punctuation chars
        /// </summary>
        /// <returns>Punctuation chars as a string</returns>
        static private string MakeDefaultPunctuation()
        {
            StringBuilder sb = new StringBuilder();

            // The loop variable is an int, so it can reach char.MaxValue inclusively without
            // wrapping. All 65536 code units are tested, and the result is every char for which
            // char.IsPunctuation is true.
            for (int i = Convert
                    .ToInt32(char.MinValue); i <= Convert
                    .ToInt32(char.MaxValue); i++)
            {
                char c = (char)i;
                if (char.IsPunctuation(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each value is one transition name. Names that do not parse are logged and skipped, and
        /// the set ignores repeated names.
        /// </summary>
        private static ISet<Infra.TransitionID> ParseTransitionsFromCFG(
            Qualerex.pacs.cfgbrg.CFG_SubTree_Wrapper transitionsSubTree)
        {
            Ic::Logger.CreateMessage(Ic::PkgID.REP).Debug("ParseTransitionsFromCFG started.");
            ISet<Infra.TransitionID> transitions = new HashSet<Infra.TransitionID>();
            if (!transitionsSubTree.IsNULL())
            {
                // The value count is re-read on every pass, so the subtree must not change while
                // it is being iterated.
                for (var i = 0; i < transitionsSubTree.GetValueNum(); i++)
                {
                    var transitionName = transitionsSubTree.GetValue(String.Empty, i);
                    try
                    {
                        Ic::Logger.CreateMessage(Ic::PkgID.REP).Debug("ParseTransitionsFromCFG trying to parse transitionName({0})", transitionName);
                        Infra.TransitionID transitionID = (Infra.TransitionID)Enum.Parse(typeof(Infra.TransitionID),
                            transitionName);
                        transitions.Add(transitionID);
                    }
                    catch (Exception ex)
                    {
                        Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("ParseTransitionsFromCFG Failed to parse TransitionID.", ex);
                    }
                }
            }
            Ic::Logger.CreateMessage(Ic::PkgID.REP).Debug("ParseTransitionsFromCFG ended.");
            return transitions;
        }

        private static List<string> ReadDictionaryList(Qualerex.pacs.cfgbrg.CFG_SubTree_Wrapper dictionarySubTree)
        {
            List<string> dictionaries = new List<string>();
            if (!dictionarySubTree.IsNULL())
            {
                var dictionaryNum = dictionarySubTree.GetSubTreeNum(String.Empty);
                for (var i = 0; i < dictionaryNum; i++)
                {
                    var dictionarySubtree = dictionarySubTree.GetSubTree(String.Empty, i);
                    if (!dictionarySubtree.IsNULL())
                    {
                        // Entries with an empty or missing "value" are skipped.
                        var dictonaryPath = dictionarySubtree.GetValue(@"value");
                        if (!string.IsNullOrEmpty(dictonaryPath))
                        {
                            dictionaries.Add(dictonaryPath);
                        }
                    }
                }
            }
            return dictionaries;
        }

        private static REPINFRA.DiagnosticAideContainer ReadDiagnosticAideCFGTree(EditorConfigurationBuilderHelper helper)
        {
            REPINFRA.DiagnosticAideContainer res = new REPINFRA.DiagnosticAideContainer();
            // Organ mappings are always read from the system level, regardless of the helper's
            // configuration level.
            String diagnosticAideOrgansRootPath = String.Format(@"imaginet\system\applications\mediprime\reports");

            var diagnosticAideOrgansCfgSubtree = helper.CFGManager.GetCFGSubTree(diagnosticAideOrgansRootPath, "diagnostic_aide");

            if (!diagnosticAideOrgansCfgSubtree.IsNULL())
            {
                var organsNum = diagnosticAideOrgansCfgSubtree.GetSubTreeNum();

                for (int organsCounter = 0; organsCounter < organsNum; organsCounter++)
                {
                    var organsItem = diagnosticAideOrgansCfgSubtree.GetSubTree("", organsCounter);

                    if (!organsItem.IsNULL())
                    {
                        var orgainCode = organsItem.GetValue("code");
                        var fieldCode = organsItem.GetValue("field_code");
                        var isBulletList = organsItem.GetIntegerValue("bullet_list", 0) == 1;

                        if (!string.IsNullOrWhiteSpace(orgainCode))
                        {
                            // Without a field code, the organ code doubles as the field code.
                            if (string.IsNullOrWhiteSpace(fieldCode))
                            {
                                fieldCode = orgainCode;
                            }
                            // The same organ code may appear several times, and each occurrence
                            // adds another mapping to that code's list.
                            if (!res.ContainsKey(orgainCode))
                            {
                                res.Add(orgainCode, new List<DiagnosticAideFieldMapping>());
                            }
                            var fieldMappingItem = new DiagnosticAideFieldMapping(fieldCode, isBulletList);

                            var findingsCount = organsItem.GetSubTreeNum();
                            for (int finIter = 0; finIter < findingsCount; finIter++)
                            {
                                var findingItem = organsItem.GetSubTree("", finIter);
                                if (!findingItem.IsNULL())
                                {
                                    var findingCode = findingItem.GetValue("code");
                                    var findingValue = findingItem.GetValue("value");
                                    // A finding needs a non-blank code and a non-blank value. For
                                    // a repeated code within one organ, only the first is kept.
                                    if (!string.IsNullOrWhiteSpace(findingCode) && !fieldMappingItem.ToolsCodeDic.ContainsKey(findingCode) && 
                                            !string.IsNullOrWhiteSpace(findingValue))
                                    {
                                        fieldMappingItem.ToolsCodeDic.Add(findingCode, findingValue);
                                    }
                                    else
                                    {
                                        Ic::Logger.CreateMessage(Ic::PkgID.REP).Debug("ReadDiagnosticAideCFGTree() - inside organ code ({0}) tree. Failed to add values for findings tubtree #{1}, code ({2}) ", orgainCode,finIter, findingCode ?? "NULL");
                                    }
                                }
                                else
                                {
                                    Ic::Logger.CreateMessage(Ic::PkgID.REP).Debug("ReadDiagnosticAideCFGTree() - inside organ code ({0}) tree, subtree #{1} could not be reached. continuing.", orgainCode, finIter);
                                }
                            }
                            // A mapping is added even when none of its findings were accepted.
                            res[orgainCode].Add(fieldMappingItem);
                        }
                    }
                    else
                    {
                        Ic::Logger.CreateMessage(Ic::PkgID.REP).Debug("ReadDiagnosticAideCFGTree() - organ tree #{0} could not be reached. continuing.", organsCounter);
                    }
                }
            }
            else
            {
                Ic::Logger.CreateMessage(Ic::PkgID.REP).Error("ReadDiagnosticAideCFGTree() - diagnostic_aide CFG tree could not be reached");
            }
            return res;
        }


        private static int GetTemplateAutotextFontSize()
        {
            var upMgr = new UP_ManagerClass();
            CFG_SubTree lastDefaultSubTree = null;
            var p_iDefaultSize = 10;
            var appearanceFontSubtree = (CFG_SubTree)upMgr.get_SubTree(@"appearance\font");
            if (appearanceFontSubtree != null)
            {
                // The loop stops at the first font subtree whose resolution is "normal". If none
                // matches, the last subtree visited is used, and that one is null when its own
                // read returned null.
                for (int iter = appearanceFontSubtree.get_SubTreeNum(string.Empty), counter = 0; counter < iter; counter++)
                {
                    lastDefaultSubTree = (CFG_SubTree)appearanceFontSubtree.get_SubTrees(string.Empty, counter);
                    if (lastDefaultSubTree != null)
                    {
                        if (lastDefaultSubTree.get_DefaultValue("resolution", "normal").ToLower() == @"normal")
                        {
                            break;
                        }
                    }
                }
            }

            if (lastDefaultSubTree != null)
            {
                return lastDefaultSubTree.get_DefaultIntValue("font_size", p_iDefaultSize);
            }

            return p_iDefaultSize;
        }

        #endregion
    }
}
