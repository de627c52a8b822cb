using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REPINFRA;
using TemplateMatching;

namespace REPEDIT
{
	/// <summary>
	/// Advanced page (step 3) of the template save wizard: the template's conditions as a grid of
	/// tag / operator / value / must rows. The tags offered are those of the weight function that
	/// applies to the study context.
	/// </summary>
	class TemplateSaveDialogStep3 : AdvancedTemplateSaveBaseControl
	{
		private weight_function_table m_weight_functions;

		public TemplateSaveDialogStep3(weight_function_table weight_functions)
		{
			m_weight_functions = weight_functions;
			m_tags_editor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		}

		/// <summary>
		/// Shows the given (advanced) condition list of the template being saved; the grid edits
		/// that list in place.
		/// </summary>
		public void Update(ITemplate template, TemplateMatchingContext context,
			TemplateConditionList conditions, bool new_template)
		{
			m_tags_editor.Items.Clear();
			weight_function wf = null;
			if (m_weight_functions != null)
			{
				wf = m_weight_functions.get_weight_function(context != null ? context : tags_helper.dummy_context);
			}
			if (wf != null)
			{
				foreach (KeyValuePair<string, tag_matching_properties> tag in wf)
				{
					m_tags_editor.Items.Add(tag.Key);
				}
			}
			SetTemplateConditionList(conditions);
		}
	}
}
