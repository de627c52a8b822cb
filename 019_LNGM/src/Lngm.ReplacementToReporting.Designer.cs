namespace LNGM {
    internal partial class Lngm {
        
        internal static string replacement_multi_series_next_small_text {
            get {
                return ResourceManager.GetString("replacement_multi_series_next_small_text", resourceCulture);
            }
        }
        
        internal static string replacement_multi_series_next_small_tooltip {
            get {
                return ResourceManager.GetString("replacement_multi_series_next_small_tooltip", resourceCulture);
            }
        }
        
        internal static string replacement_multi_series_prev_series_text {
            get {
                return ResourceManager.GetString("replacement_multi_series_prev_series_text", resourceCulture);
            }
        }
        
        internal static string replacement_multi_series_prev_series_tooltip {
            get {
                return ResourceManager.GetString("replacement_multi_series_prev_series_tooltip", resourceCulture);
            }
        }
        
        internal static string replacement_multi_series_prev_small_text {
            get {
                return ResourceManager.GetString("replacement_multi_series_prev_small_text", resourceCulture);
            }
        }
        
        internal static string replacement_multi_series_prev_small_tooltip {
            get {
                return ResourceManager.GetString("replacement_multi_series_prev_small_tooltip", resourceCulture);
            }
        }
        
        internal static string replacement_next_study_text {
            get {
                return ResourceManager.GetString("replacement_next_study_text", resourceCulture);
            }
        }
        
        internal static string replacement_prev_study_text {
            get {
                return ResourceManager.GetString("replacement_prev_study_text", resourceCulture);
            }
        }
        
        internal static string reporting_add_auto_text_complex_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_auto_text_complex_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_add_auto_text_text {
            get {
                return ResourceManager.GetString("reporting_add_auto_text_text", resourceCulture);
            }
        }
        
        internal static string reporting_add_auto_text_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_auto_text_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_add_body_text {
            get {
                return ResourceManager.GetString("reporting_add_body_text", resourceCulture);
            }
        }
        
        internal static string reporting_add_body_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_body_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_add_field_block_level_text {
            get {
                return ResourceManager.GetString("reporting_add_field_block_level_text", resourceCulture);
            }
        }
        
        internal static string reporting_add_field_block_level_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_field_block_level_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_add_field_inline_text {
            get {
                return ResourceManager.GetString("reporting_add_field_inline_text", resourceCulture);
            }
        }
        
        internal static string reporting_add_field_inline_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_field_inline_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_add_footer_text {
            get {
                return ResourceManager.GetString("reporting_add_footer_text", resourceCulture);
            }
        }
        
        internal static string reporting_add_footer_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_footer_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_add_header_text {
            get {
                return ResourceManager.GetString("reporting_add_header_text", resourceCulture);
            }
        }
        
        internal static string reporting_add_header_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_header_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_add_normal_template_text {
            get {
                return ResourceManager.GetString("reporting_add_normal_template_text", resourceCulture);
            }
        }
        
        internal static string reporting_add_normal_template_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_normal_template_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_add_procedure_section_text {
            get {
                return ResourceManager.GetString("reporting_add_procedure_section_text", resourceCulture);
            }
        }
        
        internal static string reporting_add_procedure_section_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_procedure_section_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_add_report_text {
            get {
                return ResourceManager.GetString("reporting_add_report_text", resourceCulture);
            }
        }
        
        internal static string reporting_add_report_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_report_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_add_reporting_crn_notification_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_reporting_crn_notification_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_add_section_text {
            get {
                return ResourceManager.GetString("reporting_add_section_text", resourceCulture);
            }
        }
        
        internal static string reporting_add_section_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_section_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_add_template_text {
            get {
                return ResourceManager.GetString("reporting_add_template_text", resourceCulture);
            }
        }
        
        internal static string reporting_add_template_tooltip {
            get {
                return ResourceManager.GetString("reporting_add_template_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_append_field_option_1_text {
            get {
                return ResourceManager.GetString("reporting_append_field_option_1_text", resourceCulture);
            }
        }
        
        internal static string reporting_append_field_option_2_text {
            get {
                return ResourceManager.GetString("reporting_append_field_option_2_text", resourceCulture);
            }
        }
        
        internal static string reporting_append_field_option_3_text {
            get {
                return ResourceManager.GetString("reporting_append_field_option_3_text", resourceCulture);
            }
        }
        
        internal static string reporting_append_field_option_4_text {
            get {
                return ResourceManager.GetString("reporting_append_field_option_4_text", resourceCulture);
            }
        }
        
        internal static string reporting_append_field_option_5_text {
            get {
                return ResourceManager.GetString("reporting_append_field_option_5_text", resourceCulture);
            }
        }
        
        internal static string reporting_append_field_option_6_text {
            get {
                return ResourceManager.GetString("reporting_append_field_option_6_text", resourceCulture);
            }
        }
        
        internal static string reporting_append_field_option_7_text {
            get {
                return ResourceManager.GetString("reporting_append_field_option_7_text", resourceCulture);
            }
        }
        
        internal static string reporting_append_field_option_8_text {
            get {
                return ResourceManager.GetString("reporting_append_field_option_8_text", resourceCulture);
            }
        }
        
        internal static string reporting_append_field_option_9_text {
            get {
                return ResourceManager.GetString("reporting_append_field_option_9_text", resourceCulture);
            }
        }
        
        internal static string reporting_application_settings_text {
            get {
                return ResourceManager.GetString("reporting_application_settings_text", resourceCulture);
            }
        }
        
        internal static string reporting_audio_wizard_text {
            get {
                return ResourceManager.GetString("reporting_audio_wizard_text", resourceCulture);
            }
        }
        
        internal static string reporting_audio_wizard_tooltip {
            get {
                return ResourceManager.GetString("reporting_audio_wizard_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_bar_application_setting_text {
            get {
                return ResourceManager.GetString("reporting_bar_application_setting_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_audio_text {
            get {
                return ResourceManager.GetString("reporting_bar_audio_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_auto_text_text {
            get {
                return ResourceManager.GetString("reporting_bar_auto_text_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_auto_texts_text {
            get {
                return ResourceManager.GetString("reporting_bar_auto_texts_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_basic_text {
            get {
                return ResourceManager.GetString("reporting_bar_basic_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_crn_text {
            get {
                return ResourceManager.GetString("reporting_bar_crn_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_distribution_text {
            get {
                return ResourceManager.GetString("reporting_bar_distribution_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_emergency_text {
            get {
                return ResourceManager.GetString("reporting_bar_emergency_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_fields_text {
            get {
                return ResourceManager.GetString("reporting_bar_fields_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_hf_text {
            get {
                return ResourceManager.GetString("reporting_bar_hf_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_layout_text {
            get {
                return ResourceManager.GetString("reporting_bar_layout_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_modes_text {
            get {
                return ResourceManager.GetString("reporting_bar_modes_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_pacs_integration_text {
            get {
                return ResourceManager.GetString("reporting_bar_pacs_integration_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_playback_text {
            get {
                return ResourceManager.GetString("reporting_bar_playback_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_playback_tooltip {
            get {
                return ResourceManager.GetString("reporting_bar_playback_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_bar_report_text {
            get {
                return ResourceManager.GetString("reporting_bar_report_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_template_editor_form_run_text {
            get {
                return ResourceManager.GetString("reporting_bar_template_editor_form_run_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_template_editor_text {
            get {
                return ResourceManager.GetString("reporting_bar_template_editor_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_templates_text {
            get {
                return ResourceManager.GetString("reporting_bar_templates_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_tools_text {
            get {
                return ResourceManager.GetString("reporting_bar_tools_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_workflow_advanced_text {
            get {
                return ResourceManager.GetString("reporting_bar_workflow_advanced_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_workflow_options_text {
            get {
                return ResourceManager.GetString("reporting_bar_workflow_options_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_workflow_review_text {
            get {
                return ResourceManager.GetString("reporting_bar_workflow_review_text", resourceCulture);
            }
        }
        
        internal static string reporting_bar_workflow_settings_text {
            get {
                return ResourceManager.GetString("reporting_bar_workflow_settings_text", resourceCulture);
            }
        }
        
        internal static string reporting_clear_field_text {
            get {
                return ResourceManager.GetString("reporting_clear_field_text", resourceCulture);
            }
        }
        
        internal static string reporting_clear_field_tooltip {
            get {
                return ResourceManager.GetString("reporting_clear_field_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_clear_fields_text {
            get {
                return ResourceManager.GetString("reporting_clear_fields_text", resourceCulture);
            }
        }
        
        internal static string reporting_clear_fields_tooltip {
            get {
                return ResourceManager.GetString("reporting_clear_fields_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_clear_report_text {
            get {
                return ResourceManager.GetString("reporting_clear_report_text", resourceCulture);
            }
        }
        
        internal static string reporting_clear_report_tooltip {
            get {
                return ResourceManager.GetString("reporting_clear_report_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_clear_template_text {
            get {
                return ResourceManager.GetString("reporting_clear_template_text", resourceCulture);
            }
        }
        
        internal static string reporting_context_pane_editor {
            get {
                return ResourceManager.GetString("reporting_context_pane_editor", resourceCulture);
            }
        }
        
        internal static string reporting_context_pane_editor_save {
            get {
                return ResourceManager.GetString("reporting_context_pane_editor_save", resourceCulture);
            }
        }
        
        internal static string reporting_context_pane_editor_save_as {
            get {
                return ResourceManager.GetString("reporting_context_pane_editor_save_as", resourceCulture);
            }
        }
        
        internal static string reporting_convert_to_structured_text {
            get {
                return ResourceManager.GetString("reporting_convert_to_structured_text", resourceCulture);
            }
        }
        
        internal static string reporting_convert_to_structured_tooltip {
            get {
                return ResourceManager.GetString("reporting_convert_to_structured_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_copy_key_images_text {
            get {
                return ResourceManager.GetString("reporting_copy_key_images_text", resourceCulture);
            }
        }
        
        internal static string reporting_copy_key_images_tooltip {
            get {
                return ResourceManager.GetString("reporting_copy_key_images_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_copy_prior_text {
            get {
                return ResourceManager.GetString("reporting_copy_prior_text", resourceCulture);
            }
        }
        
        internal static string reporting_copy_prior_tooltip {
            get {
                return ResourceManager.GetString("reporting_copy_prior_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_copy_vessel_report_text {
            get {
                return ResourceManager.GetString("reporting_copy_vessel_report_text", resourceCulture);
            }
        }
        
        internal static string reporting_copy_vessel_report_tooltip {
            get {
                return ResourceManager.GetString("reporting_copy_vessel_report_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_create_report_without_study_text {
            get {
                return ResourceManager.GetString("reporting_create_report_without_study_text", resourceCulture);
            }
        }
        
        internal static string reporting_create_report_without_study_tooltip {
            get {
                return ResourceManager.GetString("reporting_create_report_without_study_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_default_template_text {
            get {
                return ResourceManager.GetString("reporting_default_template_text", resourceCulture);
            }
        }
        
        internal static string reporting_default_template_tooltip {
            get {
                return ResourceManager.GetString("reporting_default_template_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_del_field_text {
            get {
                return ResourceManager.GetString("reporting_del_field_text", resourceCulture);
            }
        }
        
        internal static string reporting_del_field_tooltip {
            get {
                return ResourceManager.GetString("reporting_del_field_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_del_section_text {
            get {
                return ResourceManager.GetString("reporting_del_section_text", resourceCulture);
            }
        }
        
        internal static string reporting_delete_section_text {
            get {
                return ResourceManager.GetString("reporting_delete_section_text", resourceCulture);
            }
        }
        
        internal static string reporting_delete_section_tooltip {
            get {
                return ResourceManager.GetString("reporting_delete_section_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_edit_field_text {
            get {
                return ResourceManager.GetString("reporting_edit_field_text", resourceCulture);
            }
        }
        
        internal static string reporting_edit_field_tooltip {
            get {
                return ResourceManager.GetString("reporting_edit_field_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_edit_section_text {
            get {
                return ResourceManager.GetString("reporting_edit_section_text", resourceCulture);
            }
        }
        
        internal static string reporting_edit_section_tooltip {
            get {
                return ResourceManager.GetString("reporting_edit_section_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_editor_save_button_text {
            get {
                return ResourceManager.GetString("reporting_editor_save_button_text", resourceCulture);
            }
        }
        
        internal static string reporting_editor_save_text {
            get {
                return ResourceManager.GetString("reporting_editor_save_text", resourceCulture);
            }
        }
        
        internal static string reporting_email_tooltip {
            get {
                return ResourceManager.GetString("reporting_email_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_failed_reports_monitor_text {
            get {
                return ResourceManager.GetString("reporting_failed_reports_monitor_text", resourceCulture);
            }
        }
        
        internal static string reporting_fax_tooltip {
            get {
                return ResourceManager.GetString("reporting_fax_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_forward_tooltip {
            get {
                return ResourceManager.GetString("reporting_forward_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_fullview_autotext_tooltip {
            get {
                return ResourceManager.GetString("reporting_fullview_autotext_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_fullview_order_tooltip {
            get {
                return ResourceManager.GetString("reporting_fullview_order_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_fullview_priors_tooltip {
            get {
                return ResourceManager.GetString("reporting_fullview_priors_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_fullview_templates_tooltip {
            get {
                return ResourceManager.GetString("reporting_fullview_templates_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_hide_ribbon_tooltip {
            get {
                return ResourceManager.GetString("reporting_hide_ribbon_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_hyperlink_loaded_priors_text {
            get {
                return ResourceManager.GetString("reporting_hyperlink_loaded_priors_text", resourceCulture);
            }
        }
        
        internal static string reporting_insert_normal_template_tooltip {
            get {
                return ResourceManager.GetString("reporting_insert_normal_template_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_limited_autotext_tooltip {
            get {
                return ResourceManager.GetString("reporting_limited_autotext_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_limited_order_tooltip {
            get {
                return ResourceManager.GetString("reporting_limited_order_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_limited_priors_tooltip {
            get {
                return ResourceManager.GetString("reporting_limited_priors_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_limited_report_tooltip {
            get {
                return ResourceManager.GetString("reporting_limited_report_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_limited_templates_tooltip {
            get {
                return ResourceManager.GetString("reporting_limited_templates_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_load_local_tooltip {
            get {
                return ResourceManager.GetString("reporting_load_local_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_load_study_text {
            get {
                return ResourceManager.GetString("reporting_load_study_text", resourceCulture);
            }
        }
        
        internal static string reporting_load_study_tooltip {
            get {
                return ResourceManager.GetString("reporting_load_study_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_mastertemplate_combo_tooltip {
            get {
                return ResourceManager.GetString("reporting_mastertemplate_combo_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_menu_text {
            get {
                return ResourceManager.GetString("reporting_menu_text", resourceCulture);
            }
        }
        
        internal static string reporting_menu_tooltip {
            get {
                return ResourceManager.GetString("reporting_menu_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_multiple_accessions_text {
            get {
                return ResourceManager.GetString("reporting_multiple_accessions_text", resourceCulture);
            }
        }
        
        internal static string reporting_multiple_accessions_tooltip {
            get {
                return ResourceManager.GetString("reporting_multiple_accessions_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_new_addendum_master_template_dropdown_text {
            get {
                return ResourceManager.GetString("reporting_new_addendum_master_template_dropdown_text", resourceCulture);
            }
        }
        
        internal static string reporting_new_addendum_master_template_dropdown_tooltip {
            get {
                return ResourceManager.GetString("reporting_new_addendum_master_template_dropdown_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_new_addendum_master_template_text {
            get {
                return ResourceManager.GetString("reporting_new_addendum_master_template_text", resourceCulture);
            }
        }
        
        internal static string reporting_new_addendum_master_template_tooltip {
            get {
                return ResourceManager.GetString("reporting_new_addendum_master_template_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_new_context_pane_dropdown_text {
            get {
                return ResourceManager.GetString("reporting_new_context_pane_dropdown_text", resourceCulture);
            }
        }
        
        internal static string reporting_new_line_text {
            get {
                return ResourceManager.GetString("reporting_new_line_text", resourceCulture);
            }
        }
        
        internal static string reporting_new_master_template_text {
            get {
                return ResourceManager.GetString("reporting_new_master_template_text", resourceCulture);
            }
        }
        
        internal static string reporting_new_master_template_tooltip {
            get {
                return ResourceManager.GetString("reporting_new_master_template_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_new_preliminary_master_template_text {
            get {
                return ResourceManager.GetString("reporting_new_preliminary_master_template_text", resourceCulture);
            }
        }
        
        internal static string reporting_new_preliminary_master_template_tooltip {
            get {
                return ResourceManager.GetString("reporting_new_preliminary_master_template_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_phone_tooltip {
            get {
                return ResourceManager.GetString("reporting_phone_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_pick_field_option_1_text {
            get {
                return ResourceManager.GetString("reporting_pick_field_option_1_text", resourceCulture);
            }
        }
        
        internal static string reporting_pick_field_option_2_text {
            get {
                return ResourceManager.GetString("reporting_pick_field_option_2_text", resourceCulture);
            }
        }
        
        internal static string reporting_pick_field_option_3_text {
            get {
                return ResourceManager.GetString("reporting_pick_field_option_3_text", resourceCulture);
            }
        }
        
        internal static string reporting_pick_field_option_4_text {
            get {
                return ResourceManager.GetString("reporting_pick_field_option_4_text", resourceCulture);
            }
        }
        
        internal static string reporting_pick_field_option_5_text {
            get {
                return ResourceManager.GetString("reporting_pick_field_option_5_text", resourceCulture);
            }
        }
        
        internal static string reporting_pick_field_option_6_text {
            get {
                return ResourceManager.GetString("reporting_pick_field_option_6_text", resourceCulture);
            }
        }
        
        internal static string reporting_pick_field_option_7_text {
            get {
                return ResourceManager.GetString("reporting_pick_field_option_7_text", resourceCulture);
            }
        }
        
        internal static string reporting_pick_field_option_8_text {
            get {
                return ResourceManager.GetString("reporting_pick_field_option_8_text", resourceCulture);
            }
        }
        
        internal static string reporting_pick_field_option_9_text {
            get {
                return ResourceManager.GetString("reporting_pick_field_option_9_text", resourceCulture);
            }
        }
        
        internal static string reporting_play_tooltip {
            get {
                return ResourceManager.GetString("reporting_play_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_print_preview_text {
            get {
                return ResourceManager.GetString("reporting_print_preview_text", resourceCulture);
            }
        }
        
        internal static string reporting_print_preview_tooltip {
            get {
                return ResourceManager.GetString("reporting_print_preview_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_print_tooltip {
            get {
                return ResourceManager.GetString("reporting_print_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_profile_export_profile_text {
            get {
                return ResourceManager.GetString("reporting_profile_export_profile_text", resourceCulture);
            }
        }
        
        internal static string reporting_quick_field_mandatory_text {
            get {
                return ResourceManager.GetString("reporting_quick_field_mandatory_text", resourceCulture);
            }
        }
        
        internal static string reporting_quick_field_mandatory_tooltip {
            get {
                return ResourceManager.GetString("reporting_quick_field_mandatory_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_quick_field_non_mandatory_text {
            get {
                return ResourceManager.GetString("reporting_quick_field_non_mandatory_text", resourceCulture);
            }
        }
        
        internal static string reporting_quick_field_non_mandatory_tooltip {
            get {
                return ResourceManager.GetString("reporting_quick_field_non_mandatory_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_quick_field_text {
            get {
                return ResourceManager.GetString("reporting_quick_field_text", resourceCulture);
            }
        }
        
        internal static string reporting_quick_field_tooltip {
            get {
                return ResourceManager.GetString("reporting_quick_field_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_record_toggle_text {
            get {
                return ResourceManager.GetString("reporting_record_toggle_text", resourceCulture);
            }
        }
        
        internal static string reporting_record_tooltip {
            get {
                return ResourceManager.GetString("reporting_record_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_remove_key_images_text {
            get {
                return ResourceManager.GetString("reporting_remove_key_images_text", resourceCulture);
            }
        }
        
        internal static string reporting_remove_vessel_report_text {
            get {
                return ResourceManager.GetString("reporting_remove_vessel_report_text", resourceCulture);
            }
        }
        
        internal static string reporting_reset_field_text {
            get {
                return ResourceManager.GetString("reporting_reset_field_text", resourceCulture);
            }
        }
        
        internal static string reporting_reset_field_tooltip {
            get {
                return ResourceManager.GetString("reporting_reset_field_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_restore_default_layout_text {
            get {
                return ResourceManager.GetString("reporting_restore_default_layout_text", resourceCulture);
            }
        }
        
        internal static string reporting_restore_default_layout_tooltip {
            get {
                return ResourceManager.GetString("reporting_restore_default_layout_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_review_clear_text {
            get {
                return ResourceManager.GetString("reporting_review_clear_text", resourceCulture);
            }
        }
        
        internal static string reporting_review_clear_tooltip {
            get {
                return ResourceManager.GetString("reporting_review_clear_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_review_flagged_text {
            get {
                return ResourceManager.GetString("reporting_review_flagged_text", resourceCulture);
            }
        }
        
        internal static string reporting_review_flagged_tooltip {
            get {
                return ResourceManager.GetString("reporting_review_flagged_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_review_important_text {
            get {
                return ResourceManager.GetString("reporting_review_important_text", resourceCulture);
            }
        }
        
        internal static string reporting_review_important_tooltip {
            get {
                return ResourceManager.GetString("reporting_review_important_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_review_rate_and_comment_text {
            get {
                return ResourceManager.GetString("reporting_review_rate_and_comment_text", resourceCulture);
            }
        }
        
        internal static string reporting_review_rate_and_comment_tooltip {
            get {
                return ResourceManager.GetString("reporting_review_rate_and_comment_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_review_remarkable_text {
            get {
                return ResourceManager.GetString("reporting_review_remarkable_text", resourceCulture);
            }
        }
        
        internal static string reporting_review_remarkable_tooltip {
            get {
                return ResourceManager.GetString("reporting_review_remarkable_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_review_significant_text {
            get {
                return ResourceManager.GetString("reporting_review_significant_text", resourceCulture);
            }
        }
        
        internal static string reporting_review_significant_tooltip {
            get {
                return ResourceManager.GetString("reporting_review_significant_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_review_starred_text {
            get {
                return ResourceManager.GetString("reporting_review_starred_text", resourceCulture);
            }
        }
        
        internal static string reporting_review_starred_tooltip {
            get {
                return ResourceManager.GetString("reporting_review_starred_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_review_text {
            get {
                return ResourceManager.GetString("reporting_review_text", resourceCulture);
            }
        }
        
        internal static string reporting_review_tooltip {
            get {
                return ResourceManager.GetString("reporting_review_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_rewind_tooltip {
            get {
                return ResourceManager.GetString("reporting_rewind_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_run_insert_data_field_tool_text {
            get {
                return ResourceManager.GetString("reporting_run_insert_data_field_tool_text", resourceCulture);
            }
        }
        
        internal static string reporting_run_insert_data_field_tool_tooltip {
            get {
                return ResourceManager.GetString("reporting_run_insert_data_field_tool_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_run_insert_hyperlink_tool_text {
            get {
                return ResourceManager.GetString("reporting_run_insert_hyperlink_tool_text", resourceCulture);
            }
        }
        
        internal static string reporting_run_insert_hyperlink_tool_tooltip {
            get {
                return ResourceManager.GetString("reporting_run_insert_hyperlink_tool_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_run_insert_structured_field_tool_text {
            get {
                return ResourceManager.GetString("reporting_run_insert_structured_field_tool_text", resourceCulture);
            }
        }
        
        internal static string reporting_run_insert_structured_field_tool_tooltip {
            get {
                return ResourceManager.GetString("reporting_run_insert_structured_field_tool_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_save_addendum_text {
            get {
                return ResourceManager.GetString("reporting_save_addendum_text", resourceCulture);
            }
        }
        
        internal static string reporting_save_addendum_tooltip {
            get {
                return ResourceManager.GetString("reporting_save_addendum_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_save_current_template_text {
            get {
                return ResourceManager.GetString("reporting_save_current_template_text", resourceCulture);
            }
        }
        
        internal static string reporting_save_current_template_tooltip {
            get {
                return ResourceManager.GetString("reporting_save_current_template_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_save_footer_text {
            get {
                return ResourceManager.GetString("reporting_save_footer_text", resourceCulture);
            }
        }
        
        internal static string reporting_save_footer_tooltip {
            get {
                return ResourceManager.GetString("reporting_save_footer_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_save_header_text {
            get {
                return ResourceManager.GetString("reporting_save_header_text", resourceCulture);
            }
        }
        
        internal static string reporting_save_header_tooltip {
            get {
                return ResourceManager.GetString("reporting_save_header_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_save_layout_tooltip {
            get {
                return ResourceManager.GetString("reporting_save_layout_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_save_local_text {
            get {
                return ResourceManager.GetString("reporting_save_local_text", resourceCulture);
            }
        }
        
        internal static string reporting_save_local_tooltip {
            get {
                return ResourceManager.GetString("reporting_save_local_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_save_text {
            get {
                return ResourceManager.GetString("reporting_save_text", resourceCulture);
            }
        }
        
        internal static string reporting_save_tooltip {
            get {
                return ResourceManager.GetString("reporting_save_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_save_wf_tooltip {
            get {
                return ResourceManager.GetString("reporting_save_wf_tooltip", resourceCulture);
            }
        }
        
        internal static string reporting_scratch_that_text {
            get {
                return ResourceManager.GetString("reporting_scratch_that_text", resourceCulture);
            }
        }
    }
}
