namespace REPEDIT
{
	/// <summary>
	/// Confirmation of the template save wizard when a template with the same conditions exists;
	/// the wizard fills labelText2 with its name. OK saves anyway, Cancel goes back to the wizard.
	/// </summary>
	class TemplateSaveWithSameConditionsDialog : TemplateSaveNoMatchDialog
	{
		public TemplateSaveWithSameConditionsDialog()
			: base("IDS_REP_SAME_CONDITIONS_TEXT1")
		{
			this.Name = "TemplateSaveWithSameConditionsDialog";
		}
	}
}
