namespace LNGM {
    internal partial class Lngm {
        
        /// <summary>
        ///   Redo 3D VOI.
        /// </summary>
        internal static string img_3d_voi_redo_tooltip {
            get {
                return ResourceManager.GetString("img_3d_voi_redo_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset 3D VOI.
        /// </summary>
        internal static string img_3d_voi_reset_text {
            get {
                return ResourceManager.GetString("img_3d_voi_reset_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset 3D VOI.
        /// </summary>
        internal static string img_3d_voi_reset_tooltip {
            get {
                return ResourceManager.GetString("img_3d_voi_reset_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save 3D VOI.
        /// </summary>
        internal static string img_3d_voi_save_text {
            get {
                return ResourceManager.GetString("img_3d_voi_save_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save 3D VOI.
        /// </summary>
        internal static string img_3d_voi_save_tooltip {
            get {
                return ResourceManager.GetString("img_3d_voi_save_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Undo 3D VOI.
        /// </summary>
        internal static string img_3d_voi_undo_text {
            get {
                return ResourceManager.GetString("img_3d_voi_undo_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Undo 3D VOI.
        /// </summary>
        internal static string img_3d_voi_undo_tooltip {
            get {
                return ResourceManager.GetString("img_3d_voi_undo_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3D Auto Roll.
        /// </summary>
        internal static string img_3dorient_auto_roll_tooltip {
            get {
                return ResourceManager.GetString("img_3dorient_auto_roll_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Approved.
        /// </summary>
        internal static string img_3dorient_crossSection_approved_text {
            get {
                return ResourceManager.GetString("img_3dorient_crossSection_approved_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide diameters.
        /// </summary>
        internal static string img_3dorient_crossSection_diameters_show_hide_text {
            get {
                return ResourceManager.GetString("img_3dorient_crossSection_diameters_show_hide_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Info.
        /// </summary>
        internal static string img_3dorient_crossSection_info_text {
            get {
                return ResourceManager.GetString("img_3dorient_crossSection_info_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Remove link of 3D line.
        /// </summary>
        internal static string img_3dorient_powerviewer_relate_remove_text {
            get {
                return ResourceManager.GetString("img_3dorient_powerviewer_relate_remove_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Relate mode.
        /// </summary>
        internal static string img_3dorient_relate_mode_text {
            get {
                return ResourceManager.GetString("img_3dorient_relate_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Relate mode.
        /// </summary>
        internal static string img_3dorient_relate_mode_tooltip {
            get {
                return ResourceManager.GetString("img_3dorient_relate_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Remove relation 3D.
        /// </summary>
        internal static string img_3dorient_relate_remove_text {
            get {
                return ResourceManager.GetString("img_3dorient_relate_remove_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset anterior.
        /// </summary>
        internal static string img_3dorient_reset_anterior_text {
            get {
                return ResourceManager.GetString("img_3dorient_reset_anterior_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset axial.
        /// </summary>
        internal static string img_3dorient_reset_axial_text {
            get {
                return ResourceManager.GetString("img_3dorient_reset_axial_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset coronal.
        /// </summary>
        internal static string img_3dorient_reset_coronal_text {
            get {
                return ResourceManager.GetString("img_3dorient_reset_coronal_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flip view.
        /// </summary>
        internal static string img_3dorient_reset_flipview_text {
            get {
                return ResourceManager.GetString("img_3dorient_reset_flipview_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset inferior.
        /// </summary>
        internal static string img_3dorient_reset_inferior_text {
            get {
                return ResourceManager.GetString("img_3dorient_reset_inferior_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset orientation.
        /// </summary>
        internal static string img_3dorient_reset_label_text {
            get {
                return ResourceManager.GetString("img_3dorient_reset_label_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset left.
        /// </summary>
        internal static string img_3dorient_reset_left_text {
            get {
                return ResourceManager.GetString("img_3dorient_reset_left_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset posterior.
        /// </summary>
        internal static string img_3dorient_reset_posterior_text {
            get {
                return ResourceManager.GetString("img_3dorient_reset_posterior_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset right.
        /// </summary>
        internal static string img_3dorient_reset_right_text {
            get {
                return ResourceManager.GetString("img_3dorient_reset_right_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset sagittal.
        /// </summary>
        internal static string img_3dorient_reset_sagittal_text {
            get {
                return ResourceManager.GetString("img_3dorient_reset_sagittal_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset superior.
        /// </summary>
        internal static string img_3dorient_reset_superior_text {
            get {
                return ResourceManager.GetString("img_3dorient_reset_superior_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Roll Mode.
        /// </summary>
        internal static string img_3dorient_roll_mode_text {
            get {
                return ResourceManager.GetString("img_3dorient_roll_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Roll Mode.
        /// </summary>
        internal static string img_3dorient_roll_mode_tooltip {
            get {
                return ResourceManager.GetString("img_3dorient_roll_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Swivel Mode.
        /// </summary>
        internal static string img_3dorient_swivel_mode_text {
            get {
                return ResourceManager.GetString("img_3dorient_swivel_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Swivel Mode.
        /// </summary>
        internal static string img_3dorient_swivel_mode_tooltip {
            get {
                return ResourceManager.GetString("img_3dorient_swivel_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Autocine.
        /// </summary>
        internal static string img_autocine_tab_text {
            get {
                return ResourceManager.GetString("img_autocine_tab_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Autocine.
        /// </summary>
        internal static string img_autocine_tab_tooltip {
            get {
                return ResourceManager.GetString("img_autocine_tab_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Enable auto creation.
        /// </summary>
        internal static string img_bookmarks_auto_creation_toggle_text {
            get {
                return ResourceManager.GetString("img_bookmarks_auto_creation_toggle_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Auto-creation toggle.
        /// </summary>
        internal static string img_bookmarks_auto_creation_toggle_tooltip {
            get {
                return ResourceManager.GetString("img_bookmarks_auto_creation_toggle_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get next.
        /// </summary>
        internal static string img_bookmarks_get_next_text {
            get {
                return ResourceManager.GetString("img_bookmarks_get_next_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get next.
        /// </summary>
        internal static string img_bookmarks_get_next_tooltip {
            get {
                return ResourceManager.GetString("img_bookmarks_get_next_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get previous.
        /// </summary>
        internal static string img_bookmarks_get_prev_text {
            get {
                return ResourceManager.GetString("img_bookmarks_get_prev_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Get previous.
        /// </summary>
        internal static string img_bookmarks_get_prev_tooltip {
            get {
                return ResourceManager.GetString("img_bookmarks_get_prev_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   List toggle.
        /// </summary>
        internal static string img_bookmarks_list_toggle_text {
            get {
                return ResourceManager.GetString("img_bookmarks_list_toggle_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bookmarks list toggle.
        /// </summary>
        internal static string img_bookmarks_list_toggle_tooltip {
            get {
                return ResourceManager.GetString("img_bookmarks_list_toggle_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bookmarks mode.
        /// </summary>
        internal static string img_bookmarks_mode_text {
            get {
                return ResourceManager.GetString("img_bookmarks_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bookmarks mode.
        /// </summary>
        internal static string img_bookmarks_mode_tooltip {
            get {
                return ResourceManager.GetString("img_bookmarks_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mark image.
        /// </summary>
        internal static string img_bookmarks_operations_markimage_tooltip {
            get {
                return ResourceManager.GetString("img_bookmarks_operations_markimage_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Refresh no timer.
        /// </summary>
        internal static string img_bookmarks_refresh_no_timer_text {
            get {
                return ResourceManager.GetString("img_bookmarks_refresh_no_timer_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Refresh timer.
        /// </summary>
        internal static string img_bookmarks_refresh_timer_text {
            get {
                return ResourceManager.GetString("img_bookmarks_refresh_timer_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Refresh bookmarks.
        /// </summary>
        internal static string img_bookmarks_refresh_tooltip {
            get {
                return ResourceManager.GetString("img_bookmarks_refresh_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Report.
        /// </summary>
        internal static string img_bookmarks_report_text {
            get {
                return ResourceManager.GetString("img_bookmarks_report_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Report.
        /// </summary>
        internal static string img_bookmarks_report_tooltip {
            get {
                return ResourceManager.GetString("img_bookmarks_report_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save timer.
        /// </summary>
        internal static string img_bookmarks_save_timer_text {
            get {
                return ResourceManager.GetString("img_bookmarks_save_timer_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Resume CCS.
        /// </summary>
        internal static string img_ccs_demo_text {
            get {
                return ResourceManager.GetString("img_ccs_demo_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Erase stenosis mark.
        /// </summary>
        internal static string img_ccs_erase_tooltip {
            get {
                return ResourceManager.GetString("img_ccs_erase_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mark LAD stenosis.
        /// </summary>
        internal static string img_ccs_lad_tooltip {
            get {
                return ResourceManager.GetString("img_ccs_lad_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mark LCX stenosis.
        /// </summary>
        internal static string img_ccs_lcx_tooltip {
            get {
                return ResourceManager.GetString("img_ccs_lcx_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mark LMA stenosis.
        /// </summary>
        internal static string img_ccs_lma_tooltip {
            get {
                return ResourceManager.GetString("img_ccs_lma_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mark OTHER stenosis.
        /// </summary>
        internal static string img_ccs_other_tooltip {
            get {
                return ResourceManager.GetString("img_ccs_other_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mark PDA stenosis.
        /// </summary>
        internal static string img_ccs_pda_tooltip {
            get {
                return ResourceManager.GetString("img_ccs_pda_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mark RCA stenosis.
        /// </summary>
        internal static string img_ccs_rca_tooltip {
            get {
                return ResourceManager.GetString("img_ccs_rca_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   View CCS report.
        /// </summary>
        internal static string img_ccs_report_tooltip {
            get {
                return ResourceManager.GetString("img_ccs_report_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Horizontal flip.
        /// </summary>
        internal static string img_flp_horizontal_tooltip {
            get {
                return ResourceManager.GetString("img_flp_horizontal_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vertical flip.
        /// </summary>
        internal static string img_flp_vertical_tooltip {
            get {
                return ResourceManager.GetString("img_flp_vertical_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Association.
        /// </summary>
        internal static string img_followup_association_text {
            get {
                return ResourceManager.GetString("img_followup_association_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Association.
        /// </summary>
        internal static string img_followup_association_tooltip {
            get {
                return ResourceManager.GetString("img_followup_association_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No zoom sync..
        /// </summary>
        internal static string img_fuse_zoom_syncmode_text {
            get {
                return ResourceManager.GetString("img_fuse_zoom_syncmode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Defines the zoom synchronization mode in series or display set fusion..
        /// </summary>
        internal static string img_fuse_zoom_syncmode_tooltip {
            get {
                return ResourceManager.GetString("img_fuse_zoom_syncmode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Summary	LabelHelp	Tooltip.
        /// </summary>
        internal static string img_general_enhance_Normal_text {
            get {
                return ResourceManager.GetString("img_general_enhance_Normal_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sharp.
        /// </summary>
        internal static string img_general_enhance_Sharp_text {
            get {
                return ResourceManager.GetString("img_general_enhance_Sharp_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Very Sharp.
        /// </summary>
        internal static string img_general_enhance_Sharper_text {
            get {
                return ResourceManager.GetString("img_general_enhance_Sharper_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Soft.
        /// </summary>
        internal static string img_general_enhance_Soft_text {
            get {
                return ResourceManager.GetString("img_general_enhance_Soft_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Too soft.
        /// </summary>
        internal static string img_general_enhance_Softer_text {
            get {
                return ResourceManager.GetString("img_general_enhance_Softer_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Enhance.
        /// </summary>
        internal static string img_general_enhance_text {
            get {
                return ResourceManager.GetString("img_general_enhance_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Enhance filter.
        /// </summary>
        internal static string img_general_enhance_tooltip {
            get {
                return ResourceManager.GetString("img_general_enhance_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Magnify sticky.
        /// </summary>
        internal static string img_general_magnify_mode_sticky_text {
            get {
                return ResourceManager.GetString("img_general_magnify_mode_sticky_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Magnify sticky.
        /// </summary>
        internal static string img_general_magnify_mode_sticky_tolltip {
            get {
                return ResourceManager.GetString("img_general_magnify_mode_sticky_tolltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Magnify.
        /// </summary>
        internal static string img_general_magnify_mode_text {
            get {
                return ResourceManager.GetString("img_general_magnify_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Magnify.
        /// </summary>
        internal static string img_general_magnify_mode_tooltip {
            get {
                return ResourceManager.GetString("img_general_magnify_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pan mode.
        /// </summary>
        internal static string img_general_pan_mode_text {
            get {
                return ResourceManager.GetString("img_general_pan_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pan mode.
        /// </summary>
        internal static string img_general_pan_mode_tooltip {
            get {
                return ResourceManager.GetString("img_general_pan_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select phase....
        /// </summary>
        internal static string img_general_phase_text {
            get {
                return ResourceManager.GetString("img_general_phase_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pointer mode.
        /// </summary>
        internal static string img_general_pointer_mode_tooltip {
            get {
                return ResourceManager.GetString("img_general_pointer_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset all.
        /// </summary>
        internal static string img_general_reset_all_tooltip {
            get {
                return ResourceManager.GetString("img_general_reset_all_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset orientation.
        /// </summary>
        internal static string img_general_reset_orientation_text {
            get {
                return ResourceManager.GetString("img_general_reset_orientation_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Same phase.
        /// </summary>
        internal static string img_general_same_phase_text {
            get {
                return ResourceManager.GetString("img_general_same_phase_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Same location.
        /// </summary>
        internal static string img_general_same_position_text {
            get {
                return ResourceManager.GetString("img_general_same_position_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Shutter.
        /// </summary>
        internal static string img_general_shutter_mode_text {
            get {
                return ResourceManager.GetString("img_general_shutter_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Shutter.
        /// </summary>
        internal static string img_general_shutter_tooltip {
            get {
                return ResourceManager.GetString("img_general_shutter_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoom.
        /// </summary>
        internal static string img_general_zoom_dropdownbase_tooltip {
            get {
                return ResourceManager.GetString("img_general_zoom_dropdownbase_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fit the image to the viewport size.
        /// </summary>
        internal static string img_general_zoom_fitToWindow_text {
            get {
                return ResourceManager.GetString("img_general_zoom_fitToWindow_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fit the image to the viewport size.
        /// </summary>
        internal static string img_general_zoom_fitToWindow_tootip {
            get {
                return ResourceManager.GetString("img_general_zoom_fitToWindow_tootip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zooms from cursor.
        /// </summary>
        internal static string img_general_zoom_fromCursor_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_general_zoom_fromCursor_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Toggles the Zoom from Cursor mode..
        /// </summary>
        internal static string img_general_zoom_fromCursor_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_general_zoom_fromCursor_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset zoom.
        /// </summary>
        internal static string img_general_zoom_reset_text {
            get {
                return ResourceManager.GetString("img_general_zoom_reset_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Same size.
        /// </summary>
        internal static string img_general_zoom_samesize_text {
            get {
                return ResourceManager.GetString("img_general_zoom_samesize_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Same size.
        /// </summary>
        internal static string img_general_zoom_samesize_tooltip {
            get {
                return ResourceManager.GetString("img_general_zoom_samesize_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoom synchronization.
        /// </summary>
        internal static string img_general_zoom_synchronization_text {
            get {
                return ResourceManager.GetString("img_general_zoom_synchronization_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Activates or deactivates zoom synchronization between layout images..
        /// </summary>
        internal static string img_general_zoom_synchronization_tooltip {
            get {
                return ResourceManager.GetString("img_general_zoom_synchronization_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Image True Pixel.
        /// </summary>
        internal static string img_general_zoom_truepixel_text {
            get {
                return ResourceManager.GetString("img_general_zoom_truepixel_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Image True Pixel.
        /// </summary>
        internal static string img_general_zoom_truepixel_tooltip {
            get {
                return ResourceManager.GetString("img_general_zoom_truepixel_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Show image on real scale.
        /// </summary>
        internal static string img_general_zoom_truesize_text {
            get {
                return ResourceManager.GetString("img_general_zoom_truesize_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Show image on real scale.
        /// </summary>
        internal static string img_general_zoom_truesize_tooltip {
            get {
                return ResourceManager.GetString("img_general_zoom_truesize_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Paste.
        /// </summary>
        internal static string img_graphic_paste_text {
            get {
                return ResourceManager.GetString("img_graphic_paste_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Angle measurement.
        /// </summary>
        internal static string img_graphics_angleMeasurement_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_angleMeasurement_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Angle measurement.
        /// </summary>
        internal static string img_graphics_angleMeasurement_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_angleMeasurement_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Drawing arrows.
        /// </summary>
        internal static string img_graphics_arrow_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_arrow_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Drawing arrows.
        /// </summary>
        internal static string img_graphics_arrow_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_arrow_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Calibration.
        /// </summary>
        internal static string img_graphics_calibration_text {
            get {
                return ResourceManager.GetString("img_graphics_calibration_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Calibration.
        /// </summary>
        internal static string img_graphics_calibration_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_calibration_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EF 2CS LVIDd.
        /// </summary>
        internal static string img_graphics_cardiology_ef_a2cd_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_cardiology_ef_a2cd_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EF 2CS LVIDs.
        /// </summary>
        internal static string img_graphics_cardiology_ef_a2cs_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_cardiology_ef_a2cs_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EF 4CS LVIDd.
        /// </summary>
        internal static string img_graphics_cardiology_ef_a4cd_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_cardiology_ef_a4cd_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EF 4CS LVIDs.
        /// </summary>
        internal static string img_graphics_cardiology_ef_a4cs_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_cardiology_ef_a4cs_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EF Biplane - TP.
        /// </summary>
        internal static string img_graphics_cardiology_ef_simpson_text {
            get {
                return ResourceManager.GetString("img_graphics_cardiology_ef_simpson_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EF Biplane - TP.
        /// </summary>
        internal static string img_graphics_cardiology_ef_simpson_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_cardiology_ef_simpson_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cardiothoracic ratio.
        /// </summary>
        internal static string img_graphics_cardiothoracicratio_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_cardiothoracicratio_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cardiothoracic ratio.
        /// </summary>
        internal static string img_graphics_cardiothoracicratio_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_cardiothoracicratio_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Closed curve measurement.
        /// </summary>
        internal static string img_graphics_closedCurveMeasurement_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_closedCurveMeasurement_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Closed curve measurement.
        /// </summary>
        internal static string img_graphics_closedCurveMeasurement_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_closedCurveMeasurement_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Draw closed curve template.
        /// </summary>
        internal static string img_graphics_closedCurveTemplateROI_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_closedCurveTemplateROI_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Draw closed curve template..
        /// </summary>
        internal static string img_graphics_closedCurveTemplateROI_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_closedCurveTemplateROI_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cobb Angle.
        /// </summary>
        internal static string img_graphics_cobbAngle_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_cobbAngle_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cobb Angle.
        /// </summary>
        internal static string img_graphics_cobbAngle_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_cobbAngle_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cobb Angle.
        /// </summary>
        internal static string img_graphics_cobbAngle_multiLine_text {
            get {
                return ResourceManager.GetString("img_graphics_cobbAngle_multiLine_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cobb Angle.
        /// </summary>
        internal static string img_graphics_cobbAngle_multiLine_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_cobbAngle_multiLine_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Coxometry.
        /// </summary>
        internal static string img_graphics_coxometry_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_coxometry_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Coxometry.
        /// </summary>
        internal static string img_graphics_coxometry_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_coxometry_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cursor measurement.
        /// </summary>
        internal static string img_graphics_cursorMeasurement_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_cursorMeasurement_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cursor measurement.
        /// </summary>
        internal static string img_graphics_cursorMeasurement_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_cursorMeasurement_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Curve measurement.
        /// </summary>
        internal static string img_graphics_curveMeasurement_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_curveMeasurement_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Curve measurement.
        /// </summary>
        internal static string img_graphics_curveMeasurement_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_curveMeasurement_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Draw curve template.
        /// </summary>
        internal static string img_graphics_curveTemplate_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_curveTemplate_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Draw curve template..
        /// </summary>
        internal static string img_graphics_curveTemplate_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_curveTemplate_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete all.
        /// </summary>
        internal static string img_graphics_deleteAllGraphics_text {
            get {
                return ResourceManager.GetString("img_graphics_deleteAllGraphics_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete all graphics.
        /// </summary>
        internal static string img_graphics_deleteAllGraphics_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_deleteAllGraphics_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Free-hand measurement.
        /// </summary>
        internal static string img_graphics_freehandMeasurement_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_freehandMeasurement_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Free-hand measurement.
        /// </summary>
        internal static string img_graphics_freehandMeasurement_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_freehandMeasurement_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Draw hand-free template.
        /// </summary>
        internal static string img_graphics_freehandTemplateROI_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_freehandTemplateROI_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Draw hand-free template..
        /// </summary>
        internal static string img_graphics_freehandTemplateROI_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_freehandTemplateROI_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Gonometry.
        /// </summary>
        internal static string img_graphics_gonometry_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_gonometry_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Gonometry.
        /// </summary>
        internal static string img_graphics_gonometry_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_gonometry_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide graph.
        /// </summary>
        internal static string img_graphics_graph_hide_text {
            get {
                return ResourceManager.GetString("img_graphics_graph_hide_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide graph.
        /// </summary>
        internal static string img_graphics_graph_hide_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_graph_hide_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Popup graph.
        /// </summary>
        internal static string img_graphics_graph_popup_text {
            get {
                return ResourceManager.GetString("img_graphics_graph_popup_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Popup graph.
        /// </summary>
        internal static string img_graphics_graph_popup_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_graph_popup_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset graph scale.
        /// </summary>
        internal static string img_graphics_graph_reset_scale_text {
            get {
                return ResourceManager.GetString("img_graphics_graph_reset_scale_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset graph scale.
        /// </summary>
        internal static string img_graphics_graph_reset_scale_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_graph_reset_scale_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Show graph.
        /// </summary>
        internal static string img_graphics_graph_show_text {
            get {
                return ResourceManager.GetString("img_graphics_graph_show_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Show graph.
        /// </summary>
        internal static string img_graphics_graph_show_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_graph_show_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Show reference lines.
        /// </summary>
        internal static string img_graphics_hide_loc_ref_text {
            get {
                return ResourceManager.GetString("img_graphics_hide_loc_ref_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Show system.
        /// </summary>
        internal static string img_graphics_hide_system_text {
            get {
                return ResourceManager.GetString("img_graphics_hide_system_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide annotations.
        /// </summary>
        internal static string img_graphics_hideAnnotations_text {
            get {
                return ResourceManager.GetString("img_graphics_hideAnnotations_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide annotations.
        /// </summary>
        internal static string img_graphics_hideAnnotations_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_hideAnnotations_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide graphics.
        /// </summary>
        internal static string img_graphics_hideGraphics_text {
            get {
                return ResourceManager.GetString("img_graphics_hideGraphics_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide graphics.
        /// </summary>
        internal static string img_graphics_hideGraphics_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_hideGraphics_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide reference lines.
        /// </summary>
        internal static string img_graphics_hideLocationReferences_text {
            get {
                return ResourceManager.GetString("img_graphics_hideLocationReferences_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide reference lines.
        /// </summary>
        internal static string img_graphics_hideLocationReferences_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_hideLocationReferences_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Toggle mark images.
        /// </summary>
        internal static string img_graphics_hideMaxValueMarkers_text {
            get {
                return ResourceManager.GetString("img_graphics_hideMaxValueMarkers_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide system..
        /// </summary>
        internal static string img_graphics_hideSystemGraphics_text {
            get {
                return ResourceManager.GetString("img_graphics_hideSystemGraphics_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Show or hide system graphicss..
        /// </summary>
        internal static string img_graphics_hideSystemGraphics_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_hideSystemGraphics_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide technical references.
        /// </summary>
        internal static string img_graphics_hideTechnicalReferences_text {
            get {
                return ResourceManager.GetString("img_graphics_hideTechnicalReferences_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hide technical references.
        /// </summary>
        internal static string img_graphics_hideTechnicalReferences_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_hideTechnicalReferences_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Length.
        /// </summary>
        internal static string img_graphics_lineMeasurement_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_lineMeasurement_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Length.
        /// </summary>
        internal static string img_graphics_lineMeasurement_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_lineMeasurement_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ... Ratio.
        /// </summary>
        internal static string img_graphics_linesRatio_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_linesRatio_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ratio.
        /// </summary>
        internal static string img_graphics_linesRatio_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_linesRatio_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Draw line template.
        /// </summary>
        internal static string img_graphics_lineTemplate_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_lineTemplate_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Draw line template..
        /// </summary>
        internal static string img_graphics_lineTemplate_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_lineTemplate_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hounsfield.
        /// </summary>
        internal static string img_graphics_measurement_units_hounsfield_text {
            get {
                return ResourceManager.GetString("img_graphics_measurement_units_hounsfield_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Percentage max in range.
        /// </summary>
        internal static string img_graphics_measurement_units_percentage_max_range_text {
            get {
                return ResourceManager.GetString("img_graphics_measurement_units_percentage_max_range_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pixels.
        /// </summary>
        internal static string img_graphics_measurement_units_pixels_text {
            get {
                return ResourceManager.GetString("img_graphics_measurement_units_pixels_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SUV BSA.
        /// </summary>
        internal static string img_graphics_measurement_units_suv_bsa_text {
            get {
                return ResourceManager.GetString("img_graphics_measurement_units_suv_bsa_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SUV BW.
        /// </summary>
        internal static string img_graphics_measurement_units_suv_bw_text {
            get {
                return ResourceManager.GetString("img_graphics_measurement_units_suv_bw_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SUV normalization edit mode........
        /// </summary>
        internal static string img_graphics_measurement_units_suv_edit_text {
            get {
                return ResourceManager.GetString("img_graphics_measurement_units_suv_edit_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SUV LBM.
        /// </summary>
        internal static string img_graphics_measurement_units_suv_lbm_text {
            get {
                return ResourceManager.GetString("img_graphics_measurement_units_suv_lbm_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SUV Zentevik.
        /// </summary>
        internal static string img_graphics_measurement_units_suv_zentevik_text {
            get {
                return ResourceManager.GetString("img_graphics_measurement_units_suv_zentevik_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Units.
        /// </summary>
        internal static string img_graphics_measurement_units_text {
            get {
                return ResourceManager.GetString("img_graphics_measurement_units_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Units.
        /// </summary>
        internal static string img_graphics_measurement_units_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_measurement_units_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Measurment Units.
        /// </summary>
        internal static string img_graphics_measurment_units_text {
            get {
                return ResourceManager.GetString("img_graphics_measurment_units_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mid line shift.
        /// </summary>
        internal static string img_graphics_MidLineShift_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_MidLineShift_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mid line shift.
        /// </summary>
        internal static string img_graphics_MidLineShift_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_MidLineShift_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Neural tube defect.
        /// </summary>
        internal static string img_graphics_neural_dropdownbase_text {
            get {
                return ResourceManager.GetString("img_graphics_neural_dropdownbase_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Neural tube defect.
        /// </summary>
        internal static string img_graphics_neural_dropdownbase_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_neural_dropdownbase_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Orthopedic.
        /// </summary>
        internal static string img_graphics_orthopedic_dropdownbase_text {
            get {
                return ResourceManager.GetString("img_graphics_orthopedic_dropdownbase_text", resourceCulture);
            }
        }
    }
}
