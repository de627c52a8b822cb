using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REPINFRA;
using TemplateMatching;
using Infra;
using UILib;


namespace REPEDIT
{
  /// <summary>
  /// Handles the template-association commands and keeps the template list's fitness marks in step
  /// with the association container. When the feature is disabled in configuration, Init returns
  /// early and the container, chooser and form stay null.
  /// </summary>
  internal class TemplateAssociationManager : BaseHandler
  {

    #region [members]
    private const PackageID PCKG_ID = PackageID.REPEDIT;
    TemplateAssociationContainer m_AssociationContainer = null;
    TemplateAssociationSerializer m_AssociationSerializer = null;
    IDocumentTemplateContainer m_DocumentTemplateContainer = null;
    TemplateMatchingContext m_context = null;
    TemplateAssociationChooser m_AssociationChooser = null;
    bool m_bEnableTemplateAssociation;
    CFGLib.CFG_ITree m_up_manager;
    TemplateAssociationCreateDialog m_CreateDialog = null;
    ReportingForm m_MainReportingForm = null;
    TemplateAssociationToolDialog m_ToolDialog = null;
    TemplateAssociationListDialog m_ListDialog = null;
    #endregion

    public TemplateAssociationManager()
    {
      
    }
    
    public void Init(IDocumentTemplateContainer DocumentTemplateContainer, ReportingForm mainReportingForm)
    {
      Log.Notice(PCKG_ID, "Init started.");
      m_up_manager = new UPLib.UP_ManagerClass();
      // Reads the per-user switch with a default of 1, so the feature is on unless the setting
      // says otherwise. When it is off, every public entry guarded by this flag becomes a no-op.
      m_bEnableTemplateAssociation = Convert.ToBoolean(m_up_manager.get_DefaultIntValue("reports\\templates\\association_table\\enable_association", 1));
      Log.Notice(PCKG_ID, "m_bEnableTemplateAssociation = " + m_bEnableTemplateAssociation);
      if (!m_bEnableTemplateAssociation) return;

      m_MainReportingForm = mainReportingForm;
      TemplateAssociationContextHelper.Instance.Init();
      m_AssociationChooser = new TemplateAssociationChooser();
      m_DocumentTemplateContainer = DocumentTemplateContainer;
      m_AssociationSerializer = new TemplateAssociationSerializer();
      // The serializer subscribes to the container it returns, so every later map and unmap on
      // this container is also written to the user's configuration.
      m_AssociationContainer = m_AssociationSerializer.Read();
      m_MainReportingForm.TemplateControl.AssociationContainer = m_AssociationContainer;
      // Unsubscribing with a new delegate works because delegates compare equal by target and
      // method.
      m_DocumentTemplateContainer.ContainerChanged += new ContainerChangedEventHandler(m_DocumentTemplateContainer_ContainerChanged);
      Log.Notice(PCKG_ID, "Init exit.");
    }

    public void Uninitialize()
    {
      if (!m_bEnableTemplateAssociation) return;

      m_DocumentTemplateContainer.ContainerChanged -= new ContainerChangedEventHandler(m_DocumentTemplateContainer_ContainerChanged);
    }


    public void NewSession(IOD_MsgWrapper msg)
    {
      if (! m_bEnableTemplateAssociation) return;

      Log.Notice(PCKG_ID, "NewSession started.");
      // The context is built per session; the mapping calls below use whatever context is current,
      // and that is null after CloseSession.
      m_context = TemplateAssociationContextHelper.Instance.CreateContext(msg);
      Log.Notice(PCKG_ID, "NewSession exit.");
    }

    public void CloseSession()
    {
      if (! m_bEnableTemplateAssociation) return;

      Log.Notice(PCKG_ID, "CloseSession started.");
      m_context = null;
      Log.Notice(PCKG_ID, "CloseSession exit.");
    }


    public bool ChooseTemplate(out IDocumentTemplate chosenTemplate, out IDocumentTemplateContainer alternativeTemplates, out double threshold)
    {
      // The out values are set before the enabled check, so a disabled feature still returns a
      // defined threshold and null templates.
      threshold = TemplateAssociationChooser.FakeThreshold;
      chosenTemplate = null;
      alternativeTemplates = null;
      if (! m_bEnableTemplateAssociation) return false;

      return m_AssociationChooser.ChooseTemplate(m_context, m_AssociationContainer, m_DocumentTemplateContainer, out chosenTemplate, out alternativeTemplates, out threshold);
    }

