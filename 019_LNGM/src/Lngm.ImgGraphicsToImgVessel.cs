namespace LNGM {
    internal partial class Lngm {
        
        internal static string img_graphics_orthopedic_dropdownbase_tooltip {
            get {
                // Each getter looks its text up on every read rather than caching it, so a culture
                // change shows up on the next read. The literal must match the resource key
                // exactly, including case, or the lookup returns null.
                return ResourceManager.GetString("img_graphics_orthopedic_dropdownbase_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip and text for one command are separate keys, so a translation can supply one
        /// without the other. A missing key reads as null rather than as the other entry's value.
        /// </summary>
        internal static string img_graphics_ovalMammoMeasurement_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_ovalMammoMeasurement_mode_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_ovalMammoMeasurement_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_ovalMammoMeasurement_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_graphics_ovalMeasurement_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_ovalMeasurement_mode_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_ovalMeasurement_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_ovalMeasurement_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name and the key string are kept identical. If the property is renamed, the
        /// key literal must stay the same or the stored translations stop being found.
        /// </summary>
        internal static string img_graphics_ovalPersistentMeasurement_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_ovalPersistentMeasurement_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_ovalPersistentMeasurement_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_ovalPersistentMeasurement_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has only a tooltip entry here. A caller that also wants a text label for this
        /// mode has no matching property in this group.
        /// </summary>
        internal static string img_graphics_ovalROI_mode_shortcut_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_ovalROI_mode_shortcut_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys that differ only in a middle segment such as "dropdownitem" are distinct entries.
        /// Dropping or adding that segment points the lookup at a different, possibly absent,
        /// resource.
        /// </summary>
        internal static string img_graphics_ovalTemplateROI_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_ovalTemplateROI_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_ovalTemplateROI_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_ovalTemplateROI_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// This tooltip sits beside the dropdown-item tooltip above under a different key. Both
        /// must exist in the resources for both places to show text.
        /// </summary>
        internal static string img_graphics_ovalTemplateROI_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_ovalTemplateROI_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_graphics_pelvis_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_pelvis_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_pelvis_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_pelvis_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned string is whatever the resources hold for the culture. Callers should allow
        /// for null when neither the specific culture nor the neutral fallback contains the key.
        /// </summary>
        internal static string img_graphics_properties_text {
            get {
                return ResourceManager.GetString("img_graphics_properties_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_properties_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_properties_tooltip", resourceCulture);
            }
        }
        
        internal static string img_graphics_reimerIndex_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_reimerIndex_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_reimerIndex_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_reimerIndex_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_graphics_sphereMeasurement_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_sphereMeasurement_mode_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_sphereMeasurement_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_sphereMeasurement_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The spine delete, export and rename entries come in text and tooltip pairs. Adding a new
        /// action means adding both keys to every resource file that should translate it.
        /// </summary>
        internal static string img_graphics_spine_delete_text {
            get {
                return ResourceManager.GetString("img_graphics_spine_delete_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_spine_delete_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_spine_delete_tooltip", resourceCulture);
            }
        }
        
        internal static string img_graphics_spine_export_text {
            get {
                return ResourceManager.GetString("img_graphics_spine_export_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_spine_export_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_spine_export_tooltip", resourceCulture);
            }
        }
        
        internal static string img_graphics_spine_rename_text {
            get {
                return ResourceManager.GetString("img_graphics_spine_rename_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_spine_rename_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_spine_rename_tooltip", resourceCulture);
            }
        }
        
        internal static string img_graphics_spineLabel_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_spineLabel_mode_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_spineLabel_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_spineLabel_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_graphics_squareMeasurement_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_squareMeasurement_mode_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_squareMeasurement_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_squareMeasurement_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_graphics_squareTemplateROI_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_squareTemplateROI_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_squareTemplateROI_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_squareTemplateROI_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tab captions have only a text key. No tooltip property is read for them here.
        /// </summary>
        internal static string img_graphics_tab_text {
            get {
                return ResourceManager.GetString("img_graphics_tab_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_templatesDropDown_dropdownbase_text {
            get {
                return ResourceManager.GetString("img_graphics_templatesDropDown_dropdownbase_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_text_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_text_mode_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_text_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_text_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry has a text key with no tooltip counterpart in this class.
        /// </summary>
        internal static string img_graphics_text_operations_text {
            get {
                return ResourceManager.GetString("img_graphics_text_operations_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_undo_text {
            get {
                return ResourceManager.GetString("img_graphics_undo_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_undo_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_undo_tooltip", resourceCulture);
            }
        }
        
        internal static string img_graphics_ventriclesegmentation_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_graphics_ventriclesegmentation_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        internal static string img_graphics_ventriclesegmentation_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_graphics_ventriclesegmentation_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The image copy caption has only a text key in this group.
        /// </summary>
        internal static string img_image_copy_text {
            get {
                return ResourceManager.GetString("img_image_copy_text", resourceCulture);
            }
        }
        
        internal static string img_image_tab_text {
            get {
                return ResourceManager.GetString("img_image_tab_text", resourceCulture);
            }
        }
        
        internal static string img_light_tab_text {
            get {
                return ResourceManager.GetString("img_light_tab_text", resourceCulture);
            }
        }
        
        internal static string img_mammo_tab_text {
            get {
                return ResourceManager.GetString("img_mammo_tab_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lookup failure for one key does not affect the others. Each property resolves
        /// independently.
        /// </summary>
        internal static string img_mipweight_text {
            get {
                return ResourceManager.GetString("img_mipweight_text", resourceCulture);
            }
        }
        
        internal static string img_mipweight_tooltip {
            get {
                return ResourceManager.GetString("img_mipweight_tooltip", resourceCulture);
            }
        }
        
        internal static string img_mytab_add_label_text {
            get {
                return ResourceManager.GetString("img_mytab_add_label_text", resourceCulture);
            }
        }
        
        internal static string img_mytab_remove_label_text {
            get {
                return ResourceManager.GetString("img_mytab_remove_label_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The zoom minus and plus captions are looked up as whole strings. Any number shown with
        /// them has to be part of the resource text or added by the caller.
        /// </summary>
        internal static string img_percentage_zoom_minus_text {
            get {
                return ResourceManager.GetString("img_percentage_zoom_minus_text", resourceCulture);
            }
        }
        
        internal static string img_percentage_zoom_plus_text {
            get {
                return ResourceManager.GetString("img_percentage_zoom_plus_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only a tooltip key exists for this mode here.
        /// </summary>
        internal static string img_rbc_rbcmode_mode_tooltip {
            get {
                return ResourceManager.GetString("img_rbc_rbcmode_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_regular_zoom_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_regular_zoom_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        internal static string img_regular_zoom_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_regular_zoom_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_reset_label_text {
            get {
                return ResourceManager.GetString("img_reset_label_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the neighbouring zoom entries, this key has no "mode" segment. It has to be
        /// written exactly as it stands.
        /// </summary>
        internal static string img_roi_zoom_dropdownitem_text {
            get {
                return ResourceManager.GetString("img_roi_zoom_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string img_roi_zoom_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("img_roi_zoom_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The rotate entries have tooltips only, with no text key read here.
        /// </summary>
        internal static string img_rotate_left_tooltip {
            get {
                return ResourceManager.GetString("img_rotate_left_tooltip", resourceCulture);
            }
        }
        
        internal static string img_rotate_right_tooltip {
            get {
                return ResourceManager.GetString("img_rotate_right_tooltip", resourceCulture);
            }
        }
        
        internal static string img_save_bookmarks_text {
            get {
                return ResourceManager.GetString("img_save_bookmarks_text", resourceCulture);
            }
        }
        
        internal static string img_save_bookmarks_tooltip {
            get {
                return ResourceManager.GetString("img_save_bookmarks_tooltip", resourceCulture);
            }
        }
        
        internal static string img_selection_all_text {
            get {
                return ResourceManager.GetString("img_selection_all_text", resourceCulture);
            }
        }
        
        internal static string img_selection_all_tooltip {
            get {
                return ResourceManager.GetString("img_selection_all_tooltip", resourceCulture);
            }
        }
        
        internal static string img_selection_group_text {
            get {
                return ResourceManager.GetString("img_selection_group_text", resourceCulture);
            }
        }
        
        internal static string img_selection_image_text {
            get {
                return ResourceManager.GetString("img_selection_image_text", resourceCulture);
            }
        }
        
        internal static string img_selection_image_tooltip {
            get {
                return ResourceManager.GetString("img_selection_image_tooltip", resourceCulture);
            }
        }
        
        internal static string img_selection_tooltip {
            get {
                return ResourceManager.GetString("img_selection_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The synchronize label and its dropdown entries are separate keys. The base, each item
        /// and each image variant can be translated independently.
        /// </summary>
        internal static string img_synchronize_label_text {
            get {
                return ResourceManager.GetString("img_synchronize_label_text", resourceCulture);
            }
        }
        
        internal static string img_synchronize_none_dropdownbase_text {
            get {
                return ResourceManager.GetString("img_synchronize_none_dropdownbase_text", resourceCulture);
            }
        }
        
        internal static string img_synchronize_none_dropdownbase_tooltip {
            get {
                return ResourceManager.GetString("img_synchronize_none_dropdownbase_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "png" segment is part of the key name and must appear exactly in the resource files.
        /// </summary>
        internal static string img_synchronize_none_dropdownitem_png_text {
            get {
                return ResourceManager.GetString("img_synchronize_none_dropdownitem_png_text", resourceCulture);
            }
        }
        
        internal static string img_synchronize_none_dropdownitem_png_tooltip {
            get {
                return ResourceManager.GetString("img_synchronize_none_dropdownitem_png_tooltip", resourceCulture);
            }
        }
        
        internal static string img_synchronize_none_dropdownitem_text {
            get {
                return ResourceManager.GetString("img_synchronize_none_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string img_synchronize_none_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("img_synchronize_none_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        internal static string img_synchronize_zoomandpan_dropdownitem_text {
            get {
                return ResourceManager.GetString("img_synchronize_zoomandpan_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string img_synchronize_zoomandpan_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("img_synchronize_zoomandpan_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        internal static string img_synchronize_zoomonly_dropdownitem_text {
            get {
                return ResourceManager.GetString("img_synchronize_zoomonly_dropdownitem_text", resourceCulture);
            }
        }
        
        internal static string img_synchronize_zoomonly_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("img_synchronize_zoomonly_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tissue accept, discard, expand and collapse have only tooltip keys in this class.
        /// </summary>
        internal static string img_tissue_accept_and_continue_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_accept_and_continue_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_accept_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_accept_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_accumulate_add_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_accumulate_add_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_accumulate_remove_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_accumulate_remove_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_balloon_mode_text {
            get {
                return ResourceManager.GetString("img_tissue_balloon_mode_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_balloon_mode_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_balloon_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_balloon_small_vessel_mode_text {
            get {
                return ResourceManager.GetString("img_tissue_balloon_small_vessel_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The bridge and minimum-volume plus and minus entries are text-only keys.
        /// </summary>
        internal static string img_tissue_bridge_minus_text {
            get {
                return ResourceManager.GetString("img_tissue_bridge_minus_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_bridge_plus_text {
            get {
                return ResourceManager.GetString("img_tissue_bridge_plus_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_collapse_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_collapse_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_contour_dropdownbase_text {
            get {
                return ResourceManager.GetString("img_tissue_contour_dropdownbase_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_contour_dropdownbase_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_contour_dropdownbase_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_contour_text {
            get {
                return ResourceManager.GetString("img_tissue_contour_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_contour_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_contour_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_discard_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_discard_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_expand_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_expand_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_fill_text {
            get {
                return ResourceManager.GetString("img_tissue_fill_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_freehand_contour_mode_text {
            get {
                return ResourceManager.GetString("img_tissue_freehand_contour_mode_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_freehand_contour_mode_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_freehand_contour_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_freehand_roi_mode_text {
            get {
                return ResourceManager.GetString("img_tissue_freehand_roi_mode_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_freehand_roi_mode_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_freehand_roi_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_general_contour_mode_text {
            get {
                return ResourceManager.GetString("img_tissue_general_contour_mode_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_general_contour_mode_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_general_contour_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_highlight_text {
            get {
                return ResourceManager.GetString("img_tissue_highlight_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_highlight_toggle_text {
            get {
                return ResourceManager.GetString("img_tissue_highlight_toggle_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_highlight_toggle_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_highlight_toggle_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_highlight_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_highlight_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A text-only key, paired with the plus entry below.
        /// </summary>
        internal static string img_tissue_minvol_minus_text {
            get {
                return ResourceManager.GetString("img_tissue_minvol_minus_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_minvol_plus_text {
            get {
                return ResourceManager.GetString("img_tissue_minvol_plus_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The outside-point and seed-point modes expose only tooltips here.
        /// </summary>
        internal static string img_tissue_outside_point_mode_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_outside_point_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_oval_contour_mode_text {
            get {
                return ResourceManager.GetString("img_tissue_oval_contour_mode_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_oval_contour_mode_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_oval_contour_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_oval_roi_mode_text {
            get {
                return ResourceManager.GetString("img_tissue_oval_roi_mode_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_oval_roi_mode_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_oval_roi_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_parameters_text {
            get {
                return ResourceManager.GetString("img_tissue_parameters_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each reset variant is its own key. Translations must keep them distinct so the menu
        /// entries stay distinguishable.
        /// </summary>
        internal static string img_tissue_reset_accumulated_text {
            get {
                return ResourceManager.GetString("img_tissue_reset_accumulated_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_reset_params_text {
            get {
                return ResourceManager.GetString("img_tissue_reset_params_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_reset_text {
            get {
                return ResourceManager.GetString("img_tissue_reset_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_reset_undo_last_accumulated_text {
            get {
                return ResourceManager.GetString("img_tissue_reset_undo_last_accumulated_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_roi_dropdownbase_text {
            get {
                return ResourceManager.GetString("img_tissue_roi_dropdownbase_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_roi_dropdownbase_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_roi_dropdownbase_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The doubled underscore before "text" is part of the key. Normalising it to one
        /// underscore would make the lookup miss.
        /// </summary>
        internal static string img_tissue_roi_freehand_dropdownitem__text {
            get {
                return ResourceManager.GetString("img_tissue_roi_freehand_dropdownitem__text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same doubled underscore as the text key above. It has to match the resource name
        /// exactly.
        /// </summary>
        internal static string img_tissue_roi_freehand_dropdownitem__tooltip {
            get {
                return ResourceManager.GetString("img_tissue_roi_freehand_dropdownitem__tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_seed_point_mode_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_seed_point_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_square_contour_mode_text {
            get {
                return ResourceManager.GetString("img_tissue_square_contour_mode_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_square_contour_mode_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_square_contour_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_tissue_square_roi_mode_text {
            get {
                return ResourceManager.GetString("img_tissue_square_roi_mode_text", resourceCulture);
            }
        }
        
        internal static string img_tissue_square_roi_mode_tooltip {
            get {
                return ResourceManager.GetString("img_tissue_square_roi_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The doubled underscore after "vessel" is part of the stored key name. It must be
        /// preserved as written.
        /// </summary>
        internal static string img_vessel__structure_accept_as_text {
            get {
                return ResourceManager.GetString("img_vessel__structure_accept_as_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_available_vessels_label_text {
            get {
                return ResourceManager.GetString("img_vessel_available_vessels_label_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_available_vessels_label_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_available_vessels_label_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only a tooltip key exists for the branch action. No text property is read for it here.
        /// </summary>
        internal static string img_vessel_correction_branch_active_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_correction_branch_active_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_delete_active_text {
            get {
                return ResourceManager.GetString("img_vessel_correction_delete_active_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_delete_active_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_correction_delete_active_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_delete_all_text {
            get {
                return ResourceManager.GetString("img_vessel_correction_delete_all_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_delete_all_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_correction_delete_all_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_extend_mode_text {
            get {
                return ResourceManager.GetString("img_vessel_correction_extend_mode_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_extend_mode_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_correction_extend_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The extend-undo pair is separate from the extend-mode pair above. Each needs its own
        /// entries.
        /// </summary>
        internal static string img_vessel_correction_extend_undo_text {
            get {
                return ResourceManager.GetString("img_vessel_correction_extend_undo_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_extend_undo_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_correction_extend_undo_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_fix_mode_text {
            get {
                return ResourceManager.GetString("img_vessel_correction_fix_mode_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_fix_mode_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_correction_fix_mode_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_recalculate_text {
            get {
                return ResourceManager.GetString("img_vessel_correction_recalculate_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_recalculate_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_correction_recalculate_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_rename_active_text {
            get {
                return ResourceManager.GetString("img_vessel_correction_rename_active_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_rename_active_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_correction_rename_active_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_reset_head_neck_text {
            get {
                return ResourceManager.GetString("img_vessel_correction_reset_head_neck_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_reset_head_neck_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_correction_reset_head_neck_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_reset_text {
            get {
                return ResourceManager.GetString("img_vessel_correction_reset_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_reset_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_correction_reset_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The segment recalculate action has only a tooltip key, unlike the whole-vessel
        /// recalculate pair.
        /// </summary>
        internal static string img_vessel_correction_segment_recalculate_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_correction_segment_recalculate_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_truncate_text {
            get {
                return ResourceManager.GetString("img_vessel_correction_truncate_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_correction_truncate_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_correction_truncate_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_definition_hideauto_text {
            get {
                return ResourceManager.GetString("img_vessel_definition_hideauto_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_definition_hideauto_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_definition_hideauto_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_definition_new_text {
            get {
                return ResourceManager.GetString("img_vessel_definition_new_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_definition_new_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_definition_new_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_definition_quick_text {
            get {
                return ResourceManager.GetString("img_vessel_definition_quick_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_definition_quick_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_definition_quick_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The delete-all and delete-last point entries are text-only keys.
        /// </summary>
        internal static string img_vessel_definition_user_point_delete_all_points_text {
            get {
                return ResourceManager.GetString("img_vessel_definition_user_point_delete_all_points_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_definition_user_point_delete_last_point_text {
            get {
                return ResourceManager.GetString("img_vessel_definition_user_point_delete_last_point_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_definition_user_point_new_text {
            get {
                return ResourceManager.GetString("img_vessel_definition_user_point_new_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_definition_user_point_new_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_definition_user_point_new_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_graphics_hide_text {
            get {
                return ResourceManager.GetString("img_vessel_graphics_hide_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_graphics_hide_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_graphics_hide_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_hide_data_text {
            get {
                return ResourceManager.GetString("img_vessel_hide_data_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_hide_data_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_hide_data_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The digits in these keys are part of the key names. The displayed caption comes entirely
        /// from the resource text.
        /// </summary>
        internal static string img_vessel_panoramic_offset_0_text {
            get {
                return ResourceManager.GetString("img_vessel_panoramic_offset_0_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_panoramic_offset_90_text {
            get {
                return ResourceManager.GetString("img_vessel_panoramic_offset_90_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_panoramic_offset_label_text {
            get {
                return ResourceManager.GetString("img_vessel_panoramic_offset_label_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_projection_extend_text {
            get {
                return ResourceManager.GetString("img_vessel_projection_extend_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_projection_extend_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_projection_extend_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The popup title has a text key only.
        /// </summary>
        internal static string img_vessel_projection_popup_title_text {
            get {
                return ResourceManager.GetString("img_vessel_projection_popup_title_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_projection_rename_text {
            get {
                return ResourceManager.GetString("img_vessel_projection_rename_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_projection_rename_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_projection_rename_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_projection_select_text {
            get {
                return ResourceManager.GetString("img_vessel_projection_select_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_projection_select_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_projection_select_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is a bare caption with no tooltip partner here.
        /// </summary>
        internal static string img_vessel_projection_text {
            get {
                return ResourceManager.GetString("img_vessel_projection_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_protocol_label_text {
            get {
                return ResourceManager.GetString("img_vessel_protocol_label_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_protocol_label_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_protocol_label_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_rename_free_naming_text {
            get {
                return ResourceManager.GetString("img_vessel_rename_free_naming_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_rename_free_naming_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_rename_free_naming_tooltip", resourceCulture);
            }
        }
        
        internal static string img_vessel_reporting_aneurysm_text {
            get {
                return ResourceManager.GetString("img_vessel_reporting_aneurysm_text", resourceCulture);
            }
        }
        
        internal static string img_vessel_reporting_aneurysm_tooltip {
            get {
                return ResourceManager.GetString("img_vessel_reporting_aneurysm_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The bookmark reporting entry reads only a text key in this class.
        /// </summary>
        internal static string img_vessel_reporting_bookmark_text {
            get {
                return ResourceManager.GetString("img_vessel_reporting_bookmark_text", resourceCulture);
            }
        }
    }
}
