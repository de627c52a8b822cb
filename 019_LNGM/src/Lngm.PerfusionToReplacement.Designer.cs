namespace LNGM {
    internal partial class Lngm {
        
        internal static string perfusion_settings_hide_advanced {
            get {
                return ResourceManager.GetString("perfusion_settings_hide_advanced", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_large_vessel {
            get {
                return ResourceManager.GetString("perfusion_settings_large_vessel", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_leakage_correction_advanced_settings_title {
            get {
                return ResourceManager.GetString("perfusion_settings_leakage_correction_advanced_settings_title", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_map {
            get {
                return ResourceManager.GetString("perfusion_settings_map", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_map_not_exist {
            get {
                return ResourceManager.GetString("perfusion_settings_map_not_exist", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_map_title {
            get {
                return ResourceManager.GetString("perfusion_settings_map_title", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_maps_tooltip_body {
            get {
                return ResourceManager.GetString("perfusion_settings_maps_tooltip_body", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_maps_tooltip_title_mtt {
            get {
                return ResourceManager.GetString("perfusion_settings_maps_tooltip_title_mtt", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_maps_tooltip_title_rcbf {
            get {
                return ResourceManager.GetString("perfusion_settings_maps_tooltip_title_rcbf", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_maps_tooltip_title_rcbv {
            get {
                return ResourceManager.GetString("perfusion_settings_maps_tooltip_title_rcbv", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_maps_tooltip_title_tmax {
            get {
                return ResourceManager.GetString("perfusion_settings_maps_tooltip_title_tmax", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_maps_tooltip_title_ttp {
            get {
                return ResourceManager.GetString("perfusion_settings_maps_tooltip_title_ttp", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_morphology_closing {
            get {
                return ResourceManager.GetString("perfusion_settings_morphology_closing", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_morphology_min_volume {
            get {
                return ResourceManager.GetString("perfusion_settings_morphology_min_volume", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_morphology_opening {
            get {
                return ResourceManager.GetString("perfusion_settings_morphology_opening", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_morphology_tooltip_body {
            get {
                return ResourceManager.GetString("perfusion_settings_morphology_tooltip_body", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_normalize_k2_by_k1 {
            get {
                return ResourceManager.GetString("perfusion_settings_normalize_k2_by_k1", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_page_algorithm {
            get {
                return ResourceManager.GetString("perfusion_settings_page_algorithm", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_page_clinical {
            get {
                return ResourceManager.GetString("perfusion_settings_page_clinical", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_page_core_penumbra {
            get {
                return ResourceManager.GetString("perfusion_settings_page_core_penumbra", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_page_default_settings {
            get {
                return ResourceManager.GetString("perfusion_settings_page_default_settings", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_page_diffusion {
            get {
                return ResourceManager.GetString("perfusion_settings_page_diffusion", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_page_input_state {
            get {
                return ResourceManager.GetString("perfusion_settings_page_input_state", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_page_maps {
            get {
                return ResourceManager.GetString("perfusion_settings_page_maps", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_page_recalc_all_warning {
            get {
                return ResourceManager.GetString("perfusion_settings_page_recalc_all_warning", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_page_recalc_diff_maps_warning {
            get {
                return ResourceManager.GetString("perfusion_settings_page_recalc_diff_maps_warning", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_page_recalc_maps_warning {
            get {
                return ResourceManager.GetString("perfusion_settings_page_recalc_maps_warning", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_page_tables {
            get {
                return ResourceManager.GetString("perfusion_settings_page_tables", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_penumbra {
            get {
                return ResourceManager.GetString("perfusion_settings_penumbra", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_penumbra_criteria_title {
            get {
                return ResourceManager.GetString("perfusion_settings_penumbra_criteria_title", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_penumbra_criteria_tooltip_title {
            get {
                return ResourceManager.GetString("perfusion_settings_penumbra_criteria_tooltip_title", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_penumbra_morphology_title {
            get {
                return ResourceManager.GetString("perfusion_settings_penumbra_morphology_title", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_penumbra_morphology_tooltip_title {
            get {
                return ResourceManager.GetString("perfusion_settings_penumbra_morphology_tooltip_title", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_permeability_algorithm {
            get {
                return ResourceManager.GetString("perfusion_settings_permeability_algorithm", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_preprocessing_title {
            get {
                return ResourceManager.GetString("perfusion_settings_preprocessing_title", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_regularization_fraction {
            get {
                return ResourceManager.GetString("perfusion_settings_regularization_fraction", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_regularization_type {
            get {
                return ResourceManager.GetString("perfusion_settings_regularization_type", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_relative {
            get {
                return ResourceManager.GetString("perfusion_settings_relative", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_research_disable {
            get {
                return ResourceManager.GetString("perfusion_settings_research_disable", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_research_enable {
            get {
                return ResourceManager.GetString("perfusion_settings_research_enable", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_research_mode {
            get {
                return ResourceManager.GetString("perfusion_settings_research_mode", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_restore {
            get {
                return ResourceManager.GetString("perfusion_settings_restore", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_restore_title {
            get {
                return ResourceManager.GetString("perfusion_settings_restore_title", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_restore_tooltip_body {
            get {
                return ResourceManager.GetString("perfusion_settings_restore_tooltip_body", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_save_title {
            get {
                return ResourceManager.GetString("perfusion_settings_save_title", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_save_tooltip_body {
            get {
                return ResourceManager.GetString("perfusion_settings_save_tooltip_body", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_seeds {
            get {
                return ResourceManager.GetString("perfusion_settings_seeds", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_segmentation {
            get {
                return ResourceManager.GetString("perfusion_settings_segmentation", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_show_advanced {
            get {
                return ResourceManager.GetString("perfusion_settings_show_advanced", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_slice_number {
            get {
                return ResourceManager.GetString("perfusion_settings_slice_number", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_slice_time {
            get {
                return ResourceManager.GetString("perfusion_settings_slice_time", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_small_vessel {
            get {
                return ResourceManager.GetString("perfusion_settings_small_vessel", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_split_according_to {
            get {
                return ResourceManager.GetString("perfusion_settings_split_according_to", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_starting_time {
            get {
                return ResourceManager.GetString("perfusion_settings_starting_time", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_tables_show_std {
            get {
                return ResourceManager.GetString("perfusion_settings_tables_show_std", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_tables_title {
            get {
                return ResourceManager.GetString("perfusion_settings_tables_title", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_tables_tooltip_body {
            get {
                return ResourceManager.GetString("perfusion_settings_tables_tooltip_body", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_temporal_smoothing {
            get {
                return ResourceManager.GetString("perfusion_settings_temporal_smoothing", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_ventricle_removal {
            get {
                return ResourceManager.GetString("perfusion_settings_ventricle_removal", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_ventricle_tooltip_body {
            get {
                return ResourceManager.GetString("perfusion_settings_ventricle_tooltip_body", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_ventricle_tooltip_title {
            get {
                return ResourceManager.GetString("perfusion_settings_ventricle_tooltip_title", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_vessels_signal {
            get {
                return ResourceManager.GetString("perfusion_settings_vessels_signal", resourceCulture);
            }
        }
        
        internal static string perfusion_settings_vessels_title {
            get {
                return ResourceManager.GetString("perfusion_settings_vessels_title", resourceCulture);
            }
        }
        
        internal static string perfusion_show_penumbra_toggle_text {
            get {
                return ResourceManager.GetString("perfusion_show_penumbra_toggle_text", resourceCulture);
            }
        }
        
        internal static string perfusion_show_penumbra_toggle_tooltip {
            get {
                return ResourceManager.GetString("perfusion_show_penumbra_toggle_tooltip", resourceCulture);
            }
        }
        
        internal static string perfusion_symmetric_operation_toggle_text {
            get {
                return ResourceManager.GetString("perfusion_symmetric_operation_toggle_text", resourceCulture);
            }
        }
        
        internal static string perfusion_symmetric_operation_toggle_tooltip {
            get {
                return ResourceManager.GetString("perfusion_symmetric_operation_toggle_tooltip", resourceCulture);
            }
        }
        
        internal static string perfusion_unspecified_side_damaged_brain_dropdownitem_text {
            get {
                return ResourceManager.GetString("perfusion_unspecified_side_damaged_brain_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string perfusion_unspecified_side_damaged_brain_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("perfusion_unspecified_side_damaged_brain_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        internal static string perfusion_veins_correction_add_mode_text {
            get {
                return ResourceManager.GetString("perfusion_veins_correction_add_mode_text", resourceCulture);
            }
        }
        
        internal static string perfusion_veins_correction_add_mode_tooltip {
            get {
                return ResourceManager.GetString("perfusion_veins_correction_add_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string perfusion_veins_correction_erase_mode_text {
            get {
                return ResourceManager.GetString("perfusion_veins_correction_erase_mode_text", resourceCulture);
            }
        }
        
        internal static string perfusion_veins_correction_erase_mode_tooltip {
            get {
                return ResourceManager.GetString("perfusion_veins_correction_erase_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string perfusion_veins_toggle_text {
            get {
                return ResourceManager.GetString("perfusion_veins_toggle_text", resourceCulture);
            }
        }
        
        internal static string perfusion_veins_toggle_tooltip {
            get {
                return ResourceManager.GetString("perfusion_veins_toggle_tooltip", resourceCulture);
            }
        }
        
        internal static string pgi_drop_addGroup_text {
            get {
                return ResourceManager.GetString("pgi_drop_addGroup_text", resourceCulture);
            }
        }
        
        internal static string physical_folder_text_text {
            get {
                return ResourceManager.GetString("physical_folder_text_text", resourceCulture);
            }
        }
        
        internal static string pmui_adjustheight_tooltip {
            get {
                return ResourceManager.GetString("pmui_adjustheight_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_collapse_all_text {
            get {
                return ResourceManager.GetString("pmui_collapse_all_text", resourceCulture);
            }
        }
        
        internal static string pmui_collapse_all_tooltip {
            get {
                return ResourceManager.GetString("pmui_collapse_all_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_collapse_text {
            get {
                return ResourceManager.GetString("pmui_collapse_text", resourceCulture);
            }
        }
        
        internal static string pmui_collapse_tooltip {
            get {
                return ResourceManager.GetString("pmui_collapse_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_expand_all_text {
            get {
                return ResourceManager.GetString("pmui_expand_all_text", resourceCulture);
            }
        }
        
        internal static string pmui_expand_all_tooltip {
            get {
                return ResourceManager.GetString("pmui_expand_all_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_expand_text {
            get {
                return ResourceManager.GetString("pmui_expand_text", resourceCulture);
            }
        }
        
        internal static string pmui_expand_tooltip {
            get {
                return ResourceManager.GetString("pmui_expand_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_filter_label_text {
            get {
                return ResourceManager.GetString("pmui_filter_label_text", resourceCulture);
            }
        }
        
        internal static string pmui_icon_large_text {
            get {
                return ResourceManager.GetString("pmui_icon_large_text", resourceCulture);
            }
        }
        
        internal static string pmui_icon_large_tooltip {
            get {
                return ResourceManager.GetString("pmui_icon_large_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_icon_size_tooltip {
            get {
                return ResourceManager.GetString("pmui_icon_size_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_icon_small_text {
            get {
                return ResourceManager.GetString("pmui_icon_small_text", resourceCulture);
            }
        }
        
        internal static string pmui_icon_small_tooltip {
            get {
                return ResourceManager.GetString("pmui_icon_small_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_icon_standard_text {
            get {
                return ResourceManager.GetString("pmui_icon_standard_text", resourceCulture);
            }
        }
        
        internal static string pmui_icon_standard_tooltip {
            get {
                return ResourceManager.GetString("pmui_icon_standard_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_label_icon_size_text {
            get {
                return ResourceManager.GetString("pmui_label_icon_size_text", resourceCulture);
            }
        }
        
        internal static string pmui_label_view_types_text {
            get {
                return ResourceManager.GetString("pmui_label_view_types_text", resourceCulture);
            }
        }
        
        internal static string pmui_layout_text {
            get {
                return ResourceManager.GetString("pmui_layout_text", resourceCulture);
            }
        }
        
        internal static string pmui_layout_tooltip {
            get {
                return ResourceManager.GetString("pmui_layout_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_load_series_tooltip {
            get {
                return ResourceManager.GetString("pmui_load_series_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_load_text {
            get {
                return ResourceManager.GetString("pmui_load_text", resourceCulture);
            }
        }
        
        internal static string pmui_load_tooltip {
            get {
                return ResourceManager.GetString("pmui_load_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_moniter_the_same_text {
            get {
                return ResourceManager.GetString("pmui_moniter_the_same_text", resourceCulture);
            }
        }
        
        internal static string pmui_monitor1_text {
            get {
                return ResourceManager.GetString("pmui_monitor1_text", resourceCulture);
            }
        }
        
        internal static string pmui_monitor2_text {
            get {
                return ResourceManager.GetString("pmui_monitor2_text", resourceCulture);
            }
        }
        
        internal static string pmui_monitor3_text {
            get {
                return ResourceManager.GetString("pmui_monitor3_text", resourceCulture);
            }
        }
        
        internal static string pmui_monitor4_text {
            get {
                return ResourceManager.GetString("pmui_monitor4_text", resourceCulture);
            }
        }
        
        internal static string pmui_nextstudy_tooltip {
            get {
                return ResourceManager.GetString("pmui_nextstudy_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_order_text {
            get {
                return ResourceManager.GetString("pmui_order_text", resourceCulture);
            }
        }
        
        internal static string pmui_order_tooltip {
            get {
                return ResourceManager.GetString("pmui_order_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_prevstudy_tooltip {
            get {
                return ResourceManager.GetString("pmui_prevstudy_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_print_group_immediately_text {
            get {
                return ResourceManager.GetString("pmui_print_group_immediately_text", resourceCulture);
            }
        }
        
        internal static string pmui_print_group_text {
            get {
                return ResourceManager.GetString("pmui_print_group_text", resourceCulture);
            }
        }
        
        internal static string pmui_print_study_immediately_text {
            get {
                return ResourceManager.GetString("pmui_print_study_immediately_text", resourceCulture);
            }
        }
        
        internal static string pmui_print_study_text {
            get {
                return ResourceManager.GetString("pmui_print_study_text", resourceCulture);
            }
        }
        
        internal static string pmui_print_text {
            get {
                return ResourceManager.GetString("pmui_print_text", resourceCulture);
            }
        }
        
        internal static string pmui_print_tooltip {
            get {
                return ResourceManager.GetString("pmui_print_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_quick_mini_viewer_text {
            get {
                return ResourceManager.GetString("pmui_quick_mini_viewer_text", resourceCulture);
            }
        }
        
        internal static string pmui_quick_mini_viewer_tooltip {
            get {
                return ResourceManager.GetString("pmui_quick_mini_viewer_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_report_text {
            get {
                return ResourceManager.GetString("pmui_report_text", resourceCulture);
            }
        }
        
        internal static string pmui_report_tooltip {
            get {
                return ResourceManager.GetString("pmui_report_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_report_view_text {
            get {
                return ResourceManager.GetString("pmui_report_view_text", resourceCulture);
            }
        }
        
        internal static string pmui_restore_view_text {
            get {
                return ResourceManager.GetString("pmui_restore_view_text", resourceCulture);
            }
        }
        
        internal static string pmui_restore_view_tooltip {
            get {
                return ResourceManager.GetString("pmui_restore_view_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_series_popup_load_text {
            get {
                return ResourceManager.GetString("pmui_series_popup_load_text", resourceCulture);
            }
        }
        
        internal static string pmui_series_popup_text {
            get {
                return ResourceManager.GetString("pmui_series_popup_text", resourceCulture);
            }
        }
        
        internal static string pmui_show_loaded_only_text {
            get {
                return ResourceManager.GetString("pmui_show_loaded_only_text", resourceCulture);
            }
        }
        
        internal static string pmui_show_loaded_only_tooltip {
            get {
                return ResourceManager.GetString("pmui_show_loaded_only_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_showapplication_text {
            get {
                return ResourceManager.GetString("pmui_showapplication_text", resourceCulture);
            }
        }
        
        internal static string pmui_showapplication_tooltip {
            get {
                return ResourceManager.GetString("pmui_showapplication_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_sticky_notes_tooltip {
            get {
                return ResourceManager.GetString("pmui_sticky_notes_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_stopload_text {
            get {
                return ResourceManager.GetString("pmui_stopload_text", resourceCulture);
            }
        }
        
        internal static string pmui_stopload_tooltip {
            get {
                return ResourceManager.GetString("pmui_stopload_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_strip_text {
            get {
                return ResourceManager.GetString("pmui_strip_text", resourceCulture);
            }
        }
        
        internal static string pmui_strip_tooltip {
            get {
                return ResourceManager.GetString("pmui_strip_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_study_refresh_text {
            get {
                return ResourceManager.GetString("pmui_study_refresh_text", resourceCulture);
            }
        }
        
        internal static string pmui_study_refresh_tooltip {
            get {
                return ResourceManager.GetString("pmui_study_refresh_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_studylistheaderpopup_clearfilter_text {
            get {
                return ResourceManager.GetString("pmui_studylistheaderpopup_clearfilter_text", resourceCulture);
            }
        }
        
        internal static string pmui_studylistheaderpopup_fieldchooser_text {
            get {
                return ResourceManager.GetString("pmui_studylistheaderpopup_fieldchooser_text", resourceCulture);
            }
        }
        
        internal static string pmui_studylistheaderpopup_removecolumn_text {
            get {
                return ResourceManager.GetString("pmui_studylistheaderpopup_removecolumn_text", resourceCulture);
            }
        }
        
        internal static string pmui_studylistheaderpopup_restorerettings_text {
            get {
                return ResourceManager.GetString("pmui_studylistheaderpopup_restorerettings_text", resourceCulture);
            }
        }
        
        internal static string pmui_studylistheaderpopup_text {
            get {
                return ResourceManager.GetString("pmui_studylistheaderpopup_text", resourceCulture);
            }
        }
        
        internal static string pmui_studypopup_loadkeyimage_text {
            get {
                return ResourceManager.GetString("pmui_studypopup_loadkeyimage_text", resourceCulture);
            }
        }
        
        internal static string pmui_studypopup_loadsignificant_text {
            get {
                return ResourceManager.GetString("pmui_studypopup_loadsignificant_text", resourceCulture);
            }
        }
        
        internal static string pmui_studypopup_loadstudy_text {
            get {
                return ResourceManager.GetString("pmui_studypopup_loadstudy_text", resourceCulture);
            }
        }
        
        internal static string pmui_studypopup_loadswitchdp_text {
            get {
                return ResourceManager.GetString("pmui_studypopup_loadswitchdp_text", resourceCulture);
            }
        }
        
        internal static string pmui_studypopup_loadswitchpresentation_text {
            get {
                return ResourceManager.GetString("pmui_studypopup_loadswitchpresentation_text", resourceCulture);
            }
        }
        
        internal static string pmui_studypopup_loadswitchpresentation_tooltip {
            get {
                return ResourceManager.GetString("pmui_studypopup_loadswitchpresentation_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_studypopup_query_text {
            get {
                return ResourceManager.GetString("pmui_studypopup_query_text", resourceCulture);
            }
        }
        
        internal static string pmui_studypopup_text {
            get {
                return ResourceManager.GetString("pmui_studypopup_text", resourceCulture);
            }
        }
        
        internal static string pmui_text_view_text {
            get {
                return ResourceManager.GetString("pmui_text_view_text", resourceCulture);
            }
        }
        
        internal static string pmui_text_view_tooltip {
            get {
                return ResourceManager.GetString("pmui_text_view_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_thumbnails_view_text {
            get {
                return ResourceManager.GetString("pmui_thumbnails_view_text", resourceCulture);
            }
        }
        
        internal static string pmui_thumbnails_view_tooltip {
            get {
                return ResourceManager.GetString("pmui_thumbnails_view_tooltip", resourceCulture);
            }
        }
        
        internal static string pmui_viewtypes_text {
            get {
                return ResourceManager.GetString("pmui_viewtypes_text", resourceCulture);
            }
        }
        
        internal static string pmui_viewtypes_tooltip {
            get {
                return ResourceManager.GetString("pmui_viewtypes_tooltip", resourceCulture);
            }
        }
        
        internal static string pnl_comparison_tab_text {
            get {
                return ResourceManager.GetString("pnl_comparison_tab_text", resourceCulture);
            }
        }
        
        internal static string pnl_drag_study_replacement_popup_text {
            get {
                return ResourceManager.GetString("pnl_drag_study_replacement_popup_text", resourceCulture);
            }
        }
        
        internal static string pnl_drag_study_replacement_popup_tooltip {
            get {
                return ResourceManager.GetString("pnl_drag_study_replacement_popup_tooltip", resourceCulture);
            }
        }
        
        internal static string pnl_drag_study_replacementPopup_text {
            get {
                return ResourceManager.GetString("pnl_drag_study_replacementPopup_text", resourceCulture);
            }
        }
        
        internal static string pnl_export_tab_text {
            get {
                return ResourceManager.GetString("pnl_export_tab_text", resourceCulture);
            }
        }
        
        internal static string pnl_layout_tab_text {
            get {
                return ResourceManager.GetString("pnl_layout_tab_text", resourceCulture);
            }
        }
        
        internal static string pnl_masterpage_tab_text {
            get {
                return ResourceManager.GetString("pnl_masterpage_tab_text", resourceCulture);
            }
        }
        
        internal static string pnl_petct_tab_text {
            get {
                return ResourceManager.GetString("pnl_petct_tab_text", resourceCulture);
            }
        }
        
        internal static string pnl_replace_with_circle_tooltip {
            get {
                return ResourceManager.GetString("pnl_replace_with_circle_tooltip", resourceCulture);
            }
        }
        
        internal static string pnl_replace_with_first_tooltip {
            get {
                return ResourceManager.GetString("pnl_replace_with_first_tooltip", resourceCulture);
            }
        }
        
        internal static string pnl_replace_with_tomo_suggested_text {
            get {
                return ResourceManager.GetString("pnl_replace_with_tomo_suggested_text", resourceCulture);
            }
        }
        
        internal static string popup_img_vessel_list_tooltip {
            get {
                return ResourceManager.GetString("popup_img_vessel_list_tooltip", resourceCulture);
            }
        }
        
        internal static string press_shortcut_label_text {
            get {
                return ResourceManager.GetString("press_shortcut_label_text", resourceCulture);
            }
        }
        
        internal static string prev_gda_shortcut_text {
            get {
                return ResourceManager.GetString("prev_gda_shortcut_text", resourceCulture);
            }
        }
        
        internal static string ps360_user_cancle_action_or_modal_dialog_was_up {
            get {
                return ResourceManager.GetString("ps360_user_cancle_action_or_modal_dialog_was_up", resourceCulture);
            }
        }
        
        internal static string ps360_user_cancle_signed {
            get {
                return ResourceManager.GetString("ps360_user_cancle_signed", resourceCulture);
            }
        }
        
        internal static string qmv_close_all_qmv_windows_text {
            get {
                return ResourceManager.GetString("qmv_close_all_qmv_windows_text", resourceCulture);
            }
        }
        
        internal static string qmv_full_screen_text {
            get {
                return ResourceManager.GetString("qmv_full_screen_text", resourceCulture);
            }
        }
        
        internal static string qmv_images_only_text {
            get {
                return ResourceManager.GetString("qmv_images_only_text", resourceCulture);
            }
        }
        
        internal static string qmv_save_default_size_text {
            get {
                return ResourceManager.GetString("qmv_save_default_size_text", resourceCulture);
            }
        }
        
        internal static string qmv_warning_text_text {
            get {
                return ResourceManager.GetString("qmv_warning_text_text", resourceCulture);
            }
        }
        
        internal static string radio_therapy_display_toggle_text {
            get {
                return ResourceManager.GetString("radio_therapy_display_toggle_text", resourceCulture);
            }
        }
        
        internal static string radio_therapy_display_toggle_tooltip {
            get {
                return ResourceManager.GetString("radio_therapy_display_toggle_tooltip", resourceCulture);
            }
        }
        
        internal static string replacement_drag_display_study_all_monitors_text {
            get {
                return ResourceManager.GetString("replacement_drag_display_study_all_monitors_text", resourceCulture);
            }
        }
        
        internal static string replacement_drag_display_study_all_monitors_tooltip {
            get {
                return ResourceManager.GetString("replacement_drag_display_study_all_monitors_tooltip", resourceCulture);
            }
        }
        
        internal static string replacement_drag_display_study_by_dp_text {
            get {
                return ResourceManager.GetString("replacement_drag_display_study_by_dp_text", resourceCulture);
            }
        }
        
        internal static string replacement_drag_display_study_by_dp_tooltip {
            get {
                return ResourceManager.GetString("replacement_drag_display_study_by_dp_tooltip", resourceCulture);
            }
        }
        
        internal static string replacement_drag_display_study_current_monitor_text {
            get {
                return ResourceManager.GetString("replacement_drag_display_study_current_monitor_text", resourceCulture);
            }
        }
        
        internal static string replacement_drag_display_study_current_monitor_tooltip {
            get {
                return ResourceManager.GetString("replacement_drag_display_study_current_monitor_tooltip", resourceCulture);
            }
        }
        
        internal static string replacement_drag_display_study_label_text {
            get {
                return ResourceManager.GetString("replacement_drag_display_study_label_text", resourceCulture);
            }
        }
        
        internal static string replacement_drag_replace_study_here_text {
            get {
                return ResourceManager.GetString("replacement_drag_replace_study_here_text", resourceCulture);
            }
        }
        
        internal static string replacement_drag_replace_study_here_tooltip {
            get {
                return ResourceManager.GetString("replacement_drag_replace_study_here_tooltip", resourceCulture);
            }
        }
        
        internal static string replacement_drag_replace_study_label_text {
            get {
                return ResourceManager.GetString("replacement_drag_replace_study_label_text", resourceCulture);
            }
        }
        
        internal static string replacement_drag_replace_study_switch_dp_text {
            get {
                return ResourceManager.GetString("replacement_drag_replace_study_switch_dp_text", resourceCulture);
            }
        }
        
        internal static string replacement_drag_replace_study_switch_dp_tooltip {
            get {
                return ResourceManager.GetString("replacement_drag_replace_study_switch_dp_tooltip", resourceCulture);
            }
        }
        
        internal static string replacement_multi_series_first_series_text {
            get {
                return ResourceManager.GetString("replacement_multi_series_first_series_text", resourceCulture);
            }
        }
        
        internal static string replacement_multi_series_first_series_tooltip {
            get {
                return ResourceManager.GetString("replacement_multi_series_first_series_tooltip", resourceCulture);
            }
        }
        
        internal static string replacement_multi_series_next_series_text {
            get {
                return ResourceManager.GetString("replacement_multi_series_next_series_text", resourceCulture);
            }
        }
        
        internal static string replacement_multi_series_next_series_tooltip {
            get {
                return ResourceManager.GetString("replacement_multi_series_next_series_tooltip", resourceCulture);
            }
        }
    }
}
