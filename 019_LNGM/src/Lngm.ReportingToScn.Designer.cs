namespace LNGM {
    internal partial class Lngm {
        
        internal static string reporting_select_community_user_text {
            get {
                return ResourceManager.GetString("reporting_select_community_user_text", resourceCulture);
            }
        }
        
        internal static string reporting_sign_as_tooltip {
            get {
                return ResourceManager.GetString("reporting_sign_as_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_sign_immediate_text {
            get {
                return ResourceManager.GetString("reporting_sign_immediate_text", resourceCulture);
            }
        }
        
        internal static string reporting_sign_immediate_tooltip {
            get {
                return ResourceManager.GetString("reporting_sign_immediate_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_speed_button_text {
            get {
                return ResourceManager.GetString("reporting_speed_button_text", resourceCulture);
            }
        }
        
        internal static string reporting_speed_button_tooltip {
            get {
                return ResourceManager.GetString("reporting_speed_button_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_speed_label_tooltip {
            get {
                return ResourceManager.GetString("reporting_speed_label_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_speed_slider_tooltip {
            get {
                return ResourceManager.GetString("reporting_speed_slider_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_stop_tooltip {
            get {
                return ResourceManager.GetString("reporting_stop_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_switch_to_combined_dropdownitem_text {
            get {
                return ResourceManager.GetString("reporting_switch_to_combined_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string reporting_switch_to_combined_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("reporting_switch_to_combined_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_switch_to_command_dropdownitem_text {
            get {
                return ResourceManager.GetString("reporting_switch_to_command_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string reporting_switch_to_command_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("reporting_switch_to_command_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_switch_to_dictation_dropdownitem_text {
            get {
                return ResourceManager.GetString("reporting_switch_to_dictation_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string reporting_switch_to_dictation_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("reporting_switch_to_dictation_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_switch_to_pacs_command_dropdownitem_text {
            get {
                return ResourceManager.GetString("reporting_switch_to_pacs_command_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string reporting_switch_to_pacs_command_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("reporting_switch_to_pacs_command_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_switch_to_spelling_dropdownitem_text {
            get {
                return ResourceManager.GetString("reporting_switch_to_spelling_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string reporting_switch_to_spelling_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("reporting_switch_to_spelling_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_switch_to_template_command_dropdownitem_text {
            get {
                return ResourceManager.GetString("reporting_switch_to_template_command_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string reporting_switch_to_template_command_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("reporting_switch_to_template_command_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_tab_dictate_text {
            get {
                return ResourceManager.GetString("reporting_tab_dictate_text", resourceCulture);
            }
        }
        
        internal static string reporting_tab_distribute_text {
            get {
                return ResourceManager.GetString("reporting_tab_distribute_text", resourceCulture);
            }
        }
        
        internal static string reporting_tab_layout_text {
            get {
                return ResourceManager.GetString("reporting_tab_layout_text", resourceCulture);
            }
        }
        
        internal static string reporting_tab_templates_text {
            get {
                return ResourceManager.GetString("reporting_tab_templates_text", resourceCulture);
            }
        }
        
        internal static string reporting_tab_text {
            get {
                return ResourceManager.GetString("reporting_tab_text", resourceCulture);
            }
        }
        
        internal static string reporting_tab_training_text {
            get {
                return ResourceManager.GetString("reporting_tab_training_text", resourceCulture);
            }
        }
        
        internal static string reporting_tab_workflow_text {
            get {
                return ResourceManager.GetString("reporting_tab_workflow_text", resourceCulture);
            }
        }
        
        internal static string reporting_template_association_tool_text {
            get {
                return ResourceManager.GetString("reporting_template_association_tool_text", resourceCulture);
            }
        }
        
        internal static string reporting_template_association_tool_tooltip {
            get {
                return ResourceManager.GetString("reporting_template_association_tool_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_form_run_text {
            get {
                return ResourceManager.GetString("reporting_template_editor_form_run_text", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_form_run_tooltip {
            get {
                return ResourceManager.GetString("reporting_template_editor_form_run_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_main_bar_text {
            get {
                return ResourceManager.GetString("reporting_template_editor_main_bar_text", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_save_addendum_text {
            get {
                return ResourceManager.GetString("reporting_template_editor_save_addendum_text", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_save_addendum_tooltip {
            get {
                return ResourceManager.GetString("reporting_template_editor_save_addendum_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_save_as_addendum_text {
            get {
                return ResourceManager.GetString("reporting_template_editor_save_as_addendum_text", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_save_as_addendum_tooltip {
            get {
                return ResourceManager.GetString("reporting_template_editor_save_as_addendum_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_save_as_preliminary_text {
            get {
                return ResourceManager.GetString("reporting_template_editor_save_as_preliminary_text", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_save_as_text {
            get {
                return ResourceManager.GetString("reporting_template_editor_save_as_text", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_save_as_tooltip {
            get {
                return ResourceManager.GetString("reporting_template_editor_save_as_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_save_preliminary_text {
            get {
                return ResourceManager.GetString("reporting_template_editor_save_preliminary_text", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_save_preliminary_tooltip {
            get {
                return ResourceManager.GetString("reporting_template_editor_save_preliminary_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_save_text {
            get {
                return ResourceManager.GetString("reporting_template_editor_save_text", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_save_tooltip {
            get {
                return ResourceManager.GetString("reporting_template_editor_save_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_template_editor_tab_text {
            get {
                return ResourceManager.GetString("reporting_template_editor_tab_text", resourceCulture);
            }
        }
        
        internal static string reporting_template_structure {
            get {
                return ResourceManager.GetString("reporting_template_structure", resourceCulture);
            }
        }
        
        internal static string reporting_toggle_footer_text {
            get {
                return ResourceManager.GetString("reporting_toggle_footer_text", resourceCulture);
            }
        }
        
        internal static string reporting_toggle_footer_tooltip {
            get {
                return ResourceManager.GetString("reporting_toggle_footer_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_toggle_header_text {
            get {
                return ResourceManager.GetString("reporting_toggle_header_text", resourceCulture);
            }
        }
        
        internal static string reporting_toggle_header_tooltip {
            get {
                return ResourceManager.GetString("reporting_toggle_header_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_toggle_protection_text {
            get {
                return ResourceManager.GetString("reporting_toggle_protection_text", resourceCulture);
            }
        }
        
        internal static string reporting_toggle_protection_tooltip {
            get {
                return ResourceManager.GetString("reporting_toggle_protection_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_toggle_view_limited_tooltip {
            get {
                return ResourceManager.GetString("reporting_toggle_view_limited_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_toggle_view_tooltip {
            get {
                return ResourceManager.GetString("reporting_toggle_view_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_tools_accuracy_training_text {
            get {
                return ResourceManager.GetString("reporting_tools_accuracy_training_text", resourceCulture);
            }
        }
        
        internal static string reporting_tools_export_profile_text {
            get {
                return ResourceManager.GetString("reporting_tools_export_profile_text", resourceCulture);
            }
        }
        
        internal static string reporting_tools_export_profile_tooltip {
            get {
                return ResourceManager.GetString("reporting_tools_export_profile_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_tools_import_profile_text {
            get {
                return ResourceManager.GetString("reporting_tools_import_profile_text", resourceCulture);
            }
        }
        
        internal static string reporting_tools_import_profile_tooltip {
            get {
                return ResourceManager.GetString("reporting_tools_import_profile_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_tools_personal_lexicon_manager_text {
            get {
                return ResourceManager.GetString("reporting_tools_personal_lexicon_manager_text", resourceCulture);
            }
        }
        
        internal static string reporting_tools_personal_lexicon_manager_tooltip {
            get {
                return ResourceManager.GetString("reporting_tools_personal_lexicon_manager_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_tools_save_local_text {
            get {
                return ResourceManager.GetString("reporting_tools_save_local_text", resourceCulture);
            }
        }
        
        internal static string reporting_tools_save_local_tooltip {
            get {
                return ResourceManager.GetString("reporting_tools_save_local_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_tools_send_adaptation {
            get {
                return ResourceManager.GetString("reporting_tools_send_adaptation", resourceCulture);
            }
        }
        
        internal static string reporting_tools_send_adaptation_tooltip {
            get {
                return ResourceManager.GetString("reporting_tools_send_adaptation_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_tools_sync_profile {
            get {
                return ResourceManager.GetString("reporting_tools_sync_profile", resourceCulture);
            }
        }
        
        internal static string reporting_tools_sync_profile_text {
            get {
                return ResourceManager.GetString("reporting_tools_sync_profile_text", resourceCulture);
            }
        }
        
        internal static string reporting_tools_sync_profile_tooltip {
            get {
                return ResourceManager.GetString("reporting_tools_sync_profile_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_tools_synchronization_progress_text {
            get {
                return ResourceManager.GetString("reporting_tools_synchronization_progress_text", resourceCulture);
            }
        }
        
        internal static string reporting_tools_synchronization_progress_tooltip {
            get {
                return ResourceManager.GetString("reporting_tools_synchronization_progress_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_training_wizard_text {
            get {
                return ResourceManager.GetString("reporting_training_wizard_text", resourceCulture);
            }
        }
        
        internal static string reporting_training_wizard_tooltip {
            get {
                return ResourceManager.GetString("reporting_training_wizard_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_volume_button_text {
            get {
                return ResourceManager.GetString("reporting_volume_button_text", resourceCulture);
            }
        }
        
        internal static string reporting_volume_button_tooltip {
            get {
                return ResourceManager.GetString("reporting_volume_button_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_volume_label_tooltip {
            get {
                return ResourceManager.GetString("reporting_volume_label_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_volume_slider_tooltip {
            get {
                return ResourceManager.GetString("reporting_volume_slider_tooltip", resourceCulture);
            }
        }
        
        internal static string reportring_toggle_header_text {
            get {
                return ResourceManager.GetString("reportring_toggle_header_text", resourceCulture);
            }
        }
        
        internal static string reserved_shortcut_text {
            get {
                return ResourceManager.GetString("reserved_shortcut_text", resourceCulture);
            }
        }
        
        internal static string ribbonbar_cine_bkwd_tooltip {
            get {
                return ResourceManager.GetString("ribbonbar_cine_bkwd_tooltip", resourceCulture);
            }
        }
        
        internal static string ribbonbar_cine_frame_next_tooltip {
            get {
                return ResourceManager.GetString("ribbonbar_cine_frame_next_tooltip", resourceCulture);
            }
        }
        
        internal static string ribbonbar_cine_frame_prec_tooltip {
            get {
                return ResourceManager.GetString("ribbonbar_cine_frame_prec_tooltip", resourceCulture);
            }
        }
        
        internal static string ribbonbar_cine_fwd_bkwd_tooltip {
            get {
                return ResourceManager.GetString("ribbonbar_cine_fwd_bkwd_tooltip", resourceCulture);
            }
        }
        
        internal static string ribbonbar_cine_fwd_tooltip {
            get {
                return ResourceManager.GetString("ribbonbar_cine_fwd_tooltip", resourceCulture);
            }
        }
        
        internal static string ribbonbar_cine_pause_tooltip {
            get {
                return ResourceManager.GetString("ribbonbar_cine_pause_tooltip", resourceCulture);
            }
        }
        
        internal static string ribbonbar_cine_play_tooltip {
            get {
                return ResourceManager.GetString("ribbonbar_cine_play_tooltip", resourceCulture);
            }
        }
        
        internal static string ribbonbar_cine_speed_slider_tooltip {
            get {
                return ResourceManager.GetString("ribbonbar_cine_speed_slider_tooltip", resourceCulture);
            }
        }
        
        internal static string ribbonbar_cine_stop_tooltip {
            get {
                return ResourceManager.GetString("ribbonbar_cine_stop_tooltip", resourceCulture);
            }
        }
        
        internal static string save_to_physical_folder_tooltip {
            get {
                return ResourceManager.GetString("save_to_physical_folder_tooltip", resourceCulture);
            }
        }
        
        internal static string scaleLabel_text {
            get {
                return ResourceManager.GetString("scaleLabel_text", resourceCulture);
            }
        }
        
        internal static string scn_application_close_1_tooltip {
            get {
                return ResourceManager.GetString("scn_application_close_1_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_application_close_2_tooltip {
            get {
                return ResourceManager.GetString("scn_application_close_2_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_application_close_3_tooltip {
            get {
                return ResourceManager.GetString("scn_application_close_3_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_application_close_4_tooltip {
            get {
                return ResourceManager.GetString("scn_application_close_4_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_application_ctrlTab_tooltip {
            get {
                return ResourceManager.GetString("scn_application_ctrlTab_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_application_dynamic_more_0_text {
            get {
                return ResourceManager.GetString("scn_application_dynamic_more_0_text", resourceCulture);
            }
        }
        
        internal static string scn_application_dynamic_more_1_text {
            get {
                return ResourceManager.GetString("scn_application_dynamic_more_1_text", resourceCulture);
            }
        }
        
        internal static string scn_application_list_text {
            get {
                return ResourceManager.GetString("scn_application_list_text", resourceCulture);
            }
        }
        
        internal static string scn_application_list_tooltip {
            get {
                return ResourceManager.GetString("scn_application_list_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_application_minimize_1_tooltip {
            get {
                return ResourceManager.GetString("scn_application_minimize_1_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_application_minimize_2_tooltip {
            get {
                return ResourceManager.GetString("scn_application_minimize_2_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_application_minimize_3_tooltip {
            get {
                return ResourceManager.GetString("scn_application_minimize_3_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_application_minimize_4_tooltip {
            get {
                return ResourceManager.GetString("scn_application_minimize_4_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_application_new_app_text {
            get {
                return ResourceManager.GetString("scn_application_new_app_text", resourceCulture);
            }
        }
        
        internal static string scn_application_new_viewer_text {
            get {
                return ResourceManager.GetString("scn_application_new_viewer_text", resourceCulture);
            }
        }
        
        internal static string scn_application_next_text {
            get {
                return ResourceManager.GetString("scn_application_next_text", resourceCulture);
            }
        }
        
        internal static string scn_application_next_tooltip {
            get {
                return ResourceManager.GetString("scn_application_next_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_application_prev_tooltip {
            get {
                return ResourceManager.GetString("scn_application_prev_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_applicationsetting_text {
            get {
                return ResourceManager.GetString("scn_applicationsetting_text", resourceCulture);
            }
        }
        
        internal static string scn_applicationsetting_tooltip {
            get {
                return ResourceManager.GetString("scn_applicationsetting_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_approve_end_text {
            get {
                return ResourceManager.GetString("scn_approve_end_text", resourceCulture);
            }
        }
        
        internal static string scn_approve_tooltip {
            get {
                return ResourceManager.GetString("scn_approve_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_assign_shortcut_text {
            get {
                return ResourceManager.GetString("scn_assign_shortcut_text", resourceCulture);
            }
        }
        
        internal static string scn_assign_to_text {
            get {
                return ResourceManager.GetString("scn_assign_to_text", resourceCulture);
            }
        }
        
        internal static string scn_assign_to_tooltip {
            get {
                return ResourceManager.GetString("scn_assign_to_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_autocmdmgr_nextcmd_user999_tooltip {
            get {
                return ResourceManager.GetString("scn_autocmdmgr_nextcmd_user999_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_bar_text {
            get {
                return ResourceManager.GetString("scn_bar_text", resourceCulture);
            }
        }
        
        internal static string scn_btn_move_left_text {
            get {
                return ResourceManager.GetString("scn_btn_move_left_text", resourceCulture);
            }
        }
        
        internal static string scn_btn_move_right_text {
            get {
                return ResourceManager.GetString("scn_btn_move_right_text", resourceCulture);
            }
        }
        
        internal static string scn_burn_tooltip {
            get {
                return ResourceManager.GetString("scn_burn_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_lanvirio_community_text {
            get {
                return ResourceManager.GetString("scn_lanvirio_community_text", resourceCulture);
            }
        }
        
        internal static string scn_lanvirio_community_tooltip {
            get {
                return ResourceManager.GetString("scn_lanvirio_community_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_clienttools_menu_dictionarymaintenance_text {
            get {
                return ResourceManager.GetString("scn_clienttools_menu_dictionarymaintenance_text", resourceCulture);
            }
        }
        
        internal static string scn_clienttools_menu_dictionarymaintenance_tooltip {
            get {
                return ResourceManager.GetString("scn_clienttools_menu_dictionarymaintenance_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_clienttools_menu_dprepair_text {
            get {
                return ResourceManager.GetString("scn_clienttools_menu_dprepair_text", resourceCulture);
            }
        }
        
        internal static string scn_clienttools_menu_dprepair_tooltip {
            get {
                return ResourceManager.GetString("scn_clienttools_menu_dprepair_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_clienttools_menu_loglevelutility_text {
            get {
                return ResourceManager.GetString("scn_clienttools_menu_loglevelutility_text", resourceCulture);
            }
        }
        
        internal static string scn_clienttools_menu_loglevelutility_tooltip {
            get {
                return ResourceManager.GetString("scn_clienttools_menu_loglevelutility_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_clienttools_menu_screenprintcalibration_text {
            get {
                return ResourceManager.GetString("scn_clienttools_menu_screenprintcalibration_text", resourceCulture);
            }
        }
        
        internal static string scn_clienttools_menu_screenprintcalibration_tooltip {
            get {
                return ResourceManager.GetString("scn_clienttools_menu_screenprintcalibration_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_clienttools_menu_text {
            get {
                return ResourceManager.GetString("scn_clienttools_menu_text", resourceCulture);
            }
        }
        
        internal static string scn_clienttools_menu_tooltip {
            get {
                return ResourceManager.GetString("scn_clienttools_menu_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_close_end_text {
            get {
                return ResourceManager.GetString("scn_close_end_text", resourceCulture);
            }
        }
        
        internal static string scn_close_tooltip {
            get {
                return ResourceManager.GetString("scn_close_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_confirm_end_text {
            get {
                return ResourceManager.GetString("scn_confirm_end_text", resourceCulture);
            }
        }
        
        internal static string scn_confirm_tooltip {
            get {
                return ResourceManager.GetString("scn_confirm_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_confirm_worklist_label_text {
            get {
                return ResourceManager.GetString("scn_confirm_worklist_label_text", resourceCulture);
            }
        }
        
        internal static string scn_correct_end_text {
            get {
                return ResourceManager.GetString("scn_correct_end_text", resourceCulture);
            }
        }
        
        internal static string scn_correct_tooltip {
            get {
                return ResourceManager.GetString("scn_correct_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_dictate_dropdownbase_text {
            get {
                return ResourceManager.GetString("scn_dictate_dropdownbase_text", resourceCulture);
            }
        }
        
        internal static string scn_dictate_dropdownbase_tooltip {
            get {
                return ResourceManager.GetString("scn_dictate_dropdownbase_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_dictate_dropdownitem_text {
            get {
                return ResourceManager.GetString("scn_dictate_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string scn_dictate_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("scn_dictate_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_dictate_multiple_studies_dropdownitem_text {
            get {
                return ResourceManager.GetString("scn_dictate_multiple_studies_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string scn_dictate_multiple_studies_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("scn_dictate_multiple_studies_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_dictate_toggle_text {
            get {
                return ResourceManager.GetString("scn_dictate_toggle_text", resourceCulture);
            }
        }
        
        internal static string scn_dictate_toggle_tooltip {
            get {
                return ResourceManager.GetString("scn_dictate_toggle_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_dictate_tooltip {
            get {
                return ResourceManager.GetString("scn_dictate_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_direct_sign_text {
            get {
                return ResourceManager.GetString("scn_direct_sign_text", resourceCulture);
            }
        }
        
        internal static string scn_direct_transcribe_text {
            get {
                return ResourceManager.GetString("scn_direct_transcribe_text", resourceCulture);
            }
        }
        
        internal static string scn_direct_transcribe_tooltip {
            get {
                return ResourceManager.GetString("scn_direct_transcribe_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_dismiss_and_return_archive_text {
            get {
                return ResourceManager.GetString("scn_dismiss_and_return_archive_text", resourceCulture);
            }
        }
        
        internal static string scn_dismiss_and_return_archive_tooltip {
            get {
                return ResourceManager.GetString("scn_dismiss_and_return_archive_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_dismiss_end_text {
            get {
                return ResourceManager.GetString("scn_dismiss_end_text", resourceCulture);
            }
        }
        
        internal static string scn_dismiss_tooltip {
            get {
                return ResourceManager.GetString("scn_dismiss_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_dismiss_worklist_label_text {
            get {
                return ResourceManager.GetString("scn_dismiss_worklist_label_text", resourceCulture);
            }
        }
        
        internal static string scn_done_correct_end_text {
            get {
                return ResourceManager.GetString("scn_done_correct_end_text", resourceCulture);
            }
        }
        
        internal static string scn_done_correct_tooltip {
            get {
                return ResourceManager.GetString("scn_done_correct_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_done_transcribe_end_text {
            get {
                return ResourceManager.GetString("scn_done_transcribe_end_text", resourceCulture);
            }
        }
        
        internal static string scn_done_transcribe_tooltip {
            get {
                return ResourceManager.GetString("scn_done_transcribe_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_evaluation_only_text {
            get {
                return ResourceManager.GetString("scn_evaluation_only_text", resourceCulture);
            }
        }
        
        internal static string scn_exit_text {
            get {
                return ResourceManager.GetString("scn_exit_text", resourceCulture);
            }
        }
        
        internal static string scn_fullscreen_text {
            get {
                return ResourceManager.GetString("scn_fullscreen_text", resourceCulture);
            }
        }
        
        internal static string scn_help_about_text {
            get {
                return ResourceManager.GetString("scn_help_about_text", resourceCulture);
            }
        }
        
        internal static string scn_help_about_tooltip {
            get {
                return ResourceManager.GetString("scn_help_about_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_help_generate_session_log_text {
            get {
                return ResourceManager.GetString("scn_help_generate_session_log_text", resourceCulture);
            }
        }
        
        internal static string scn_help_generate_session_log_tooltip {
            get {
                return ResourceManager.GetString("scn_help_generate_session_log_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_help_online_text {
            get {
                return ResourceManager.GetString("scn_help_online_text", resourceCulture);
            }
        }
        
        internal static string scn_help_online_tooltip {
            get {
                return ResourceManager.GetString("scn_help_online_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_help_print_text {
            get {
                return ResourceManager.GetString("scn_help_print_text", resourceCulture);
            }
        }
        
        internal static string scn_help_print_tooltip {
            get {
                return ResourceManager.GetString("scn_help_print_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_help_qrc_text {
            get {
                return ResourceManager.GetString("scn_help_qrc_text", resourceCulture);
            }
        }
        
        internal static string scn_help_qrc_tooltip {
            get {
                return ResourceManager.GetString("scn_help_qrc_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_help_show_dicom_tags_text {
            get {
                return ResourceManager.GetString("scn_help_show_dicom_tags_text", resourceCulture);
            }
        }
        
        internal static string scn_help_show_dicom_tags_tooltip {
            get {
                return ResourceManager.GetString("scn_help_show_dicom_tags_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_help_show_supertooltip_text {
            get {
                return ResourceManager.GetString("scn_help_show_supertooltip_text", resourceCulture);
            }
        }
        
        internal static string scn_help_text {
            get {
                return ResourceManager.GetString("scn_help_text", resourceCulture);
            }
        }
        
        internal static string scn_help_user_write_to_log_text {
            get {
                return ResourceManager.GetString("scn_help_user_write_to_log_text", resourceCulture);
            }
        }
        
        internal static string scn_help_user_write_to_log_tooltip {
            get {
                return ResourceManager.GetString("scn_help_user_write_to_log_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_help_video_tutorials_text {
            get {
                return ResourceManager.GetString("scn_help_video_tutorials_text", resourceCulture);
            }
        }
        
        internal static string scn_help_video_tutorials_tooltip {
            get {
                return ResourceManager.GetString("scn_help_video_tutorials_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_hold_text {
            get {
                return ResourceManager.GetString("scn_hold_text", resourceCulture);
            }
        }
        
        internal static string scn_images_only_text {
            get {
                return ResourceManager.GetString("scn_images_only_text", resourceCulture);
            }
        }
        
        internal static string scn_layout_ddp_additionalDPs_text {
            get {
                return ResourceManager.GetString("scn_layout_ddp_additionalDPs_text", resourceCulture);
            }
        }
        
        internal static string scn_layout_ddp_bar_text {
            get {
                return ResourceManager.GetString("scn_layout_ddp_bar_text", resourceCulture);
            }
        }
        
        internal static string scn_layout_ddp_displayprotocols_text {
            get {
                return ResourceManager.GetString("scn_layout_ddp_displayprotocols_text", resourceCulture);
            }
        }
        
        internal static string scn_layout_ddp_list_tabplace_text {
            get {
                return ResourceManager.GetString("scn_layout_ddp_list_tabplace_text", resourceCulture);
            }
        }
        
        internal static string scn_layout_ddp_list_text {
            get {
                return ResourceManager.GetString("scn_layout_ddp_list_text", resourceCulture);
            }
        }
        
        internal static string scn_layout_ddp_list_tooltip {
            get {
                return ResourceManager.GetString("scn_layout_ddp_list_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_layout_ddp_matchingLabel_text {
            get {
                return ResourceManager.GetString("scn_layout_ddp_matchingLabel_text", resourceCulture);
            }
        }
        
        internal static string scn_layout_ddp_openDPEditor_text {
            get {
                return ResourceManager.GetString("scn_layout_ddp_openDPEditor_text", resourceCulture);
            }
        }
        
        internal static string scn_layout_ddp_reapplyOriginal_text {
            get {
                return ResourceManager.GetString("scn_layout_ddp_reapplyOriginal_text", resourceCulture);
            }
        }
        
        internal static string scn_layout_ddp_reapplyOriginal_tooltip {
            get {
                return ResourceManager.GetString("scn_layout_ddp_reapplyOriginal_tooltip", resourceCulture);
            }
        }
        
        internal static string scn_layout_ddp_sameModalityLabel_text {
            get {
                return ResourceManager.GetString("scn_layout_ddp_sameModalityLabel_text", resourceCulture);
            }
        }
    }
}
