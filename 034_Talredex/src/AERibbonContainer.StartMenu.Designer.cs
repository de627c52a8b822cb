namespace Talredex
{
    partial class AERibbonContainer
    {
        private void InitializeComponentPart5()
        {
            this.ae_external_btn.Name = "ae_external_btn";
            this.ae_external_btn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_external_btn.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.AEApplicationsMenuBtn});
            this.ae_external_btn.Tag = "ae.exp.integration.btn.menu";
            this.ae_external_btn.Text = LNGM.LanguageSupport.Instance.GetString("ae_exp_integration_btn_menu_text");
            // 
            // AEApplicationsMenuBtn
            // 
            this.AEApplicationsMenuBtn.Name = "AEApplicationsMenuBtn";
            this.AEApplicationsMenuBtn.Tag = "#share#.exp.integration.btn";
            this.AEApplicationsMenuBtn.Text = "Shared";
            // 
            // ae_userLockWorkstationBtn
            // 
            this.ae_userLockWorkstationBtn.AccessibleName = "scn_user_lock_workstation";
            this.ae_userLockWorkstationBtn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.ae_userLockWorkstationBtn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_userLockWorkstationBtn.Name = "ae_userLockWorkstationBtn";
            this.ae_userLockWorkstationBtn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ae_userLockWorkstationBtn, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_user_lock_workstation_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_user_lock_workstation_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_user_lock_workstation_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.ae_userLockWorkstationBtn.Tag = "scn.user.lock.workstation";
            this.ae_userLockWorkstationBtn.Text = LNGM.LanguageSupport.Instance.GetString("scn_user_lock_workstation_text");
            this.ae_userLockWorkstationBtn.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "scn.user.lock.workstation.png");

            // 
            // ae_app_settings_btn
            // 
            this.ae_app_settings_btn.AccessibleName = "scn_applicationsetting";
            this.ae_app_settings_btn.BeginGroup = true;
            this.ae_app_settings_btn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.ae_app_settings_btn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_app_settings_btn.Name = "ae_app_settings_btn";
            this.ae_app_settings_btn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ae_app_settings_btn, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_applicationsetting_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_applicationsetting_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_applicationsetting_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.ae_app_settings_btn.Tag = "scn.applicationsetting";
            this.ae_app_settings_btn.Text = LNGM.LanguageSupport.Instance.GetString("scn_applicationsetting_text");
            this.ae_app_settings_btn.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "scn.applicationsetting.png");

            // 
            // ae_client_tools_btn
            // 
            this.ae_client_tools_btn.AccessibleName = "scn_clienttools_menu";
            this.ae_client_tools_btn.BeginGroup = true;
            this.ae_client_tools_btn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.ae_client_tools_btn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_client_tools_btn.Name = "ae_client_tools_btn";
            this.ae_client_tools_btn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_client_tools_btn.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ae_client_tools_dpRepair_btn,
            this.ae_client_tools_dictionaryMaintenace_btn,
            this.ae_client_tools_screenPrintCalibration_btn,
            this.ae_client_tools_logLevelUtility_btn});
            this.ae_client_tools_btn.Tag = "scn.clienttools.menu";
            this.ae_client_tools_btn.Text = LNGM.LanguageSupport.Instance.GetString("scn_clienttools_menu_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ae_client_tools_btn, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_clienttools_menu_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_clienttools_menu_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_clienttools_menu_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ae_client_tools_dpRepair_btn
            // 
            this.ae_client_tools_dpRepair_btn.AccessibleName = "scn_clienttools_menu_dprepair";
            this.ae_client_tools_dpRepair_btn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.ae_client_tools_dpRepair_btn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_client_tools_dpRepair_btn.Name = "ae_clienttools_menu_dprepair_btn";
            this.ae_client_tools_dpRepair_btn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_client_tools_dpRepair_btn.Tag = "scn.clienttools.menu.dprepair";
            this.ae_client_tools_dpRepair_btn.Text = LNGM.LanguageSupport.Instance.GetString("scn_clienttools_menu_dprepair_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ae_client_tools_dpRepair_btn, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_clienttools_menu_dprepair_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_clienttools_menu_dprepair_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_clienttools_menu_dprepair_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ae_client_tools_dictionaryMaintenace_btn
            // 
            this.ae_client_tools_dictionaryMaintenace_btn.AccessibleName = "scn_clienttools_menu_dictionarymaintenance";
            this.ae_client_tools_dictionaryMaintenace_btn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.ae_client_tools_dictionaryMaintenace_btn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_client_tools_dictionaryMaintenace_btn.Name = "ae_clienttools_menu_dictionarymaintenance_btn";
            this.ae_client_tools_dictionaryMaintenace_btn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_client_tools_dictionaryMaintenace_btn.Tag = "scn.clienttools.menu.dictionarymaintenance";
            this.ae_client_tools_dictionaryMaintenace_btn.Text = LNGM.LanguageSupport.Instance.GetString("scn_clienttools_menu_dictionarymaintenance_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ae_client_tools_dictionaryMaintenace_btn, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_clienttools_menu_dictionarymaintenance_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_clienttools_menu_dictionarymaintenance_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_clienttools_menu_dictionarymaintenance_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ae_client_tools_screenPrintCalibration_btn
            // 
            this.ae_client_tools_screenPrintCalibration_btn.AccessibleName = "scn_clienttools_menu_screenprintcalibration";
            this.ae_client_tools_screenPrintCalibration_btn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.ae_client_tools_screenPrintCalibration_btn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_client_tools_screenPrintCalibration_btn.Name = "ae_clienttools_menu_screenprintcalibration_btn";
            this.ae_client_tools_screenPrintCalibration_btn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_client_tools_screenPrintCalibration_btn.Tag = "scn.clienttools.menu.screenprintcalibration";
            this.ae_client_tools_screenPrintCalibration_btn.Text = LNGM.LanguageSupport.Instance.GetString("scn_clienttools_menu_screenprintcalibration_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ae_client_tools_screenPrintCalibration_btn, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_clienttools_menu_screenprintcalibration_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_clienttools_menu_screenprintcalibration_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_clienttools_menu_screenprintcalibration_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ae_client_tools_logLevelUtility_btn

            this.ae_client_tools_logLevelUtility_btn.AccessibleName = "scn_clienttools_menu_loglevelutility";
            this.ae_client_tools_logLevelUtility_btn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.ae_client_tools_logLevelUtility_btn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_client_tools_logLevelUtility_btn.Name = "ae_clienttools_menu_loglevelutility_btn";
            this.ae_client_tools_logLevelUtility_btn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_client_tools_logLevelUtility_btn.Tag = "scn.clienttools.menu.loglevelutility";
            this.ae_client_tools_logLevelUtility_btn.Text = LNGM.LanguageSupport.Instance.GetString("scn_clienttools_menu_loglevelutility_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ae_client_tools_logLevelUtility_btn, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_clienttools_menu_loglevelutility_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_clienttools_menu_loglevelutility_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_clienttools_menu_loglevelutility_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ae_exit_btn
            // 
            this.ae_exit_btn.AccessibleName = "scn_exit";
            this.ae_exit_btn.BeginGroup = true;
            this.ae_exit_btn.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "scn.exit.png");
            this.ae_exit_btn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.ae_exit_btn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_exit_btn.Name = "ae_exit_btn";
            this.ae_exit_btn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ae_exit_btn.Tag = "scn.exit";
            this.ae_exit_btn.Text = LNGM.LanguageSupport.Instance.GetString("scn_exit_text");
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = true;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // ribbonTabItem2
            // 
            this.ribbonTabItem2.Name = "ribbonTabItem2";
            this.ribbonTabItem2.Panel = this.ribbonPanel2;
            this.ribbonTabItem2.Text = "ribbonTabItem2";
            // 
            // ribbonTabItem3
            // 
            this.ribbonTabItem3.Name = "ribbonTabItem3";
            this.ribbonTabItem3.Text = "ribbonTabItem3";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = true;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // AERibbonContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AEPanelRibbonControl);
            this.Name = "AERibbonContainer";
            this.Size = new System.Drawing.Size(1446, 150);
            this.AEPanelRibbonControl.ResumeLayout(false);
            this.AEPanelRibbonControl.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
