/*
 * Runs a modal wizard that names a report template or auto-text, edits its matching conditions and
 * attributes, and vets the result before the caller saves it. One of two ShowDialog overloads
 * prepares the form. A new template is worked on directly, with its conditions copied into a basic
 * list. An edit works on a clone and copies fields back to the original only when Finish succeeds.
 * Three step pages share one panel, and m_curr_step and m_prev_step record which page is shown and
 * which condition list (basic or advanced) is active. Finish checks the phonetic transcription and
 * default-type changes, then for new templates checks name clashes, identical conditions and
 * whether the matcher would pick the template, and finally hides the form with OK so the same
 * instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using LNGM;
using Talredex;
using UILib;
using WLLib;
using MINFRA;
using UPLib;
using TemplateMatching;

namespace REPEDIT
{
	internal class TemplateSaveWizardForm : ReportingBaseDialog
	{
		#region Constructor

		// ********************************************************************
		// Constructor..
		// ********************************************************************
		public TemplateSaveWizardForm(
			weight_function_table weight_functions,
			SynonymTableContainer synonym_tables,
			REPINFRA.ITemplateContainer auto_text_container,
			bool AllowSaveSystemDefault, bool AllowSaveSystemAddendum, bool AllowSaveSystemHF,
			int AllowedTemplateScope, bool bSupportsMatching, bool bSpeechRecognitionSession)
		{
			// Controls must exist before the labels, step pages and handlers below touch them. The
			// three step pages are created once here, parented to the same panel and hidden, and
			// each ShowDialog call then shows one of them.
			this.InitializeComponent();

			m_bSupportsMatching = bSupportsMatching;
			this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
			this.btnFinish.Text = LanguageSupport.Instance.GetGeneralString("IDS_FINISH");
			this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_TEMPLATE_TITLE");
			this.btnNext.Text = LanguageSupport.Instance.GetGeneralString("IDS_NEXT");
            this.btnBack.Text = LanguageSupport.Instance.GetGeneralString("IDS_BACK");

			m_weight_functions = weight_functions;
			m_synonym_tables = synonym_tables;
			// Called on the shared synonym tables before the step pages that receive the same
			// tables are built; m_synonym_tables also goes to the matcher in check_before_saving.
			tags_helper.create_static_synonym_tables(m_synonym_tables);

			// Step 1 (basic conditions) and step 3 (advanced conditions) share the weight
			// functions; step 2 gets the save permissions and the allowed scope, which this form
			// does not read itself.
			m_step1 = new TemplateSaveDialogStep1(m_weight_functions, m_synonym_tables);
			m_step2 = new TemplateSaveDialogStep2(m_synonym_tables, auto_text_container,
				AllowSaveSystemDefault, AllowSaveSystemAddendum, AllowSaveSystemHF,
												AllowedTemplateScope, bSupportsMatching);
			m_step3 = new TemplateSaveDialogStep3(m_weight_functions);

			m_step1.Parent = this.panelUserControl;
			m_step2.Parent = this.panelUserControl;
			m_step3.Parent = this.panelUserControl;

			m_step1.Dock = DockStyle.Fill;
			m_step2.Dock = DockStyle.Fill;
			m_step3.Dock = DockStyle.Fill;

			m_step1.Hide();
			m_step2.Hide();
			m_step3.Hide();

			// Both condition pages can ask for the modality and body part to be rebuilt from the
			// active conditions; the handler does so only for new templates.
			this.m_step1.SetGroupingCriteriaEvent += new System.EventHandler(this.SetGroupingCriteriaEventHandler);
			this.m_step3.SetGroupingCriteriaEvent += new System.EventHandler(this.SetGroupingCriteriaEventHandler);

			// The matching pipe is built once here and reused by every trial match in
			// check_before_saving.
			template_chooser_pipe_builder chooser_builder = new template_chooser_pipe_builder();
			this.choosing_pipe = chooser_builder.BuildPipe();

			// Step 1 can rename the template; the handler copies the new name into the name box
			// and updates the Finish button.
			this.m_step1.TemplateNameChanged +=
					new TemplateNameChangedHandler(this.TemplateNameChangedHandler);

            // Speech recognition features
            m_bSpeechRecognitionSession = bSpeechRecognitionSession;
            // The Spoken Like click handler is attached only in a speech recognition session, so
            // it never runs otherwise; the same flag also drives phonetic name generation and the
            // illegal-character check.
            if (m_bSpeechRecognitionSession)
            {
                btnSpokenLike.Enabled = true;
                btnSpokenLike.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SHOW_SPOKEN_LIKE_DIALOG");
                this.btnSpokenLike.Click += new System.EventHandler(this.btnSpokenLike_Click);
            }
            else
                btnSpokenLike.Enabled = false;

            // Next and Back share one handler. Each page enables only one of the two buttons, so
            // the current step alone fixes the direction.
            btnNext.Click += new System.EventHandler(this.btnNextBack_Click);
            btnBack.Click += new System.EventHandler(this.btnNextBack_Click);
		}

        /// <summary>
        /// Opens the phonetic editor on the current name, phonetic name and container; only an OK
        /// result overwrites m_template.phoneticName, and the using block disposes the dialog in
        /// either case.
        /// </summary>
        private void btnSpokenLike_Click(object sender, EventArgs e)
        {
            using (TemplateSavePhoneticDialog dlg = 
                new TemplateSavePhoneticDialog(m_template.name, 
                m_template.phoneticName, m_template_container))
            {
                if(dlg.ShowDialog() == DialogResult.OK)
                {
                    m_template.phoneticName = dlg.PhoneticName;
                }
            }
        }
         
        protected override void Dialog_Load(object sender, EventArgs e)
        {
            base.Dialog_Load(sender,e);
            // Replaces the fixed colour set in InitializeComponent, so the read-only title box
            // blends with the form.
            this.textBoxTitle.BackColor = this.BackColor;
        }

		/// <summary>
		/// Setting the box text can raise textBoxTemplateName_TextChanged; whether that handler
		/// copies the text back into m_template depends on step 1's IsLockUpdate and on
		/// lock_update.
		/// </summary>
		private void TemplateNameChangedHandler(object sender, NameChangedEventArgs e)
		{
			this.textBoxTemplateName.Text = e.NewName;
			this.set_finish_button();
		}

		/// <summary>
		/// Reads m_template.name, not the box text: a null or empty name disables Finish, and any
		/// other name enables it.
		/// </summary>
		private void set_finish_button()
		{
            if (m_template.name == null || m_template.name == String.Empty)
			{
				this.btnFinish.Enabled = false;
			}
			else
			{
				this.btnFinish.Enabled = true;
			}
		}

		/// <summary>
		/// For an edited template, page events never recompute modality and body part; only a new
		/// template follows its condition changes through this handler.
		/// </summary>
		private void SetGroupingCriteriaEventHandler(object sender, System.EventArgs e)
		{
			if (this.m_new_template)
			{
				this.set_grouping_criteria();
			}
		}
		#endregion Constructor

		#region ShowDialog for new template

		// ********************************************************************
		// ShowDialog...
		// This overload is called when showing the dialog for a new template.
		// ********************************************************************
		public new DialogResult ShowDialog(REPINFRA.ITemplate template,
			TemplateMatchingContext context, REPINFRA.ITemplateContainer template_container)
		{
			// Prepares the form for a new template and shows it modally. The caller's template
			// object is edited in place, with no clone, but its conditions are copied, so the
			// pages do not change the template's own list before Finish.
			this.set_title(template);

			// Finish starts enabled and is disabled below only if the suggested or given name is
			// empty.
			this.btnFinish.Enabled = true;

			// Called on every showing, because the step 2 page instance is reused across showings.
			m_step2.NewSession();

			// A new template always starts on the basic page, with the basic page also recorded as
			// the previous step.
			this.m_prev_step = this.m_curr_step = enActiveStep.Step1;		
			this.m_new_template = true;
			this.m_template = template;
            // A new template's starting type is the enum default, and
            // validate_default_template_changes compares the chosen type against it.
            m_templateInitType = default(REPINFRA.TemplateType);

			// The basic list is a copy of the template's conditions, or an empty list when it has
			// none; filter_description may then drop the description tag from that copy.
			this.m_conditions_basic = this.clone_or_create_conditions(this.m_template.Conditions);
			this.filter_description();

			// No advanced list exists until the user presses Advanced, which copies the basic
			// list.
			this.m_conditions_advanced = null;
			this.m_template_container = template_container;
			// Step 1 and the matcher work on this clone rather than on the caller's context
			// object.
			this.m_context = (TemplateMatchingContext)context.Clone();

			// Setting the modality and bodypart should always be before generating the template matching criteria.
			this.set_grouping_criteria();
			// A name suggested from the copied basic list replaces any name the caller set, but
			// only for non-auto-text templates that have conditions.
			if ((this.m_template.Conditions != null) && (false == template_type_helper.is_autotext_template(template)))
			{
				template.name = this.m_conditions_basic.suggest_name(tags_helper.SuggestNameTagsFilter);
			}

			if ((template.name == null) || (template.name == String.Empty))
			{
				this.btnFinish.Enabled = false;
			}

			// Unlike the edit overload, lock_update is not set here, so TextChanged may copy the
			// text back into m_template.name.
			this.textBoxTemplateName.Text = this.m_template.name;
            set_phonetic_name();
			this.textBoxTemplateName.Enabled = true;

			// SupportsMatching is false for auto-text and when the form was built without
			// matching. In that case only the attributes page is shown, and with Next, Back and
			// Advanced hidden there is no way to leave it except Finish or Cancel.
			if (true == this.SupportsMatching)
			{
				this.btnAdvanced.Visible = true;
				this.btnNext.Visible = true;
                this.btnBack.Visible = true;

				// Step 1 gets the template, the cloned context and the basic list that
				// get_active_conditions later returns.
				this.m_step1.NewTemplate(template, this.m_context, this.m_conditions_basic);
				this.show_step1();
			}
			else
			{
				this.btnAdvanced.Visible = false;
				this.btnNext.Visible = false;
                this.btnBack.Visible = false;

				// Previous step Step1 makes get_active_conditions return the basic list, although
				// Finish stores null conditions in this mode.
				this.m_prev_step = enActiveStep.Step1;
				this.m_curr_step = enActiveStep.Step2;
				this.show_step2();
			}

			// The base ShowDialog blocks until a handler sets DialogResult: OK from Finish, or
			// Cancel from the Cancel button or a title-bar close.
			return this.ShowDialog();
		}

		// ********************************************************************
		// filter_description..
		// Removes the tag of type <DESCRIPTION> from the basic set of conditions
		// if a mix of static and non static tags has been supplied.
		// ********************************************************************
		private void filter_description()
		{
			// Example: for tags [description, static A, non-static B] the loop records index 0 and
			// sets the flag, so index 0 is removed; for [description, static A] the list is
			// unchanged. If several description tags occur, only the last one's index is kept and
			// removed.
			int description_index = -1;
			bool contains_non_static_tag = false;

			for (int index = 0; index < this.m_conditions_basic.Count; index++)
			{
				TemplateCondition condition = this.m_conditions_basic[index];

				if (tags_helper.is_description_tag(condition.tag))
				{
					description_index = index;
				}
				else if (false == tags_helper.is_static_tag(condition.tag))
				{
					contains_non_static_tag = true;
				}
			}

			if (true == contains_non_static_tag)
			{
				if (description_index != -1)
				{
					this.m_conditions_basic.RemoveAt(description_index);
				}
			}
		}

		// ********************************************************************
		// set_grouping_criteria..
		// ********************************************************************
		private void set_grouping_criteria()
		{
			// Both fields are reset to the localized "any" text first, so a missing tag or a tag
			// with no values leaves "any" rather than a value from an earlier call.
			this.m_template.Modality = LanguageSupport.Instance.GetGeneralString("IDS_ANY");
			this.m_template.BodyPart = LanguageSupport.Instance.GetGeneralString("IDS_ANY");

			// Reads whichever list is active for the current step, so m_curr_step and the lists
			// must be set before the call; auto-text templates and a null list keep "any".
			TemplateConditionList conditions = this.get_active_conditions();
			if ((conditions != null) && (false == template_type_helper.is_autotext_template(this.m_template)))
			{
				bool bsetModality = false;
				bool bsetBodyPart = false;

				foreach (TemplateCondition condition in conditions)
				{
					if (condition.tag == "MODALITIES_IN_STUDY")
					{
						if (condition.values.Count > 0)
						{
							// Modality takes the helper's first-token result, while body part
							// takes the edit value built with a space separator.
							this.m_template.Modality = template_condition_name_helper.get_first_token(condition.values);
							bsetModality = true;
						}
					}
					else if (condition.tag == "EVVINEX_STUDY_BODY_PART")
					{
						if (condition.values.Count > 0)
						{
							this.m_template.BodyPart = template_condition_name_helper.get_edit_value(condition.values, " ");
							bsetBodyPart = true;
						}
					}

					// The loop stops once both fields are set; until then, a later condition with
					// the same tag and values overwrites the earlier one.
					if (true == bsetBodyPart)
					{
						if (true == bsetModality)
						{
							break;
						}
					}
				}
			}
		}

		// ********************************************************************
		// show_step1..
		// ********************************************************************
		private void show_step1()
		{
			// Step 1 offers Next only; Advanced switches to the advanced page, and show_step3
			// relabels that same button as Reset.
			this.btnNext.Enabled = true;
			this.btnBack.Enabled = false;
			this.textBoxTitle.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD_TEXT");
			this.btnAdvanced.Text = LanguageSupport.Instance.GetGeneralString("IDS_ADVANCED");
			this.btnAdvanced.Visible = true;

			this.m_step2.Hide();
			this.m_step3.Hide();
			this.m_step1.Show();
		}

		// ********************************************************************
		// show_step2..
		// ********************************************************************
		private void show_step2()
		{
			// Step 2 offers Back only, so Finish or Cancel ends the wizard from here. Update
			// pushes the current template into the page each time the page is shown.
			this.btnNext.Enabled = false;
			this.btnBack.Enabled = true;
			this.textBoxTitle.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD_ATTRIBUTES");
			this.m_step2.Update(this.m_template);
			this.btnAdvanced.Visible = false;

			this.m_step1.Hide();
			this.m_step3.Hide();
			this.m_step2.Show();
		}

		// ********************************************************************
		// show_step3..
		// ********************************************************************
		private void show_step3()
		{
			// The advanced page enables Next only, and its relabelled Advanced button leads back
			// to step 1 through btnAdvanced_Click.
			this.btnNext.Enabled = true;
            this.btnBack.Enabled = false;
			this.textBoxTitle.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD_TEXT");
			// The page gets the advanced list, which may be null, and whether the template is new.
			this.m_step3.Update(this.m_template, this.m_context, this.m_conditions_advanced, this.m_new_template);
			this.btnAdvanced.Text = LanguageSupport.Instance.GetGeneralString("IDS_RESET");
			this.btnAdvanced.Visible = true;

			this.m_step1.Hide();
			this.m_step2.Hide();
			this.m_step3.Show();
		}

		// ********************************************************************
		// set_title..
		// ********************************************************************
		private void set_title(REPINFRA.ITemplate template)
		{
			// The window title and the name label switch between auto-text and template wording
			// based on the template's kind.
			if (template_type_helper.is_autotext_template(template))
			{
				this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_AUTOTEXT_TITLE");
				this.labelTemplateName.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD_AUTOTEXT_NAME");
			}
			else
			{
				this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_TEMPLATE_TITLE");
				this.labelTemplateName.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD_NAME");
			}
		}
		#endregion ShowDialog for new template

		#region ShowDialog for editing template

		// ********************************************************************
		// ShowDialog..
		// This ShowDialog overload is for editing a template.
		// ********************************************************************
		public new DialogResult ShowDialog(REPINFRA.ITemplate template,
			REPINFRA.ITemplateContainer template_container)
		{
			// Edits work on a clone, so nothing reaches the caller's template unless Finish
			// succeeds and update_original_template copies fields back.
			this.set_title(template);

			this.btnFinish.Enabled = true;

			m_step2.NewSession();

			this.m_new_template = false;
			this.m_original_template = template;
			this.m_template = (REPINFRA.ITemplate)template.Clone();
            // The starting type is kept so validate_default_template_changes can tell whether the
            // user changed the default status.
            m_templateInitType = template.type;
			this.m_template_container = template_container;
			// The context is rebuilt from the template's stored conditions rather than taken from
			// the caller.
			this.m_context = context_factory.create_context_from_conditions(
				this.m_template.Conditions as TemplateConditionList);

			// don't fire the TemplateNameChanged event when updating text!
			this.lock_update = true;
			// The finally block clears lock_update even if setting the text throws, so later name
			// changes are not ignored.
			try
			{
				this.textBoxTemplateName.Text = this.m_template.name;
			}
			finally
			{
				this.lock_update = false;
			}

            // An existing phonetic name is kept; a new one is generated from the name only when it
            // is empty.
            if (String.IsNullOrEmpty(this.m_template.phoneticName)) 
                set_phonetic_name();

			// The name box is disabled while editing, so the user cannot rename an existing
			// template.
			this.textBoxTemplateName.Enabled = false;

			if (true == this.SupportsMatching)
			{
				this.btnAdvanced.Visible = true;
				this.btnNext.Visible = true;
                this.btnBack.Visible = true;

				// A template whose stored conditions the weight functions could not have produced
				// opens on the advanced page with those conditions; any other template opens on
				// the basic page.
				if (true == this.contains_advanced_conditions(template))
				{
					// With both steps set to Advanced, get_active_conditions returns the advanced
					// list, and the basic list stays null until Advanced is pressed again.
					this.m_prev_step = this.m_curr_step = enActiveStep.Advanced;
					this.m_conditions_advanced = this.clone_or_create_conditions(this.m_template.Conditions);
					this.m_conditions_basic = null;
					this.show_step3();
				}
				else
				{
					this.m_prev_step = this.m_curr_step = enActiveStep.Step1;
					this.m_conditions_basic = this.clone_or_create_conditions(this.m_template.Conditions);
					this.m_conditions_advanced = null;
					this.m_step1.EditTemplate(this.m_template, this.m_conditions_basic, this.m_context);
					this.show_step1();
				}
			}
			else
			{
				this.btnAdvanced.Visible = false;
				this.btnNext.Visible = false;
                this.btnBack.Visible = false;

				this.m_prev_step = enActiveStep.Step1;
				this.m_curr_step = enActiveStep.Step2;
				this.show_step2();
			}

			return this.ShowDialog();
		}

		// ********************************************************************
		// clone_or_create_conditions..
		// ********************************************************************
		private TemplateConditionList clone_or_create_conditions(REPINFRA.ITemplateConditionList conditions)
		{
			// A null list yields an empty list, so callers can always count and iterate the
			// result; the as cast yields null if Clone returns another type.
			if (conditions != null)
			{
				return conditions.Clone() as TemplateConditionList;
			}
			else
			{
				return new TemplateConditionList();
			}
		}

		// ********************************************************************
		// contains_advanced_conditions..
		// Tests each condition of a template to see if it matches the corresponding
		// weighting function.  If all match, it returns false.  Otherwise, true.
		// ********************************************************************
		private bool contains_advanced_conditions(REPINFRA.ITemplate template)
		{
			// No conditions, or no weight function for the context built from them, counts as
			// basic.
			if (template.Conditions != null)
			{
				TemplateMatchingContext context = context_factory.create_context_from_conditions(template.Conditions as TemplateConditionList);
				weight_function weight_function = this.m_weight_functions.get_weight_function(context);
				if (weight_function != null)
				{
					foreach (REPINFRA.ITemplateCondition condition in template.Conditions)
					{
						tag_matching_properties properties;
						if (true == weight_function.TryGetValue(condition.tag, out properties))
						{
							// A tag the weight function does not generate, apart from
							// EVVINEX_SITE_ID, can only have come from the advanced page.
							if ((condition.tag != "EVVINEX_SITE_ID") && (false == properties.generate))
							{
								return true;
							}

							// A condition type that differs from the one the weight function
							// generates also marks the template as advanced.
							if (condition.condition_type != properties.condition_type)
							{
								return true;
							}

							// The operator opposite to the generated one marks the template as
							// advanced. Example: with generate_operator "|", a value "CT&MR"
							// returns true, while "CT|MR" passes.
							char logical_or;
							if (properties.generate_operator == "|")
							{
								logical_or = '&';
							}
							else
							{
								logical_or = '|';
							}

							foreach (string value in condition.values)
							{
								if (value.IndexOf(logical_or) != -1)
								{
									return true;
								}
							}
						}
						else
						{
							// A tag the weight function has no entry for can only have been added
							// on the advanced page.
							return true;
						}
					}
				}
			}

			return false;
		}
		#endregion ShowDialog for editing template

		#region Button Handlers

		// ********************************************************************
		// update_original_template..
		// ********************************************************************
		private void update_original_template()
		{
			// Copies the edited clone's fields back onto the caller's object. Name and GUID are
			// not copied, and Conditions is assigned by reference, so both objects then hold the
			// same list.
			this.m_original_template.BodyPart = this.m_template.BodyPart;
			this.m_original_template.Conditions = this.m_template.Conditions;
			this.m_original_template.isFavorite = this.m_template.isFavorite;
			this.m_original_template.Modality = this.m_template.Modality;
			this.m_original_template.priority = this.m_template.priority;
			this.m_original_template.scope = this.m_template.scope;
			this.m_original_template.type = this.m_template.type;
            this.m_original_template.phoneticName = this.m_template.phoneticName;

			// Only document templates carry header and footer auto-text names, and only auto-text
			// templates carry Tag; the cast target is chosen from the clone's kind.
			if (template_type_helper.is_document_template(this.m_template))
			{
				((REPINFRA.IDocumentTemplate)this.m_original_template).footerAutoTextName = ((REPINFRA.IDocumentTemplate)this.m_template).footerAutoTextName;
				((REPINFRA.IDocumentTemplate)this.m_original_template).headerAutoTextName = ((REPINFRA.IDocumentTemplate)this.m_template).headerAutoTextName;
			}
			else if (template_type_helper.is_autotext_template(this.m_template))
			{
				((REPINFRA.IAutoTextTemplate)this.m_original_template).Tag = ((REPINFRA.IAutoTextTemplate)this.m_template).Tag;
			}
		}

		// ********************************************************************
		// get_active_conditions..
		// ********************************************************************
		private TemplateConditionList get_active_conditions()
		{
			// On step 2 the list depends on which page led there: basic after step 1, advanced
			// after the advanced page. Example: Advanced then Next sets the previous step to
			// Advanced, so Finish on step 2 stores m_conditions_advanced.
			switch (this.m_curr_step)
			{
				case enActiveStep.Step1:
				{
					return this.m_conditions_basic;
				}
				case enActiveStep.Advanced:
				{
					return this.m_conditions_advanced;
				}
				case enActiveStep.Step2:
				{
					if (this.m_prev_step == enActiveStep.Step1)
					{
						return this.m_conditions_basic;
					}
					else
					{
						return this.m_conditions_advanced;
					}
				}
				default:
				{
					return null;
				}
			}
		}

		// ********************************************************************
		// illegal characters
		// ********************************************************************
		static readonly char[] ILLEGAL_CHARS = new Char[]{'%', '&'};
		/// <summary>
		/// Every character in ILLEGAL_CHARS needs an entry here, or the lookup in
		/// check_name_contains_illegal_characters throws KeyNotFoundException.
		/// </summary>
		static readonly Dictionary<char, string> ILLEGAL_CHARS_MAP = new Dictionary<Char, String>();
		/// <summary>
		/// Fills the map once, before the class is first used.
		/// </summary>
		static TemplateSaveWizardForm()
		{
			ILLEGAL_CHARS_MAP['%'] = "%";
			ILLEGAL_CHARS_MAP['&'] = "&&";
		}

		// ********************************************************************
		// check_name_contains_illegal_characters..
		// ********************************************************************
		private bool check_name_contains_illegal_characters(String template_name)
		{
			// Only the first illegal character found is reported. Example: for "A&B%", IndexOfAny
			// returns 1, so the message shows the map entry for '&'.
			int index = template_name.IndexOfAny(ILLEGAL_CHARS);
			if (index != -1)
			{
				int reply = 0;
				string title = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD");
				string illegal_char = ILLEGAL_CHARS_MAP[template_name[index]];
				string msg = String.Format(
					LanguageSupport.Instance.GetMsgString("IDS_REP_TEMPLATE_ILLEGAL_CHARS"), illegal_char);

				// The message box only informs; the reply is ignored, and true means the name is
				// rejected.
				WND_BaseForm.m_pUI.MessageBoxWithParent(
					title, 0, msg, 0, SEVERITY_LEVEL_TYPE.SEVERITY_FATAL, this.Handle.ToInt32(), out reply);

				return true;
			}

			// this is OK
			return false;
		}
		
		// ********************************************************************
		// check_before_saving..
		// ********************************************************************
		private bool check_before_saving(REPINFRA.ITemplateContainer templates,
			REPINFRA.ITemplate template, TemplateMatchingContext context,
			TemplateConditionList conditions)
		{
            /// In a speech recognition session, ensure that the user
            /// is not putting in template names with illegal characters
            if (m_bSpeechRecognitionSession &&
                check_name_contains_illegal_characters(template.name))
                return false;
            
			/// 
			/// 1. check if there is another template with the same name
			/// 
			bool is_autotext;
			// Auto-text and templates differ in the wording of the same-name prompt, and auto-text
			// also skips the factory-name and matching checks.
			TemplateSaveWithSameNameDialog.TemplateSaveWithSameNameType sametemplatenametype;
			
			if (template_type_helper.is_autotext_template(template))
			{
				is_autotext = true;
				sametemplatenametype = TemplateSaveWithSameNameDialog.TemplateSaveWithSameNameType.AutoText;
			}
			else
			{
				is_autotext = false;
				sametemplatenametype = TemplateSaveWithSameNameDialog.TemplateSaveWithSameNameType.Template;
			}

			// Finds a template with the same name in the container; a match triggers the overwrite
			// prompt.
			REPINFRA.ITemplate same_named_template = (REPINFRA.ITemplate)templates.Find(template.name);
			Boolean bSameNameOverwrite = false;

			if (same_named_template != null)
			{
				// Any result other than Cancel is taken as consent to replace the same-named
				// template.
				DialogResult dialogresultsamename = this.m_dlg_same_name.ShowDialog(sametemplatenametype);
				if (dialogresultsamename == DialogResult.Cancel)
				{
					return false;
				}
				else // OK => We are going to replace the existing template
					bSameNameOverwrite = true;

			}

			// Document templates may not take the factory default name, compared after ToLower on
			// both sides. This runs after the overwrite prompt, so a user can agree to overwrite
			// and still be refused here.
			if (false == is_autotext && template.name.ToLower() == ((REPINFRA.IDocumentTemplateContainer)templates).FactoryDefaultTemplateName.ToLower())
			{
				int reply = 0;
				String title = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD");
				String description = String.Format(
					LanguageSupport.Instance.GetMsgString("IDS_REP_TEMPLATE_DEFAULT_FACTORY_NAME_NOT_ALLOWED"),
					((REPINFRA.IDocumentTemplateContainer)templates).FactoryDefaultTemplateName);

				WND_BaseForm.m_pUI.MessageBoxWithParent(title, 0, description,
					(int)uiMessageBoxButton.UI_MESSAGEBOX_BUTTON_OK, SEVERITY_LEVEL_TYPE.SEVERITY_FATAL, this.Handle.ToInt32(), out reply);
				return false;
			}
			// Without matching, the template only takes the GUID of a same-named template, so its
			// save replaces that one; the container itself is not changed.
			if ((true == is_autotext) || (false == this.SupportsMatching))
			{
				if (same_named_template != null)
				{
					template.GUID = same_named_template.GUID;
				}

				return true;
			}

			/// 
			/// 2. check matching condition
			/// 
			bool bOverWriteExistingTemplateId = false;
			// The identical-conditions check runs only when not already overwriting by name;
			// HasConditions compares the list against every template in the container.
			if (false == bSameNameOverwrite)
			{
				REPINFRA.ITemplate existing_template = HasConditions(templates, conditions);
				if (existing_template != null)
				{
					this.m_dlg_same_conditions.labelText2.Text = string.Format(
						LanguageSupport.Instance.GetGeneralString("IDS_REP_SAME_CONDITIONS_TEXT2"),
						existing_template.name);
					DialogResult dialogResult = this.m_dlg_same_conditions.ShowDialog();
					if (dialogResult == DialogResult.Cancel)
					{
						return false;
					}
					else // the user want to replace this existing template with his new one                   
					{
						bOverWriteExistingTemplateId = true;
						// It takes the existing one's ID at Finish, once the checks have passed; its save then puts it in that one's place
						this.m_replaced_template_guid = existing_template.GUID;
					}
				}
			}

			// When replacing by conditions, the trial match below is skipped and the container is
			// left unchanged.
			if (false == bOverWriteExistingTemplateId)
			{
				if (bSameNameOverwrite) // We remove the same name template because we want to have to same template ID
				{
					templates.Remove(same_named_template);
				}
				/// Let's check if the dictation in progress will be found by the template weights.
				/// We put in the templates the new one
				REPINFRA.TemplateType currtype = template.type;
				// For the trial match the template is inserted with its starting type, not the
				// type chosen on step 2; currtype is restored on both exits.
				template.type = this.m_templateInitType;
                // A same-named replacement is added under the removed template's GUID.
                if (same_named_template != null)
                {
                    templates.Add(template, same_named_template.GUID);
                }
                else
                {
                    templates.Add(template);
                }

				/// it the new template has the same condition values than the active one, we ask
				/// to the user if he wants to save this new template because we will never have
				/// the active user selected when we will dictate
                double conf, csd;
                // Runs the matcher over the container, with the new template now included, using
                // the wizard's context, weight functions, synonym tables and pipe.
                REPINFRA.ITemplateContainer chosen_templates =
                     template_chooser.choose_template(templates, context,
						m_weight_functions, m_synonym_tables, out conf, out csd, this.choosing_pipe);

				// The template passes only if it comes first among the chosen templates, compared
				// by name. If another template ranks first, its name appears in the no-match
				// prompt; a null or empty result shows the unknown-template text.
				if ((chosen_templates == null) || (chosen_templates.Count == 0) || (template.name != ((REPINFRA.ITemplate) chosen_templates[0]).name))
				{
					string chosenTemplateName = LanguageSupport.Instance.GetGeneralString("IDS_REP_UNKNOWN_TEMPLATE");
					if((chosen_templates != null) && (chosen_templates.Count > 0))
					{
						chosenTemplateName = ((REPINFRA.ITemplate) chosen_templates[0]).name;
					}

					this.m_dlg_no_match.labelText2.Text = string.Format(
						LanguageSupport.Instance.GetGeneralString("IDS_REP_NO_MATCH_DLG_TEXT2"), chosenTemplateName);
					DialogResult dialogResult = this.m_dlg_no_match.ShowDialog();
					// On Cancel, the container is restored by adding back the removed same-named
					// template and removing the trial one. On OK, the trial template stays in the
					// container.
					if (dialogResult == DialogResult.Cancel)
					{
						if (bSameNameOverwrite)
						{
							templates.Add(same_named_template);
						}
						/// we need to remove this template for the moment, so we can
						/// continue testing with other tags
						templates.Remove(template);
						template.type = currtype;
						return false;
					}
				}

				template.type = currtype;
			}

			return true;
		}

		// ********************************************************************
		// validate_default_template_changes..
		// Validates whether or not the user wants to change the default template.
		// ********************************************************************
		private bool validate_default_template_changes(REPINFRA.ITemplateContainer templates, REPINFRA.ITemplate template)
		{
			/// if the default status is not changed, then
			/// there is no reason to show any default status
			/// messagebox to the user
			if (this.m_templateInitType == template.type) return true;
			/// else, some validation...

			bool rv = true;
			String description = String.Empty;
			int style = (int)uiMessageBoxButton.UI_MESSAGEBOX_BUTTON_OK_CANCEL;

			REPINFRA.IDocumentTemplateContainer doc_templates = (REPINFRA.IDocumentTemplateContainer)templates;
			// Prompts only when the type differs from the type at ShowDialog. For a user template,
			// only a change to Default prompts, with wording that depends on whether the current
			// default is a user or a system template; a user template leaving Default passes with
			// no message.
			if (template.scope == REPINFRA.TemplateScope.User)
			{
				if (template.type == REPINFRA.TemplateType.Default)
				{
					REPINFRA.TemplateScope template_scope = doc_templates.DefaultTemplate.scope;
					if (template_scope == REPINFRA.TemplateScope.User)
					{
						description = String.Format(
							LanguageSupport.Instance.GetMsgString("IDS_REP_TEMPLATE_REPLACE_USER_DEFAULT_TEMPLATE"),
							template.name, doc_templates.DefaultTemplate.name);
					}
					else
					{
						description = String.Format(
							LanguageSupport.Instance.GetMsgString("IDS_REP_TEMPLATE_USER_DEFAULT_TEMPLATE_ISTEAD_OF_SYSTEM"),
							template.name, doc_templates.DefaultTemplate.name);
					}
				}
			}
			else
			{
				// For a template outside user scope, becoming Default asks OK or Cancel, while any
				// other type change shows an OK-only message and is refused.
				if (template.type == REPINFRA.TemplateType.Default)
				{
					description = String.Format(
						LanguageSupport.Instance.GetMsgString("IDS_REP_TEMPLATE_REPLACE_SYSTEM_DEFAULT_TEMPLATE"),
						template.name, doc_templates.DefaultTemplate.name);
				}
				else
				{
					description = String.Format(
						LanguageSupport.Instance.GetMsgString("IDS_REP_TEMPLATE_SYSTEM_DEFAULT_TEMPLATE_CANNOT_BE_REMOVE"),
						template.name, doc_templates.DefaultTemplate.name);
					style = (int)uiMessageBoxButton.UI_MESSAGEBOX_BUTTON_OK;
				}
			}

			if (String.IsNullOrEmpty(description) == false)
			{
				int reply = 0;
				String title = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD");
				WND_BaseForm.m_pUI.MessageBoxWithParent(title, 0, description, style,
					(SEVERITY_LEVEL_TYPE)SEVERITY_LEVEL_TYPE.SEVERITY_FATAL, this.Handle.ToInt32(), out reply);

				// Rejects when the box offered only OK, or when the user chose Cancel. Example: a
				// system template changed from Default to another type always returns false.
				if ((style == (int)uiMessageBoxButton.UI_MESSAGEBOX_BUTTON_OK)
					|| (reply == (int)uiMessageBoxButton.UI_MESSAGEBOX_BUTTON_CANCEL))
				{
					rv = false;
				}
			}

			return rv;
		}

		// ********************************************************************
		// HasConditions..
		// ********************************************************************
		static private REPINFRA.ITemplate HasConditions(REPINFRA.ITemplateContainer templates, TemplateConditionList conditions)
		{
			// Returns the first template whose condition list IsEqual to the given list; templates
			// without conditions are skipped, and a null container or list yields null.
			if ((templates != null) && (conditions != null))
			{
				foreach (REPINFRA.ITemplate template in templates)
				{
					if ((template != null) &&
							(template.Conditions != null) &&
							((template.Conditions as TemplateConditionList).IsEqual(conditions)))
					{
						return template;
					}
				}
			}

			return null;
		}
		#endregion Utility

		#region Event Handlers

		// ********************************************************************
		// OnFormClosing..
		// ********************************************************************
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Closing from the title bar is turned into Cancel, and the form is only hidden, not
			// closed. The same instance, with its pages and prompts, can then be shown again.
			// Setting DialogResult ends the modal ShowDialog call (Mono closes it as UserClosing too,
			// so only a close without a result is a title-bar close).
			if (e.CloseReason == CloseReason.UserClosing && this.DialogResult == DialogResult.None)
			{
				this.btnCancel_Click(this, e);
				e.Cancel = true;
			}
		}

		// ********************************************************************
		// btnCancel_Click..
		// ********************************************************************
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult ends the modal ShowDialog with Cancel; the form is only hidden,
			// so the next ShowDialog call can reuse it.
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}

		// ********************************************************************
		// btnNextBack_Click..
		// ********************************************************************
        private void btnNextBack_Click(object sender, System.EventArgs e)
        {
            // From step 2, Back returns to whichever page led there. m_prev_step is left as it is,
            // so a later Next from that page records it again.
            switch (m_curr_step)
            {
                case enActiveStep.Step1:
                    this.m_prev_step = enActiveStep.Step1;
                    this.m_curr_step = enActiveStep.Step2;
                    this.show_step2();
                    break;
                case enActiveStep.Step2:

                    if (this.m_prev_step == enActiveStep.Step1)
                    {
                        this.m_curr_step = enActiveStep.Step1;
                        this.show_step1();
                    }
                    else
                    {
                        this.m_curr_step = enActiveStep.Advanced;
                        this.show_step3();
                    }
                    break;

                case enActiveStep.Advanced:
                    this.m_prev_step = enActiveStep.Advanced;
                    this.m_curr_step = enActiveStep.Step2;
                    this.show_step2();
                    break;
                default:
                    break;
            }
        }

		// ********************************************************************
		// m_step1_AdvancedClicked..
		// ********************************************************************
		private void m_step1_AdvancedClicked(object sender, System.EventArgs e)
		{

		}

		// ********************************************************************
		// m_step3_ResetClicked..
		// ********************************************************************
		private void m_step3_ResetClicked(object sender, System.EventArgs e)
		{

		}

		// ********************************************************************
		// btnFinish_Click..
		// ********************************************************************
		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			bool bShowTemplateSaveWizardForm = true;
			// Cleared on every attempt; check_before_saving sets it only when the user agrees to
			// replace a template with identical conditions.
			this.m_replaced_template_guid = null;

            // The transcription check runs first and is given the form's window handle; each later
            // check runs only if every earlier one passed.
            bShowTemplateSaveWizardForm = TemplateSavePhoneticDialog.CheckTranscription(
                m_template.phoneticName, this.Handle.ToInt32());

			if (bShowTemplateSaveWizardForm)
				bShowTemplateSaveWizardForm = this.validate_default_template_changes(
				this.m_template_container, this.m_template);

			// The default-type check runs before the name, condition and matching checks, which
			// only new templates go through, so a refused default change leaves the container as
			// it was.
			if (this.m_new_template)
			{
				if (bShowTemplateSaveWizardForm)
					bShowTemplateSaveWizardForm = this.check_before_saving(this.m_template_container,
						this.m_template, this.m_context, this.get_active_conditions());
			}	

			if (bShowTemplateSaveWizardForm)
			{
				// Conditions are attached only now, from the list of the page that led to Finish;
				// without matching, the template is saved with no conditions.
				if (true == this.SupportsMatching)
				{
					this.m_template.Conditions = this.get_active_conditions();
				}
				else
				{
					this.m_template.Conditions = null;
				}

				if (this.m_replaced_template_guid != null)
				{
					// The new template takes over the replaced template's ID, so saving it puts it
					// in that template's place.
					this.m_template.GUID = this.m_replaced_template_guid;
				}

				// An edited template's changes reach the caller's object only here, while a new
				// template is the caller's own object and was changed in place.
				if (false == this.m_new_template)
				{
					this.update_original_template();
				}

				// The caller's ShowDialog then returns OK, and the form is hidden for reuse.
				this.DialogResult = DialogResult.OK;

				this.Hide();
			}
		}

		// ********************************************************************
		// btnAdvanced_Click..
		// ********************************************************************
		private void btnAdvanced_Click(object sender, System.EventArgs e)
		{
			// Going to advanced rebuilds the advanced list as a fresh copy of the basic list,
			// replacing any earlier advanced edits.
			if (this.m_curr_step == enActiveStep.Step1)
			{
				this.m_curr_step = enActiveStep.Advanced;
				this.m_conditions_advanced = this.m_conditions_basic.Clone() as TemplateConditionList;
				this.show_step3();
			}
			else if (this.m_curr_step == enActiveStep.Advanced)
			{
				// m_curr_step is set to Step1 before set_grouping_criteria, so modality and body
				// part are taken from the basic list. This happens for edited templates too, and
				// an empty basic list is created when editing began on the advanced page.
				this.m_curr_step = enActiveStep.Step1;
				if (this.m_conditions_basic == null)
				{
					this.m_conditions_basic = new TemplateConditionList();
				}

				this.set_grouping_criteria();
				this.m_step1.EditTemplate(this.m_template, this.m_conditions_basic, this.m_context);
				this.show_step1();
			}
		}
		#endregion End of Event Handlers

		private void textBoxTemplateName_TextChanged(object sender, EventArgs e)
		{
			// Runs for typing and for programmatic text changes. The text reaches m_template.name
			// only while neither step 1 nor this form holds its update lock, and step 1 is then
			// marked as renamed by the user.
			if (false == this.m_step1.IsLockUpdate)
			{
				if (false == this.lock_update)
				{
					this.m_step1.IsNameChangedByUser = true;
					this.m_template.name = this.textBoxTemplateName.Text;
					this.set_finish_button();
                    set_phonetic_name();
				}
			}	
		}

        void set_phonetic_name()
        {
            // Only in a speech session; an empty transcription leaves the existing phonetic name
            // unchanged.
            if (m_bSpeechRecognitionSession)
            {
                string transcript = REPINFRA.AudioFactory.Instance.Transcriber.ConvertForTranscription(
                    this.m_template.name);
                if (false == String.IsNullOrEmpty(transcript))
                    this.m_template.phoneticName = transcript;
            }
        }

		private bool SupportsMatching
		{
			get
			{
				// Evaluated on every read, so it follows the template of the current showing.
				return m_bSupportsMatching && (template_type_helper.is_autotext_template(m_template) == false);
			}
		}

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			// components is null unless the designer adds parts that need disposal; child
			// controls, including the step pages parented to the panel, are disposed by the base
			// class.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the bottom group holds the name box and buttons, the top group holds
		/// the read-only title box, and the panel fills the rest to host the step pages. Only
		/// Finish, Advanced, Cancel and the name box are wired here; the constructor wires Next,
		/// Back and Spoken Like, and replaces the fixed button and title texts with localized ones.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnFinish = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnSpokenLike = new System.Windows.Forms.Button();
			this.textBoxTemplateName = new System.Windows.Forms.TextBox();
			this.labelTemplateName = new System.Windows.Forms.Label();
			this.btnAdvanced = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxTitle = new System.Windows.Forms.TextBox();
			this.panelUserControl = new System.Windows.Forms.Panel();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnFinish
			// 
			this.btnFinish.Location = new System.Drawing.Point(544, 64);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(75, 29);
			this.btnFinish.TabIndex = 1;
			this.btnFinish.Text = "Finish";
			this.btnFinish.UseVisualStyleBackColor = true;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnBack);
			this.groupBox2.Controls.Add(this.btnSpokenLike);
			this.groupBox2.Controls.Add(this.textBoxTemplateName);
			this.groupBox2.Controls.Add(this.labelTemplateName);
			this.groupBox2.Controls.Add(this.btnAdvanced);
			this.groupBox2.Controls.Add(this.btnNext);
			this.groupBox2.Controls.Add(this.btnFinish);
			this.groupBox2.Controls.Add(this.btnCancel);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox2.Location = new System.Drawing.Point(0, 309);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(632, 101);
			this.groupBox2.TabIndex = 24;
			this.groupBox2.TabStop = false;
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(260, 64);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 29);
			this.btnBack.TabIndex = 30;
			this.btnBack.Text = "< Back";
			this.btnBack.UseVisualStyleBackColor = true;
			// 
			// btnSpokenLike
			// 
			this.btnSpokenLike.Location = new System.Drawing.Point(476, 17);
			this.btnSpokenLike.Name = "btnSpokenLike";
			this.btnSpokenLike.Size = new System.Drawing.Size(143, 27);
			this.btnSpokenLike.TabIndex = 29;
			this.btnSpokenLike.Text = "Spoken Like...";
			this.btnSpokenLike.UseVisualStyleBackColor = true;
			// 
			// textBoxTemplateName
			// 
			this.textBoxTemplateName.Location = new System.Drawing.Point(138, 19);
			this.textBoxTemplateName.Name = "textBoxTemplateName";
			this.textBoxTemplateName.Size = new System.Drawing.Size(332, 23);
			this.textBoxTemplateName.TabIndex = 28;
			this.textBoxTemplateName.TextChanged += new System.EventHandler(this.textBoxTemplateName_TextChanged);
			// 
			// labelTemplateName
			// 
			this.labelTemplateName.AutoSize = true;
			this.labelTemplateName.Location = new System.Drawing.Point(23, 19);
			this.labelTemplateName.Name = "labelTemplateName";
			this.labelTemplateName.Size = new System.Drawing.Size(112, 17);
			this.labelTemplateName.TabIndex = 27;
			this.labelTemplateName.Text = "Template Name:";
			// 
			// btnAdvanced
			// 
			this.btnAdvanced.Location = new System.Drawing.Point(23, 63);
			this.btnAdvanced.Name = "btnAdvanced";
			this.btnAdvanced.Size = new System.Drawing.Size(114, 30);
			this.btnAdvanced.TabIndex = 25;
			this.btnAdvanced.Text = "Advanced";
			this.btnAdvanced.UseVisualStyleBackColor = true;
			this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(342, 64);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 29);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "Next >";
			this.btnNext.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(457, 64);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 29);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBoxTitle);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(632, 81);
			this.groupBox1.TabIndex = 25;
			this.groupBox1.TabStop = false;
			// 
			// textBoxTitle
			// 
			this.textBoxTitle.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
			this.textBoxTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxTitle.Location = new System.Drawing.Point(23, 22);
			this.textBoxTitle.Multiline = true;
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.ReadOnly = true;
			this.textBoxTitle.Size = new System.Drawing.Size(566, 41);
			this.textBoxTitle.TabIndex = 1;
			this.textBoxTitle.Text = "Please define the template conditions.  These conditions will be used in the template matching process for each study selected for dictation.";
			// 
			// panelUserControl
			// 
			this.panelUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUserControl.Location = new System.Drawing.Point(0, 81);
			this.panelUserControl.Name = "panelUserControl";
			this.panelUserControl.Size = new System.Drawing.Size(632, 228);
			this.panelUserControl.TabIndex = 26;
			// 
			// TemplateSaveWizardForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(632, 410);
			this.ControlBox = true;
			this.Controls.Add(this.panelUserControl);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateSaveWizardForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Template";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion Windows Form Designer generated code

		#region Private Variables

		// Step 1..
		TemplateSaveDialogStep1 m_step1;

		// Step 2..
		TemplateSaveDialogStep2 m_step2;

		// Step 3..
		TemplateSaveDialogStep3 m_step3;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnFinish;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.Panel panelUserControl;
		private System.Windows.Forms.Button btnAdvanced;
		private System.Windows.Forms.TextBox textBoxTemplateName;
		private System.Windows.Forms.Label labelTemplateName;
		private System.Windows.Forms.Button btnSpokenLike;
		private System.Windows.Forms.Button btnBack;
		#endregion Private Variables

		#region Private Members

		// Weight functions used for template matching..
		private weight_function_table m_weight_functions;

		// Synonym tables to get conditions names..
		private SynonymTableContainer m_synonym_tables;

		// The current list of templates..
		private REPINFRA.ITemplateContainer m_template_container;

		// The template being saved or modified..
		private REPINFRA.ITemplate m_template;

		// Save a template..
		private REPINFRA.ITemplate m_original_template;

		// Template matching criteria (contains the context)..
		private TemplateMatchingContext m_context;

		// The conditions for the basic page popup
		private TemplateConditionList m_conditions_basic;

		// The conditions for the custom page popup
		private TemplateConditionList m_conditions_advanced;

		// Is a new template..
		private bool m_new_template;

		//matching pipe
		private template_chooser_pipe choosing_pipe;

		// Current wizard step..
		private enActiveStep m_curr_step;

		// Previous wizard step..
		private enActiveStep m_prev_step;

		/// <summary>
		/// Set only while the edit overload fills the name box, so TextChanged leaves m_template
		/// unchanged at that moment.
		/// </summary>
		private bool lock_update;
		/// <summary>
		/// Constructor setting; SupportsMatching also requires the current template not to be
		/// auto-text.
		/// </summary>
		private bool m_bSupportsMatching;
		/// <summary>
		/// When set, Spoken Like is enabled, phonetic names are generated, and names containing
		/// characters in ILLEGAL_CHARS are refused.
		/// </summary>
		private Boolean m_bSpeechRecognitionSession;

		// M_TEMPLATE type when ShowDialog was called
		private REPINFRA.TemplateType m_templateInitType;

		// The ID of the template with the same conditions that the user agreed to replace.
		private string m_replaced_template_guid;

		/// <summary>
		/// The prompt dialogs are created once per form and reused for every Finish attempt.
		/// </summary>
		private TemplateSaveNoMatchDialog m_dlg_no_match = new TemplateSaveNoMatchDialog();
		private TemplateSaveWithSameConditionsDialog m_dlg_same_conditions = new TemplateSaveWithSameConditionsDialog();
		private TemplateSaveWithSameNameDialog m_dlg_same_name = new TemplateSaveWithSameNameDialog();

        /// <summary>
        /// Advanced is the page shown by m_step3, and Step2 is the attributes page, reached from
        /// either Step1 or Advanced.
        /// </summary>
        enum enActiveStep
        {
            Step1,
            Step2,
            Advanced
        }

		#endregion Private Members
	}
}
