/*
 * Owns the user's report templates, auto-texts, three kinds of master templates and the community
 * copies of templates and auto-texts, and turns ribbon and control commands into operations on
 * them. Init builds each container through ObjectFactory from a configuration path, gives it the
 * shared condition serializer and loads it; when a container raises containerLoaded, it is bound
 * to a control on the main form or the template editor form. NewSession builds the matching
 * context that ChooseTemplate, the master template choosers and new-template conditions all read,
 * so it must run before them. HandleCommand dispatches on the command id, and the add, edit,
 * delete and rename paths show a dialog, save through the container and report failure in a
 * message box. InitHandler needs the association manager, which only Init creates.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

using Infra;
using REPINFRA;
using LNGM;
using TemplateMatching;
using UILib;
using UPLib;
using SECMCOMLib;
using Talredex;

namespace REPEDIT
{
    /// <summary>
    /// Manages template loading, storing and modifications.
    /// </summary>
    public class TemplateManager : BaseHandler, IDisposable
    {
        #region constructors
        /// <summary>
        /// Initializes a new instance of the TemplateManager class.
        /// </summary>
        /// <param name="producer">The event producer of the application.</param>
        public TemplateManager(IBaseProducer producer)
        {
            // Keeps the producer that document_schemaElementChangedEvent later uses to forward
            // schema changes as commands. The choosing pipe is built once, here, and then reused
            // by every ChooseTemplate and NewSession call. template_choosing_cfg_builder overrides
            // get_stages to supply stage names from configuration.
            this.m_producer = producer;
            template_choosing_cfg_builder builder = new template_choosing_cfg_builder();
            this.m_template_choosing_pipe = builder.BuildPipe();
        }
        #endregion

        #region Delegates
        /// <summary>
        /// The handler takes no arguments, so a listener reads CurrentMasterTemplate itself to
        /// learn the new choice.
        /// </summary>
        public delegate void MasterTemplateChangedHandler();
        #endregion

        #region Events
        /// <summary>
        /// Raised from the CurrentMasterTemplate setter each time a non-null master template is
        /// assigned, even when it is the same one. ChooseMasterTemplate(IMasterTemplate) is the
        /// path that skips reassigning a template with the same GUID.
        /// </summary>
        public event MasterTemplateChangedHandler MasterTemplateChanged;
        #endregion

        #region privateMethods
        /// <summary>
        /// The null test lets the event be fired before anyone subscribes; invoking a null delegate
        /// would throw a NullReferenceException.
        /// </summary>
        private void FireMasterTemplateChanged()
        {
            if (MasterTemplateChanged != null)
            {
                Log.Debug(REPEDIT_TRACE.NONE, "Firing MasterTemplateChanged");                
                MasterTemplateChanged();
            }
        }

        /// <summary>
        /// This method callback is called when the template container was loaded.
        /// </summary>
        /// <param name="sender">Template container</param>
        /// <param name="e">Template container loaded event arguments</param>
        private void TemplateContainer_containerLoaded(object sender, EventArgs e)
        {
            // Runs when the document template container reports it has loaded. The control takes
            // the container's scope as its filter scope and then binds to the container. When
            // m_form is not set yet nothing is bound. Any exception is logged and the method
            // returns before the success message, so a binding failure never propagates back to
            // the container that raised the event.
            try
            {
                if (m_form != null)
                {
                    m_form.TemplateControl.FilterScope = this.m_TemplateContainer.Scope;
                    m_form.TemplateControl.BindDataSource(this.m_TemplateContainer);
                }
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "TemplateContainer_containerLoaded failed to bind source to UI", ex);
                return;
            }
            Log.Debug(REPEDIT_TRACE.NONE, "TemplateContainer_containerLoaded UI successfully bound to container");
        }

        /// <summary>
        /// This method callback is called when the auto text container was loaded.
        /// </summary>
        /// <param name="sender">Auto text container</param>
        /// <param name="e">Auto text container loaded event arguments</param>
        private void AutoTextContainer_containerLoaded(object sender, EventArgs e)
        {
            // Same binding as the template handler, applied to the auto-text control, with the
            // auto-text container's scope copied as the filter scope before binding.
            if (m_form != null)
            {
                try
                {
                    if (m_form != null)
                    {
                        m_form.AutoTextsControl.FilterScope = this.m_AutoTextContainer.Scope;
                        m_form.AutoTextsControl.BindDataSource(this.m_AutoTextContainer);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "AutoTextContainer_containerLoaded failed to bind source to UI", ex);
                    return;
                }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "AutoTextContainer_containerLoaded UI successfully bound to container");
        }

        /// <summary>
        /// This method callback is called when the master template container was loaded.
        /// </summary>
        /// <param name="sender">Master template container</param>
        /// <param name="e">Master template container loaded event arguments</param>
        private void MasterTemplateContainer_containerLoaded(object sender, EventArgs e)
        {
            // Binds the master template control that lives on the template editor form, not on the
            // main form. No filter scope is copied here, unlike in the template and auto-text
            // handlers.
            try
            {
                if (m_templateEditorForm != null)
                {
                    m_templateEditorForm.MasterTemplateControl.BindDataSource(m_MasterTemplateContainer);
                }
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "MasterTemplateContainer_containerLoaded failed to bind source to UI", ex);
                return;
            }
            Log.Debug(REPEDIT_TRACE.NONE, "MasterTemplateContainer_containerLoaded UI successfully bound to container");
        }  

        /// <summary>
        /// Messages slot meant to transcribe event for updating the master template combo box
        /// after there was a change in master template container.
        /// </summary>
        /// <param name="sender">master template container</param>
        /// <param name="e">container changed event args</param>
        private void m_MasterTemplateContainer_ContainerChanged(object sender, REPINFRA.TemplateContainerChangedArgs e)
        {
            // Subscribed only after the master container loads without FAILURE. The combo box is
            // rebuilt from the container, and the current master template's item is then selected
            // again using the same prefix-plus-GUID id that init_master_templates_combo_box gives
            // each item. If no master template has been chosen yet, no selection is set here.
            init_master_templates_combo_box();
            if (m_CurrentMasterTemplate != null)
            {
                BarModel.SetComboBoxSelection("reporting.mastertemplate.combo", masterTemplateComboItemsPrefix + CurrentMasterTemplate.GUID);
            }
        }

        /// <summary>
        /// Initializes the curren user's auto texts. If the user's auto texts don't exist
        /// a copy of the default ones are instantiated.
        /// </summary>
        /// <param name="userId">The id of the current logged user.</param>
        private void initialize_auto_texts(string userId)
        {
            // Builds and loads the auto-text container in a fixed order: create it from
            // cfgAutoTextsPath, attach the shared condition serializer, Init for the user,
            // subscribe to containerLoaded, then Load. The handler is attached before Load, so a
            // containerLoaded raised while loading is received. A failed create, a failed Init or
            // FAILURE from Load leaves the container unregistered with SchemaManager; on FAILURE
            // the handler is removed again. The field keeps the created container even when later
            // steps fail.
            TemplateError error = TemplateError.SUCCESS;

            //initialize auto text container
            m_AutoTextContainer = (IAutoTextTemplateContainer)Infra.ObjectFactory.CreateUP(cfgAutoTextsPath);

            if (m_AutoTextContainer != null)
            {
                Log.Debug(REPEDIT_TRACE.NONE, "initialize_auto_texts after Create.");
                // The serializer is created in Init and InitInBackground before any initializer
                // runs; the same instance is attached to every container, the community ones
                // included.
                m_AutoTextContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;
                error = m_AutoTextContainer.Init(userId);
                if (error == TemplateError.SUCCESS)
                {
                    Log.Debug(REPEDIT_TRACE.NONE, "initialize_auto_texts after Init.");
                    m_AutoTextContainer.containerLoaded += new EventHandler(AutoTextContainer_containerLoaded);
                    // SOME_FILES_CORRUPT only logs an error; the container is still used, because
                    // the test below rejects FAILURE alone. The result stays in m_AutoTextsLoaded.
                    m_AutoTextsLoaded = m_AutoTextContainer.Load();
                    if (m_AutoTextsLoaded == TemplateError.SOME_FILES_CORRUPT)
                    {
                        Log.Error(REPEDIT_TRACE.NONE, "initialize_auto_texts: Some Auto-Texts were not loaded!");
                    }

                    if (m_AutoTextsLoaded != TemplateError.FAILURE)
                    {
                        Log.Debug(REPEDIT_TRACE.NONE, "initialize_auto_texts successfully loaded");
                        // Each loaded auto-text's name is registered with SchemaManager under
                        // AUTO_TEXTS, with the name serving as both the second and third member of
                        // the triplet. The empty catch means an exception from one Add is ignored
                        // and the remaining names are still registered.
                        foreach (ITemplate iTemplate in m_AutoTextContainer)
                        {
                            try
                            {
                                //add to schemamanager
                                SchemaManager.Instance.Add(new SchemaManager.triplet(SchemaNames.AUTO_TEXTS, iTemplate.name, iTemplate.name));
                            }
                            catch { }
                        }
                        Log.Debug(REPEDIT_TRACE.NONE, "initialize_auto_texts added auto-text names to schema manager.");
                        // The container is handed to SchemaManager after the names are registered,
                        // and only when the load did not fail.
                        SchemaManager.Instance.AutoTextTemplateContainer = m_AutoTextContainer;
                    }
                    else
                    {
                        // Removing with a new delegate works because delegates compare equal when
                        // they share target and method. The earlier subscription is found and
                        // removed, so a later containerLoaded from the failed container no longer
                        // rebinds the control.
                        m_AutoTextContainer.containerLoaded -= new EventHandler(AutoTextContainer_containerLoaded);
                        Log.Error(REPEDIT_TRACE.NONE, "initialize_auto_texts: Failed to load entire Auto-Text container!");
                    }
                }
                else
                {
                    Log.Error(REPEDIT_TRACE.NONE, "initialize_auto_texts failed to initialize auto-text container.");
                }
            }
            else
            {
                Log.Error(REPEDIT_TRACE.NONE, "initialize_auto_texts failed to initialize auto-text container.");
            }
        }

        /// <summary>
        /// Initializes the curren user's templates. If the user's templates don't exist
        /// a copy of the default ones are instantiated.
        /// </summary>
        /// <param name="userId">The id of the current logged user.</param>
        private void initialize_templates(string userId)
        {
            // Same sequence as the auto-text initializer, applied to the document template
            // container: create from cfgTemplatesPath, attach the serializer, Init, subscribe,
            // Load. On any load result other than FAILURE the container becomes
            // SchemaManager.DocumentTemplateContainer. Unlike auto-texts, no names are registered
            // with SchemaManager.
            TemplateError error = TemplateError.SUCCESS;

            //initialize template container
            m_TemplateContainer = (IDocumentTemplateContainer)Infra.ObjectFactory.CreateUP(cfgTemplatesPath);

            if (m_TemplateContainer != null)
            {
                m_TemplateContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;
                Log.Debug(REPEDIT_TRACE.NONE, "initialize_templates after Create.");
                error = m_TemplateContainer.Init(userId);
                if (error == TemplateError.SUCCESS)
                {

                    Log.Debug(REPEDIT_TRACE.NONE, "initialize_templates after Init.");

                    m_TemplateContainer.containerLoaded += new EventHandler(TemplateContainer_containerLoaded);
                    m_TemplatesLoaded = m_TemplateContainer.Load();
                    if (m_TemplatesLoaded == TemplateError.SOME_FILES_CORRUPT)
                    {
                        Log.Error(REPEDIT_TRACE.NONE, "initialize_templates: Some templates were not loaded!");
                    }

                    if (m_TemplatesLoaded != TemplateError.FAILURE)
                    {
                        Log.Debug(REPEDIT_TRACE.NONE, "initialize_templates successfully loaded");
                        SchemaManager.Instance.DocumentTemplateContainer = m_TemplateContainer;
                    }
                    else
                    {
                        m_TemplateContainer.containerLoaded -= new EventHandler(TemplateContainer_containerLoaded);
                        Log.Error(REPEDIT_TRACE.NONE, "initialize_templates Failed to load entire Auto-Text container!");
                    }
                }
                else
                {
                    Log.Error(REPEDIT_TRACE.NONE, "initialize_templates failed to initialize auto-text container.");
                }
            }
            else
            {
                Log.Error(REPEDIT_TRACE.NONE, "initialize_templates failed to initialize auto-text container.");
            }

        }

        /// <summary>
        /// Creates the community containers for templates and auto-texts. Neither is initialised or
        /// loaded here; RunSelectCommunityUserDialog fills one later for the user picked. Each gets
        /// the user's own container as TargetContainer, which is where paste_community_template
        /// saves copies, so this must run after both own containers exist. Both controls are bound
        /// at once with an empty user name, which requires m_form to be stored already.
        /// </summary>
        private void initialize_community_templates()
        {
            Log.Notice(REPEDIT_TRACE.NONE, "initialize_community_templates entered.");

            m_CommunityTemplateContainer = (ICommunityTemplateContainer)Infra.ObjectFactory.CreateUP(cfgCommunityTemplatesPath);
            m_CommunityTemplateContainer.TargetContainer = m_TemplateContainer;
            m_CommunityTemplateContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;
            m_form.TemplateControl.BindCommunityDataSource(m_CommunityTemplateContainer, "");

            m_CommunityAutoTextContainer = (ICommunityTemplateContainer)Infra.ObjectFactory.CreateUP(cfgCommunityAutoTextsPath);
            m_CommunityAutoTextContainer.TargetContainer = m_AutoTextContainer;
            m_CommunityAutoTextContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;
            m_form.AutoTextsControl.BindCommunityDataSource(m_CommunityAutoTextContainer, "");

            Log.Notice(REPEDIT_TRACE.NONE, "initialize_community_templates exit.");
        }

        #endregion
        #region publicMethods

        /// <summary>
        /// Initializes the manager and loads from storage all the user's managed data.
        /// </summary>
        /// <param name="form">The form that will list the template related user controls.</param>
        /// <param name="templateEditorForm">The form used for editing master templates.</param>
        /// <param name="applicationType">The type of the running reporting application.</param>
        /// <param name="userId">The id of the current logged user.</param>        
        public void Init(ReportingForm form, TemplateEditorForm templateEditorForm, enReportingApplicationType applicationType, string userId)
        {
            // Startup order matters. The forms are stored before any container loads, because the
            // containerLoaded handlers bind to them. The matching tables are initialised before
            // the condition generator and the save wizard read their tables, and the serializer
            // exists before the initializers attach it. The containers load before the save wizard
            // and the association manager receive m_AutoTextContainer and m_TemplateContainer. The
            // speech recognition flag is set before the rename dialog that takes it is built.
            Log.Debug(REPEDIT_TRACE.NONE, "Init started");

            m_UI = new UI_UIClass();
            m_sCurrUser = userId;
            m_form = form;
            
            m_templateEditorForm = templateEditorForm;
            // The editor form asks this handler before it closes; the answer is
            // CloseAndSaveMasterTemplate's result.
            m_templateEditorForm.FormClosingHandler += new TemplateEditorForm.TemplateEditorFormClosing(templateEditorForm_FormClosing);

            TemplateMatchingTables.Instance.Init();
            // In add_template, the generator gives new Specific templates conditions derived from
            // the matching context built by NewSession.
            m_condition_generator = new condition_generator(TemplateMatchingTables.Instance.WeightFunctionsTable,
                TemplateMatchingTables.Instance.SynonymTableContainer);

            m_TemplateConditionCFGSerializer = new TemplateConditionCFGSerializer();

            // SchemaManager is loaded before the initializers run, because initialize_auto_texts
            // adds names to it and both initializers hand it a container.
            SchemaManager.Instance.Load();

            Log.Debug(REPEDIT_TRACE.NONE, "Init SchemaManager successfully loaded");


            //initialize all user controlled data.
            initialize_auto_texts(userId);
            // Auto-texts and templates load first, and the master, addendum and preliminary
            // containers follow. The community containers come last because they point at the two
            // user containers created before them.
            initialize_templates(userId);
			initialize_master_templates(userId);
			initialize_addendum_master_templates(userId);
			initialize_preliminary_master_templates(userId);
			initialize_community_templates();
            
            // Only the recognition application type counts as a speech recognition session. This
            // flag decides whether template names get phonetic transcriptions when they are saved
            // or renamed.
            m_bSpeechRecognitionSession = 
                (applicationType == enReportingApplicationType.recognition);


			m_TemplateRenameDialog = new TemplateRenameDialog(m_bSpeechRecognitionSession);
			m_AddSectionDialog = new AddSectionDialog();
            m_CommunityTemplateRenameDialog = new CommunityTemplateRenameDialog();

            // get_DefaultIntValue is passed 0 as its default, and Convert.ToBoolean turns 0 into
            // false and any other integer into true. Each of these settings is therefore off
            // unless its key holds a non-zero value, for example 1.
            UPLib.UP_Manager cfgManager = new UP_ManagerClass();

            m_bAllowedSectionEditing = Convert.ToBoolean(cfgManager.get_DefaultIntValue("reports\\editor\\allowed_section_editing", 0));
            // When set, most add, edit, delete, rename and create paths below show their failure
            // message box even when the operation succeeded.
            m_bSimulateErrorMessages = Convert.ToBoolean(cfgManager.get_DefaultIntValue("reports\\editor\\simulate_error_messages", 0));
            // Read later by init_button_manager, which hides the XML field buttons when this is
            // false.
            m_bShowXMLFieldButtons = Convert.ToBoolean(cfgManager.get_DefaultIntValue("reports\\editor\\show_xml_field_buttons", 0));
            // When false, ChooseTemplate skips attribute matching and uses the default template
            // unless the association manager picks one.
            m_bPerformChooseTemplate = ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.ShouldPerformTemplateMatching(applicationType);

            // One wizard instance serves every new and edited template and auto-text. The
            // permission values are passed once at construction, so the wizard holds the values
            // read at that moment.
            m_templateSaveWizard = new TemplateSaveWizardForm(
                                        TemplateMatchingTables.Instance.WeightFunctionsTable,
                                        TemplateMatchingTables.Instance.SynonymTableContainer,
                                        m_AutoTextContainer, 
                                        SecurityInterface.Instance.AllowSaveSystemDefault, 
                                        SecurityInterface.Instance.AllowSaveSystemAddendum,
                                        SecurityInterface.Instance.AllowSaveSystemHF,
                                        SecurityInterface.Instance.AllowedTemplateScope,
                                        m_bPerformChooseTemplate,
                                        m_bSpeechRecognitionSession);
            // The wizard is owned by the main form, so it displays above that form.
            m_templateSaveWizard.Owner = m_form;

            // When set, the plain add-auto-text command saves the selection as String instead of
            // in the selection's own format.
            m_bSaveAutoTextAsTextOnly = Convert.ToBoolean(cfgManager.get_DefaultIntValue("reports\\editor\\save_auto_text_as_text_only", 0));
            // The association manager gets the template container, so it must be created after
            // initialize_templates; InitHandler later registers it as a sub-handler.
            m_TemplateAssociationManager = new TemplateAssociationManager();
            m_TemplateAssociationManager.Init(
                m_TemplateContainer,
                form);

            Log.Debug(REPEDIT_TRACE.NONE, "Init dialogs successfully loaded");

            Log.Debug(REPEDIT_TRACE.NONE, "Init finished");
        }


        /// <summary>
        /// Initializes the manager after load and loads from storage 
        /// all the user's managed data in background.
        /// </summary>
        /// <param name="userId">The id of the current logged user.</param>        
        public void InitInBackground(string userId)
        {
            // Reloads the matching tables, the serializer, SchemaManager, the auto-texts and the
            // three master template kinds. Document templates, community containers, dialogs, the
            // condition generator and the association manager are not created here, and m_form and
            // m_templateEditorForm are not assigned. The containerLoaded handlers that test for a
            // form therefore bind nothing while those fields are still null.
            Log.Notice(REPEDIT_TRACE.NONE, "InitInBackground started.");

            TemplateMatchingTables.Instance.Init();
            m_TemplateConditionCFGSerializer = new TemplateConditionCFGSerializer();
            
            SchemaManager.Instance.Load();

            initialize_auto_texts(userId);
            initialize_master_templates(userId);
            initialize_addendum_master_templates(userId);
            initialize_preliminary_master_templates(userId);

            Log.Notice(REPEDIT_TRACE.NONE, "InitInBackground exit.");
        }

        /// <summary>
        /// Choose most fit template(s).
        /// </summary>
        /// <param name="msg">Dictionary with possible name / value attributes</param>
        /// <returns>TemplateMatchingType</returns>
        public TemplateMatchingType ChooseTemplate(IOD_MsgWrapper msg)
        {
            // Picks the template for the session in order of precedence: an association from the
            // association manager, then attribute matching against m_context when enabled, then
            // the container default. A matched template is then validated in the active editor,
            // and the resulting fitness becomes the template control's most relevant threshold.
            // The returned type reports how the template was found, even when validation later
            // replaced it with the default.
            Log.Notice(REPEDIT_TRACE.NONE, "ChooseTemplate entered.");

            TemplateMatchingType matchingType = TemplateMatchingType.NONE;

            double fitness = Double.MaxValue;
            double templateFitness = 0;
            IDocumentTemplateContainer container = null;

            IDocumentTemplate template;
            IDocumentTemplateContainer containerWithAssociation;

            // A stored association wins over attribute matching; its fitness is taken as returned,
            // with no normalising step.
            if (m_TemplateAssociationManager.ChooseTemplate(out template, out containerWithAssociation, out fitness))
            {
                Log.Debug(REPEDIT_TRACE.NONE, "ChooseTemplate selected template using association.");
                this.CurrentTemplate = template;
                matchingType = TemplateMatchingType.ASSOCIATION;
            }
            else if (m_bPerformChooseTemplate)
            {
                // The chooser runs the configured pipe over the user's templates and returns a
                // container of the best matches. The as cast yields null for any other result
                // type, which leads to the default template. fitness and templateFitness come back
                // through out parameters.
                container = template_chooser.choose_template(m_TemplateContainer,
                                                                m_context,
                                                                TemplateMatchingTables.Instance.WeightFunctionsTable,
                                                                TemplateMatchingTables.Instance.SynonymTableContainer,
                                                                out fitness,
                                                                out templateFitness,
                                                                m_template_choosing_pipe) as IDocumentTemplateContainer;

                if (container != null && container.Count > 0)
                {
                    // The first of the best matches is taken. When several tie, the first gets 1.0
                    // added to its fitness so it ranks above the others; for example, of three
                    // matches at 5.0 the chosen one ends at 6.0.
                    template = container[0] as IDocumentTemplate;
                    if (container.Count > 1)
                    {
                        // there is more than one template - equal fit:
                        // add 1 so it wins relatively to other templates.
                        template.fitness += 1.0;
                    }
                    Log.Debug(REPEDIT_TRACE.NONE, "ChooseTemplate matched template using attribute-based matching.");
                    this.CurrentTemplate = template;
                    matchingType = TemplateMatchingType.ATTRIBUTE_BASED;
                    // Divides the overall fitness by the template's own fitness when that is
                    // positive; for example, 12 and 4 give 3. A zero or negative templateFitness
                    // leaves the raw value, so no division by zero takes place.
                    if (templateFitness > 0)
                    {
                        fitness = fitness / templateFitness;
                    }
                }
                else
                {
                    // With no match, the default template is used and matchingType stays NONE, so
                    // the validation step below is skipped.
                    this.CurrentTemplate = m_TemplateContainer.DefaultTemplate;
                }
            }
            else
            {
                Log.Debug(REPEDIT_TRACE.NONE, "ChooseTemplate set default template, no matching was performed.");
                this.CurrentTemplate = m_TemplateContainer.DefaultTemplate;
            }

            // Only a matched template is validated; the default template is used as it is. Invalid
            // data records the name for NotifyFailedTemplate, swaps in the default and resets
            // fitness to Double.MaxValue. The returned matching type still names how the rejected
            // template was found.
            if (matchingType != TemplateMatchingType.NONE)
            {
                if (ActiveEditor.ValidateData(CurrentTemplate.data) == false)
                {
                    m_sInvalidTemplateName = CurrentTemplate.name;
                    Log.Error(REPEDIT_TRACE.NONE, String.Format("ChooseTemplate, template {0} was chosen but contains invalid content.", m_sInvalidTemplateName));
                    this.CurrentTemplate = m_TemplateContainer.DefaultTemplate;
                    fitness = Double.MaxValue;
                }
            }

            // Runs on every path, so the control is updated even when the default template was
            // used.
            m_form.TemplateControl.SetMostRelevantThreshold(fitness);

            Log.Notice(REPEDIT_TRACE.NONE, "ChooseTemplate exit.");

            return matchingType;
        }

        /// <summary>
        /// notify we failed when applying the template.
        /// </summary>
        public void NotifyFailedTemplate()
        {
            // Shows the warning for the template that ChooseTemplate rejected, then clears the
            // name, so a second call shows nothing until another template is rejected.
            if (m_sInvalidTemplateName != String.Empty)
            {
                string message = String.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_INVALID_CHOSEN_TEMPLATE_DATA"), m_sInvalidTemplateName);
                Wnd_UiServices.Instance.ShowMessageAlert(WND_ALERT_MSG_TYPE.WND_AM_WARNING, "IDS_REP_INVALID_CHOSEN_TEMPLATE_DATA", LanguageSupport.Instance.GetGeneralString("IDS_REP_INVALID_CHOSEN_TEMPLATE_DATA_TITLE"), message, 4000);
            }
            m_sInvalidTemplateName = String.Empty;
        }

        /// <summary>
        /// Starts a new session: creates the matching context and updates the auto text relevance.
        /// </summary>
        /// <param name="msg">Dictionary with possible name / value attributes</param>
        public void NewSession(IOD_MsgWrapper msg)
        {
            // Must run before ChooseTemplate and the master template choosers, which read the
            // context built here. The association manager is told first. The chooser is then run
            // over the auto-texts; its returned container is discarded, and the normalised fitness
            // becomes the auto-text control's threshold. A rejected template name left from an
            // earlier session is cleared.
            m_TemplateAssociationManager.NewSession(msg);
            m_context = TemplateMatchingTables.Instance.CreateContext(msg);

            double fitness = 0;
            double templateFitness = 0;
            template_chooser.choose_template(m_AutoTextContainer,
                                                m_context,
                                                TemplateMatchingTables.Instance.WeightFunctionsTable,
                                                TemplateMatchingTables.Instance.SynonymTableContainer,
                                                out fitness,
                                                out templateFitness,
                                                m_template_choosing_pipe);
            // Same normalisation as in ChooseTemplate: for example, 9 over 3 gives 3; without a
            // positive templateFitness the raw value is used.
            if (templateFitness > 0)
            {
                fitness = fitness / templateFitness;
            }
            m_form.AutoTextsControl.SetMostRelevantThreshold(fitness);
            m_sInvalidTemplateName = String.Empty;
        }

        /// <summary>
        /// Starts a new background session: creates the matching context only.
        /// </summary>
        /// <param name="msg">Dictionary with possible name / value attributes</param>
        public void NewBackgroundSession(IOD_MsgWrapper msg)
        {
            Log.Debug(REPEDIT_TRACE.NONE, "NewBackgroundSession started.");
            // Builds only the context, with no association manager call and no auto-text
            // threshold.
            m_context = TemplateMatchingTables.Instance.CreateContext(msg);
            Log.Debug(REPEDIT_TRACE.NONE, "NewBackgroundSession ended.");
        }

        /// <summary>
        /// Closes the current session.
        /// </summary>
        public void CloseSession()
        {
            Log.Debug(REPEDIT_TRACE.NONE, "CloseSession entered");
            // After this, matching and condition generation have no context until the next
            // NewSession or NewBackgroundSession. The auto-text, template and master containers
            // and the association manager each close their session.
            m_context = null;
            m_AutoTextContainer.CloseSession();
            m_TemplateContainer.CloseSession();
            m_MasterTemplateContainer.CloseSession();
            m_TemplateAssociationManager.CloseSession();
            Log.Debug(REPEDIT_TRACE.NONE, "CloseSession ended");
        }

        #region dataMembers

        /// <summary>
        /// Container representing the user's templates.
        /// </summary>
        public IDocumentTemplateContainer TemplateContainer { get { return m_TemplateContainer; } }

        /// <summary>
        /// Container representing the user's auto texts.
        /// </summary>
        public IAutoTextTemplateContainer AutoTextContainer { get { return m_AutoTextContainer; } }

        /// <summary>
        /// Container representing the community templates.
        /// </summary>
        public ICommunityTemplateContainer CommunityTemplateContainer { get { return m_CommunityTemplateContainer; } }

        /// <summary>
        /// Container representing the community auto texts.
        /// </summary>
        public ICommunityTemplateContainer CommunityAutoTextContainer { get { return m_CommunityAutoTextContainer; } }

        /// <summary>
        /// Currently selected template.
        /// </summary>
        public IDocumentTemplate CurrentTemplate
        {
            get { return m_CurrentTemplate; }
            // The previous template loses IsChosen and the new one gains it. The new template is
            // logged to the session log with its name and fitness, then shown and focused in the
            // template control after the filter refresh. The save-current-template button is then
            // recomputed from the template's scope, its type and the user's allowed scope. The
            // value must not be null, because the scope test dereferences it outside the null
            // check.
            set 
            {
                if (m_CurrentTemplate != null)
                {
                    m_CurrentTemplate.IsChosen = false;
                }
                m_CurrentTemplate = value;
                if (m_CurrentTemplate != null)
                {
                    SessionLog.Context("Template", "Choose Template", 16384, String.Format("Name={0} Fitness={1}", m_CurrentTemplate.name, m_CurrentTemplate.fitness));

                    m_CurrentTemplate.IsChosen = true;

                    // Refresh filter in case current template is not in the "visible" scope
                    m_form.TemplateControl.RefreshFilter();
                    // Focus current template
                    m_form.TemplateControl.FocusTemplate(m_CurrentTemplate);
                }
                // AllowedTemplateScope is numeric and is read as TemplateScope flags, so the tests
                // below are bitwise.
                TemplateScope allowedTemplateScope = (TemplateScope)SecurityInterface.Instance.AllowedTemplateScope;
                
                // Saving is enabled only when three conditions hold. The template is not
                // READ_ONLY. Its scope is permitted: every bit of its scope is in the allowed set,
                // or System is allowed, or it is a User template and Group is allowed. It is not a
                // Default template, or System is allowed together with AllowSaveSystemDefault, or
                // it is a Default template in User scope. Example: a Default template in System
                // scope with allowed User|Group fails the scope test, so the button is disabled.
                if ((m_CurrentTemplate.scope & TemplateScope.READ_ONLY) != TemplateScope.READ_ONLY && //not read only
                    ((allowedTemplateScope & m_CurrentTemplate.scope) == m_CurrentTemplate.scope ||     //scope of the template is allowed
                    (allowedTemplateScope & TemplateScope.System) == TemplateScope.System ||                   //system scope is allowed
                    (m_CurrentTemplate.scope == TemplateScope.User && (allowedTemplateScope & TemplateScope.Group) == TemplateScope.Group)) &&  //curr doc scope is user, user allows save dept.
                    (m_CurrentTemplate.type != TemplateType.Default || // current template is not default
                     ((allowedTemplateScope & TemplateScope.System) == TemplateScope.System && SecurityInterface.Instance.AllowSaveSystemDefault || // default and system scope allowed
                     m_CurrentTemplate.type == TemplateType.Default && m_CurrentTemplate.scope == TemplateScope.User))) // default and user scope
                {
                    BarModel.SetEnabled("reporting.save.current.template", true);
                }
                else
                {
                    BarModel.SetEnabled("reporting.save.current.template", false);
                }
            }
        }

        /// <summary>
        /// The normal typical report draft template if chosen. 
        /// This is a faster alternative to getting the active document
        /// and then checking its source document template.
        /// If the normal template is chosen this member holds its instance.
        /// If the normal template is not chosen this member holds a null reference.
        /// </summary>
        public IDocumentTemplate NormalTemplate
        {
            get { return m_NormalTemplate; }
            set { m_NormalTemplate = value; }
        }

        /// <summary>
        /// This method returns the visible editor.
        /// </summary>
        public IEditor ActiveEditor
        {
            // The form the user sees decides the editor: the template editor form's editor when
            // that form is visible, otherwise the main form's. The field, section and validation
            // operations act on this editor's document.
            get
            {
                if (m_templateEditorForm.Visible)
                {
                    return m_templateEditorForm.Editor;
                }
                else
                {
                    return m_form.Editor;
                }
            }
        }

        /// <summary>
        /// This method returns the visible form handle.
        /// </summary>
        private int ActiveWindowHandle
        {
            // Returns the visible form's window handle as an int. Each m_UI message box uses it as
            // its parent, so the box appears over the form in use.
            get
            {
                if (m_templateEditorForm.Visible)
                {
                    return m_templateEditorForm.Handle.ToInt32();
                }
                else
                {
                    return m_form.Handle.ToInt32();
                }
            }
        }

        /// <summary>
        /// An AutoText holding the place of the report body
        /// this member is accessed only in special workflows
        /// where the entire report is saved and then applied as one master template item.
        /// The GUID of the report body autotext should match the guid of the report body.
        /// </summary>
        public static string ReportBodyIdentifier
        {
            // check_valid_master_template_for_saving refuses master and addendum template text
            // that lacks this exact marker. The check uses String.Contains, which is ordinal and
            // case-sensitive.
            get { return "__REPORT_BODY__"; }
        }

        /// <summary>
        /// An AutoText holding the place of the analysis if exists.
        /// this member is accessed only in special workflows where the whole report
        /// is saved and then applied as one master template item.
        /// The GUID of the report body autotext should match the guid of the analysis.
        /// </summary>
        public static string AnalysisIdentifier
        {
            // Fixed marker text; each get returns the same literal.
            get { return "__ANALYSIS__"; }
        }
        /// <summary>
        /// An AutoText holding the place of the Key Images if exists.
        /// this member is accessed only in special workflows where the whole report
        /// is saved and then applied as one master template item.
        /// The GUID of the report body autotext should match the guid of the key images.
        /// </summary>
        public static string KeyImagesIdentifier
        {
            get { return "__KEY_IMAGES__"; }
        }
        #endregion

        #region privateDataMembers

        /// <summary>
        /// Container representing the user's templates.
        /// </summary>
        private IDocumentTemplateContainer m_TemplateContainer;

        /// <summary>
        /// Container representing the user's auto texts.
        /// </summary>
        private IAutoTextTemplateContainer m_AutoTextContainer;

		/// <summary>
		/// Container representing the user's master templates.
		/// </summary>
		private IMasterTemplateContainer     m_MasterTemplateContainer;
		/// <summary>
		/// Addendum master templates are kept apart from the master templates and have their own
		/// initializer, chooser, current-template property and command cases.
		/// </summary>
		private IAddendumMasterTemplateContainer     m_AddendumMasterTemplateContainer;
		/// <summary>
		/// Preliminary master templates likewise have their own initializer, chooser,
		/// current-template property and command cases.
		/// </summary>
		private IPreliminaryMasterTemplateContainer     m_PreliminaryMasterTemplateContainer;

        /// <summary>
        /// Container representing the community templates.
        /// </summary>
        private ICommunityTemplateContainer m_CommunityTemplateContainer;

        /// <summary>
        /// Container representing the community auto texts.
        /// </summary>
        private ICommunityTemplateContainer m_CommunityAutoTextContainer;

        /// <summary>
        /// Template condition serializer that reads from .cfg
        /// </summary>
        private TemplateConditionCFGSerializer m_TemplateConditionCFGSerializer;

        /// <summary>
        /// Result of loading the user's auto-texts.
        /// </summary>
        private TemplateError m_AutoTextsLoaded = TemplateError.FAILURE;

        /// <summary>
        /// Result of loading the user's templates.
        /// </summary>
        private TemplateError m_TemplatesLoaded = TemplateError.FAILURE;

        /// <summary>
        /// Result of loading the user's master templates.
        /// </summary>
        private TemplateError m_MasterTemplatesLoaded = TemplateError.FAILURE;
        /// <summary>
        /// ChooseAddendumMasterTemplate re-runs the initializer whenever this is not SUCCESS, so
        /// SOME_FILES_CORRUPT, which is accepted at startup, still triggers a reload on each
        /// choice.
        /// </summary>
        private TemplateError m_MasterTemplatesAddendumLoaded = TemplateError.FAILURE;
        /// <summary>
        /// The same reload rule applies to preliminary master templates through
        /// ChoosePreliminaryMasterTemplate.
        /// </summary>
        private TemplateError m_MasterTemplatesPreliminaryLoaded = TemplateError.FAILURE;
        /// <summary>
        /// Created once in Init and used by show_template_dialog for both new and edited templates
        /// and auto-texts.
        /// </summary>
        private TemplateSaveWizardForm m_templateSaveWizard;

        /// <summary>
        /// Template rename dialog holder reference.
        /// </summary>
        private TemplateRenameDialog m_TemplateRenameDialog;

        /// <summary>
        /// Add section dialog holder reference.
        /// </summary>
        private AddSectionDialog m_AddSectionDialog;

		/// <summary>
		/// Choose master template dialog holder reference.
		/// </summary>
		private ChooseMasterTemplateForm m_ChooseMasterTemplateForm;

		/// <summary>
		/// Insert data fields dialog holder reference.
		/// </summary>

		private InsertDataFieldDialog m_insertDataFieldDialog;

        /// <summary>
        /// Select a user for community templates.
        /// </summary>
        private Talredex.WND_SelectUserFrm m_SelectCommunityUserFrm;

        /// <summary>
        /// Community template association management.
        /// </summary>
        private TemplateAssociationManager m_TemplateAssociationManager;

        /// <summary>
        /// Community template rename dialog holder reference.
        /// </summary>
        private CommunityTemplateRenameDialog m_CommunityTemplateRenameDialog;

        /// <summary>
        /// Master template save dialog holder reference.
        /// </summary>
        private MasterTemplateSaveForm m_MasterTemplateSaveDialog;

        /// <summary>
        /// Handle to the form this module is operating on.
        /// </summary>
        private ReportingForm m_form = null;

        /// <summary>
        /// Handle to the editing form this module is operating on.
        /// </summary>
        private TemplateEditorForm m_templateEditorForm = null;

        /// <summary>
        /// The user's current chosen template.
        /// </summary>
        private IDocumentTemplate m_CurrentTemplate = null;

        /// <summary>
        /// The normal typical report draft template if chosen. 
        /// This is a faster alternative to getting the active document
        /// and then checking its source document template.
        /// If the normal template is chosen this member holds its instance.
        /// If the normal template is not chosen this member holds a null reference.
        /// </summary>
        private IDocumentTemplate m_NormalTemplate = null;

		/// <summary>
		/// The user's current chosen master templates.
		/// </summary>
		private IMasterTemplate m_CurrentMasterTemplate = null;
		/// <summary>
		/// Set through CurrentAddendumMasterTemplate, which moves the IsChosen mark.
		/// </summary>
		private IAddendumMasterTemplate m_CurrentAddendumMasterTemplate = null;
		/// <summary>
		/// Set through CurrentPreliminaryMasterTemplate, which moves the IsChosen mark.
		/// </summary>
		private IPreliminaryMasterTemplate m_CurrentPreliminaryMasterTemplate = null;

        /// <summary>
        /// The event producer that needs to produce notifications
        /// to indicate a schema element changed event.
        /// </summary>
        private IBaseProducer m_producer = null;

        /// <summary>
        /// Whether section editing is allowed within the reporting application.
        /// </summary>
        private bool m_bAllowedSectionEditing = false;

        /// <summary>
        /// Whether is a speech recognition session (SR).
        /// </summary>
        private bool m_bSpeechRecognitionSession = false;

        /// <summary>
        /// UI object to present messages to the user.
        /// </summary>
        private UILib.UI_IUI m_UI = null;

		/// <summary>
		/// index for new master templates
		/// </summary>
		private int m_newMasterTemplateIndex = 0;
		/// <summary>
		/// Like m_newMasterTemplateIndex, this counter only grows. After New_Addendum2 has been
		/// generated, the next attempt starts at 3 even if New_Addendum2 was deleted.
		/// </summary>
		private int m_newAddendumMasterTemplateIndex = 0;
		/// <summary>
		/// Grows in the same way for the New_Preliminary names.
		/// </summary>
		private int m_newPreliminaryMasterTemplateIndex = 0;

        /// <summary>
        /// Indicates whether the instance was disposed or not.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// is in simulate error message mode.
        /// </summary>
        private bool m_bSimulateErrorMessages = false;

#endregion //dataMembers

        /// <summary>
        /// Current user's id, stored by Init. It becomes the Owner of pasted community copies and
        /// is the user passed when the addendum or preliminary containers are re-initialised.
        /// </summary>
        private string m_sCurrUser = String.Empty;

        /// <summary>
        /// Name of the template that ChooseTemplate rejected as invalid; empty means there is
        /// nothing to report. NotifyFailedTemplate and NewSession clear it.
        /// </summary>
        private string m_sInvalidTemplateName = String.Empty;

		/// <summary>
		/// a class used to collect conditions that are appropriate to a template
		/// </summary>
		private TemplateMatching.condition_generator m_condition_generator;

		/// <summary>
		/// the context of matching
		/// </summary>
		private TemplateMatching.TemplateMatchingContext m_context;

		/// <summary>
		/// a pipe for choosing template.
		/// </summary>
		private TemplateMatching.template_chooser_pipe m_template_choosing_pipe;

        /// <summary>
        /// enable state of choose template.
        /// </summary>
        private bool m_bPerformChooseTemplate = true;

        /// <summary>
        /// show xml field buttons.
        /// </summary>
        private bool m_bShowXMLFieldButtons = false;

        /// <summary>
        /// state of save auto text a text instead of xml.
        /// </summary>
        private bool m_bSaveAutoTextAsTextOnly = false;

        /// <summary>
        /// Supplies the choosing pipe's stage names from configuration instead of the base
        /// builder's list.
        /// </summary>
        private class template_choosing_cfg_builder : TemplateMatching.template_chooser_pipe_builder
        {
            /// <summary>
            /// Reads the children of reports\templates\choosing_pipe in index order and keeps each
            /// child's non-empty name value. For example, children named "a", "" and "b" give the
            /// stages ["a", "b"]. A missing subtree falls back to the base stages, while a subtree
            /// that exists but has no named children yields an empty list.
            /// </summary>
            protected override List<string> get_stages()
            {
                CFGLib.CFG_ITree cfgManager = new UP_ManagerClass();
                CFGLib.CFG_ITree subTree = cfgManager.get_SubTree("reports\\templates\\choosing_pipe");

                if (subTree != null)
                {
                    List<string> strings = new List<string>();
                    int num = subTree.get_SubTreeNum(String.Empty);
                    for (int iSubTree = 0; iSubTree < num; iSubTree++)
                    {
                        CFGLib.CFG_ITree subSubTree = subTree.get_SubTrees(String.Empty, iSubTree);
                        if (subSubTree != null)
                        {
                            string name = subSubTree.get_DefaultValue("name", String.Empty);
                            if (name != String.Empty)
                            {
                                strings.Add(name);
                            }
                        }
                    }
                    return strings;
                }
                return base.get_stages();
            }
        }
        #endregion //priv


        #region private event args

        /// <summary>
        /// Wraps a document in a command event whose id is fixed, so a receiver gets the document
        /// through the Document property.
        /// </summary>
        private class DocumentReadyEventArgs : BaseEventArgs
        {
            private IDocument m_document;

            /// <summary>
            /// The base receives the fixed id reporting.document.ready, so every instance carries
            /// that command id.
            /// </summary>
            public DocumentReadyEventArgs(IDocument document)
                : base("reporting.document.ready")
            {
                m_document = document;
            }

            public IDocument Document
            {
                get { return m_document; }
            }
     
        }

        #endregion

        #region Editing area

        /// <summary>
        /// Runs the insert data field dialog
        /// </summary>
        public void RunInsertDataFieldDialog()
        {
            // Picks the dialog's parent: the form holding the active document, else the main form
            // when the editor is hidden, else the template editor form. The dialog is created once
            // and kept until it closes; a later call reuses it and moves it to the new parent.
            // Show opens it modeless, so the parent stays usable while the dialog is open.
            ReportingBaseForm reportingParenForm = null ; 

            if( this.ActiveEditor.ActiveDocument != null )
            {
                // ParentControl.ParentForm must be a ReportingBaseForm; the cast throws otherwise.
                reportingParenForm = (ReportingBaseForm)this.ActiveEditor.ActiveDocument.ParentControl.ParentForm;
            }
            else if (m_templateEditorForm.Visible == false)
            {
                reportingParenForm = this.m_form;
            }
            else
            {
                reportingParenForm = this.m_templateEditorForm;
            }

            if (m_insertDataFieldDialog == null)
            {
                m_insertDataFieldDialog = new InsertDataFieldDialog(reportingParenForm);
                m_insertDataFieldDialog.OnInsertDataFieldEvent += new InsertDataFieldDialog.OnInsertDataField(insertDataFieldDialog_OnInsertDataFieldEvent);
                // Closing a form opened with Show disposes it, so the closed handler drops the
                // reference and the next call builds a new dialog.
                m_insertDataFieldDialog.FormClosed += new FormClosedEventHandler(insertDataFieldDialog_FormClosed);
                // The replacement option is copied from the parent form when the dialog is
                // created.
                m_insertDataFieldDialog.EnableChangeToFieldAfterReplacement = reportingParenForm.EnableChangeToFieldAfterReplacement;
            }
            else
            {
                // Clearing Owner first detaches the dialog from its previous owner before it is
                // attached to the current parent.
                m_insertDataFieldDialog.Owner = null;
                m_insertDataFieldDialog.Owner = reportingParenForm;
            }

            m_insertDataFieldDialog.Show();
        }

        /// <summary>
        /// Handler for when the insert data field dialog is closed so we can release it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void insertDataFieldDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_insertDataFieldDialog = null;
        }

        /// <summary>
        /// Handler for inserting a datafield from the field selection dialog to the active document
        /// </summary>
        /// <param name="dataField">The field to insert.</param>
        /// <param name="fieldOption">Whether the field changes to a field after replacement.</param>
        private void insertDataFieldDialog_OnInsertDataFieldEvent(string dataField, InsertDataFieldDialog.enFieldOptions fieldOption)
        {
            Log.Notice(REPEDIT_TRACE.NONE, "insertDataFieldDialog_OnInsertDataFieldEvent entered.");
            // Inserts the chosen field name wrapped in delimiters from the field configuration.
            // The replace-tag pair is used when the field should become a field after replacement,
            // the read-only pair otherwise. For example, with left delimiter L and right delimiter
            // R, the field Name is inserted as LNameR. An unrecognised option leaves both
            // delimiters empty and inserts the bare name.
            if( this.ActiveEditor != null && (this.ActiveEditor.ActiveDocument != null ))
            {
                FieldConfiguration fieldConfiguration = ComponentInfra.Instance.IEditorConfiguration.FieldConfiguration;
                string leftDelimiter = string.Empty;
                string rightDelimiter = string.Empty;
                
                switch (fieldOption)
                {
                    case InsertDataFieldDialog.enFieldOptions.ChangeToFieldAfterReplacement:
                        leftDelimiter = fieldConfiguration.ReplaceTagLeftDelimiter;
                        rightDelimiter = fieldConfiguration.ReplaceTagRightDelimiter;
                        break;

                    case InsertDataFieldDialog.enFieldOptions.DoNotChangeToFieldAfterReplacement:
                        leftDelimiter = fieldConfiguration.ReplaceTagLeftReadOnlyDelimiter;
                        rightDelimiter = fieldConfiguration.ReplaceTagRightReadOnlyDelimiter;
                        break;
                }
                this.ActiveEditor.ActiveDocument.InsertText(leftDelimiter + dataField + rightDelimiter);
            }
            else
            {
                Log.Notice(REPEDIT_TRACE.NONE, "insertDataFieldDialog_OnInsertDataFieldEvent - no active document.");
            }
            Log.Notice(REPEDIT_TRACE.NONE, "insertDataFieldDialog_OnInsertDataFieldEvent exit.");
        }
        #endregion

        #region community templates

        /// <summary>
        /// Lets the user choose another user and loads that user's shared templates.
        /// </summary>
        /// <param name="sender">The templates control requesting the selection.</param>
        /// <param name="communityTemplateContainer">The community container to fill.</param>
        public void RunSelectCommunityUserDialog(object sender, ICommunityTemplateContainer communityTemplateContainer)
        {
            // Lets the user pick another user and fills the given community container with that
            // user's shared templates. The picker is built once from the local user list and then
            // reused. A user counts as not sharing only when the remote enable_share_templates
            // value is exactly "0"; any other result goes on to Init and Load.
            if (communityTemplateContainer == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "RunSelectCommunityUserDialog got null community template container.");
                return;
            }

            if (m_SelectCommunityUserFrm == null)
            {
                WLManaged.WL_AssignToUIListener assignToListener = WLManaged.WL_AssignToUIListener.Instance;
                Talredex.UsersReadingGroupsBindingList usersList = assignToListener.GetLocalUsersList();
                m_SelectCommunityUserFrm = new Talredex.WND_SelectUserFrm(usersList, assignToListener);
            }

            // Any result other than OK leaves the container and the control untouched.
            if (m_SelectCommunityUserFrm.ShowDialog() == DialogResult.OK)
            {
                ((TemplatesControl)sender).SetCommunityUserName("");
                // The control's user name and the container are cleared before any checks, so a
                // failed selection leaves an empty list.
                communityTemplateContainer.ClearTemplates();

                Talredex.UserReadingGroupRecord selectedUser = m_SelectCommunityUserFrm.GetSelectedUser();
                // A null selection or an empty short login name stops here, after the container
                // has already been cleared.
                if (selectedUser == null || String.IsNullOrEmpty(selectedUser.ShortLoginName))
                {
                    Log.Error(REPEDIT_TRACE.NONE, "RunSelectCommunityUserDialog user list returned empty user.");
                    return;
                }
                Log.Debug(REPEDIT_TRACE.NONE, String.Format("RunSelectCommunityUserDialog selectedUserLoginName = {0}.", selectedUser.ShortLoginName));

                bool bShowMessage = false;
                string messageId = String.Empty;

                // The configuration path is built from the selected user's short login name.
                string sharePath = String.Format("imaginet\\users\\{0}\\applications\\mediprime\\reports\\editor\\share_templates", selectedUser.ShortLoginName);
                string shareKey = "enable_share_templates";
                string shareValue = CFGHelperImp.ReadRemoteValue(sharePath, shareKey);

                if (shareValue == "0")
                {
                    Log.Debug(REPEDIT_TRACE.NONE, String.Format("RunSelectCommunityUserDialog user did not share it's templates = {0}.", selectedUser.ShortLoginName));
                    bShowMessage = true;
                    messageId = "IDS_REP_COMMUNITY_TEMPLATE_USER_DID_NOT_SHARE_TEMPLATES";
                }
                else
                {
                    // Init is given the selected user's login name rather than the current user's.
                    // Only a SUCCESS load counts; SOME_FILES_CORRUPT is reported as the user
                    // having no templates.
                    TemplateError error = communityTemplateContainer.Init(selectedUser.ShortLoginName);
                    if (error == TemplateError.SUCCESS)
                    {
                        Log.Debug(REPEDIT_TRACE.NONE, "RunSelectCommunityUserDialog after Init container.");
                        if (communityTemplateContainer.Load() == TemplateError.SUCCESS)
                        {
                            // A container that loaded but is empty is reported with the
                            // no-templates message instead of being bound.
                            if (communityTemplateContainer.Count > 0)
                            {
                                ((TemplatesControl)sender).BindCommunityDataSource(communityTemplateContainer, selectedUser.DisplayedName);
                                ((TemplatesControl)sender).RefreshFilter();
                            }
                            else
                            {
                                bShowMessage = true;
                                messageId = "IDS_REP_COMMUNITY_TEMPLATE_USER_HAS_NO_TEMPLATES";
                            }
                        }
                        else
                        {
                            Log.Error(REPEDIT_TRACE.NONE, String.Format("RunSelectCommunityUserDialog failed to load community template container for user {0}.", selectedUser.ShortLoginName));
                            bShowMessage = true;
                            messageId = "IDS_REP_COMMUNITY_TEMPLATE_USER_HAS_NO_TEMPLATES";
                        }
                    }
                    else
                    {
                        Log.Error(REPEDIT_TRACE.NONE, String.Format("RunSelectCommunityUserDialog failed to initialize community template container for user {0}.", selectedUser.ShortLoginName));
                        bShowMessage = true;
                        messageId = "IDS_REP_COMMUNITY_TEMPLATE_FAILED_TO_GET_USER_TEMPLATES";
                    }
                }

                // All failures share one message path: the resource for messageId is formatted
                // with the user's displayed name. Exceptions are swallowed, so a missing resource
                // shows nothing.
                if (bShowMessage)
                {
                    try
                    {
                        int iret;
                        string messageFormat = LanguageSupport.Instance.GetMsgString(messageId);
                        string message = String.Format(messageFormat, selectedUser.DisplayedName);
                        m_UI.MessageBoxWithParent(String.Empty, 0, message, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Copies a community template into the user's own container.
        /// </summary>
        private void CopyCommunityTemplate(object sender, string templateName, ITemplateContainerBase templateContainer)
        {
            // Replaces the community container's clipboard list with just this name and pastes at
            // once, so the copy lands in the user's own container straight away. Null or empty
            // names are refused.
            if (templateName == null || templateName == String.Empty)
            {
                Log.Error(REPEDIT_TRACE.NONE, "CopyCommunityTemplate got empty templateName.");
                return;
            }
            Log.Notice(REPEDIT_TRACE.NONE, String.Format("CopyCommunityTemplate templateName = {0}.", templateName));

            ICommunityTemplateContainer communityContainer = (ICommunityTemplateContainer)templateContainer;
            communityContainer.ClipboardTemplateNamesContainer.Clear();
            communityContainer.ClipboardTemplateNamesContainer.Add(templateName);
            paste_community_template(sender, templateContainer);

            Log.Notice(REPEDIT_TRACE.NONE, "CopyCommunityTemplate exit.");
        }

        /// <summary>
        /// Pastes the copied community templates into the user's own container.
        /// </summary>
        private void PasteCommunityTemplate(object sender, string aboveTemplateName, ITemplateContainerBase templateContainer)
        {
            // Pastes whatever names the clipboard list holds; aboveTemplateName is only logged and
            // does not affect where the copy goes.
            Log.Notice(REPEDIT_TRACE.NONE, String.Format("PasteCommunityTemplate aboveTemplateName = {0}.", aboveTemplateName));
            paste_community_template(sender, templateContainer);
            Log.Notice(REPEDIT_TRACE.NONE, "PasteCommunityTemplate exit.");
        }

        /// <summary>
        /// helper function for pasting the clipboard community templates into the target container.
        /// </summary>
        private void paste_community_template(object sender, ITemplateContainerBase templateContainer)
        {
            // Each name on the clipboard list is looked up in the community container, and names
            // no longer found are skipped. A name already used in the target container opens the
            // rename dialog, and cancelling it skips only that template. The template is cloned,
            // given the chosen name and the current user as Owner, saved to the target container
            // and focused in the sending control.
            Log.Notice(REPEDIT_TRACE.NONE, "paste_community_template entered");

            ICommunityTemplateContainer communityContainer = (ICommunityTemplateContainer)templateContainer;

            foreach (string clipboardName in communityContainer.ClipboardTemplateNamesContainer)
            {
                ITemplateBase template = communityContainer.Find(clipboardName);
                if (template != null)
                {
                    bool bPaste = true;
                    string newName = template.name;

                    // The clash test is by name in the target container; a template whose name is
                    // free is pasted without any dialog.
                    if (communityContainer.TargetContainer.Find(newName) != null)
                    {
                        // The rename dialog is also created in Init; it is created here only if
                        // that field is still null.
                        if (m_CommunityTemplateRenameDialog == null)
                        {
                            m_CommunityTemplateRenameDialog = new CommunityTemplateRenameDialog();
                        }
                        if (m_CommunityTemplateRenameDialog.ShowDialog(newName, communityContainer.TargetContainer) == DialogResult.OK)
                        {
                            newName = m_CommunityTemplateRenameDialog.NewValue;
                        }
                        else
                        {
                            bPaste = false;
                        }
                    }

                    if (bPaste)
                    {
                        // The clone, not the community template, is renamed and re-owned, so the
                        // shared original keeps its name and owner.
                        ITemplateBase copy = (ITemplateBase)((ICloneable)template).Clone();
                        copy.name = newName;
                        copy.Owner = m_sCurrUser;
                        // The target is the user's own template or auto-text container, as set in
                        // initialize_community_templates.
                        communityContainer.TargetContainer.Save(copy);
                        ((TemplatesControl)sender).FocusTemplate(copy, false);
                    }
                }
            }

            Log.Notice(REPEDIT_TRACE.NONE, "paste_community_template exit.");
        }

        internal void RefreshCommunityUI()
        {
            m_form.RefreshCommunityUI();
        }

        #endregion

        #region dispose

        /// <summary>
        /// Releases the containers held by the manager.
        /// </summary>
        public void Dispose()
        {
            // Disposes once and tells the garbage collector that the finalizer need not run.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag turns repeated calls into no-ops. The association manager is
        /// uninitialised only on an explicit Dispose, not from the finalizer, where other managed
        /// objects may already be finalised. In both paths, the auto-text, template and master
        /// template containers are disposed when they implement IDisposable, and their fields are
        /// nulled.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing && m_TemplateAssociationManager != null)
                {
                    m_TemplateAssociationManager.Uninitialize();
                }

                IDisposable disposableAutoTexts = m_AutoTextContainer as IDisposable;
                if (disposableAutoTexts != null)
                {
                    disposableAutoTexts.Dispose();
                }
                m_AutoTextContainer = null;

                IDisposable disposableTemplates = m_TemplateContainer as IDisposable;
                if (disposableTemplates != null)
                {
                    disposableTemplates.Dispose();
                }
                m_TemplateContainer = null;

                IDisposable disposableMasterTemplates = m_MasterTemplateContainer as IDisposable;
                if (disposableMasterTemplates != null)
                {
                    disposableMasterTemplates.Dispose();
                }
                m_MasterTemplateContainer = null;

                disposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called; it passes false, so the association manager is
        /// not touched.
        /// </summary>
        ~TemplateManager()
        {
            Dispose(false);
        }

        #endregion

        #region templates control

        /// <summary>
        /// perform insert template
        /// </summary>
        /// <param name="range">the range</param>
        /// <param name="serializeFormat">the format</param>
        /// <param name="template">the created template</param>
        /// <param name="bSaveTemplate">true if saving the template as well</param>
        public bool AddTemplate(IRange range, enSerializeFormat serializeFormat, out ITemplate template, bool bSaveTemplate)
        {
            // Templates added through this public entry are always Specific, which gives them
            // generated conditions.
            return AddTemplate(range, serializeFormat, TemplateType.Specific, out template, bSaveTemplate);
        }

        /// <summary>
        /// Checks the active document before a template is saved. Its structure is checked first,
        /// and a failure selects the offending range before the error message. Then distribution is
        /// checked, and the reason returned through the ref string is formatted into the message.
        /// Without an active document it returns false with only a log entry. Message box failures
        /// are swallowed; the result is false either way.
        /// </summary>
        private bool check_valid_for_saving()
        {
            IDocument doc = this.ActiveEditor.ActiveDocument;

            if (doc != null)
            {
                IRange failedRange = doc.CheckValidDocumentStructure();
                if (failedRange != null)
                {                    
                    // select the invalid range
                    failedRange.Select();
                    try
                    {
                        int iret;
                        string strErrorMsg = LanguageSupport.Instance.GetMsgString("IDS_REP_TEMPLATE_INVALID_STRUCTURE");
                        m_UI.MessageBoxWithParent(String.Empty, 0, strErrorMsg, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                    }
                    catch { }
                    return false;
                }

                string error = String.Empty;
                if (!doc.CheckValidForDistribution(ref error))
                {
                    try
                    {
                        int iret;
                        string strErrorMsg = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_TEMPLATE_NON_DISTRIBUTABLE"), error);
                        m_UI.MessageBoxWithParent(String.Empty, 0, strErrorMsg, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                    }
                    catch { }
                    return false;
                }
                
                return true;
            }
            else
            {
                Log.Error(REPEDIT_TRACE.NONE, "check_valid_for_saving() is null");
                return false;
            }
        }

        /// <summary>
        /// perform insert template
        /// </summary>
        /// <param name="range">the range</param>
        /// <param name="serializeFormat">the format</param>
        /// <param name="template_type">the template type</param>
        /// <param name="template">the created template</param>
        /// <param name="bSaveTemplate">true if saving the template as well</param>
        private bool AddTemplate(IRange range, enSerializeFormat serializeFormat, TemplateType template_type, out ITemplate template, bool bSaveTemplate)
        {
            // Validation runs first; when it fails no further message is shown, because
            // check_valid_for_saving has already shown one. The work happens in add_template, and
            // an exception there counts as failure. The error message names the template if one
            // was created.
            template = null;
            bool iret = false;

            if (check_valid_for_saving())
            {
                Log.Debug(REPEDIT_TRACE.NONE, "AddTemplate entered");
                // templateType contains the generic substituion parameter
                // to be used in messages referring the resource to be generated
                string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE");

                try
                {
                    iret = add_template(range, m_TemplateContainer, templateType, serializeFormat, template_type, out template, bSaveTemplate);
                }
                catch (Exception ex)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "AddTemplate failed", ex);
                    iret = false;
                }

                // A cancelled wizard makes add_template return true with template set to null, so
                // cancelling shows no error.
                if (!iret || m_bSimulateErrorMessages)
                {
                    string templateName = String.Empty;
                    if (template != null)
                    {
                        templateName = template.name;
                    }
                    ShowSaveTemplateFailedError(templateName, templateType);
                }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "AddTemplate exit");
            return iret;
        }

        /// <summary>
        /// perform edit template.
        /// </summary>
        /// <param name="templateName"></param>
        private void EditTemplate(string templateName)
        {
            // Finds the template in the document container, reopens the wizard in edit mode and
            // saves on OK. A false result or an exception shows the edit-failed message.
            Log.Debug(REPEDIT_TRACE.NONE, "EditTemplate entered");

            bool iret = false;

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE");

            try
            {
                ITemplateBase template;
                iret = edit_template(templateName, m_TemplateContainer, templateType, out template);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "EditTemplate failed", ex);
                iret = false;
            }

            if (!iret || m_bSimulateErrorMessages)
            {
                show_edit_template_failed_error(templateName, templateType);
            }
            Log.Debug(REPEDIT_TRACE.NONE, "EditTemplate exit");
        }

        /// <summary>
        /// perform delete template
        /// </summary>
        /// <param name="templateName"></param>
        private void DeleteTemplate(string templateName)
        {
            Log.Debug(REPEDIT_TRACE.NONE, "DeleteTemplate entered");

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE");

            // UNKNOWN_TEMPLATE and FAILURE each get their own message, and with simulated errors
            // on, a successful delete shows the failed message. A declined confirmation returns
            // SUCCESS, so no message appears.
            TemplateError error = delete_template(templateName, m_TemplateContainer, templateType);

            string messageError = String.Empty;
            if (error == TemplateError.UNKNOWN_TEMPLATE)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_DELETE_TEMPLATE_UNKNOWN"), templateType, templateName);
            }
            else if (error == TemplateError.FAILURE || m_bSimulateErrorMessages)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_DELETE_TEMPLATE_FAILED"), templateType, templateName);
            }

            if (error != TemplateError.SUCCESS || m_bSimulateErrorMessages)
            {
                try
                {
                    int iret;
                    m_UI.MessageBoxWithParent(String.Empty, 0, messageError, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                }
                catch { }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "DeleteTemplate exit");
        }


        /// <summary>
        /// perform rename template
        /// </summary>
        /// <param name="templateName"></param>
        private void RenameTemplate(string templateName)
        {
            Log.Debug(REPEDIT_TRACE.NONE, "RenameTemplate entered");

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE");

            // Adds ALREADY_EXIST, for a new name that is already in use, to the cases handled by
            // the delete path.
            TemplateError error = rename_template(templateName, m_TemplateContainer, templateType);

            string messageError = String.Empty;
            if (error == TemplateError.UNKNOWN_TEMPLATE)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_UNKNOWN"), templateType, templateName);
            }
            else if (error == TemplateError.ALREADY_EXIST)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_EXISTING"), templateType, templateName);
            }
            else if (error == TemplateError.FAILURE || m_bSimulateErrorMessages)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_FAILED"), templateType, templateName);
            }

            if (error != TemplateError.SUCCESS || m_bSimulateErrorMessages)
            {
                try
                {
                    int iret;
                    m_UI.MessageBoxWithParent(String.Empty, 0, messageError, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                }
                catch { }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "RenameTemplate exit");
        }


        /// <summary>
        /// perform show save template failed error
        /// </summary>
        /// <param name="templateName">name of template</param>
        /// <param name="templateTitle">kind of template</param>
        public void ShowSaveTemplateFailedError(string templateName, string templateTitle)
        {
            // The resource string receives the kind first and the name second. The message is
            // logged before it is shown, and any exception from the lookup or the box is
            // swallowed.
            try
            {
                int iret;
                string messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_SAVE_TEMPLATE_FAILED"), templateTitle, templateName);
                Log.Error(REPEDIT_TRACE.NONE, messageError);
                m_UI.MessageBoxWithParent(String.Empty, 0, messageError, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
            }
            catch { }
        }

        /// <summary>
        /// perform show edit template failed error
        /// </summary>
        /// <param name="templateName">name of template</param>
        /// <param name="templateTitle">kind of template</param>
        private void show_edit_template_failed_error(string templateName, string templateTitle)
        {
            // Same pattern as ShowSaveTemplateFailedError, with the edit-failed resource.
            try
            {
                int iret;
                string messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_EDIT_TEMPLATE_FAILED"), templateTitle, templateName);
                Log.Error(REPEDIT_TRACE.NONE, messageError);
                m_UI.MessageBoxWithParent(String.Empty, 0, messageError, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
            }
            catch { }
        }

        #endregion //templates

        #region fields control


        /// <summary>
        /// Quick fields are allowed only while dictation is Idle or Uninitialized. In any other
        /// state a status-bar message names the operation and the state, and nothing is created.
        /// Exceptions from field creation are logged and not shown to the user.
        /// </summary>
        private void QuickField(IDocument document, IRange range, string type)
        {
            Log.Debug(REPEDIT_TRACE.NONE, "QuickField entered");
            if (RepContext.Instance.dictationState != DictationState.Idle &&
                RepContext.Instance.dictationState != DictationState.Uninitialized)
            {
                Log.Error(REPEDIT_TRACE.NONE, "QuickField not allowed in state " + RepContext.Instance.dictationState);
                string message = LanguageSupport.Instance.GetGeneralString("IDS_REP_NOT_ALLOWED_FOR_STATE");
                string param = LanguageSupport.Instance.GetGeneralString("IDS_REP_OP_QUICK_FIELD");
                string str = String.Format(message, param, RepContext.Instance.dictationState);
                Wnd_UiServices.Instance.ShowStatusBarMsg(str, 5000);
                return;
            }

            try
            {
                quick_field(document, range, type);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "QuickField failed", ex);
            }
            Log.Debug(REPEDIT_TRACE.NONE, "QuickField exit");
        }

        /// <summary>
        /// The confirmation and the delete itself live in delete_field; a false result or an
        /// exception shows the failure message. A declined confirmation returns true and shows
        /// nothing.
        /// </summary>
        private void DeleteField(IDocument doc, IRange range)
        {
            Log.Debug(REPEDIT_TRACE.NONE, "DeleteField entered");

            bool bRes = false;
            try
            {
                bRes = delete_field(doc, range);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "DeleteField failed", ex);
                bRes = false;
            }

            if (!bRes || m_bSimulateErrorMessages)
            {
                try
                {
                    int iret;
                    string message = LanguageSupport.Instance.GetMsgString("IDS_REP_DEL_FIELD_FAILED");
                    m_UI.MessageBoxWithParent(String.Empty, 0, message, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                }
                catch { }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "DeleteField exit");
        }

        /// <summary>
        /// clear all the existing report fields in the document
        /// </summary>
        /// <param name="doc">the document</param>
        private void ClearFields(IDocument doc)
        {
            // Same wrapper shape as DeleteField, around clear_fields.
            Log.Debug(REPEDIT_TRACE.NONE, "ClearFields entered");

            bool bRes = false;
            try
            {
                bRes = clear_fields(doc);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "ClearFields failed", ex);
                bRes = false;
            }
            
            if (!bRes || m_bSimulateErrorMessages)
            {
                try
                {
                    int iret;
                    string message = LanguageSupport.Instance.GetMsgString("IDS_REP_CLEAR_FIELDS_FAILED");
                    m_UI.MessageBoxWithParent(String.Empty, 0, message, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                }
                catch { }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "ClearFields exit");
        }

        private void RenderField(IRange range)
        {
        }

        /// <summary>
        /// resets the field at the current selection.
        /// </summary>
        private void ResetField()
        {
            // When the document, the selection or the field under the selection is missing, the
            // call ends with a log entry and no message.
            IDocument doc = this.ActiveEditor.ActiveDocument;
            if (doc == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "ResetField failed to locate active document.");
                return;
            }

            IRange range = doc.Selection;
            if (range == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "ResetField failed to locate selection.");
                return;
            }

            IField field = doc.GetField(range);
            if (field == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "ResetField failed to locate field.");
                return;
            }
            field.Reset();
        }

        /// <summary>
        /// clears the field at the current selection.
        /// </summary>
        private void ClearField()
        {
            // Same lookup chain as ResetField, ending in Clear instead of Reset.
            IDocument doc = this.ActiveEditor.ActiveDocument;
            if (doc == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "ClearField failed to locate active document.");
                return;
            }

            IRange range = doc.Selection;
            if (range == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "ClearField failed to locate selection.");
                return;
            }

            IField field = doc.GetField(range);
            if (field == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "ClearField failed to locate field.");
                return;
            }
            field.Clear();
        }

        #endregion //fields control

        #region auto text control

        private void AddAutoText(IRange range, enSerializeFormat serializeFormat)
        {
            // The command handler uses this overload for plain and complex auto-texts, which are
            // always Specific.
            AddAutoText(range, serializeFormat, TemplateType.Specific);
        }

        /// <summary>
        /// perform insert auto text
        /// </summary>
        /// <param name="range">the range</param>
        /// <param name="serializeFormat">the format</param>
        /// <param name="type">the type</param>
        private void AddAutoText(IRange range, enSerializeFormat serializeFormat, TemplateType type)
        {
            // A selection is saved only when it exists, spans at least one position and has
            // non-empty text. For example, a caret with Start and End both at 40 has length 0 and
            // produces the empty-auto-text error instead of the wizard. Valid selections go to
            // add_template with saving on, so OK in the wizard both saves and focuses the
            // auto-text.
            Log.Debug(REPEDIT_TRACE.NONE, "AddAutoText entered");

            bool iret = false;
            ITemplate template = null;

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_AUTO_TEXT");

            bool bValidSelectionToSave = true;

            if (range == null)
            {
                bValidSelectionToSave = false;
            }
            else
            {
                int length = range.End - range.Start;

                String strRangeText = range.Text;

                if (length == 0 ||
                    strRangeText == null ||
                    strRangeText == String.Empty)
                {
                    bValidSelectionToSave = false;
                }
            }

            if (bValidSelectionToSave)
            {
                try
                {
                    // Header, footer and addendum ranges also arrive here, each with its
                    // TemplateType, and add_template promotes headers and footers saved in System
                    // scope to default header or footer.
                    iret = add_template(range, m_AutoTextContainer, templateType, serializeFormat, type, out template, true);
                }
                catch (Exception ex)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "AddAutoText failed", ex);
                    iret = false;
                }

                if (!iret || m_bSimulateErrorMessages)
                {
                    string templateName = String.Empty;
                    if (template != null)
                    {
                        templateName = template.name;
                    }
                    ShowSaveTemplateFailedError(templateName, templateType);
                }
            }
            else
            {
                try
                {
                    int iret2;
                    string sErr = LanguageSupport.Instance.GetMsgString("IDS_REP_SAVE_AUTOTEXT_EMPTY");
                    m_UI.MessageBoxWithParent(String.Empty, 0, sErr, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret2);
                }
                catch { }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "AddAutoText exit");
        }

        /// <summary>
        /// perform edit auto text
        /// </summary>
        /// <param name="autoTextName"></param>
        private void EditAutoText(string autoTextName)
        {
            // Opens the wizard in edit mode for an auto-text, following the same flow as
            // EditTemplate but on the auto-text container.
            Log.Debug(REPEDIT_TRACE.NONE, "EditAutoText entered");

            bool iret = false;

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_AUTO_TEXT");

            ITemplateBase template = null;
            try
            {
                iret = edit_template(autoTextName, m_AutoTextContainer, templateType, out template);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "EditAutoText failed", ex);
                iret = false;
            }

            if (!iret || m_bSimulateErrorMessages)
            {
                show_edit_template_failed_error(autoTextName, templateType);
            }
            Log.Debug(REPEDIT_TRACE.NONE, "EditAutoText exit");
        }

        /// <summary>
        /// perform delete auto text
        /// </summary>
        /// <param name="autoTextName"></param>
        private void DeleteAutoText(string autoTextName)
        {
            Log.Debug(REPEDIT_TRACE.NONE, "DeleteAutoText entered");

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_AUTO_TEXT");

            // Same confirmation and message mapping as DeleteTemplate, applied to the auto-text
            // container.
            TemplateError error = delete_template(autoTextName, m_AutoTextContainer, templateType);

            string messageError = String.Empty;
            if (error == TemplateError.UNKNOWN_TEMPLATE)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_DELETE_TEMPLATE_UNKNOWN"), templateType, autoTextName);
            }
            else if (error == TemplateError.FAILURE || m_bSimulateErrorMessages)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_DELETE_TEMPLATE_FAILED"), templateType, autoTextName);
            }

            if (error != TemplateError.SUCCESS || m_bSimulateErrorMessages)
            {
                try
                {
                    int iret;
                    m_UI.MessageBoxWithParent(String.Empty, 0, messageError, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                }
                catch { }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "DeleteAutoText exit");
        }

        /// <summary>
        /// perform rename auto text
        /// </summary>
        /// <param name="autoTextName"></param>
        private void RenameAutoText(string autoTextName)
        {
            Log.Debug(REPEDIT_TRACE.NONE, "RenameAutoText entered");

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_AUTO_TEXT");

            // Uses the public AutoTextContainer property, which returns the same field the other
            // auto-text paths use.
            TemplateError error = rename_template(autoTextName, this.AutoTextContainer, templateType);

            string messageError = String.Empty;
            if (error == TemplateError.UNKNOWN_TEMPLATE)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_UNKNOWN"), templateType, autoTextName);
            }
            else if (error == TemplateError.ALREADY_EXIST)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_EXISTING"), templateType, autoTextName);
            }
            else if (error == TemplateError.FAILURE || m_bSimulateErrorMessages)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_FAILED"), templateType, autoTextName);
            }

            if (error != TemplateError.SUCCESS || m_bSimulateErrorMessages)
            {
                try
                {
                    int iret;
                    m_UI.MessageBoxWithParent(String.Empty, 0, messageError, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                }
                catch { }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "RenameAutoText exit");
        }

        #endregion //auto text 

        #region template helpers

        /// <summary>
        /// helper function for adding a specific template
        /// </summary>
        private bool add_template(IRange range, ITemplateContainer templateContainer, string templateType, enSerializeFormat serializeFormat, out ITemplate template, bool bSaveTemplate)
        {
            // Convenience overload that fixes the template type to Specific.
            return add_template(range, templateContainer, templateType, serializeFormat, TemplateType.Specific, out template, bSaveTemplate);
        }

        /// <summary>
        /// helper function for adding a template
        /// </summary>
        /// <param name="range">the range holding the content</param>
        /// <param name="templateContainer">the target container</param>
        /// <param name="templateType">kind of template used in messages</param>
        /// <param name="serializeFormat">the format</param>
        /// <param name="template_type">the template type</param>
        /// <param name="template">the created template</param>
        /// <param name="bSaveTemplate">true if saving the template as well</param>
        /// <returns>true if successful</returns>
        private bool add_template(IRange range, ITemplateContainer templateContainer, string templateType, enSerializeFormat serializeFormat, TemplateType template_type, out ITemplate template, bool bSaveTemplate)
        {
            // Builds a new template in five steps: create it in the container's serialize format,
            // set its type, give Specific templates conditions generated from m_context, store the
            // range's serialized content, and run the wizard in new mode. Cancel sets template to
            // null yet returns true, so callers treat it as no error. On OK with saving requested,
            // the type may be promoted, and the template is saved through SaveTemplate and focused
            // in the template control.
            template = null;

            try
            {
                template = templateContainer.Create(serializeFormat) as ITemplate;
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "add_template Create failed", ex);
                template = null;
                return false;
            }

            if (template == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "add_template Create failed");
                return false;
            }

            template.type = template_type;

            if (template_type == TemplateType.Specific)
            {
                // A generator failure is logged, and the template keeps whatever conditions Create
                // gave it.
                TemplateConditionList conditions = null;
                try
                {
                    conditions = m_condition_generator.generate(m_context);
                }
                catch (Exception ex)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "add_template failed to generate most fit conditions", ex);
                }

                if (conditions != null)
                {
                    template.Conditions = conditions;
                }
                else
                {
                    Log.Error(REPEDIT_TRACE.NONE, "add_template conditions generator returned an empty condition list");
                }
            }

            // Serialization comes after the type and conditions are set and before the wizard, so
            // the template already holds its content when the wizard opens.
            if (!SerializeTemplateContent(template, range, serializeFormat))
            {
                Log.Error(REPEDIT_TRACE.NONE, "add_template failed serialize range.");
                return false;
            }

            DialogResult iRetSave;
            try
            {
                iRetSave = show_template_dialog(template, true, templateContainer);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "add_template failed in show dialog", ex);
                return false;
            }

            if (iRetSave != DialogResult.OK)
            {
                template = null;
            }
            else if (bSaveTemplate)
            {
                // The scope is chosen in the wizard, so the promotion happens after it. A System
                // header becomes DefaultHeader and a System footer becomes DefaultFooter, while
                // templates in other scopes keep the plain type.
                if (template.scope == TemplateScope.System && template.type == TemplateType.Header)
                {
                    template.type = TemplateType.DefaultHeader;
                }
                if (template.scope == TemplateScope.System && template.type == TemplateType.Footer)
                {
                    template.type = TemplateType.DefaultFooter;
                }

                // A save error returns false, and the caller then shows the save-failed message
                // naming this template.
                if (SaveTemplate(templateContainer, template) != TemplateError.SUCCESS)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "add_template failed save template.");
                    return false;
                }
                m_form.TemplateControl.FocusTemplate(template);
            }

            return true;
        }

        /// <summary>
        /// Saves a template to its container and updates the default template if needed.
        /// </summary>
        /// <param name="templateContainer">the container</param>
        /// <param name="template">the template to save</param>
        /// <returns>the error</returns>
        public TemplateError SaveTemplate(ITemplateContainer templateContainer, ITemplateBase template)
        {
            // The phonetic transcription is refreshed before saving. The name of the document
            // container's default template is captured before the save, so UpdateDefaultTemplate
            // can compare the saved template with the default in place until now. That name always
            // comes from the document container, even when an auto-text is being saved.
            Log.Debug(REPEDIT_TRACE.NONE, "SaveTemplate entered.");

            transcribe_template_name((ITemplate)template);

            string currDefaultTemplateName = TemplateContainer.DefaultTemplate.name;
            TemplateError error = templateContainer.Save(template);
            if (error == TemplateError.SUCCESS)
            {
                // Only a successful save updates the default template.
                UpdateDefaultTemplate(templateContainer, template, currDefaultTemplateName);
            }

            Log.Debug(REPEDIT_TRACE.NONE, "SaveTemplate before return.");
            return error;
        }

        /// <summary>
        /// Keeps the default template of a document template container in line with a saved template.
        /// </summary>
        private void UpdateDefaultTemplate(ITemplateContainer templateContainer, ITemplateBase template, string currDefaultTemplateName)
        {
            Log.Debug(REPEDIT_TRACE.NONE, "UpdateDefaultTemplate entered.");

            // Runs only for document templates. A saved Default template becomes the container
            // default when its GUID differs from the current one. The previous default, found by
            // its old name, is made Specific and saved again only when it has the same scope as
            // the saved template. For example, saving "Abdomen" as Default in User scope while
            // "Chest" is the User default makes "Chest" Specific; a System "Chest" would keep its
            // Default type. A template that stops being Default while it is the container default
            // makes the container select another default.
            if (template_type_helper.is_document_template((ITemplate)template))
            {
                IDocumentTemplateContainer documentTemplateContainer = (IDocumentTemplateContainer)templateContainer;

                if (template.type == TemplateType.Default)
                {
                    Log.Debug(REPEDIT_TRACE.NONE, "UpdateDefaultTemplate the saved template is default template, template name = " + template.name);

                    if (documentTemplateContainer.DefaultTemplate.GUID != template.GUID)
                    {
                        documentTemplateContainer.DefaultTemplate = (IDocumentTemplate)template;
                    }

                    if (currDefaultTemplateName != template.name)
                    {
                        ITemplateBase previousDefaultTemplate = templateContainer.Find(currDefaultTemplateName);
                        if (previousDefaultTemplate.scope == template.scope)
                        {
                            previousDefaultTemplate.type = TemplateType.Specific;
                            if (templateContainer.Save(previousDefaultTemplate) != TemplateError.SUCCESS)
                            {
                                Log.Error(REPEDIT_TRACE.NONE, "UpdateDefaultTemplate - Failed to set type = specific to template " + currDefaultTemplateName);
                            }
                        }
                    }
                }
                else if (documentTemplateContainer.DefaultTemplate.GUID == template.GUID)
                {
                    Log.Debug(REPEDIT_TRACE.NONE, "UpdateDefaultTemplate the saved template used to be the default template, template name = " + template.name);
                    documentTemplateContainer.SelectDefaultTemplate();
                }
            }

            Log.Debug(REPEDIT_TRACE.NONE, "UpdateDefaultTemplate ended.");
        }

        /// <summary>
        /// Saves the currently chosen template.
        /// </summary>
        /// <returns>the error</returns>
        public TemplateError SaveCurrentTemplate()
        {
            // Saves m_CurrentTemplate into the document template container through the same path
            // as any other save, default template update included.
            return SaveTemplate(m_TemplateContainer, m_CurrentTemplate);
        }

        /// <summary>
        /// helper function for transcribing the phonetic name of a template in speech recognition sessions
        /// </summary>
        /// <param name="template">the template</param>
        private void transcribe_template_name(ITemplate template)
        {
            // Runs only in speech recognition sessions and only when a phonetic name is set. A
            // null result from the transcriber keeps the previous transcriptions.
            if (m_bSpeechRecognitionSession && template.phoneticName != null && template.phoneticName != String.Empty)
            {
                StringCollection transcriptions = AudioFactory.Instance.Transcriber.Transcribe(template.phoneticName);
                if (transcriptions != null)
                {
                    template.phoneticTranscriptions = transcriptions;
                }
            }
        }

        /// <summary>
        /// helper function for editing a template
        /// </summary>
        /// <param name="templateName">the template name</param>
        /// <param name="templateContainer">the template container</param>
        /// <param name="templateType">the template type</param>
        /// <param name="template">the edited template</param>
        /// <returns>true if successful</returns>
        private bool edit_template(string templateName, ITemplateContainer templateContainer, string templateType, out ITemplateBase template)
        {
            // Looks the template up by name, reopens the wizard in edit mode and saves on OK. A
            // cancelled wizard still returns true; only a missing template, a dialog exception or
            // a failed save count as failure.
            template = templateContainer.Find(templateName);

            if (template == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "edit_template failed to find template " + templateName);
                return false;
            }

            DialogResult iRetSave;
            try
            {
                iRetSave = show_template_dialog((ITemplate)template, false, templateContainer);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "edit_template failed in show dialog", ex);
                return false;
            }

            if (iRetSave == DialogResult.OK && SaveTemplate(templateContainer, template) != TemplateError.SUCCESS)
            {
                Log.Error(REPEDIT_TRACE.NONE, "edit_template failed save template.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// helper function for deleting a template
        /// </summary>
        /// <param name="templateName">the template name</param>
        /// <param name="templateContainer">the template container</param>
        /// <param name="templateType">the template type</param>
        /// <returns>the error</returns>
        private TemplateError delete_template(string templateName, ITemplateContainerBase templateContainer, string templateType)
        {
            // Deletion needs the template to exist and the user's confirmation. A return of 1 from
            // the message box is taken as yes. Any other answer, or the 0 left when the box itself
            // throws, deletes nothing and still returns SUCCESS. Only the container's Delete
            // result can report a failure.
            ITemplateBase template = templateContainer.Find(templateName);
            if (template == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "delete_template failed to find template " + templateName);
                return TemplateError.UNKNOWN_TEMPLATE;
            }

            TemplateError error = TemplateError.SUCCESS;

            int iRet = 0;
            try
            {
                m_UI.MessageBoxWithParent(String.Empty, 0, String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_CONFIRM_DELETE_TEMPLATE"), templateType, templateName), 48, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, this.ActiveWindowHandle, out iRet);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "delete_template failed to load message " + ex.Message);
            }

            Log.Debug(REPEDIT_TRACE.NONE, String.Format("delete_template answer = {0}", iRet));

            // The confirmation text names the kind and the template, and this answer is the only
            // check before the container deletes the template.
            if (iRet == 1)
            {
                error = templateContainer.Delete(template);
                if (error != TemplateError.SUCCESS)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "delete_template failed to delete from container");
                }
            }
            return error;
        }

        #endregion

        /// <summary>
        /// perform serialize range
        /// </summary>
        /// <param name="template">The template that hold the serialized range.</param>
        /// <param name="range">The range to serialize.</param>
        /// <param name="serializeFormat">The format of the serialized range.</param>
        public bool SerializeTemplateContent(ITemplateBase template, IRange range, enSerializeFormat serializeFormat)
        {
            // Serializes the range in the requested format and stores the result according to the
            // template kind. Auto-texts take the object unchanged. Document templates convert by
            // FileType: xml content is a string passed through UTF8Helper, and docx content is a
            // byte array wrapped together with its length; any other file type leaves the data
            // untouched yet returns true. Master templates always take a byte array. The kinds are
            // tested in order, so an object that is both an auto-text and a document template is
            // stored as an auto-text.
            object content;
            try
            {
                // A serialization exception is logged and reported as false.
                content = range.Serialize(serializeFormat);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "serialize_template_content failed.", ex);
                return false;
            }


            byte[] content_byte_array;

            // store data
            if (template is IAutoTextTemplate)
            {
                ((IAutoTextTemplate)template).data = content;
            }
            else if (template is IDocumentTemplate)
            {
                switch (template.FileType)
                {
                    case "xml":
                        ((IDocumentTemplate)template).data = UTF8Helper.GetRawData((string)content, template.FileType, null);
                        break;
                    case "docx":
                        content_byte_array = (byte[])content;
                        ((IDocumentTemplate)template).data = new RawData(content_byte_array, content_byte_array.Length, template.FileType, template);
                        break;
                    default:
                        break;
                }
            }
            else if (template is IMasterTemplateBase)
            {
                content_byte_array = (byte[])content;
                ((IMasterTemplateBase)template).data = new RawData(content_byte_array, content_byte_array.Length, template.FileType, template);
            }
            else
            {
                Log.Error(REPEDIT_TRACE.NONE, "serialize_template_content unknown template type.");
                return false;
            }
            return true;
        }

		/// <summary>
		/// handle add master template
		/// </summary>
		/// <returns></returns>
		private bool add_master_template(IRange range, IMasterTemplateContainerBase masterTemplateContainerBase, enSerializeFormat serializeFormat, TemplateType template_type, string masterTemplateTypeName, IMasterTemplateBase cloneFromMasterTemplate, bool bOpenSaveAsDialog, out IMasterTemplateBase masterTemplate)
		{
			// Saves the master template open in the editor, or a new one when nothing is selected.
			// A source still marked new is saved as that same object, while a saved source is
			// cloned; in both cases the source's GUID is kept. Without a source, a fresh
			// System-scope template of the given type with an empty condition list is created. The
			// range content is stored, then the save dialog is shown for save-as or for new
			// templates. Cancel sets the result to null and returns true.
			masterTemplate = null;

            if (cloneFromMasterTemplate != null)
            {
                if (cloneFromMasterTemplate.IsNew)
                {
                    masterTemplate = cloneFromMasterTemplate;
                }
                else
                {
                    masterTemplate = (IMasterTemplateBase)cloneFromMasterTemplate.Clone();               
                }
                // The GUID is kept here and is replaced further down only when the saved name
                // differs from the source's.
                masterTemplate.GUID = cloneFromMasterTemplate.GUID;
            }

			if (masterTemplate == null)
			{
				try
				{
					masterTemplate = masterTemplateContainerBase.Create(serializeFormat) as IMasterTemplateBase;
				}
				catch (Exception ex)
				{
					Log.Error(REPEDIT_TRACE.NONE, "add_master_template Create failed", ex);
					masterTemplate = null;
					return false;
				}
				
				if (masterTemplate == null)
				{
					Log.Error(REPEDIT_TRACE.NONE, "add_master_template Create failed");
					return false;
				}

				masterTemplate.type = template_type;
				masterTemplate.scope = TemplateScope.System;
				masterTemplate.Conditions = new TemplateConditionList();
			}

			if (!SerializeTemplateContent(masterTemplate, range, serializeFormat))
			{
				Log.Error(REPEDIT_TRACE.NONE, "add_master_template failed serialize range.");
				return false;
			}

			DialogResult iRetSave = DialogResult.OK;

			// Without save-as, a template that was saved before is stored with no dialog, keeping
			// its name and properties.
			if (bOpenSaveAsDialog || masterTemplate.IsNew)
			{
				try
				{
					iRetSave = show_save_master_template_dialog(masterTemplate, masterTemplateTypeName, true);
				}
				catch (Exception ex)
				{
					Log.Error(REPEDIT_TRACE.NONE, "add_master_template failed in show dialog", ex);
					return false;
				}
			}
			
			if (iRetSave != DialogResult.OK)
			{
				masterTemplate = null;
			}
			else
			{
                // OpenMasterTemplate added a template opened as new to the container under a
                // freshly generated GUID, so that entry is removed before saving. A saved-as copy
                // with a different name gets a new GUID and Index 0, so the source stays as a
                // separate entry.
                if (cloneFromMasterTemplate != null)
                {
                    if (masterTemplate.IsNew)
                    {
                        masterTemplateContainerBase.Remove(cloneFromMasterTemplate);
                    }
                    else if (masterTemplate.name != cloneFromMasterTemplate.name)
                    {
                        masterTemplate.GUID = System.Guid.NewGuid().ToString();
                        masterTemplate.Index = 0;
                    }
                }
                if (masterTemplateContainerBase.Save(masterTemplate) != TemplateError.SUCCESS)
                {
					Log.Error(REPEDIT_TRACE.NONE, "add_master_template failed save template.");
					return false;
				}

                // After saving, the editor selects the saved template, the new mark is cleared,
                // and the document's current data is frozen as unchanged.
                // CloseAndSaveMasterTemplate then sees no pending changes.
                m_templateEditorForm.SelectedMasterTemplate = masterTemplate;
                masterTemplate.IsNew = false;
                this.ActiveEditor.ActiveDocument.FreezeUnchangedData();
            }

			return true;
		}

		/// <summary>
		/// a helper function for editing a master template
		/// </summary>
		/// <param name="masterTemplateName"></param>
		/// <param name="masterTemplateContainer"></param>
		/// <param name="templateType"></param>
		/// <param name="masterTemplate"></param>
		/// <returns></returns>
		private bool edit_master_template(string masterTemplateName, ITemplateContainerBase masterTemplateContainer, string templateType, out IMasterTemplateBase masterTemplate)
		{
			// Edits the properties of any master template kind: the save dialog opens in edit
			// mode, and the container saves on OK. A cancelled dialog returns true.
			masterTemplate = (IMasterTemplateBase)masterTemplateContainer.Find(masterTemplateName);

			if (masterTemplate == null)
			{
				Log.Error(REPEDIT_TRACE.NONE, "edit_template failed to find template " + masterTemplateName);
				return false;
			}

			DialogResult iRetSave;
			
			try
			{
				iRetSave = show_save_master_template_dialog(masterTemplate, templateType, false);
			}
			catch (Exception ex)
			{
				Log.Error(REPEDIT_TRACE.NONE, "edit_template failed in show dialog", ex);
				return false;
			}

			if (iRetSave == DialogResult.OK)
			{
				if (masterTemplateContainer.Save(masterTemplate) != TemplateError.SUCCESS)
				{
					Log.Error(REPEDIT_TRACE.NONE, "edit_template failed save template.");
					return false;
				}
			}

			return true;
		}

        /// <summary>
        /// a helper function for showing the master template save dialog
        /// </summary>
        /// <param name="masterTemplate">the master template</param>
        /// <param name="objectType">kind of master template</param>
        /// <param name="isNew">true if the master template is new</param>
        /// <returns>the dialog result</returns>
        private DialogResult show_save_master_template_dialog(IMasterTemplateBase masterTemplate, string objectType, bool isNew)
        {
            // The save dialog is created on first use, owned by the template editor form, and
            // reused afterwards.
            if (m_MasterTemplateSaveDialog == null)
            {
                m_MasterTemplateSaveDialog = new MasterTemplateSaveForm();
                m_MasterTemplateSaveDialog.Owner = m_templateEditorForm;
            }
            return m_MasterTemplateSaveDialog.ShowDialog(masterTemplate, objectType, isNew);
        }

        /// <summary>
        /// a helper function for showing tempate dialog
        /// </summary>
        /// <param name="template"></param>
        /// <param name="bNew"></param>
        /// <param name="templateContainer"></param>
        /// <returns></returns>
		private DialogResult show_template_dialog(ITemplate template, bool bNew, ITemplateContainer templateContainer)
		{
			// A new template opens the wizard together with the matching context; editing an
			// existing one passes no context.
			if (bNew)
			{
				return m_templateSaveWizard.ShowDialog(template, m_context, templateContainer);
			}
			else
			{
				return m_templateSaveWizard.ShowDialog(template, templateContainer);
			}
		}

        /// <summary>
        /// a helper function for adding a report node
        /// </summary>
        private void AddReport()
        {
            // Report, header, footer and body creation share one shape. Without an active document
            // the call ends with a log entry. An exception from the document shows the failure
            // message, and simulated errors show it after success too.
            Log.Debug(REPEDIT_TRACE.NONE, "AddReport");

            IDocument doc = this.ActiveEditor.ActiveDocument;
            if (doc == null)
            {
				Log.Error(REPEDIT_TRACE.NONE, "AddReport failed to locate active document.");
                return;
            }

            bool bRes = true;

            try
            {
                doc.CreateReport();
            }
            catch (Exception ex)
            {
				Log.Error(REPEDIT_TRACE.NONE, "AddReport failed to create report.", ex);
                bRes = false;
            }

            if (!bRes || m_bSimulateErrorMessages)
            {
                try
                {
                    int iRet;
                    string message = LanguageSupport.Instance.GetMsgString("IDS_REP_CREATE_REPORT_FAILED");
                    m_UI.MessageBoxWithParent(String.Empty, 0, message, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iRet);
                }
                catch { }
            }
        }

        /// <summary>
        /// a helper function for adding a header node
        /// </summary>
        private void AddHeader()
        {
            // Same as AddReport, with the document's CreateHeader doing the work.
            Log.Debug(REPEDIT_TRACE.NONE, "AddHeader");

            IDocument doc = this.ActiveEditor.ActiveDocument;
            if (doc == null)
            {
				Log.Error(REPEDIT_TRACE.NONE, "AddHeader failed to locate active document.");
                return;
            }

            bool bRes = true;

            try
            {
                doc.CreateHeader();
            }
            catch (Exception ex)
            {
				Log.Error(REPEDIT_TRACE.NONE, "AddHeader failed to create header.", ex);
                bRes = false;
            }

            if (!bRes || m_bSimulateErrorMessages)
            {
                try
                {
                    int iRet;
                    string message = LanguageSupport.Instance.GetMsgString("IDS_REP_CREATE_HEADER_FAILED");
                    m_UI.MessageBoxWithParent(String.Empty, 0, message, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iRet);
                }
                catch { }
            }
        }

        /// <summary>
        /// a helper function for adding a footer node
        /// </summary>
        private void AddFooter()
        {
            // Same pattern as AddReport, creating the footer.
            Log.Debug(REPEDIT_TRACE.NONE, "AddFooter");

            IDocument doc = this.ActiveEditor.ActiveDocument;
            if (doc == null)
            {
				Log.Error(REPEDIT_TRACE.NONE, "AddFooter failed to locate active document.");
                return;
            }


            bool bRes = true;

            try
            {
                doc.CreateFooter();
            }
            catch (Exception ex)
            {
				Log.Error(REPEDIT_TRACE.NONE, "AddFooter failed to create header.", ex);
                bRes = false;
            }

            if (!bRes || m_bSimulateErrorMessages)
            {
                try
                {
                    int iRet;
                    string message = LanguageSupport.Instance.GetMsgString("IDS_REP_CREATE_FOOTER_FAILED");
                    m_UI.MessageBoxWithParent(String.Empty, 0, message, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iRet);
                }
                catch { }
            }
        }

        /// <summary>
        /// a helper function for adding a body node
        /// </summary>
        private void AddBody()
        {
            // Same pattern as AddReport, creating the report body.
            Log.Debug(REPEDIT_TRACE.NONE, "AddBody");

            IDocument doc = this.ActiveEditor.ActiveDocument;
            if (doc == null)
            {
				Log.Error(REPEDIT_TRACE.NONE, "AddBody failed to locate active document.");
                return;
            }


            bool bRes = true;

            try
            {
    
                doc.CreateReportBody();
            
            }
            catch (Exception ex)
            {
				Log.Error(REPEDIT_TRACE.NONE, "AddBody failed to create body.", ex);
                bRes = false;
            }


            if (!bRes || m_bSimulateErrorMessages)
            {
                try
                {
                    int iRet;
                    string message = LanguageSupport.Instance.GetMsgString("IDS_REP_CREATE_BODY_FAILED");
                    m_UI.MessageBoxWithParent(String.Empty, 0, message, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iRet);
                }
                catch { }
            }
        }

        /// <summary>
        /// a helper function for adding a section.
        /// </summary>
        private void AddSection()
        {
            // Passing null skips the predefined lookup, so the section dialog always opens.
            AddSection(null);
        }

        /// <summary>
        /// a helper function for adding a section.
        /// </summary>
        private void AddSection(string sectionName)
        {
            // Takes the section properties from SchemaManager when the name is predefined.
            // Otherwise the cleared dialog in Add mode supplies both the properties and the name,
            // and Cancel ends the call. For example, the procedure section command passes
            // "Procedure", which skips the dialog when SchemaManager knows that name with
            // properties. After creation, the section's goto name is transcribed into its inner
            // field's phonetic transcription.
            Log.Debug(REPEDIT_TRACE.NONE, "AddSection");

            IDocument doc = this.ActiveEditor.ActiveDocument;
            if (doc == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "AddSection failed to locate active document.");
                return;
            }

            SchemaManager.triplet_properties properties = null;

            SchemaManager.triplet_list foundTriplets;
            SchemaManager.triplet triplet;

            // Check pre - defined properties for section
            if (sectionName != null && sectionName != String.Empty && SchemaManager.Instance.NameLookup(sectionName, out foundTriplets))
            {
                // Only the first of the found triplets is consulted; if it has no properties, the
                // dialog opens.
                triplet = foundTriplets[0];
                if (triplet.Properties != null)
                {
                    properties = triplet.Properties;
                }
            }

            // No predefined properties
            if (properties == null)
            {
                m_AddSectionDialog.ClearForm();
                m_AddSectionDialog.Mode = AddSectionDialog.enMode.Add;

                DialogResult iRet = m_AddSectionDialog.ShowDialog();

                if (iRet == DialogResult.Cancel)
                    return;

                properties = new SchemaManager.triplet_properties(m_AddSectionDialog.SectionTitle, m_AddSectionDialog.Mandatory, m_AddSectionDialog.RemoveIfEmpty, m_AddSectionDialog.SectionStyle, m_AddSectionDialog.TitleStyle, m_AddSectionDialog.BreakTitle);
                sectionName = m_AddSectionDialog.SectionName;
            }

            ISection section = null;

            try
            {
                section = doc.CreateSection(
                    properties.Title,
                    sectionName,
                    properties.IsMandatory,
                    properties.IsRemoveIfEmpty,
                    properties.SectionStyle,
                    properties.TitleStyle,
                    properties.BreakTitle);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, String.Format("AddSection failed to create {0} section.", m_AddSectionDialog.SectionName), ex);
                section = null;
            }
            if (section == null || m_bSimulateErrorMessages)
            {
                try
                {
                    int iRet;
                    string message = LanguageSupport.Instance.GetMsgString("IDS_REP_ADD_SECTION_FAILED");
                    m_UI.MessageBoxWithParent(String.Empty, 0, message, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iRet);
                }
                catch { }
            }
            else
            {
                // Transcription needs a transcriber, an inner field and a non-empty goto name. If
                // any is missing, a warning is logged and the section is left without a
                // transcription; the user is not told.
                ITranscriber transcriber = AudioFactory.Instance.Transcriber;
                if (transcriber == null)
                {
                    Log.Warning(REPEDIT_TRACE.TRANSCRIPTION, "AddSection transcriber is null.");
                    return;
                }

                if (section.InnerField == null)
                {
                    Log.Warning(REPEDIT_TRACE.TRANSCRIPTION, "AddSection section.InnerField is null.");
                    return;
                }
                if (section.InnerField.GotoName == null || section.InnerField.GotoName == String.Empty)
                {
                    Log.Warning(REPEDIT_TRACE.TRANSCRIPTION, "AddSection goto name was not initialized, cannot transcribe.");
                    return;
                }

                StringCollection TranscribeResult = transcriber.Transcribe(section.InnerField.GotoName);
                // PhoneticTranscription.CollectionToString flattens the transcriber's collection
                // into a single string.
                section.InnerField.PhoneticTranscription = PhoneticTranscription.CollectionToString(TranscribeResult);
           }
            Log.Debug(REPEDIT_TRACE.NONE, "AddSection Finished.");
        }

        /// <summary>
        /// a helper function for toggling the header visibility.
        /// </summary>
        private void ToggleHeader()
        {
            // Needs an active document; start and finish are logged on the SECTIONS trace.
            Log.Debug(REPEDIT_TRACE.SECTIONS, "ToggleHeader Started.");

            IDocument doc = this.ActiveEditor.ActiveDocument;
            if (doc == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "ToggleHeader failed to locate active document.");
                return;
            }

            doc.ToggleHeaderVisibility();
            Log.Debug(REPEDIT_TRACE.SECTIONS, "ToggleHeader Finished.");
        }

        /// <summary>
        /// a helper function for toggling the footer visibility.
        /// </summary>
        private void ToggleFooter()
        {
            Log.Debug(REPEDIT_TRACE.SECTIONS, "ToggleFooter Started.");

            IDocument doc = this.ActiveEditor.ActiveDocument;
            if (doc == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "ToggleFooter failed to locate active document.");
                return;
            }

            doc.ToggleFooterVisibility();
            Log.Debug(REPEDIT_TRACE.SECTIONS, "ToggleFooter Finished.");
        }

        /// <summary>
        /// a helper function for editing a section
        /// </summary>
        /// <returns>true if section was edited</returns>
        private bool EditSection()
        {
            // Fills the dialog from the section under the selection, opens it in Edit mode and
            // writes back mandatory, remove-if-empty and title on OK. The name is shown in the
            // dialog but not written back. Returns false when there is no document or no section,
            // on an exception, and on Cancel.
            IDocument doc = this.ActiveEditor.ActiveDocument;
            if (doc == null)
            {
				Log.Error(REPEDIT_TRACE.NONE, "EditSection no active document.");
                return false;
            }

            ISection section;
            try
            {
                section = doc.GetSection(doc.Selection);
            }
            catch (Exception ex)
            {
				Log.Error(REPEDIT_TRACE.NONE, "EditSection failed to get field from range.", ex);
                return false;
            }
            if (section == null)
            {
				Log.Error(REPEDIT_TRACE.NONE, "EditSection section is null.");
                return false;
            }

			m_AddSectionDialog.Mandatory = section.IsMandatory;
			m_AddSectionDialog.RemoveIfEmpty = section.RemoveIfEmpty;
			m_AddSectionDialog.SectionName = section.Name;
			m_AddSectionDialog.SectionTitle = section.Title;

			
			m_AddSectionDialog.Mode = AddSectionDialog.enMode.Edit;

            DialogResult iRet;
            
            try
            {
                iRet = m_AddSectionDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "EditSection edit field failed", ex);
                return false;
            }

            if (iRet == DialogResult.Cancel)
                return false;

			section.IsMandatory = m_AddSectionDialog.Mandatory;
			section.RemoveIfEmpty = m_AddSectionDialog.RemoveIfEmpty;
			section.Title = m_AddSectionDialog.SectionTitle;

   			return true;
        }

        /// <summary>
        /// a helper function for deleting a section
        /// </summary>
        /// <returns>true if section was deleted</returns>
        private bool DeleteSection()
        {
            // Asks for confirmation and deletes the section under the selection when the message
            // box returns 1. A declined confirmation still returns true; only a missing document
            // or section, or an exception, gives false.
            Log.Debug(REPEDIT_TRACE.NONE, "DeleteSection");
            IDocument doc = this.ActiveEditor.ActiveDocument;
            if (doc == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "DeleteSection no active document.");
                return false;
            }

            ISection section;
            try
            {
                section = doc.GetSection(doc.Selection);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "DeleteSection failed to get field from range.", ex);
                return false;
            }
            if (section == null)
            {
                Log.Error(REPEDIT_TRACE.SECTIONS, "DeleteSection failed to find field from range.");
                return false;
            }

            int iRet = 0;

            try
            {
                m_UI.MessageBoxWithParent(String.Empty, 0, String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_CONFIRM_DELETE_SECTION"), section.Name), 48, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, this.ActiveWindowHandle, out iRet);
                
            }
            catch { }

            Log.Debug(REPEDIT_TRACE.SECTIONS, String.Format("DeleteSection answer = {0}", iRet));

            if (iRet == 1)
            {
                try
                {
                    section.Delete();
                }
                catch (Exception ex)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "DeleteSection failed to delete section.", ex);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// helper function for deleting a field
        /// </summary>
        /// <param name="doc">the document</param>
        /// <param name="range">the range</param>
        /// <returns>true if successful</returns>
        private bool delete_field(IDocument doc, IRange range)
        {
            // Finds the field under the range and deletes it after confirmation, where a return of
            // 1 counts as yes. A declined or failed prompt deletes nothing and returns true, so
            // DeleteField shows no error.
            IField field;
            try
            {
                field = doc.GetField(range);
            }
            catch (Exception ex)
            {
				Log.Error(REPEDIT_TRACE.NONE, "delete_field failed to get field from range.", ex);
                return false;
            }
            if (field == null)
            {
				Log.Error(REPEDIT_TRACE.NONE, "delete_field failed to get field from range.");
                return false;
            }

            int iRet = 0;

            try
            {
                m_UI.MessageBoxWithParent(String.Empty, 0, String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_CONFIRM_DELETE_FIELD"), field.Name), 48, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, this.ActiveWindowHandle, out iRet);
            }
            catch {}

            Log.Debug(REPEDIT_TRACE.NONE, String.Format("delete_field answer = {0}", iRet));

            if (iRet == 1)
            {
                try
                {
                    field.Delete();
                }
                catch (Exception ex)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "delete_field failed to delete field.", ex);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// helper function for clearing all fields
        /// </summary>
        /// <param name="doc">the document</param>
        private bool clear_fields(IDocument doc)
        {
            // Turns an exception from the document into false, so ClearFields can show its
            // message.
            try
            {
                doc.ClearFields();
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "clear_fields failed to clear fields", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// helper function for performing quick field
        /// </summary>
        /// <param name="document">the document</param>
        /// <param name="range">the range</param>
        /// <param name="type">the type</param>
        private void quick_field(IDocument document, IRange range, string type)
        {
            // Screen updating is turned off while the field is created and restored in finally, so
            // the document redraws again even after an exception. The placeholder type travels in
            // the spec map, and the selected text, or an empty string in place of null, is passed
            // to CreateField together with the range.
            document.ScreenUpdating = false;
            try
            {
                Dictionary<string, string> spec_map = new Dictionary<string, string>();
                spec_map["placeHolderType"] = type;
                string text = range.Text;
                if (text == null)
                    text = String.Empty;
                document.CreateField(range, false, spec_map, text);
            }
            finally
            {
                document.ScreenUpdating = true;
            }
        }

        #region document schema elements

        /// <summary>
        /// Registers for schema changes of a document and sets the initial button states.
        /// </summary>
        /// <param name="document">the document</param>
        public void SetInitialDocumentButtons(IDocument document)
        {
            // Subscribes to the document's schema changes and sets the buttons from what the
            // document holds. Header, footer, body and addendum are looked up only when a report
            // element exists; without a report they all count as absent. For example, a document
            // with a report and a body but no header disables add-body and save-header and enables
            // add-header and the quick field buttons. Each call adds one subscription, and
            // UnregisterDocument removes one.
            Log.Notice(REPEDIT_TRACE.NONE, "SetInitialDocumentButtons started.");

            document.schemaElementChangedEvent += new SchemaElementChangedHandler(document_schemaElementChangedEvent);

            bool bHasReport = document.HasSchemaElement(SchemaElements.REPORT.ToString());
            bool bHasHeader = false;
            bool bHasFooter = false;
            bool bHasBody = false;
            bool bHasEditableElement = false;
            bool bHasAddendum = false;

            if (bHasReport)
            {
                bHasHeader = document.HasSchemaElement(SchemaElements.HEADER.ToString());
                bHasFooter = document.HasSchemaElement(SchemaElements.FOOTER.ToString());
                bHasBody = document.HasSchemaElement(SchemaElements.BODY.ToString());
                bHasAddendum = document.HasSchemaElement(SchemaElements.ADDENDUM.ToString());
                bHasEditableElement = bHasHeader || bHasFooter || bHasBody || bHasAddendum;
            }

            BarModel.SetEnabled("reporting.add.body", !bHasBody);
            BarModel.SetEnabled("reporting.add.report", !bHasReport);
            BarModel.SetEnabled("reporting.add.header", !bHasHeader);
            BarModel.SetEnabled("reporting.add.footer", !bHasFooter);
            // Adding sections needs both the configuration flag and an editable element.
            BarModel.SetEnabled("reporting.add.section", m_bAllowedSectionEditing && bHasEditableElement);
            BarModel.SetEnabled("reporting.quick.field", bHasEditableElement);
            BarModel.SetEnabled("reporting.quick.field.mandatory", bHasEditableElement);
            BarModel.SetEnabled("reporting.add.field.inline", bHasEditableElement);
            BarModel.SetEnabled("reporting.add.field.block.level", bHasEditableElement);
            BarModel.SetEnabled("reporting.save.header", bHasHeader);
            BarModel.SetEnabled("reporting.save.footer", bHasFooter);
            BarModel.SetEnabled("reporting.save.addendum", bHasAddendum);

            Log.Notice(REPEDIT_TRACE.NONE, "SetInitialDocumentButtons exit.");
        }

        /// <summary>
        /// Stops listening to schema changes of a document.
        /// </summary>
        /// <param name="document">the document</param>
        public void UnregisterDocument(IDocument document)
        {
            // The new delegate matches the subscription made in SetInitialDocumentButtons, since
            // delegates with the same target and method compare equal.
            if (document != null)
            {
                document.schemaElementChangedEvent -= new SchemaElementChangedHandler(document_schemaElementChangedEvent);
            }
        }

        /// <summary>
        /// Forwards the document schema change as a command.
        /// </summary>
        private void document_schemaElementChangedEvent(object o, SchemaElementChangedArgs e)
        {
            // Passes the change on through the producer as a command instead of updating buttons
            // here; without a producer the change is dropped.
            Log.Info(REPEDIT_TRACE.NONE, "document_schemaElementChangedEvent started.");
            if (m_producer != null)
            {
                m_producer.ProduceCommand(o, e);
            }
            Log.Info(REPEDIT_TRACE.NONE, "document_schemaElementChangedEvent exit.");
        }

        /// <summary>
        /// Updates the button states after a schema element was added or removed.
        /// </summary>
        private void HandleSchemaElementChangedEvent(object o, SchemaElementChangedArgs e)
        {
            // Updates the buttons for one added or removed element instead of rescanning the
            // document. A body change toggles the body and field buttons. Adding a report
            // re-enables body, header and footer creation and disables their save buttons;
            // removing it disables creation and the field buttons and enables the three save
            // buttons. Adding a header, footer or addendum enables the field buttons, while
            // removing one leaves them as they were.
            Log.Info(REPEDIT_TRACE.NONE, "HandleSchemaElementChangedEvent started.");

            bool bAdded = e.ChangedType == SchemaElementChangedArgs.ElementChangedType.Added;

            if (e.Element == SchemaElements.BODY)
            {
                BarModel.SetEnabled("reporting.add.body", !bAdded);
                BarModel.SetEnabled("reporting.add.section", m_bAllowedSectionEditing && bAdded);
                BarModel.SetEnabled("reporting.quick.field", bAdded);
                BarModel.SetEnabled("reporting.quick.field.mandatory", bAdded);
                BarModel.SetEnabled("reporting.add.field.inline", bAdded);
                BarModel.SetEnabled("reporting.add.field.block.level", bAdded);
            }
            else if (e.Element == SchemaElements.REPORT)
            {
                BarModel.SetEnabled("reporting.add.report", !bAdded);
                if (bAdded)
                {
                    BarModel.SetEnabled("reporting.add.body", true);
                    BarModel.SetEnabled("reporting.add.header", true);
                    BarModel.SetEnabled("reporting.add.footer", true);
                    BarModel.SetEnabled("reporting.save.header", false);
                    BarModel.SetEnabled("reporting.save.footer", false);
                    BarModel.SetEnabled("reporting.save.addendum", false);
                }
                else
                {
                    BarModel.SetEnabled("reporting.add.body", false);
                    BarModel.SetEnabled("reporting.add.header", false);
                    BarModel.SetEnabled("reporting.add.footer", false);
                    BarModel.SetEnabled("reporting.add.section", false);
                    BarModel.SetEnabled("reporting.quick.field", false);
                    BarModel.SetEnabled("reporting.quick.field.mandatory", false);
                    BarModel.SetEnabled("reporting.add.field.inline", false);
                    BarModel.SetEnabled("reporting.add.field.block.level", false);
                    BarModel.SetEnabled("reporting.save.header", true);
                    BarModel.SetEnabled("reporting.save.footer", true);
                    BarModel.SetEnabled("reporting.save.addendum", true);
                }
            }
            else if (e.Element == SchemaElements.HEADER)
            {
                BarModel.SetEnabled("reporting.add.header", !bAdded);
                BarModel.SetEnabled("reporting.save.header", bAdded);
                if (bAdded)
                {
                    BarModel.SetEnabled("reporting.quick.field", true);
                    BarModel.SetEnabled("reporting.quick.field.mandatory", true);
                    BarModel.SetEnabled("reporting.add.field.inline", true);
                    BarModel.SetEnabled("reporting.add.field.block.level", true);
                }
            }
            else if (e.Element == SchemaElements.FOOTER)
            {
                BarModel.SetEnabled("reporting.add.footer", !bAdded);
                BarModel.SetEnabled("reporting.save.footer", bAdded);
                if (bAdded)
                {
                    BarModel.SetEnabled("reporting.quick.field", true);
                    BarModel.SetEnabled("reporting.quick.field.mandatory", true);
                    BarModel.SetEnabled("reporting.add.field.inline", true);
                    BarModel.SetEnabled("reporting.add.field.block.level", true);
                }
            }
            else if (e.Element == SchemaElements.ADDENDUM)
            {
                BarModel.SetEnabled("reporting.save.addendum", bAdded);
                if (bAdded)
                {
                    BarModel.SetEnabled("reporting.quick.field", true);
                    BarModel.SetEnabled("reporting.quick.field.mandatory", true);
                    BarModel.SetEnabled("reporting.add.field.inline", true);
                    BarModel.SetEnabled("reporting.add.field.block.level", true);
                }
            }

            Log.Info(REPEDIT_TRACE.NONE, "HandleSchemaElementChangedEvent exit.");
        }

        #endregion


		/// <summary>
		/// HandleInsert - The user wishes to edit master template.
		/// </summary>
		private void HandleInsertMasterTemplate(object o, BaseEventArgs e, bool p)
		{
			// Finds the master template with the requested name by scanning the container carried
			// in the event args. It is opened in the editor as an existing template, and the save
			// buttons are set for its kind. An unknown name does nothing.
			TemplatesControlEventArgs templatesControlEventArgs = (TemplatesControlEventArgs)e;

			IMasterTemplateBase masterTemplateToInsert = null;

			foreach(IMasterTemplateBase currMasterTemplate in templatesControlEventArgs.templateContainer)
			{
				if (currMasterTemplate.name == templatesControlEventArgs.templateName)
				{
					masterTemplateToInsert = currMasterTemplate;
					break;
				}
			}

			if (masterTemplateToInsert != null)
			{
				OpenMasterTemplate(masterTemplateToInsert, templatesControlEventArgs.templateContainer, false);
                UpdateTemplateEditorButtons(masterTemplateToInsert);
			}
		}

        /// <summary>
        /// Decides the kind by interface name, testing IMasterTemplate, then
        /// IAddendumMasterTemplate, then IPreliminaryMasterTemplate; the first match wins. Only
        /// that kind's save and save-as buttons stay visible, enabled by the matching permission:
        /// AllowSaveSystemHF for master and preliminary, AllowSaveSystemAddendum for addendum. A
        /// null template leaves the buttons as they were.
        /// </summary>
        private void UpdateTemplateEditorButtons(ITemplateBase currentMasterTemplate)
        {
            bool bAddendum = false;
            bool bMaster = false;
            bool bPreliminary = false;
            if (currentMasterTemplate != null)
            {
                if (currentMasterTemplate.GetType().GetInterface("IMasterTemplate") != null)
                {
                    bMaster = true;
                    BarModel.SetEnabled("reporting.template.editor.save", SecurityInterface.Instance.AllowSaveSystemHF);
                    BarModel.SetEnabled("reporting.template.editor.save.as", SecurityInterface.Instance.AllowSaveSystemHF);
                }
                else if (currentMasterTemplate.GetType().GetInterface("IAddendumMasterTemplate") != null)
                {
                    bAddendum = true;
                    BarModel.SetEnabled("reporting.template.editor.save.addendum", SecurityInterface.Instance.AllowSaveSystemAddendum);
                    BarModel.SetEnabled("reporting.template.editor.save.as.addendum", SecurityInterface.Instance.AllowSaveSystemAddendum);
                }
                else if (currentMasterTemplate.GetType().GetInterface("IPreliminaryMasterTemplate") != null)
                {
                    bPreliminary = true;
                    BarModel.SetEnabled("reporting.template.editor.save.preliminary", SecurityInterface.Instance.AllowSaveSystemHF);
                    BarModel.SetEnabled("reporting.template.editor.save.as.preliminary", SecurityInterface.Instance.AllowSaveSystemHF);
                }

                BarModel.SetVisible("reporting.template.editor.save", bMaster);
                BarModel.SetVisible("reporting.template.editor.save.addendum", bAddendum);
                BarModel.SetVisible("reporting.template.editor.save.preliminary", bPreliminary);
                BarModel.SetVisible("reporting.template.editor.save.as", bMaster);
                BarModel.SetVisible("reporting.template.editor.save.as.addendum", bAddendum);
                BarModel.SetVisible("reporting.template.editor.save.as.preliminary", bPreliminary);
            }  
        }

        /// <summary>
        /// Open a master template and proccess new one.
        /// </summary>
        public bool OpenMasterTemplate(IMasterTemplateBase masterTemplate, ITemplateContainerBase container, bool isNewMasterTemplate)
        {
            // The open document is closed first through CloseAndSaveMasterTemplate. A yes answer
            // there attempts the save and returns false, so nothing is opened in this call; no
            // pending changes, or any other answer, let the open go ahead. The method returns true
            // in every case.
            if (CloseAndSaveMasterTemplate())
            {
                if (m_templateEditorForm.OpenMasterTemplate(masterTemplate, isNewMasterTemplate))
                {
                    if (isNewMasterTemplate)
                    {
                        // Add new master template inmediatly to avoid guid collision between newly created templates
                        container.Add(masterTemplate, System.Guid.NewGuid().ToString());
                    }
                    m_templateEditorForm.SelectedMasterTemplate = masterTemplate;

                    UpdateTemplateEditorButtons(masterTemplate);
                }
                m_templateEditorForm.RefreshFilter();
            }
            return true;
        }

        /// <summary>
        /// Close notification
        /// </summary>
        private bool templateEditorForm_FormClosing()
        {
            // Passes back CloseAndSaveMasterTemplate's result: false after the user chose to save,
            // true otherwise.
            return CloseAndSaveMasterTemplate();
        }


        /// <summary>
        /// Close the template editing area if the opened document was modified. In that case, ask the user if want to save changes.
        /// </summary>
        /// <returns>True if was closed</returns>
        private bool CloseAndSaveMasterTemplate()
        {
            // Asks about saving only when the editor is visible and its document differs from the
            // frozen data. Answer 1 saves and returns false, answer 2 discards, and any other
            // answer, including the 0 kept when no prompt appeared, returns true with nothing
            // done.
            bool iret = true;

            int iRet = 0;
            if (m_templateEditorForm.Visible && this.ActiveEditor != null && this.ActiveEditor.ActiveDocument != null && !this.ActiveEditor.ActiveDocument.IsUnchangedData())
            {
                string message = LanguageSupport.Instance.GetMsgString("IDS_REP_CONFIRM_MT_SAVE");
                string title = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_EDITOR_DIALOG_TITLE");
                string templateName = String.Empty;
                if (m_templateEditorForm.SelectedMasterTemplate != null)
                {
                    templateName = m_templateEditorForm.SelectedMasterTemplate.name;
                }
                m_UI.MessageBoxWithParent(title, 0, String.Format(message, templateName), 48, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, this.ActiveWindowHandle, out iRet);
            }

            bool bAddendum = false;
            bool bMaster = false;
            bool bPreliminary = false;
            // Kind detection here tests the addendum interface before the master one, the reverse
            // of the order in UpdateTemplateEditorButtons.
            if (m_templateEditorForm.SelectedMasterTemplate != null)
            {
                if (m_templateEditorForm.SelectedMasterTemplate.GetType().GetInterface("IAddendumMasterTemplate") != null)
                {
                    bAddendum = true;
                }
                else if (m_templateEditorForm.SelectedMasterTemplate.GetType().GetInterface("IMasterTemplate") != null)
                {
                    bMaster = true;
                }
                else if (m_templateEditorForm.SelectedMasterTemplate.GetType().GetInterface("IPreliminaryMasterTemplate") != null)
                {
                    bPreliminary = true;
                }
            }

            // Saving uses the Add method for the template's kind without forcing the dialog;
            // add_master_template still opens it for a template marked new.
            if (iRet == 1) //yes
            {
                if (bAddendum)
                {
                    AddAddendumMasterTemplate(false);
                }
                else if (bMaster)
                {
                    AddMasterTemplate(false);
                }
                else if (bPreliminary)
                {
                    AddPreliminaryMasterTemplate(false);
                }
                iret = false;
            }
            else if (iRet == 2) //no
            {
                // On no, a template still marked new is removed without saving, while an existing
                // one is left as stored. DeleteMasterTemplate first closes the editor document if
                // the template is marked selected.
                if (m_templateEditorForm.SelectedMasterTemplate.IsNew)
                {
                    if (bAddendum)
                    {
                        DeleteMasterTemplate(m_templateEditorForm.SelectedMasterTemplate.name, m_AddendumMasterTemplateContainer);
                    }
                    else if (bMaster)
                    {
                        DeleteMasterTemplate(m_templateEditorForm.SelectedMasterTemplate.name, m_MasterTemplateContainer);
                    }
                    else if (bPreliminary)
                    {
                        DeleteMasterTemplate(m_templateEditorForm.SelectedMasterTemplate.name, m_PreliminaryMasterTemplateContainer);
                    }
                }
            }
            return iret;
        }

        #region Master Templates

        private void AddMasterTemplate(bool bOpenSaveDialog)
        {
            // Saves the active document's report body in WordML; the bool chooses between save and
            // save-as.
            AddMasterTemplate(this.ActiveEditor.ActiveDocument.GetReportBody(), enSerializeFormat.WordML, bOpenSaveDialog);
        }

        /// <summary>
        /// This method callback is called when the master template container was loaded.
        /// Initializes the curren user's master templates. If the user's master templates don't exist
        /// a copy of the default ones are instantiated.
        /// </summary>
        /// <param name="userId">The id of the current logged user.</param>
        private void initialize_master_templates(string userId)
        {
            // Same create, serializer, Init, subscribe, Load sequence as the other containers. On
            // a load without FAILURE it also subscribes to ContainerChanged, which keeps the
            // master template combo box in line with the container.
            TemplateError error = TemplateError.SUCCESS;

            //initialize master template container
            m_MasterTemplateContainer = (IMasterTemplateContainer)Infra.ObjectFactory.CreateUP(cfgMasterTemplatesPath);

            if (m_MasterTemplateContainer != null)
            {
                m_MasterTemplateContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;
                Log.Debug(REPEDIT_TRACE.NONE, "initialize_master_templates after Create.");

                error = m_MasterTemplateContainer.Init(userId);

                if (error == TemplateError.SUCCESS)
                {
                    Log.Debug(REPEDIT_TRACE.NONE, "initialize_master_templates after Init.");

                    m_MasterTemplateContainer.containerLoaded += new EventHandler(MasterTemplateContainer_containerLoaded);

                    m_MasterTemplatesLoaded = m_MasterTemplateContainer.Load();

                    if (m_MasterTemplatesLoaded == TemplateError.SOME_FILES_CORRUPT)
                    {
                        Log.Error(REPEDIT_TRACE.NONE, "initialize_master_templates: Some templates were not loaded!");
                    }

                    if (m_MasterTemplatesLoaded != TemplateError.FAILURE)
                    {
                        Log.Debug(REPEDIT_TRACE.NONE, "initialize_master_templates successfully loaded");
                        m_MasterTemplateContainer.ContainerChanged += new ContainerChangedEventHandler(m_MasterTemplateContainer_ContainerChanged);
                    }
                    else
                    {
                        m_MasterTemplateContainer.containerLoaded -= new EventHandler(MasterTemplateContainer_containerLoaded);
                        Log.Error(REPEDIT_TRACE.NONE, "initialize_master_templates Failed to load entire master template container!");
                    }
                }
                else
                {
                    Log.Error(REPEDIT_TRACE.NONE, "initialize_master_templates failed to initialize master template container.");
                }
            }
            else
            {
                Log.Error(REPEDIT_TRACE.NONE, "initialize_master_templates failed to initialize master template container.");
            }
        }

        /// <summary>
        /// Choose most fit master template.
        /// </summary>
        /// <param name="msg">Dictionary with possible name / value attributes</param>
        public void ChooseMasterTemplate(IOD_MsgWrapper msg)
        {
            // Picks the master template that best fits m_context and falls back to the container
            // default when the chooser returns null. A null result first passes through the
            // setter, which clears the old IsChosen without notifying anyone. The default
            // assignment then raises MasterTemplateChanged.
            Log.Notice(REPEDIT_TRACE.NONE, "ChooseMasterTemplate entered.");

            CurrentMasterTemplate = (IMasterTemplate)master_template_chooser.choose_master_template(MasterTemplateContainer, m_context);
            if (CurrentMasterTemplate == null)
            {
                CurrentMasterTemplate = m_MasterTemplateContainer.DefaultMasterTemplate;
            }
            Log.Notice(REPEDIT_TRACE.NONE, "ChooseMasterTemplate exit.");
        }

        /// <summary>
        /// perform add master template
        /// </summary>
        /// <returns></returns>
        private bool AddMasterTemplate(IRange range, enSerializeFormat serializeFormat, bool bOpenSaveAsDialog)
        {
            // The master template selected in the editor control is the source that is saved over
            // or cloned; when none is selected, add_master_template creates a new one. The text
            // must contain the report body marker before anything is saved.
            IMasterTemplateBase masterTemplateFromEditor = null;
            masterTemplateFromEditor = m_templateEditorForm.MasterTemplateControl.SelectedMasterTemplate;

            IMasterTemplateBase masterTemplate = null;

            bool iret = false;

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_MASTER_TEMPLATE");

            if (check_valid_master_template_for_saving(range.Text, templateType))
            {
                Log.Debug(REPEDIT_TRACE.NONE, "AddTemplate entered");

                try
                {
                    iret = add_master_template(range, m_MasterTemplateContainer, serializeFormat, TemplateType.Specific, templateType, masterTemplateFromEditor, bOpenSaveAsDialog, out masterTemplate);
                }
                catch (Exception ex)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "AddTemplate failed", ex);
                    iret = false;
                }

                if (!iret || m_bSimulateErrorMessages)
                {
                    string templateName = String.Empty;
                    if (masterTemplate != null)
                    {
                        templateName = masterTemplate.name;
                    }
                    ShowSaveTemplateFailedError(templateName, templateType);
                }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "AddTemplate exit");
            return iret;
        }

        /// <summary>
        /// checks that the master template holds the report body place holder.
        /// </summary>
        /// <param name="masterTemplateText">text of the master template</param>
        /// <param name="masterTemplateType">kind of master template</param>
        /// <returns>true if valid</returns>
        private bool check_valid_master_template_for_saving(string masterTemplateText, string masterTemplateType)
        {
            // Accepts the text only when it contains ReportBodyIdentifier. Otherwise the
            // missing-body message, naming the kind and the marker, is shown and false is
            // returned.
            bool iret = true;
            if (!masterTemplateText.Contains(ReportBodyIdentifier))
            {
                string message = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_MISSING_BODY_IN_MT"), masterTemplateType, ReportBodyIdentifier);
                int iRet;
                m_UI.MessageBoxWithParent(String.Empty, 0, message, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iRet);
                iret = false;
            }
            return iret;
        }

        /// <summary>
        /// Perform edit master template
        /// </summary>
        /// <param name="masterTemplateName"></param>
        private void EditMasterTemplate(string masterTemplateName)
        {
            // Opens the properties dialog for a master template by name through
            // edit_master_template, and shows the edit-failed message on failure.
            Log.Debug(REPEDIT_TRACE.NONE, "EditMasterTemplate entered");

            bool iret = false;

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_MASTER_TEMPLATE");

            try
            {
                IMasterTemplateBase template;
                iret = edit_master_template(masterTemplateName, MasterTemplateContainer, templateType, out template);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "EditTemplate failed", ex);
                iret = false;
            }

            if (!iret || m_bSimulateErrorMessages)
            {
                show_edit_template_failed_error(masterTemplateName, templateType);
            }
            Log.Debug(REPEDIT_TRACE.NONE, "EditTemplate exit");
        }

        #endregion

        /// <summary>
        /// Perform delete master template
        /// </summary>
        /// <param name="masterTemplateName"></param>
        /// <param name="container"></param>
        private void DeleteMasterTemplate(string masterTemplateName, ITemplateContainerBase container)
        {
            // A template still marked new was never saved, so it is only removed from the
            // container, without asking. Any other template goes through the confirmed delete,
            // which returns UNKNOWN_TEMPLATE for a name that is not found.
            Log.Debug(REPEDIT_TRACE.NONE, "DeleteMasterTemplate entered");

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_MASTER_TEMPLATE");
            IMasterTemplateBase template = container.Find(masterTemplateName) as IMasterTemplateBase;
            TemplateError error = TemplateError.SUCCESS;
            // If it's the template that it is opened
            if (template != null && template.IsSelected)
            {
                // The editor's document is closed before deletion when this template is the one
                // open there.
                m_templateEditorForm.CloseDocument();
            }

            if (template != null && template.IsNew)
            {
                // Forget it
                container.Remove(template);
            }
            else
            {
                // Really delete
                error = delete_template(masterTemplateName, container, templateType);
            }

            string messageError = String.Empty;
            if (error == TemplateError.UNKNOWN_TEMPLATE)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_DELETE_TEMPLATE_UNKNOWN"), templateType, masterTemplateName);
            }
            else if (error == TemplateError.FAILURE || m_bSimulateErrorMessages)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_DELETE_TEMPLATE_FAILED"), templateType, masterTemplateName);
            }

            if (error != TemplateError.SUCCESS || m_bSimulateErrorMessages)
            {
                try
                {
                    int iret;
                    m_UI.MessageBoxWithParent(String.Empty, 0, messageError, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                }
                catch { }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "DeleteMasterTemplate exit");
        }

        /// <summary>
        /// Perform change index master template
        /// </summary>
        /// <param name="masterTemplateContainer"></param>
        /// <param name="masterTemplateName"></param>
        /// <param name="newIndex"></param>
        private void ChangeMasterTemplateIndex(IMasterTemplateContainerBase masterTemplateContainer, string masterTemplateName, int newIndex)
        {
            // Moves a master template to a new position through its container and refreshes the
            // editor's list on success. Exceptions are logged and not shown to the user.
            Log.Debug(REPEDIT_TRACE.NONE, "ChangeMasterTemplateIndex entered");

            try
            {
                IMasterTemplateBase template = ((ITemplateContainerBase) masterTemplateContainer).Find(masterTemplateName) as IMasterTemplateBase;
                TemplateError error = masterTemplateContainer.ChangeMasterTemplateIndex(template, newIndex);
                if (error == TemplateError.SUCCESS)
                {
                    m_templateEditorForm.RefreshFilter();
                }
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "ChangeMasterTemplateIndex failed", ex);
            }

            Log.Debug(REPEDIT_TRACE.NONE, "ChangeMasterTemplateIndex exit");
        }

        /// <summary>
        /// Perform rename master template
        /// </summary>
        /// <param name="masterTemplateName"></param>
        private void RenameMasterTemplate(string masterTemplateName)
        {
            Log.Debug(REPEDIT_TRACE.NONE, "RenameMasterTemplate entered");

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_MASTER_TEMPLATE");

            // rename_master_template is used instead of rename_template, so no phonetic
            // transcription is made.
            TemplateError error = rename_master_template(masterTemplateName, m_MasterTemplateContainer, templateType);

            string messageError = String.Empty;
            if (error == TemplateError.UNKNOWN_TEMPLATE)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_UNKNOWN"), templateType, masterTemplateName);
            }
            else if (error == TemplateError.ALREADY_EXIST)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_EXISTING"), templateType, masterTemplateName);
            }
            else if (error == TemplateError.FAILURE || m_bSimulateErrorMessages)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_FAILED"), templateType, masterTemplateName);
            }

            if (error != TemplateError.SUCCESS || m_bSimulateErrorMessages)
            {
                try
                {
                    int iret;
                    m_UI.MessageBoxWithParent(String.Empty, 0, messageError, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                }
                catch { }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "RenameMasterTemplate exit");
        }

        /// <summary>
        /// helper function for renaming a template
        /// </summary>
        /// <param name="templateName">the template name</param>
        /// <param name="templateContainer">the template container</param>
        /// <param name="templateType">the template type</param>
        /// <returns>the error</returns>
        private TemplateError rename_template(string templateName, ITemplateContainerBase templateContainer, string templateType)
        {
            // Opens the rename dialog and, on OK, refreshes the phonetic transcription before the
            // container renames the template to the dialog's NewValue. A missing template gives
            // UNKNOWN_TEMPLATE, a dialog exception gives FAILURE, and Cancel gives SUCCESS.
            ITemplateBase template = templateContainer.Find(templateName);
            if (template == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "rename_template failed to find template " + templateName);
                return TemplateError.UNKNOWN_TEMPLATE;
            }
            DialogResult iRet;
            try
            {
                iRet = m_TemplateRenameDialog.ShowDialog((ITemplate)template, templateContainer, templateType, m_bSpeechRecognitionSession);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "rename_template failed in show dialog", ex);
                return TemplateError.FAILURE;
            }

            TemplateError error = TemplateError.SUCCESS;

            if (iRet == DialogResult.OK)
            {
                transcribe_template_name((ITemplate)template);
                error = templateContainer.Rename(template, m_TemplateRenameDialog.NewValue);
                if (error != TemplateError.SUCCESS)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "rename_template failed save template.");
                }
            }
            return error;
        }


        /// <summary>
        /// helper function for renaming a master template
        /// </summary>
        /// <param name="templateName">the template name</param>
        /// <param name="templateContainer">the template container</param>
        /// <param name="templateType">the template type</param>
        /// <returns>the error</returns>
        private TemplateError rename_master_template(string templateName, ITemplateContainerBase templateContainer, string templateType)
        {
            // Like rename_template, except that the dialog receives only the name, without the
            // template or the speech flag, and no transcription is made.
            ITemplateBase template = templateContainer.Find(templateName);
            if (template == null)
            {
                Log.Error(REPEDIT_TRACE.NONE, "rename_master_template - rename_template failed to find template " + templateName);
                return TemplateError.UNKNOWN_TEMPLATE;
            }
            DialogResult iRet;
            try
            {
                iRet = m_TemplateRenameDialog.ShowDialog(templateName, templateContainer, templateType);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "rename_master_template failed in show dialog", ex);
                return TemplateError.FAILURE;
            }

            TemplateError error = TemplateError.SUCCESS;

            if (iRet == DialogResult.OK)
            {
                error = templateContainer.Rename(template, m_TemplateRenameDialog.NewValue);
                if (error != TemplateError.SUCCESS)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "rename_master_template failed save template.");
                }
            }

            return error;
        }


        /// <summary>
        /// opens the new master template form
        /// </summary>
        private void OpenNewMasterTemplate()
        {
            // Create a new master template to edit
            IMasterTemplate newMasterTemplate = (IMasterTemplate)m_MasterTemplateContainer.DefaultMasterTemplate.Clone();

            // Names the clone New_MasterTemplate followed by the next counter value not yet in the
            // container. For example, with the counter at 0 and New_MasterTemplate1 taken, the
            // loop tries 1, then 2, and stops at New_MasterTemplate2 with the counter left at 2.
            // Before it is opened, the clone is set to System scope, Specific type and Index 0,
            // and marked new.
            string name = String.Empty;

            while (name == String.Empty || MasterTemplateContainer.Find(name) != null)
            {
                name = "New_MasterTemplate" + ++m_newMasterTemplateIndex;
            }
            newMasterTemplate.name = name;
            newMasterTemplate.scope = TemplateScope.System;
            newMasterTemplate.type = TemplateType.Specific;
            newMasterTemplate.Index = 0;
            newMasterTemplate.IsNew = true;

            // Open it in the editor
            OpenMasterTemplate(newMasterTemplate, MasterTemplateContainer, true);
        }

        #region Addendum Master Templates

        private void AddAddendumMasterTemplate(bool bOpenSaveDialog)
        {
            // Same as AddMasterTemplate(bool), for addendum master templates.
            AddAddendumMasterTemplate(this.ActiveEditor.ActiveDocument.GetReportBody(), enSerializeFormat.WordML, bOpenSaveDialog);
        }

        /// <summary>
        /// perform add master template
        /// </summary>
        /// <returns></returns>
        private bool AddAddendumMasterTemplate(IRange range, enSerializeFormat serializeFormat, bool bOpenSaveDialog)
        {
            // Same as AddMasterTemplate, using the addendum container, the selection of the
            // editor's addendum control and TemplateType.Addendum.
            IMasterTemplateBase masterTemplateFromEditor = null;
            masterTemplateFromEditor = m_templateEditorForm.AddendumMasterTemplateControl.SelectedMasterTemplate;
            
            IMasterTemplateBase masterTemplate = null;

            bool iret = false;

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_ADDENDUM");

            if (check_valid_master_template_for_saving(range.Text, templateType))
            {
                Log.Debug(REPEDIT_TRACE.NONE, "AddAddendumMasterTemplate entered");

                try
                {
                    iret = add_master_template(range, m_AddendumMasterTemplateContainer, serializeFormat, TemplateType.Addendum, templateType, masterTemplateFromEditor, bOpenSaveDialog, out masterTemplate);
                }
                catch (Exception ex)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "AddAddendumMasterTemplate failed", ex);
                    iret = false;
                }

                if (!iret || m_bSimulateErrorMessages)
                {
                    string templateName = String.Empty;
                    if (masterTemplate != null)
                    {
                        templateName = masterTemplate.name;
                    }
                    ShowSaveTemplateFailedError(templateName, templateType);
                }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "AddAddendumMasterTemplate exit");
            return iret;
        }

        /// <summary>
        /// Perform edit master template
        /// </summary>
        /// <param name="addendumMasterTemplateName"></param>
        private void EditAddendumMasterTemplate(string addendumMasterTemplateName)
        {
            // Addendum version of EditMasterTemplate.
            Log.Debug(REPEDIT_TRACE.NONE, "EditAddendumMasterTemplate entered");

            bool iret = false;

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_ADDENDUM");

            try
            {
                IMasterTemplateBase template;
                iret = edit_master_template(addendumMasterTemplateName, m_AddendumMasterTemplateContainer, templateType, out template);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "EditAddendumMasterTemplate failed", ex);
                iret = false;
            }

            if (!iret || m_bSimulateErrorMessages)
            {
                show_edit_template_failed_error(addendumMasterTemplateName, templateType);
            }
            Log.Debug(REPEDIT_TRACE.NONE, "EditAddendumMasterTemplate exit");
        }

        /// <summary>
        /// Perform rename master template
        /// </summary>
        /// <param name="addendumMasterTemplateName"></param>
        private void RenameAddendumMasterTemplate(string addendumMasterTemplateName)
        {
            Log.Debug(REPEDIT_TRACE.NONE, "RenameAddendumMasterTemplate entered");

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_ADDENDUM");

            // Addendum version of RenameMasterTemplate, with the same message mapping.
            TemplateError error = rename_master_template(addendumMasterTemplateName, m_AddendumMasterTemplateContainer, templateType);

            string messageError = String.Empty;
            if (error == TemplateError.UNKNOWN_TEMPLATE)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_UNKNOWN"), templateType, addendumMasterTemplateName);
            }
            else if (error == TemplateError.ALREADY_EXIST)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_EXISTING"), templateType, addendumMasterTemplateName);
            }
            else if (error == TemplateError.FAILURE || m_bSimulateErrorMessages)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_FAILED"), templateType, addendumMasterTemplateName);
            }

            if (error != TemplateError.SUCCESS || m_bSimulateErrorMessages)
            {
                try
                {
                    int iret;
                    m_UI.MessageBoxWithParent(String.Empty, 0, messageError, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                }
                catch { }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "RenameAddendumMasterTemplate exit");
        }

        /// <summary>
        /// opens the new master template form
        /// </summary>
        private void OpenNewAddendumMasterTemplate()
        {
            // Create a new master template to edit
            IAddendumMasterTemplate newMasterTemplate = (IAddendumMasterTemplate)m_AddendumMasterTemplateContainer.DefaultAddendumMasterTemplate.Clone();

            // Same naming loop as OpenNewMasterTemplate, with the prefix New_Addendum and its own
            // counter; the clone gets the Addendum type.
            string name = String.Empty;

            while (name == String.Empty || AddendumMasterTemplateContainer.Find(name) != null)
            {
                name = "New_Addendum" + ++m_newAddendumMasterTemplateIndex;
            }
            newMasterTemplate.name = name;
            newMasterTemplate.scope = TemplateScope.System;
            newMasterTemplate.type = TemplateType.Addendum;
            newMasterTemplate.Index = 0;
            newMasterTemplate.IsNew = true;

            // Open it in the editor
            OpenMasterTemplate(newMasterTemplate, AddendumMasterTemplateContainer, true);
        }

        /// <summary>
        /// Obtain the addendum master template container.
        /// </summary>
        public IAddendumMasterTemplateContainer AddendumMasterTemplateContainer { get { return m_AddendumMasterTemplateContainer; } }

        /// <summary>
        /// Obtain/Set the CurrentAddendumMasterTemplate.
        /// </summary>
        public IAddendumMasterTemplate CurrentAddendumMasterTemplate
        {
            get { return m_CurrentAddendumMasterTemplate; }
            // Moves IsChosen and logs the choice like the master template setter, but raises no
            // event and sets no combo selection. The editor's addendum list is refreshed only when
            // the form and the control exist.
            set
            {
                    if (m_CurrentAddendumMasterTemplate != null)
                    {
                        m_CurrentAddendumMasterTemplate.IsChosen = false;
                    }
                    m_CurrentAddendumMasterTemplate = value;
                    if (m_CurrentAddendumMasterTemplate != null)
                    {
                        SessionLog.Context("AddendumMasterTemplate", "Choose Master Template Addendum", 16384, String.Format("Name={0}", m_CurrentAddendumMasterTemplate.name));
                        
                        m_CurrentAddendumMasterTemplate.IsChosen = true;
                    
                        // Refresh filter in case current template is not in the "visible" scope
                        if( m_templateEditorForm != null && m_templateEditorForm.AddendumMasterTemplateControl != null )
                        {
                            m_templateEditorForm.AddendumMasterTemplateControl.RefreshFilter();
                        }


                    }
            }
        }

        /// <summary>
        /// This method callback is called when the addendum master template container was loaded.
        /// </summary>
        /// <param name="sender">Addendum Master template container</param>
        /// <param name="e">Addendum Master template container loaded event arguments</param>
        private void AddendumMasterTemplateContainer_containerLoaded(object sender, EventArgs e)
        {
            // Binds the addendum control of the template editor form; without a form, nothing is
            // bound and nothing is logged.
            if (m_templateEditorForm != null)
            {
                try
                {
                    m_templateEditorForm.AddendumMasterTemplateControl.BindDataSource(this.m_AddendumMasterTemplateContainer);
                }
                catch (Exception ex)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "AddendumMasterTemplateContainer_containerLoaded failed to bind source to UI", ex);
                    return;
                }
                Log.Debug(REPEDIT_TRACE.NONE, "AddendumMasterTemplateContainer_containerLoaded UI successfully bound to container");
            }
        }

        /// <summary>
        /// Initializes the curren user's master templates. If the user's master templates don't exist
        /// a copy of the default ones are instantiated.
        /// </summary>
        /// <param name="userId">The id of the current logged user.</param>
        private void initialize_addendum_master_templates(string userId)
        {
            // Same sequence as initialize_master_templates, applied to the addendum container, but
            // without a ContainerChanged subscription. Calling it again replaces the container
            // field with a newly created container.
            TemplateError error = TemplateError.SUCCESS;

            //initialize master template container
            m_AddendumMasterTemplateContainer = (IAddendumMasterTemplateContainer)Infra.ObjectFactory.CreateUP(cfgMasterTemplatesAddendumPath);
        
            if (m_AddendumMasterTemplateContainer != null)
            {
                m_AddendumMasterTemplateContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;
                Log.Debug(REPEDIT_TRACE.NONE, "initialize_master_templates_addendum after Create.");

                error = m_AddendumMasterTemplateContainer.Init(userId);

                if (error == TemplateError.SUCCESS)
                {
                    Log.Debug(REPEDIT_TRACE.NONE, "initialize_master_templates_addendum after Init.");

                    m_AddendumMasterTemplateContainer.containerLoaded += new EventHandler(AddendumMasterTemplateContainer_containerLoaded);

                    m_MasterTemplatesAddendumLoaded = m_AddendumMasterTemplateContainer.Load();

                    if (m_MasterTemplatesAddendumLoaded == TemplateError.SOME_FILES_CORRUPT)
                    {
                        Log.Error(REPEDIT_TRACE.NONE, "initialize_master_templates_addendum: Some templates were not loaded!");
                    }

                    if (m_MasterTemplatesAddendumLoaded != TemplateError.FAILURE)
                    {
                        Log.Debug(REPEDIT_TRACE.NONE, "initialize_master_templates_addendum successfully loaded");
                    }
                    else
                    {
                        m_AddendumMasterTemplateContainer.containerLoaded -= new EventHandler(AddendumMasterTemplateContainer_containerLoaded);
                        Log.Error(REPEDIT_TRACE.NONE, "initialize_master_templates_addendum Failed to load entire master template container!");
                    }
                }
                else
                {
                    Log.Error(REPEDIT_TRACE.NONE, "initialize_master_templates failed to initialize master template container.");
                }
            }
            else
            {
                Log.Error(REPEDIT_TRACE.NONE, "initialize_master_templates_addendum failed to initialize master template container.");
            }
        }

        /// <summary>
        /// Choose most fit master template.
        /// </summary>
        /// <param name="msg">Dictionary with possible name / value attributes</param>
        public void ChooseAddendumMasterTemplate(IOD_MsgWrapper msg)
        {
            Log.Notice(REPEDIT_TRACE.NONE, "ChooseMasterAddendumTemplate entered.");

            // Any load result other than SUCCESS, SOME_FILES_CORRUPT included, triggers a full
            // re-initialisation for the stored user before choosing.
            if (m_MasterTemplatesAddendumLoaded != TemplateError.SUCCESS)
            {
                Log.Warning(REPEDIT_TRACE.NONE, "ChooseAddendumMasterTemplate container was not loaded successfully during system startup, retry loading now.");
                initialize_addendum_master_templates(m_sCurrUser);
            }

            // Falls back to the container default when the chooser returns null, as the master
            // template version does.
            CurrentAddendumMasterTemplate = (IAddendumMasterTemplate)master_template_chooser.choose_master_template(AddendumMasterTemplateContainer, m_context);
            if (CurrentAddendumMasterTemplate == null)
            {
                CurrentAddendumMasterTemplate = m_AddendumMasterTemplateContainer.DefaultAddendumMasterTemplate;
            }
            Log.Notice(REPEDIT_TRACE.NONE, "ChooseMasterAddendumTemplate exit.");
        }

        #endregion

        #region Preliminary Master Templates

        private void AddPreliminaryMasterTemplate(bool bOpenSaveDialog)
        {
            // Same as AddMasterTemplate(bool), for preliminary master templates.
            AddPreliminaryMasterTemplate(this.ActiveEditor.ActiveDocument.GetReportBody(), enSerializeFormat.WordML, bOpenSaveDialog);
        }

        /// <summary>
        /// Obtain the preliminary master template container.
        /// </summary>
        public IPreliminaryMasterTemplateContainer PreliminaryMasterTemplateContainer { get { return m_PreliminaryMasterTemplateContainer; } }

        /// <summary>
        /// Obtain/Set the CurrentPreliminaryMasterTemplate.
        /// </summary>
        public IPreliminaryMasterTemplate CurrentPreliminaryMasterTemplate
        {
            get { return m_CurrentPreliminaryMasterTemplate; }
            // Same as the addendum setter, refreshing the editor's preliminary list instead.
            set
            {
                if (m_CurrentPreliminaryMasterTemplate != null)
                {
                    m_CurrentPreliminaryMasterTemplate.IsChosen = false;
                }
                m_CurrentPreliminaryMasterTemplate = value;
                if (m_CurrentPreliminaryMasterTemplate != null)
                {
                    SessionLog.Context("PreliminaryMasterTemplate", "Choose Master Template Preliminary", 16384, String.Format("Name={0}", m_CurrentPreliminaryMasterTemplate.name));
                    m_CurrentPreliminaryMasterTemplate.IsChosen = true;

                    // Refresh filter in case current template is not in the "visible" scope
                    if (m_templateEditorForm != null && m_templateEditorForm.PreliminaryMasterTemplateControl != null)
                    {
                        m_templateEditorForm.PreliminaryMasterTemplateControl.RefreshFilter();
                    }


                }
            }
        }

        /// <summary>
        /// This method callback is called when the preliminary master template container was loaded.
        /// </summary>
        /// <param name="sender">Preliminary Master template container</param>
        /// <param name="e">Preliminary Master template container loaded event arguments</param>
        private void PreliminaryMasterTemplateContainer_containerLoaded(object sender, EventArgs e)
        {
            // Binds the preliminary control of the template editor form when the form exists.
            if (m_templateEditorForm != null)
            {
                try
                {
                    m_templateEditorForm.PreliminaryMasterTemplateControl.BindDataSource(this.m_PreliminaryMasterTemplateContainer);
                }
                catch (Exception ex)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "PreliminaryMasterTemplateContainer_containerLoaded failed to bind source to UI", ex);
                    return;
                }
                Log.Debug(REPEDIT_TRACE.NONE, "PreliminaryMasterTemplateContainer_containerLoaded UI successfully bound to container");
            }
        }

        /// <summary>
        /// Initializes the curren user's master templates. If the user's master templates don't exist
        /// a copy of the default ones are instantiated.
        /// </summary>
        /// <param name="userId">The id of the current logged user.</param>
        private void initialize_preliminary_master_templates(string userId)
        {
            // Same sequence as the addendum initializer, applied to the preliminary container,
            // also without a ContainerChanged subscription.
            TemplateError error = TemplateError.SUCCESS;

            //initialize master template container
            m_PreliminaryMasterTemplateContainer = (IPreliminaryMasterTemplateContainer)Infra.ObjectFactory.CreateUP(cfgPreliminaryMasterTemplatesPath);

            if (m_PreliminaryMasterTemplateContainer != null)
            {
                m_PreliminaryMasterTemplateContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;
                Log.Debug(REPEDIT_TRACE.NONE, "initialize_master_templates_preliminary after Create.");

                error = m_PreliminaryMasterTemplateContainer.Init(userId);

                if (error == TemplateError.SUCCESS)
                {
                    Log.Debug(REPEDIT_TRACE.NONE, "initialize_master_templates_preliminary after Init.");

                    m_PreliminaryMasterTemplateContainer.containerLoaded += new EventHandler(PreliminaryMasterTemplateContainer_containerLoaded);

                    m_MasterTemplatesPreliminaryLoaded = m_PreliminaryMasterTemplateContainer.Load();

                    if (m_MasterTemplatesPreliminaryLoaded == TemplateError.SOME_FILES_CORRUPT)
                    {
                        Log.Error(REPEDIT_TRACE.NONE, "initialize_master_templates_preliminary: Some templates were not loaded!");
                    }

                    if (m_MasterTemplatesPreliminaryLoaded != TemplateError.FAILURE)
                    {
                        Log.Debug(REPEDIT_TRACE.NONE, "initialize_master_templates_preliminary successfully loaded");
                    }
                    else
                    {
                        m_PreliminaryMasterTemplateContainer.containerLoaded -= new EventHandler(PreliminaryMasterTemplateContainer_containerLoaded);
                        Log.Error(REPEDIT_TRACE.NONE, "initialize_master_templates_preliminary Failed to load entire master template container!");
                    }
                }
                else
                {
                    Log.Error(REPEDIT_TRACE.NONE, "initialize_master_templates failed to initialize master template container.");
                }
            }
            else
            {
                Log.Error(REPEDIT_TRACE.NONE, "initialize_master_templates_preliminary failed to initialize master template container.");
            }
        }

        /// <summary>
        /// Choose most fit master template.
        /// </summary>
        /// <param name="msg">Dictionary with possible name / value attributes</param>
        public void ChoosePreliminaryMasterTemplate(IOD_MsgWrapper msg)
        {
            Log.Notice(REPEDIT_TRACE.NONE, "ChooseMasterPreliminaryTemplate entered.");

            // Same reload rule as the addendum chooser.
            if (m_MasterTemplatesPreliminaryLoaded != TemplateError.SUCCESS)
            {
                Log.Warning(REPEDIT_TRACE.NONE, "ChooseMasterPreliminaryTemplate container was not loaded successfully during system startup, retry loading now.");
                initialize_preliminary_master_templates(m_sCurrUser);
            }

            CurrentPreliminaryMasterTemplate = (IPreliminaryMasterTemplate)master_template_chooser.choose_master_template(PreliminaryMasterTemplateContainer, m_context);
            if (CurrentPreliminaryMasterTemplate == null)
            {
                CurrentPreliminaryMasterTemplate = m_PreliminaryMasterTemplateContainer.DefaultPreliminaryMasterTemplate;
            }
            Log.Notice(REPEDIT_TRACE.NONE, "ChooseMasterPreliminaryTemplate exit.");
        }

        /// <summary>
        /// perform add master template
        /// </summary>
        /// <returns></returns>
        private bool AddPreliminaryMasterTemplate(IRange range, enSerializeFormat serializeFormat, bool bOpenSaveDialog)
        {
            // Same as AddMasterTemplate, using the preliminary container and type. The text check
            // used here accepts any text, so no report body marker is required.
            IMasterTemplateBase masterTemplateFromEditor = null;
            masterTemplateFromEditor = m_templateEditorForm.PreliminaryMasterTemplateControl.SelectedMasterTemplate;

            IMasterTemplateBase masterTemplate = null;

            bool iret = false;

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_PRELIMINARY");

            if (check_valid_preliminary_master_template_for_saving(range.Text, templateType))
            {
                Log.Debug(REPEDIT_TRACE.NONE, "AddPreliminaryMasterTemplate entered");

                try
                {
                    iret = add_master_template(range, m_PreliminaryMasterTemplateContainer, serializeFormat, TemplateType.Preliminary, templateType, masterTemplateFromEditor, bOpenSaveDialog, out masterTemplate);
                }
                catch (Exception ex)
                {
                    Log.Error(REPEDIT_TRACE.NONE, "AddPreliminaryMasterTemplate failed", ex);
                    iret = false;
                }

                if (!iret || m_bSimulateErrorMessages)
                {
                    string templateName = String.Empty;
                    if (masterTemplate != null)
                    {
                        templateName = masterTemplate.name;
                    }
                    ShowSaveTemplateFailedError(templateName, templateType);
                }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "AddPreliminaryMasterTemplate exit");
            return iret;
        }

        /// <summary>
        /// Perform edit master template
        /// </summary>
        /// <param name="preliminaryMasterTemplateName"></param>
        private void EditPreliminaryMasterTemplate(string preliminaryMasterTemplateName)
        {
            // Preliminary version of EditMasterTemplate.
            Log.Debug(REPEDIT_TRACE.NONE, "EditPreliminaryMasterTemplate entered");

            bool iret = false;

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_PRELIMINARY");

            try
            {
                IMasterTemplateBase template;
                iret = edit_master_template(preliminaryMasterTemplateName, m_PreliminaryMasterTemplateContainer, templateType, out template);
            }
            catch (Exception ex)
            {
                Log.Error(REPEDIT_TRACE.NONE, "EditPreliminaryMasterTemplate failed", ex);
                iret = false;
            }

            if (!iret || m_bSimulateErrorMessages)
            {
                show_edit_template_failed_error(preliminaryMasterTemplateName, templateType);
            }
            Log.Debug(REPEDIT_TRACE.NONE, "EditPreliminaryMasterTemplate exit");
        }

        /// <summary>
        /// Perform rename master template
        /// </summary>
        /// <param name="preliminaryMasterTemplateName"></param>
        private void RenamePreliminaryMasterTemplate(string preliminaryMasterTemplateName)
        {
            Log.Debug(REPEDIT_TRACE.NONE, "RenamePreliminaryMasterTemplate entered");

            // templateType contains the generic substituion parameter
            // to be used in messages referring the resource to be generated
            string templateType = LanguageSupport.Instance.GetGeneralString("IDS_REP_PRELIMINARY");

            // Preliminary version of RenameMasterTemplate.
            TemplateError error = rename_master_template(preliminaryMasterTemplateName, m_PreliminaryMasterTemplateContainer, templateType);

            string messageError = String.Empty;
            if (error == TemplateError.UNKNOWN_TEMPLATE)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_UNKNOWN"), templateType, preliminaryMasterTemplateName);
            }
            else if (error == TemplateError.ALREADY_EXIST)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_EXISTING"), templateType, preliminaryMasterTemplateName);
            }
            else if (error == TemplateError.FAILURE || m_bSimulateErrorMessages)
            {
                messageError = String.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_RENAME_TEMPLATE_FAILED"), templateType, preliminaryMasterTemplateName);
            }

            if (error != TemplateError.SUCCESS || m_bSimulateErrorMessages)
            {
                try
                {
                    int iret;
                    m_UI.MessageBoxWithParent(String.Empty, 0, messageError, 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, this.ActiveWindowHandle, out iret);
                }
                catch { }
            }
            Log.Debug(REPEDIT_TRACE.NONE, "RenamePreliminaryMasterTemplate exit");
        }

        /// <summary>
        /// opens the new master template form
        /// </summary>
        private void OpenNewPreliminaryMasterTemplate()
        {
            // Create a new master template to edit
            IPreliminaryMasterTemplate newMasterTemplate = (IPreliminaryMasterTemplate)m_PreliminaryMasterTemplateContainer.DefaultPreliminaryMasterTemplate.Clone();

            // Same naming loop as OpenNewMasterTemplate, with the prefix New_Preliminary and its
            // own counter; the clone gets the Preliminary type.
            string name = String.Empty;

            while (name == String.Empty || PreliminaryMasterTemplateContainer.Find(name) != null)
            {
                name = "New_Preliminary" + ++m_newPreliminaryMasterTemplateIndex;
            }
            newMasterTemplate.name = name;
            newMasterTemplate.scope = TemplateScope.System;
            newMasterTemplate.type = TemplateType.Preliminary;
            newMasterTemplate.Index = 0;
            newMasterTemplate.IsNew = true;

            // Open it in the editor
            OpenMasterTemplate(newMasterTemplate, PreliminaryMasterTemplateContainer, true);
        }

        private bool check_valid_preliminary_master_template_for_saving(string masterTemplateText, string masterTemplateType)
        {
            bool iret = true;
            return iret;            
        }

        #endregion
    
        #region handlers

        /// <summary>
        /// Handle a command
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        public override void HandleCommand(object o, BaseEventArgs e)
        {
            // Routes each command id to its operation. Most cases mark the command handled.
            // reset.field, clear.field, the master template rename cases, the new master template
            // cases and the default case do not, so those commands also reach base.HandleCommand.
            // Handled commands reach the base too when they are broadcast.
            switch (e.cmdId)
            {
                case "reporting.quick.field":
                    // Both quick field commands act on the current selection; the plain one
                    // creates a default-text field and the mandatory one a placeholder field.
                    if (this.ActiveEditor.ActiveDocument != null)
                    {
                        QuickField(this.ActiveEditor.ActiveDocument, this.ActiveEditor.ActiveDocument.Selection, PlaceHolderTypes.DEFAULT_TEXT );
                    }
                    e.handled = true;
                    break;
                case "reporting.quick.field.mandatory":
                    if( this.ActiveEditor.ActiveDocument != null )
                    {
                        QuickField(this.ActiveEditor.ActiveDocument, this.ActiveEditor.ActiveDocument.Selection, PlaceHolderTypes.PLACE_HOLDER );
                    }
                    e.handled = true;
                    break;
                case "reporting.del.field":
                    if (this.ActiveEditor.ActiveDocument != null)
                    {
                        DeleteField(this.ActiveEditor.ActiveDocument, this.ActiveEditor.ActiveDocument.Selection);
                    }
                    e.handled = true;
                    break;
                case "reporting.render.field":
                    if (this.ActiveEditor.ActiveDocument != null)
                    {
                       RenderField(this.ActiveEditor.ActiveDocument.Selection);
                    }
                    e.handled = true;
                    break;
                case "reporting.clear.fields":
                    ClearFields(this.ActiveEditor.ActiveDocument );
                    e.handled = true;
                    break;
                case "reporting.reset.field":
                    ResetField();
                    break;
                case "reporting.clear.field":
                    ClearField();
                    break;

                case "reporting.add.auto.text":
                    if (this.ActiveEditor.ActiveDocument != null)
                    {
                        // The plain auto-text command saves as String when
                        // save_auto_text_as_text_only is set, and otherwise in the selection's own
                        // format. The complex command below always uses WordML.
                        enSerializeFormat serializeFormat = enSerializeFormat.String;
                        if (!m_bSaveAutoTextAsTextOnly)
                        {
                            serializeFormat = this.ActiveEditor.ActiveDocument.Selection.serializeFormat;

                        }
                        AddAutoText(this.ActiveEditor.ActiveDocument.Selection, serializeFormat);
                    }
                    e.handled = true;
                    break;
                case "reporting.add.auto.text.complex":
                    if (this.ActiveEditor.ActiveDocument != null)
                    {
                        AddAutoText(this.ActiveEditor.ActiveDocument.Selection, enSerializeFormat.WordML);
                    }
                    e.handled = true;
                    break;
                case "reporting.save.header":
                    if (this.ActiveEditor.ActiveDocument != null)
                    {
                        // Header, footer and addendum are saved as auto-texts of their own type
                        // from the document's ranges, which lets add_template promote System
                        // headers and footers to defaults.
                        AddAutoText(this.ActiveEditor.ActiveDocument.GetHeader(), enSerializeFormat.WordML, TemplateType.Header);
                    }
                    e.handled = true;
                    break;
                case "reporting.save.footer":
                    if (this.ActiveEditor.ActiveDocument != null)
                    {
                        AddAutoText(this.ActiveEditor.ActiveDocument.GetFooter(), enSerializeFormat.WordML, TemplateType.Footer);
                    }
                    e.handled = true;
                    break;
                case "reporting.save.addendum":
                    if (this.ActiveEditor.ActiveDocument != null)
                    {
                        AddAutoText(this.ActiveEditor.ActiveDocument.GetAddendum(), enSerializeFormat.WordML, TemplateType.Addendum);
                    }
                    e.handled = true;
                    break;
                case "reporting.edit.auto.text":
                    {
                        // Commands from the template controls carry TemplatesControlEventArgs.
                        // Other argument types are ignored, but the command is still marked
                        // handled.
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        if (templatesControlEventArgs != null)
                        {
                            EditAutoText(templatesControlEventArgs.templateName);
                        }
                        e.handled = true;
                    }
                    break;
                case "reporting.del.auto.text":
                    {
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        if (templatesControlEventArgs != null)
                        {
                            DeleteAutoText(templatesControlEventArgs.templateName);
                        }
                        e.handled = true;
                    }
                    break;
                case "reporting.rename.auto.text":
                    {
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        if (templatesControlEventArgs != null)
                        {
                            RenameAutoText(templatesControlEventArgs.templateName);
                        }
                        e.handled = true;
                    }
                    break;
                case "reporting.edit.template":
                    {
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        if (templatesControlEventArgs != null)
                        {
                            EditTemplate(templatesControlEventArgs.templateName);
                        }
                        e.handled = true;
                    }
                    break;
                case "reporting.del.template":
                    {
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        if (templatesControlEventArgs != null)
                        {
                            DeleteTemplate(templatesControlEventArgs.templateName);
                        }
                        e.handled = true;
                    }
                    break;
                case "reporting.rename.template":
                    {
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        if (templatesControlEventArgs != null)
                        {
                            RenameTemplate(templatesControlEventArgs.templateName);
                        }
                        e.handled = true;
                    }
                    break;
                case "reporting.add.report":
                    AddReport();
                    e.handled = true;
                    break;
                case "reporting.add.header":
                    AddHeader();
                    e.handled = true;
                    break;
                case "reporting.add.footer":
                    AddFooter();
                    e.handled = true;
                    break;
                case "reporting.add.body":
                    AddBody();
                    e.handled = true;
                    break;
                case "reporting.add.section":
                    AddSection();
                    e.handled = true;
                    break;
                case "reporting.edit.section":
                    EditSection();
                    e.handled = true;
                    break;
                case "reporting.delete.section":
                    DeleteSection();
                    e.handled = true;
                    break;
                case "reporting.add.procedure.section":
                    AddSection("Procedure");
                    e.handled = true;
                    break;
                case "reporting.toggle.header":
                    ToggleHeader();
                    e.handled = true;
                    break;
                case "reporting.toggle.footer":
                    ToggleFooter();
                    e.handled = true;
                    break;
				case "reporting.document.element.changed":
						// The args are expected to be SchemaElementChangedArgs; the as cast gives
						// null for anything else.
						HandleSchemaElementChangedEvent(o, e as SchemaElementChangedArgs);
					e.handled = true;
					break;

                case "reporting.template.editor.save":
					// Save opens the dialog only for a new template and otherwise keeps the
					// template's name; save-as always opens it.
					AddMasterTemplate(false);
					e.handled = true;
					break;
                case "reporting.template.editor.save.as":
					AddMasterTemplate(true);
					e.handled = true;
					break;
                case "reporting.template.editor.save.addendum":
					AddAddendumMasterTemplate(false);
					e.handled = true;
					break;
                case "reporting.template.editor.save.as.addendum":
					AddAddendumMasterTemplate(true);
					e.handled = true;
					break;


                case "reporting.template.editor.save.preliminary":
                    AddPreliminaryMasterTemplate(false);
                    e.handled = true;
                    break;
                case "reporting.template.editor.save.as.preliminary":
                    AddPreliminaryMasterTemplate(true);
                    e.handled = true;
                    break;

                case "reporting.del.master.template":
                // The three delete commands share one path; the container in the event args
                // decides which kind is deleted.
                case "reporting.del.addendum.master.template":
                case "reporting.del.preliminary.master.template":
                    {
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        if (templatesControlEventArgs != null)
                        {
                            DeleteMasterTemplate(templatesControlEventArgs.templateName, templatesControlEventArgs.templateContainer);
                        }
                        e.handled = true;
                    }
                    break;


                case "reporting.edit.master.template":
                case "reporting.edit.addendum.master.template":
                case "reporting.edit.preliminary.master.template":

                    // Editing opens the named master template of any kind in the template editor.
                    HandleInsertMasterTemplate(o, e, true);
					e.handled = true;
					break;

                // Each properties command opens the save dialog in edit mode for its own
                // container.
                case "reporting.edit.properties.master.template":
                    {
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        if (templatesControlEventArgs != null)
                        {
                            EditMasterTemplate(templatesControlEventArgs.templateName);
                        }
                        e.handled = true;
                    }
                    break;

                case "reporting.edit.properties.addendum.master.template":
                    {
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        if (templatesControlEventArgs != null)
                        {
                            EditAddendumMasterTemplate(templatesControlEventArgs.templateName);
                        }
                        e.handled = true;
                    }
                    break;

                case "reporting.edit.properties.preliminary.master.template":
                    {
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        if (templatesControlEventArgs != null)
                        {
                            EditPreliminaryMasterTemplate(templatesControlEventArgs.templateName);
                        }
                        e.handled = true;
                    }
                    break;

                case "reporting.run.insert.data.field.tool":
					RunInsertDataFieldDialog();
					e.handled = true;
					break;

				case "reporting.change.master.template.index":

                    // The reorder command carries its own args type with the new index.
                    MasterTemplateControlsContainer.MasterTemplatesControlChangeIndexEventArgs templatesControlChangeIndexEventArgs = e as MasterTemplateControlsContainer.MasterTemplatesControlChangeIndexEventArgs;
                    if (templatesControlChangeIndexEventArgs != null)
                    {
                        ChangeMasterTemplateIndex(templatesControlChangeIndexEventArgs.templateContainer as IMasterTemplateContainerBase, templatesControlChangeIndexEventArgs.templateName, templatesControlChangeIndexEventArgs.NewIndex);
                    }
					e.handled = true;
					break;

                case "reporting.rename.master.template":
                    {
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        string templateName = templatesControlEventArgs.templateName;

                        RenameMasterTemplate(templateName);
                    }
                    break;

                case "reporting.rename.addendum.master.template":
                    {
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        string templateName = templatesControlEventArgs.templateName;

                        RenameAddendumMasterTemplate(templateName);
                    }
                    break;

                case "reporting.rename.preliminary.master.template":
                    {
                        TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                        string templateName = templatesControlEventArgs.templateName;

                        RenamePreliminaryMasterTemplate(templateName);
                    }
                    break;

                case "reporting.new.master.template":
					// New master templates open in the editor unsaved and marked new, and stay so
					// until a save or a no answer on close.
					OpenNewMasterTemplate();
					break;
                case "reporting.new.addendum.master.template":
                case "reporting.new.addendum.master.template.dropdown":
					OpenNewAddendumMasterTemplate();
					break;
                case "reporting.new.preliminary.master.template":
                    OpenNewPreliminaryMasterTemplate();
                    break;

            // The sender o is passed on as the templates control and is cast to TemplatesControl
            // once a user is chosen.
            case "reporting.community.select.user.templates":
                {
                    TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                    if ( templatesControlEventArgs == null )
                    {
                        Log.Error(REPEDIT_TRACE.NONE, "RIBBONBAR_REP_COMMUNITY_SELECT_USER_TEMPLATES Got NULL args.");
                    }
                    else
                    {
                        RunSelectCommunityUserDialog(o, templatesControlEventArgs.templateContainer as ICommunityTemplateContainer);
                    }
                    e.handled = true;
                }
                break;

            case "reporting.copy.community.template":
            case "reporting.copy.community.autotext":
                {
                    TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                    if ( templatesControlEventArgs == null )
                    {
                        Log.Error(REPEDIT_TRACE.NONE, "RIBBONBAR_REP_COPY_COMMUNITY_TEMPLATE Got NULL args.");
                    }
                    else
                    {
                        // Copy and paste share the community helpers for templates and auto-texts
                        // alike; the container in the args decides which.
                        CopyCommunityTemplate(o, templatesControlEventArgs.templateName, templatesControlEventArgs.templateContainer);
                    }
                    e.handled = true;
                }
                break;

            case "reporting.paste.community.template":
            case "reporting.paste.community.autotext":
                {
                    TemplatesControlEventArgs templatesControlEventArgs = e as TemplatesControlEventArgs;
                    if ( templatesControlEventArgs == null )
                    {
                        Log.Error(REPEDIT_TRACE.NONE, "RIBBONBAR_REP_PASTE_COMMUNITY_TEMPLATE Got NULL args.");
                    }
                    else
                    {
                        PasteCommunityTemplate(o, templatesControlEventArgs.templateName, templatesControlEventArgs.templateContainer);
                    }
                    e.handled = true;
                }
                break;

            default:
                //handle a master template
                if (e.cmdId.Contains(masterTemplateComboItemsPrefix) == true)
                {
                    // A combo item id is the prefix plus a master template GUID. An id containing
                    // the prefix is therefore matched by finding the master template whose GUID
                    // occurs in it; the first match is chosen and the loop stops. For example, the
                    // item built for GUID g has the id prefix + g.
                    foreach (IMasterTemplate masterTemplate in MasterTemplateContainer)
                    {
                        if (e.cmdId.Contains(masterTemplate.GUID) == true)
                        {
                            ChooseMasterTemplate(masterTemplate);
                            break;
                        }
                    }
                }
                break;
            }
            // If not handled or explicit broadcast just broadcast it(send it to submodules)
            if (!e.handled || e.IsBroadcast)
                base.HandleCommand(o, e);
        }

        /// <summary>
        /// init handlers.
        /// </summary>
        public override void InitHandler()
        {
            // Must follow Init, which creates the association manager. The base handler is set up
            // first; the manager is then added as a sub-handler, given this handler's bar model
            // and producer, and initialised.
            Log.Notice(REPEDIT_TRACE.NONE, "InitHandler() started.");

            base.InitHandler();

            this.AddHandler(m_TemplateAssociationManager);
            m_TemplateAssociationManager.BarModel = this.BarModel;
            m_TemplateAssociationManager.Producer = this.Producer;
            m_TemplateAssociationManager.InitHandler();

            Log.Notice(REPEDIT_TRACE.NONE, "InitHandler() ended.");
        }


        #endregion //handler

        #region private UI methods

        /// <summary>
        /// init button manager.
        /// </summary>
        protected override void init_button_manager()
        {
            // Registers this handler's tabs, buttons and combo box and sets their starting state.
            // The template editor save buttons start hidden or disabled until
            // UpdateTemplateEditorButtons sets them for an opened template. The new-template
            // buttons follow the save permissions: the new addendum button is visible only when
            // AllowSaveSystemHF is off, and the new master button only when it is on. The combo
            // box is filled from the master template container, so that container must exist by
            // now.
            BarModel.RegisterTab("reporting.tab.templates");
            BarModel.RegisterPushButton("reporting.quick.field");
            BarModel.RegisterPushButton("reporting.quick.field.mandatory");
            BarModel.RegisterPushButton("reporting.add.field.inline");
            BarModel.RegisterPushButton("reporting.add.field.block.level");
            BarModel.RegisterPushButton("reporting.edit.field");
            BarModel.RegisterPushButton("reporting.del.field");
            BarModel.RegisterPushButton("reporting.render.field");
            BarModel.RegisterPushButton("reporting.clear.fields");
            BarModel.RegisterPushButton("reporting.reset.field");
            BarModel.RegisterPushButton("reporting.clear.field");

            BarModel.RegisterPushButton("reporting.add.auto.text");
            BarModel.RegisterPushButton("reporting.add.auto.text.complex");
            BarModel.RegisterPushButton("reporting.edit.auto.text");
            BarModel.RegisterPushButton("reporting.del.auto.text");
            BarModel.RegisterPushButton("reporting.rename.auto.text");
            
            BarModel.RegisterPushButton("reporting.add.template");
            BarModel.RegisterPushButton("reporting.add.normal.template");
            BarModel.RegisterPushButton("reporting.edit.template");
            BarModel.RegisterPushButton("reporting.del.template");
            BarModel.RegisterPushButton("reporting.rename.template");
            BarModel.RegisterPushButton("reporting.save.current.template");
            
            BarModel.RegisterPushButton("reporting.add.section");
            BarModel.RegisterPushButton("reporting.add.procedure.section");
            BarModel.RegisterPushButton("reporting.delete.section");
            BarModel.RegisterPushButton("reporting.edit.section");
            
            BarModel.RegisterPushButton("reporting.add.report");
            BarModel.RegisterPushButton("reporting.add.header");
            BarModel.RegisterPushButton("reporting.add.footer");
            BarModel.RegisterPushButton("reporting.add.body");
            BarModel.RegisterPushButton("reporting.toggle.header");
            BarModel.RegisterPushButton("reporting.toggle.footer");
            BarModel.RegisterPushButton("reporting.template.structure");
            BarModel.RegisterPushButton("reporting.save.header");
            BarModel.RegisterPushButton("reporting.save.footer");
            BarModel.RegisterPushButton("reporting.save.addendum");

            BarModel.RegisterPushButton("reporting.template.editor.form.run");
            BarModel.RegisterPushButton("reporting.print.preview");
            BarModel.RegisterPushButton("reporting.run.insert.data.field.tool");

			BarModel.RegisterComboBox("reporting.mastertemplate.combo");
			BarModel.RegisterPushButton("reporting.new.addendum.master.template");
			BarModel.RegisterPushButton("reporting.new.addendum.master.template.dropdown");
			BarModel.RegisterPushButton("reporting.new.master.template");
            BarModel.RegisterPushButton("reporting.new.preliminary.master.template");
            BarModel.RegisterPushButton("reporting.template.editor.save");
            BarModel.RegisterTab("reporting.template.editor.tab");
            
            BarModel.RegisterPushButton("reporting.template.editor.save.addendum");
            BarModel.RegisterPushButton("reporting.template.editor.save.preliminary");
            // Disabled until an opened master template enables it through
            // UpdateTemplateEditorButtons.
            BarModel.SetEnabled("reporting.template.editor.save", false);
            BarModel.SetVisible("reporting.template.editor.save.addendum", false);
            BarModel.SetVisible("reporting.template.editor.save.preliminary", false);
            BarModel.RegisterPushButton("reporting.template.editor.save.as");
            BarModel.RegisterPushButton("reporting.template.editor.save.as.addendum");
            BarModel.RegisterPushButton("reporting.template.editor.save.as.preliminary");
            BarModel.SetEnabled("reporting.new.addendum.master.template", SecurityInterface.Instance.AllowSaveSystemAddendum);
            BarModel.SetEnabled("reporting.new.addendum.master.template.dropdown", SecurityInterface.Instance.AllowSaveSystemAddendum);
            BarModel.SetEnabled("reporting.new.master.template", SecurityInterface.Instance.AllowSaveSystemHF);
            BarModel.SetEnabled("reporting.new.preliminary.master.template", SecurityInterface.Instance.AllowSaveSystemHF);
            BarModel.SetVisible("reporting.new.addendum.master.template", !SecurityInterface.Instance.AllowSaveSystemHF);
            BarModel.SetVisible("reporting.new.master.template", SecurityInterface.Instance.AllowSaveSystemHF);
            BarModel.SetEnabled("reporting.template.editor.form.run", SecurityInterface.Instance.AllowSaveSystemAddendum || SecurityInterface.Instance.AllowSaveSystemHF);
            // Populate combobox with master templates
			init_master_templates_combo_box();

            // Unless the XML field buttons setting is on, the inline and block field buttons,
            // field edit, delete, render, clear and reset, and section edit are hidden.
            if (!m_bShowXMLFieldButtons)
            {
                BarModel.SetVisible("reporting.add.field.inline", false);
                BarModel.SetVisible("reporting.add.field.block.level", false);
                BarModel.SetVisible("reporting.edit.field", false);
                BarModel.SetVisible("reporting.del.field", false);
                BarModel.SetVisible("reporting.render.field", false);
                BarModel.SetVisible("reporting.clear.fields", false);
                BarModel.SetVisible("reporting.reset.field", false);
                BarModel.SetVisible("reporting.clear.field", false);
                BarModel.SetVisible("reporting.edit.section", false);
            }

            // Without section editing allowed, the section add, delete and edit buttons are
            // disabled, and SetInitialDocumentButtons also keeps add-section off.
            if (!m_bAllowedSectionEditing)
            {
                BarModel.SetEnabled("reporting.add.section", false);
                BarModel.SetEnabled("reporting.delete.section", false);
                BarModel.SetEnabled("reporting.edit.section", false);
            }

            // An allowed scope of 0 disables the auto-text and template editing buttons and header
            // and footer creation and saving. HandleSchemaElementChangedEvent and
            // SetInitialDocumentButtons set some of these again later from the document's
            // elements.
            if (SecurityInterface.Instance.AllowedTemplateScope == 0)
            {
                BarModel.SetEnabled("reporting.add.auto.text", false);
                BarModel.SetEnabled("reporting.add.auto.text.complex", false);
                BarModel.SetEnabled("reporting.edit.auto.text", false);
                BarModel.SetEnabled("reporting.del.auto.text", false);
                BarModel.SetEnabled("reporting.rename.auto.text", false);
           
                BarModel.SetEnabled("reporting.add.template", false);
                BarModel.SetEnabled("reporting.add.normal.template", false);
                BarModel.SetEnabled("reporting.edit.template", false);
                BarModel.SetEnabled("reporting.del.template", false);
                BarModel.SetEnabled("reporting.rename.template", false);
                BarModel.SetEnabled("reporting.save.current.template", false);
                BarModel.SetEnabled("reporting.add.header", false);
                BarModel.SetEnabled("reporting.add.footer", false);
                BarModel.SetEnabled("reporting.save.header", false);
                BarModel.SetEnabled("reporting.save.footer", false);
            }
        }

        /// <summary>
        /// Populates the combo box with Master Templates items.
        /// </summary>
        private void init_master_templates_combo_box()
        {
            // Rebuilds the combo box from scratch. Each master template becomes an item whose id
            // is the prefix plus its GUID and whose text is its name, in the container's
            // enumeration order.
            BarModel.ClearComboBox("reporting.mastertemplate.combo");
            foreach (IMasterTemplate masterTemplate in MasterTemplateContainer)
            {
                BarModel.AddComboItem("reporting.mastertemplate.combo", masterTemplateComboItemsPrefix + masterTemplate.GUID, masterTemplate.name, IntPtr.Zero);
            }
        }

        #endregion

        #region privateStaticMembers

        /// <summary>
        /// Configuration keys passed to ObjectFactory.CreateUP to build each container.
        /// </summary>
        private static readonly string cfgAutoTextsPath = "reports\\objects\\autotextcontainer";
        private static readonly string cfgTemplatesPath = "reports\\objects\\templatecontainer";
        private static readonly string cfgMasterTemplatesPath = "reports\\objects\\mastertemplatecontainer";
        private static readonly string cfgMasterTemplatesAddendumPath = "reports\\objects\\addendumMasterTemplatecontainer";
        private static readonly string cfgPreliminaryMasterTemplatesPath = "reports\\objects\\preliminaryMasterTemplatecontainer";
        private static readonly string cfgCommunityAutoTextsPath = "reports\\objects\\communityautotexttemplatecontainer";
        private static readonly string cfgCommunityTemplatesPath = "reports\\objects\\communitydocumenttemplatecontainer";


        /// <summary>
        /// Shared by the combo items, the combo selection and the default case of HandleCommand, so
        /// all three build and match ids the same way.
        /// </summary>
        private static readonly string masterTemplateComboItemsPrefix = "reporting.master_template.cb.item.";

        #endregion // static
        
        /// <summary>
        /// Returned by ChooseTemplate; the numbering starts at 1 with NONE as 4, so none of the
        /// values is 0.
        /// </summary>
        public enum TemplateMatchingType
        {
            ATTRIBUTE_BASED = 1,
            ASSOCIATION = 2,  
            PROCEDURE_CODE = 3,
            NONE = 4
        };

        /// <summary>
        /// The chooser dialog is built once, with the master container as its data source, and
        /// reused; a later call only moves it to the new owner. It receives the current master
        /// template when shown and applies the selection on OK.
        /// </summary>
        public void ChooseMasterTemplate(System.Windows.Forms.Form owner)
        {
            if (m_ChooseMasterTemplateForm == null)
            {
                m_ChooseMasterTemplateForm = new ChooseMasterTemplateForm(owner);
                m_ChooseMasterTemplateForm.MasterTemplateContainerDataSource = m_MasterTemplateContainer;
            }
            else
            {
                m_ChooseMasterTemplateForm.Owner = owner;
            }

            // The chosen template goes through ChooseMasterTemplate, so picking the current one
            // again changes nothing.
            if (m_ChooseMasterTemplateForm.ShowDialog(CurrentMasterTemplate) == DialogResult.OK)
            {
                ChooseMasterTemplate(m_ChooseMasterTemplateForm.SelectedMasterTemplate);
            }
        }
     
        /// <summary>
        /// A null template means the container default. The assignment happens only when the GUID
        /// differs, so choosing the current template again fires no MasterTemplateChanged and
        /// leaves the combo as it is. CurrentMasterTemplate must already be set, because its GUID
        /// is read here.
        /// </summary>
        public void ChooseMasterTemplate(IMasterTemplate masterTemplate)
        { 
            if (masterTemplate == null)
            {
                masterTemplate = MasterTemplateContainer.DefaultMasterTemplate;
            }
            if (this.CurrentMasterTemplate.GUID != masterTemplate.GUID)
            {
                CurrentMasterTemplate = masterTemplate;
            }        
        }

		/// <summary>
		/// Obtain the master template container.
		/// </summary>
		public IMasterTemplateContainer MasterTemplateContainer { get { return m_MasterTemplateContainer; } }

		/// <summary>
		/// Obtain/Set the CurrentMasterTemplate.
		/// </summary>
		public IMasterTemplate CurrentMasterTemplate
		{
			get { return m_CurrentMasterTemplate; }
			set
			{
                    // IsChosen moves from the old template to the new one. For a non-null value
                    // the editor list is refreshed, MasterTemplateChanged fires and the combo box
                    // selection follows. Assigning null notifies no one. The editor control is
                    // refreshed only when it exists.
                    if (m_CurrentMasterTemplate != null)
                    {
                        m_CurrentMasterTemplate.IsChosen = false;
                    }
                    m_CurrentMasterTemplate = value;
                    if (m_CurrentMasterTemplate != null)
                    {
                        SessionLog.Context("MasterTemplate", "Choose Master Template", 16384, String.Format("Name={0}", m_CurrentMasterTemplate.name));
                        
                        m_CurrentMasterTemplate.IsChosen = true;
                    
                        // Refresh filter in case current template is not in the "visible" scope
                        if (m_templateEditorForm != null && m_templateEditorForm.MasterTemplateControl != null)
                        {
                            m_templateEditorForm.MasterTemplateControl.RefreshFilter();
                        }

                        FireMasterTemplateChanged();
                        // The combo selection uses the same prefix-plus-GUID id that
                        // init_master_templates_combo_box assigned.
                        this.BarModel.SetComboBoxSelection("reporting.mastertemplate.combo", masterTemplateComboItemsPrefix + m_CurrentMasterTemplate.GUID);
                    
                    }
			}
		}


		#region Close modules dependencies

		/// <summary>
		/// Dependency acted when template editor is shown or hidden
		/// </summary>
		/// <param name="visible">If the editor is visible</param>
		public void OnTemplateEditorVisibleChanged(bool visible)
		{
			// Showing or hiding the editor both close the insert field dialog.
			CloseInsertFieldDialog();
		}

		/// <summary>
		/// Dependency acted when reporting is closed
		/// </summary>
		public void OnReportingAppClosed()
		{
			// Closing the reporting application closes the insert field dialog as well.
			CloseInsertFieldDialog();
		}

		/// <summary>
		/// Close raises FormClosed, whose handler drops the reference, so the next
		/// RunInsertDataFieldDialog builds a new dialog.
		/// </summary>
		private void CloseInsertFieldDialog()
		{
			if (m_insertDataFieldDialog != null && m_insertDataFieldDialog.Visible)
			{
				m_insertDataFieldDialog.Close();
			}
		}

		#endregion
    }
}
