using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.IO;
using REPSTOR;
using REPINFRA;
using REPUI;
using Infra;

namespace REPEDIT
{
    class SRTagReplacer : TagReplacerBase
    {
        bool m_bInitialized;

        struct SR_Info
        {
            public StreamReader reader;
            public XPathDocument doc;
            public XPathNavigator nav;
        };

        List<SR_Info> m_lstSRs;

        static ReplaceMissingDataField m_replaceMissingDataField;
        
        /// <summary>
        /// Runs once per type, so the setting is read once per process and later changes to it are
        /// not picked up until restart.
        /// </summary>
        static SRTagReplacer()
        {
            CFGLib.CFG_ITree cfg = new UPLib.UP_Manager();
			// Kept as the value when the configured name fails to parse, since Enum.Parse throws
			// instead of returning a default.
			m_replaceMissingDataField = ReplaceMissingDataField.NOT_EDITABLE;
			string replaceMissingDataField = cfg.get_DefaultValue("reports\\schemas\\sr\\replace_missing_data_field", "MandatoryField");
			try
			{
				// The name must match an enum member exactly; Enum.Parse here is case-sensitive.
				m_replaceMissingDataField = (ReplaceMissingDataField)Enum.Parse(typeof(ReplaceMissingDataField), replaceMissingDataField);
			}
			catch (Exception ex)
			{
				Infra.Log.Error(PackageID.REPEDIT, "SRTagReplacer failed to parse replace_missing_data_field", ex);

			}
        }

		/// <summary>
		/// The build of this instance parses the sr field of the report and create the SR_Info struct
		/// There is a single struct for each report of the procedure that has an SR. For each struct, the SR is parsed and read
		/// using XPath. 
		/// THIS IS NOT GOING TO VALIDATE AGAINST ANY SCHEMA OR DOCTYPE.
		/// IF WHATIS WRITTEN HERE IS CHANGED, THIS NEEDS TO BE UPDATED.
		/// SR xml will be like this
		/// <root>
		///		<Study>
		///			<ModalityLUTSequence>
		///				<LookupTableDescriptor>...</LookupTableDescriptor>
		///				<LUTData>...</LUTData>
		///			</ModalityLUTSequence>
		///			<WindowCenter>...</WindowCenter>
		///			<WindowWidth>...</WindowWidth>
		///			<RescaleIntercept>...</RescaleIntercept>
		///			<RescaleSlope>...</RescaleSlope>
		///			<LutFunction>...</LutFunction>
		///		</Study>
		///		<Series>...</Series>
		/// </root>
		/// </summary>
		/// <param name="editedReport">the report that the sr field will be parsed from.</param>
		public SRTagReplacer(Report editedReport)
		{
			m_bInitialized = false;
			if (editedReport == null)
			{
                Infra.Log.Debug(PackageID.REPEDIT, "SRTagReplacer got null edited report.");
				return;
			}

			Procedure procedure = editedReport.parentProcedure;
			if (procedure == null)
			{
                Infra.Log.Debug(PackageID.REPEDIT, "SRTagReplacer got null procedure.");
				return;
			}

			ReportList reportList = procedure.reportList;
			if (reportList == null)
			{
                Infra.Log.Debug(PackageID.REPEDIT, "SRTagReplacer got null reportList.");
				return;
			}

			// The list is created only after all three lookups succeed, so on any early return it
			// stays null and replace relies on m_bInitialized being false.
			m_lstSRs = new List<SR_Info>();

			foreach (Report report in reportList)
			{
				StreamReader srReader = report.ModalitySR;
				if (srReader != null)
				{
					SR_Info sr_info;
					sr_info.reader = srReader;
					// The whole stream is parsed now; a malformed SR throws out of the constructor
					// rather than being skipped.
					sr_info.doc = new XPathDocument(srReader);
					sr_info.nav = sr_info.doc.CreateNavigator();
					m_lstSRs.Add(sr_info);
				}
			}

			// Only reports that carry an SR count; a procedure with none leaves the replacer
			// uninitialized and every replace returns false.
			if(m_lstSRs.Count > 0)
			{
				m_bInitialized = true;
			}
		}

		/// <summary>
		/// The type identifying the tag replacer
		/// </summary>
		public override TagReplacerType identifier
		{
			get
			{
				return TagReplacerType.SRTagReplacer;
			}
		}

		/// <summary>
		/// Attempts to insert a string into the inserter given a tag and hiearchical code.
		/// </summary>
		/// <param name="tag">a string version of a QR_TAG</param>
		/// <param name="code">a QR_QUERY attribute of data output by PC</param>
		/// <param name="inserter">an instance</param>
		/// <returns></returns>
		public override bool replace(string tag, string code, REPINFRA.ITagReplaceInserter inserter)
		{
			if (!m_bInitialized)
				return false;

			// SRs are tried in report list order and the first non-empty match wins, so an earlier
			// report shadows later ones.
			foreach (SR_Info info in m_lstSRs)
			{
				// A dotted code becomes an absolute XPath, e.g. "Study.WindowCenter" gives
				// "/Study/WindowCenter".
				string queryString = '/' + code.Replace('.', '/');
				XPathExpression expr = info.nav.Compile(queryString);
				XPathNodeIterator iter = info.nav.Select(expr);
				// Only the first matching node is used; further matches in the same SR are
				// ignored.
				if (iter.MoveNext())
				{
					string nodeValue = iter.Current.Value;
					// An empty node value falls through to the next SR instead of inserting an
					// empty string.
					if (nodeValue != null && nodeValue.Length > 0)
					{
						inserter.InsertText(nodeValue);
						Infra.Log.Debug(PackageID.REPEDIT, "SRTagReplacer.replace inserted in tag = " + tag + " val = " + nodeValue);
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
}