    public void ValidateAssociations()
    {
      // Drops links whose template id no longer resolves in the template container, so the dialogs
      // list only templates that exist.
      TemplateMatchingContextDataSource contexts = m_AssociationContainer.GetAllStudyTypes();
      TemplateAssociationList association_list = null;

      foreach (TemplateMatchingContextItem item in contexts)
      {
        association_list = m_AssociationContainer.GetMappedTemplates(item.Core);
        foreach (TemplateAssociationItem association in association_list)
        {
          if (m_AssociationChooser.ConvertToTemplate(association.TemplateId, m_DocumentTemplateContainer) == null)
          {
            // Unmapping here raises the container's deletion events, which the serializer uses to
            // remove the entry from configuration.
            m_AssociationContainer.UnmapTemplate(item.Core, association.TemplateId);
          }
        }
      }
    }
    
    public override void HandleCommand(object o, BaseEventArgs e)
    {
      switch (e.cmdId)
      {
        case "reporting.associate.with.study":
          {
            AssociateWithStudy(o, e);
            e.handled = true;
            break;
          }
        case "reporting.template.association.tool":
          {
            ShowAllAssociations(o, e);
            e.handled = true;
            break;
          }
        case "reporting.template.association.list":
          {
            ShowTemplateAssociations(o, e);
            e.handled = true;
            break;
          }
        case "reporting.template.association.remove.all":
          {
            RemoveAllTemplateAssociations(o, e);
            e.handled = true;
            break;
          }
      }
      // A broadcast command goes on to the base handler even after it was handled here, so other
      // handlers still see it.
      if (e.handled == false || e.IsBroadcast == true)
      {
        base.HandleCommand(o, e);
      }
    }    

    public override void InitHandler() 
    { 
      Log.Notice(PCKG_ID, "InitHandler() started.");
      base.InitHandler();
      Log.Notice(PCKG_ID, "InitHandler() ended.");
    }

    protected override void init_button_manager()
    {
      if (!m_bEnableTemplateAssociation) return;
      
      // The buttons are registered only when the feature is enabled, so the four commands are not
      // offered otherwise.
      BarModel.RegisterPushButton("reporting.associate.with.study");
      BarModel.RegisterPushButton("reporting.template.association.tool");
      BarModel.RegisterPushButton("reporting.template.association.list");
      BarModel.RegisterPushButton("reporting.template.association.remove.all");
    }

    private void AssociateWithStudy(object o, BaseEventArgs e)
    {
      TemplatesControlEventArgs args = e as TemplatesControlEventArgs;
      IDocumentTemplate template = args.templateContainer.Find(args.templateName) as IDocumentTemplate;
      IDocumentTemplate alternativeTemplate = null;
      Log.Notice(PCKG_ID, string.Format("AssociateWithStudy templateName = {0}.", args.templateName));

      string primaryTemplateId;
      // The current primary, if one exists, is passed to the dialog so the user can choose between
      // replacing it and adding an alternative.
      if (m_AssociationContainer.GetPrimaryTemplate(m_context, out primaryTemplateId))
      {
        alternativeTemplate = m_AssociationChooser.ConvertToTemplate(primaryTemplateId, m_DocumentTemplateContainer);
      }
      
      try
      {
        // The subscription lasts only while the dialog is open, so fitness marks are updated only
        // for mappings made from here. The finally block removes it even if the dialog throws.
        m_AssociationContainer.TemplateMappedEvent += new TemplateAssociationContainer.TemplateMappedDelegate(m_AssociationContainer_TemplateMappedEvent);
        if (CreateDialog.ShowDialog(alternativeTemplate, template, m_context) == DialogResult.OK)
        {
          if (CreateDialog.AssociationCommand == TemplateAssociationCreateDialog.enAssociationCommand.SET_AS_PRIMARY)
          {
            m_AssociationContainer.MapPrimaryTemplate(m_context, template.GUID);
            // When the study already has a primary, setting a new one keeps the old primary as an
            // alternative instead of dropping it.
            if (CreateDialog.StudyHasAssociation)
            {
              m_AssociationContainer.MapAlternateTemplate(m_context, alternativeTemplate.GUID);
            }
          }
          else if (CreateDialog.AssociationCommand == TemplateAssociationCreateDialog.enAssociationCommand.SET_AS_ALTERNATIVE)
          {
            m_AssociationContainer.MapAlternateTemplate(m_context, template.GUID);
          }
        }
      }
      finally
      {
        m_AssociationContainer.TemplateMappedEvent -= new TemplateAssociationContainer.TemplateMappedDelegate(m_AssociationContainer_TemplateMappedEvent);
      }
    }

