namespace LNGM {
    internal partial class Lngm {

        internal static string img_vessel_reporting_bookmark_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_vessel_reporting_bookmark_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_vessel_reporting_generate_text {
            get {
                return Lngm.ResourceManager.GetString("img_vessel_reporting_generate_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_vessel_reporting_generate_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_vessel_reporting_generate_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_vessel_reporting_stenosis_text {
            get {
                return Lngm.ResourceManager.GetString("img_vessel_reporting_stenosis_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_vessel_reporting_stenosis_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_vessel_reporting_stenosis_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_vessel_structure_accept_text {
            get {
                return Lngm.ResourceManager.GetString("img_vessel_structure_accept_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_vessel_structure_accept_uptohere_text {
            get {
                return Lngm.ResourceManager.GetString("img_vessel_structure_accept_uptohere_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_vessel_tissue_overlays_hide_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_vessel_tissue_overlays_hide_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_vessel_vessels_list_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_vessel_vessels_list_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_volr_protocol_text {
            get {
                return Lngm.ResourceManager.GetString("img_volr_protocol_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_volr_protocol_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_volr_protocol_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_volr_quality_high_text {
            get {
                return Lngm.ResourceManager.GetString("img_volr_quality_high_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_volr_quality_high_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_volr_quality_high_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_volr_quality_label_text {
            get {
                return Lngm.ResourceManager.GetString("img_volr_quality_label_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_volr_quality_low_text {
            get {
                return Lngm.ResourceManager.GetString("img_volr_quality_low_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_volr_quality_low_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_volr_quality_low_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_volr_quality_medium_text {
            get {
                return Lngm.ResourceManager.GetString("img_volr_quality_medium_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_volr_quality_medium_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_volr_quality_medium_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_volr_quality_text {
            get {
                return Lngm.ResourceManager.GetString("img_volr_quality_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_volr_quality_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_volr_quality_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_volr_tools_label_text {
            get {
                return Lngm.ResourceManager.GetString("img_volr_tools_label_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_autowindowing_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_autowindowing_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_autowindowing_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_autowindowing_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_colorbar_label_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_colorbar_label_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_colorbar_toggle_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_colorbar_toggle_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_colormap_label_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_colormap_label_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_dual_horizontal_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_dual_horizontal_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_dual_none_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_dual_none_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_dual_vertical_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_dual_vertical_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_highlight_label_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_highlight_label_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_inverse_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_inverse_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_origwindowing_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_origwindowing_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_origwindowing_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_origwindowing_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_preset_label_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_preset_label_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_roiwindowing_mode_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_roiwindowing_mode_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_roiwindowing_mode_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_roiwindowing_mode_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_scale_minmax_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_scale_minmax_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_scale_minmax_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_scale_minmax_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_semidynamic_colormaps_dicom_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_semidynamic_colormaps_dicom_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_semidynamic_colormaps_grayscale_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_semidynamic_colormaps_grayscale_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_voi_lut_label_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_voi_lut_label_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_windowingmode_mode_text {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_windowingmode_mode_text", Lngm.resourceCulture);
            }
        }
        
        internal static string img_wlp_windowingmode_mode_tooltip {
            get {
                return Lngm.ResourceManager.GetString("img_wlp_windowingmode_mode_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string img_zoom_label_text {
            get {
                return Lngm.ResourceManager.GetString("img_zoom_label_text", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113000 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113000", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113001 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113001", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113002 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113002", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113003 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113003", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113004 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113004", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113005 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113005", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113006 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113006", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113007 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113007", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113008 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113008", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113009 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113009", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113010 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113010", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113013 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113013", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113018 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113018", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113020 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113020", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113021 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113021", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113030 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113030", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113031 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113031", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113032 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113032", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113033 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113033", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113034 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113034", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113035 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113035", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113036 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113036", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113037 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113037", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113038 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113038", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_113039 {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_113039", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_comment {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_comment", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_dont_show_again {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_dont_show_again", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_key_image_reason {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_key_image_reason", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_purpose {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_purpose", Lngm.resourceCulture);
            }
        }
        
        internal static string kos_reason_window_text {
            get {
                return Lngm.ResourceManager.GetString("kos_reason_window_text", Lngm.resourceCulture);
            }
        }
        
        internal static string label_cine_fps_text {
            get {
                return Lngm.ResourceManager.GetString("label_cine_fps_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_fp_landscape_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_fp_landscape_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_fp_menu_text {
            get {
                return Lngm.ResourceManager.GetString("layout_fp_menu_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_fp_portrait_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_fp_portrait_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_generic_gda_label_text {
            get {
                return Lngm.ResourceManager.GetString("layout_generic_gda_label_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_generic_gda_layout_text {
            get {
                return Lngm.ResourceManager.GetString("layout_generic_gda_layout_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_generic_mylayouts_addto_text {
            get {
                return Lngm.ResourceManager.GetString("layout_generic_mylayouts_addto_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_generic_mylayouts_moveLeft_text {
            get {
                return Lngm.ResourceManager.GetString("layout_generic_mylayouts_moveLeft_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_generic_mylayouts_moveRight_text {
            get {
                return Lngm.ResourceManager.GetString("layout_generic_mylayouts_moveRight_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_generic_mylayouts_removefrom_text {
            get {
                return Lngm.ResourceManager.GetString("layout_generic_mylayouts_removefrom_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_generic_mylayouts_reset_text {
            get {
                return Lngm.ResourceManager.GetString("layout_generic_mylayouts_reset_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_generic_mylayouts_saveAs_text {
            get {
                return Lngm.ResourceManager.GetString("layout_generic_mylayouts_saveAs_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_generic_mylayouts_saveAs_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_generic_mylayouts_saveAs_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_generic_restore_display_option_text {
            get {
                return Lngm.ResourceManager.GetString("layout_generic_restore_display_option_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_generic_save_display_option_default_text {
            get {
                return Lngm.ResourceManager.GetString("layout_generic_save_display_option_default_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_generic_save_display_option_text {
            get {
                return Lngm.ResourceManager.GetString("layout_generic_save_display_option_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_dual_horizontal_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_dual_horizontal_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_dual_none_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_dual_none_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_dual_vertical_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_dual_vertical_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_dual_windowing_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_dual_windowing_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_dual_windowing_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_dual_windowing_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_flipSort_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_flipSort_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_1x1_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_layout_1x1_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_1x2_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_layout_1x2_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_2x2_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_layout_2x2_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_2x3_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_layout_2x3_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_custom_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_layout_custom_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_custom_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_layout_custom_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_doubleOblique_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_layout_doubleOblique_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_doubleOblique_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_layout_doubleOblique_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_dropdownbase {
            get {
                return Lngm.ResourceManager.GetString("layout.mpr.layout.dropdownbase", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_mpr2x2_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_layout_mpr2x2_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_mpr2x2_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_layout_mpr2x2_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_standard_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_layout_standard_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_layout_standard_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_layout_standard_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_phase_popup_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_phase_popup_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_phase_popup_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_phase_popup_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_phase_position_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_phase_position_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_mpr_phase_same_text {
            get {
                return Lngm.ResourceManager.GetString("layout_mpr_phase_same_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_replacement_multiseries_bar_text {
            get {
                return Lngm.ResourceManager.GetString("layout_replacement_multiseries_bar_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_vessel_toggle_displayOptions_text {
            get {
                return Lngm.ResourceManager.GetString("layout_vessel_toggle_displayOptions_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_vessel_toggle_displayOptions_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_vessel_toggle_displayOptions_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewbox_toggle_dualmonitors_text {
            get {
                return Lngm.ResourceManager.GetString("layout_viewbox_toggle_dualmonitors_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewbox_toggle_dualmonitors_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewbox_toggle_dualmonitors_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_blowup_text {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_blowup_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_blowup_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_blowup_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_custom_dialog_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_custom_dialog_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_custom_matrix_text {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_custom_matrix_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_custom_matrix_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_custom_matrix_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_gda_tileMode_text {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_gda_tileMode_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_gda_tileMode_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_gda_tileMode_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_revert_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_revert_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_tileMode_text {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_tileMode_text", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_tileMode_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_tileMode_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_viewbox_10101_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_viewbox_10101_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_viewbox_10102_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_viewbox_10102_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_viewbox_10201_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_viewbox_10201_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_viewbox_10202_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_viewbox_10202_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_viewbox_10203_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_viewbox_10203_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string layout_viewer_viewbox_10302_tooltip {
            get {
                return Lngm.ResourceManager.GetString("layout_viewer_viewbox_10302_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_auto_lesion_followup_mode_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_auto_lesion_followup_mode_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_auto_lesion_followup_mode_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_auto_lesion_followup_mode_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_brain_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_brain_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_brain_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_brain_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_calc_contours_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_calc_contours_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_calc_contours_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_calc_contours_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_cancel_contours_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_cancel_contours_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_cancel_contours_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_cancel_contours_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_combine_mode_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_combine_mode_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_combine_mode_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_combine_mode_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_contour_definition_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_contour_definition_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_contours_correct_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_contours_correct_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_contours_correct_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_contours_correct_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_contours_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_contours_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_contours_windowing_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_contours_windowing_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_contours_windowing_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_contours_windowing_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_correction_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_correction_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_delete_last_contour_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_delete_last_contour_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_delete_last_contour_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_delete_last_contour_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_delete_last_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_delete_last_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_delete_last_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_delete_last_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_disktypect_new_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_disktypect_new_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_disktypect_new_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_disktypect_new_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_disktypect_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_disktypect_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_disktypect_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_disktypect_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_disktypectadd_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_disktypectadd_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_disktypectadd_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_disktypectadd_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_disktypectremove_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_disktypectremove_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_disktypectremove_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_disktypectremove_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_draw_recist_diameters_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_draw_recist_diameters_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_draw_recist_diameters_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_draw_recist_diameters_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_induce_secondary_segmentations_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_induce_secondary_segmentations_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_induce_secondary_segmentations_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_induce_secondary_segmentations_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_liver_analysis_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_liver_analysis_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_liver_analysis_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_liver_analysis_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_liver_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_liver_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_liver_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_liver_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_lung_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_lung_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_lung_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_lung_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_lymph_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_lymph_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_lymph_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_lymph_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_accept_suggested_bookmark_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_accept_suggested_bookmark_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_associate_followup_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_associate_followup_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_combine_begin_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_combine_begin_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_combine_begin_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_combine_begin_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_combine_end_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_combine_end_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_correct_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_correct_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_correct_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_correct_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_correctbothdiameters_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_correctbothdiameters_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_correctbothdiameters_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_correctbothdiameters_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_correctlongdiameter_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_correctlongdiameter_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_correctlongdiameter_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_correctlongdiameter_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_crop_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_crop_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_crop_tooltip {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_crop_tooltip", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_cut_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_cut_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_decline_suggested_bookmark_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_decline_suggested_bookmark_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_delete_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_delete_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_detach_followup_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_detach_followup_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_excludevolume_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_excludevolume_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_export_all_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_export_all_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_export_polygons_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_export_polygons_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_export_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_export_text", Lngm.resourceCulture);
            }
        }
        
        internal static string lesions_operations_flipcropping_text {
            get {
                return Lngm.ResourceManager.GetString("lesions_operations_flipcropping_text", Lngm.resourceCulture);
            }
        }
    }
}
