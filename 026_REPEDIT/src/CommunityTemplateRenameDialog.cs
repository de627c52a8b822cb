using System;
using System.Windows.Forms;
using REPINFRA;

namespace REPEDIT
{
	/// <summary>
	/// Asks for another name when a community template pasted into the user's container clashes
	/// with a name already there.
	/// </summary>
	class CommunityTemplateRenameDialog : TemplateRenameDialog
	{
		public CommunityTemplateRenameDialog()
			: base(false)
		{
			this.Name = "CommunityTemplateRenameDialog";
		}

		public DialogResult ShowDialog(string templateName, ITemplateContainer targetContainer)
		{
			return ShowDialog(templateName, targetContainer, null);
		}
	}
}