    /// <summary>
    /// Gives a newly mapped template the fixed primary or alternative fitness, so the template list
    /// ranks it above the threshold without a new matching run.
    /// </summary>
    void m_AssociationContainer_TemplateMappedEvent(TemplateMatchingContext context, string templateId, TemplateAssociationType type)
    {
      IDocumentTemplate template = m_AssociationChooser.ConvertToTemplate(templateId, m_DocumentTemplateContainer);
      if (template != null)
      {
        if (type == TemplateAssociationType.PRIMARY)
        {
          template.fitness = TemplateAssociationChooser.FakePrimaryFitness;
        }
        else if (type == TemplateAssociationType.ALTERNATIVE)
        {
          template.fitness = TemplateAssociationChooser.FakeAlternateFitness;
        }
      }
      else
      {
        Log.Error(PCKG_ID, string.Format("m_AssociationContainer_TemplateMappedEvent ConvertToTemplate returned null template for GUID({0}).", templateId));
      }
      // The threshold and the filter are refreshed even when the template did not resolve, so the
      // list is always redrawn.
      m_MainReportingForm.TemplateControl.SetMostRelevantThreshold(TemplateAssociationChooser.FakeThreshold);
      m_MainReportingForm.TemplateControl.RefreshFilter();
    }

    private void ShowTemplateAssociations(object o, BaseEventArgs e)
    {
      TemplatesControlEventArgs args = e as TemplatesControlEventArgs;
      IDocumentTemplate template = args.templateContainer.Find(args.templateName) as IDocumentTemplate;

      try
      {
        m_AssociationContainer.AssociationDeletedEvent += new TemplateAssociationContainer.AssociationDeletedDelegate(m_AssociationContainer_AssociationDeletedEvent);
        ListDialog.ShowDialog(template, m_AssociationContainer);
      }
      finally
      {
        m_AssociationContainer.AssociationDeletedEvent -= new TemplateAssociationContainer.AssociationDeletedDelegate(m_AssociationContainer_AssociationDeletedEvent);
      }
    }

    private void RemoveAllTemplateAssociations(object o, BaseEventArgs e)
    {
      TemplatesControlEventArgs args = e as TemplatesControlEventArgs;
      IDocumentTemplate template = args.templateContainer.Find(args.templateName) as IDocumentTemplate;

      try
      {
        int ret = 0;

        try
        {
          UI_IUI ui = new UI_UIClass();
          // The prompt text comes from a language resource formatted with the template name. If
          // loading it fails, ret stays 0 and nothing is removed.
          ui.MessageBoxWithParent(String.Empty, 0, String.Format(LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_REMOVE_ALL_TEMPLATE_ASSOCIATION_CONFIRMATION"), template.name), 48, SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL, m_MainReportingForm.Handle.ToInt32(), out ret);
        }
        catch (Exception ex)
        {
          Log.Error(PCKG_ID, "RemoveAllTemplateAssociations failed to load message " + ex.Message);
        }

        Log.Debug(PCKG_ID, string.Format("RemoveAllTemplateAssociations answer = {0}", ret));
        // Only an answer of 1 counts as confirmation; any other value, including the unchanged 0
        // after a failure, leaves the associations in place.
        if (ret == 1)
        {
          TemplateAssociationList template_association_list = m_AssociationContainer.GetTemplateAssociations(template.GUID);
          foreach (TemplateAssociationItem item in template_association_list)
          {
            m_AssociationContainer.UnmapTemplate(item.AssociationContext, item.TemplateId);
          }
        }
      }
      catch (Exception ex)
      {
        Log.Error(PCKG_ID, "Failed to remove all association for template", ex);
      }
    }

    private void ShowAllAssociations(object o, BaseEventArgs e)
    {
      try
      {
        // Stale links are pruned before the tool dialog opens, so it shows only templates that
        // still resolve.
        ValidateAssociations();
        m_AssociationContainer.AssociationDeletedEvent += new TemplateAssociationContainer.AssociationDeletedDelegate(m_AssociationContainer_AssociationDeletedEvent);
        m_AssociationContainer.ContextRemovedEvent += new TemplateAssociationContainer.ContextRemovedDelegate(m_AssociationContainer_ContextRemovedEvent);
        ToolDialog.ShowDialog();
      }
      finally
      {
        m_AssociationContainer.AssociationDeletedEvent -= new TemplateAssociationContainer.AssociationDeletedDelegate(m_AssociationContainer_AssociationDeletedEvent);
        m_AssociationContainer.ContextRemovedEvent -= new TemplateAssociationContainer.ContextRemovedDelegate(m_AssociationContainer_ContextRemovedEvent);
      }
    }

    void m_AssociationContainer_ContextRemovedEvent(TemplateMatchingContext context, List<string> templateIds)
    {
      bool refresh = false;
      foreach (string templateId in templateIds)
      {
        IDocumentTemplate template = m_AssociationChooser.ConvertToTemplate(templateId, m_DocumentTemplateContainer);
        // Only templates still marked at or above the threshold by an association are reset to 0,
        // and the list is redrawn once after the loop.
        if (template != null && template.fitness >= TemplateAssociationChooser.FakeThreshold)
        {
          template.fitness = 0d;
          refresh = true;
        }
        else
        {
          Log.Error(PCKG_ID, string.Format("m_AssociationContainer_ContextRemovedEvent ConvertToTemplate returned null template for GUID({0}).", templateId));
        }
      }
      if (refresh)
      {
        m_MainReportingForm.TemplateControl.SetMostRelevantThreshold(TemplateAssociationChooser.FakeThreshold);
        m_MainReportingForm.TemplateControl.RefreshFilter();
      }
    }

    void m_AssociationContainer_AssociationDeletedEvent(TemplateMatchingContext context, string templateId, TemplateAssociationType type)
    {
      IDocumentTemplate template = m_AssociationChooser.ConvertToTemplate(templateId, m_DocumentTemplateContainer);
      if (template != null && template.fitness >= TemplateAssociationChooser.FakeThreshold)
      {
        template.fitness = 0d;
        m_MainReportingForm.TemplateControl.SetMostRelevantThreshold(TemplateAssociationChooser.FakeThreshold);
        m_MainReportingForm.TemplateControl.RefreshFilter();
      }
      else
      {
        Log.Error(PCKG_ID, string.Format("m_AssociationContainer_AssociationDeletedEvent ConvertToTemplate returned null template for GUID({0}).", templateId));
      }
    }

    void m_DocumentTemplateContainer_ContainerChanged(object sender, TemplateContainerChangedArgs e)
    {
      // A rename is reported as a deletion followed by an addition; skipping it keeps the links of
      // a renamed template, which keeps its GUID.
      if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted && e.IsRenaming == false)
      {
        m_AssociationContainer.DeleteTemplateAssociations(e.Template.GUID);
      }
    }
    
    /// <summary>
    /// Each dialog is created on first use and reused for later commands.
    /// </summary>
    TemplateAssociationCreateDialog CreateDialog
    {
      get
      {
        if (m_CreateDialog == null)
        {
          m_CreateDialog = new TemplateAssociationCreateDialog(m_MainReportingForm);
        }
        return m_CreateDialog;
      }
    }

    TemplateAssociationToolDialog ToolDialog
    {
      get
      {
        if (m_ToolDialog == null)
        {
          m_ToolDialog = new TemplateAssociationToolDialog(m_AssociationContainer, m_DocumentTemplateContainer);
        }
        return m_ToolDialog;
      }
    }

    TemplateAssociationListDialog ListDialog
    {
      get
      {
        if (m_ListDialog == null)
        {
          m_ListDialog = new TemplateAssociationListDialog();
        }
        return m_ListDialog;
      }
    }

  }
}
