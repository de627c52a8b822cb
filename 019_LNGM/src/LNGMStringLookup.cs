#pragma warning disable CS1591

namespace LNGM {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Lngm {
		
        /// <summary>
        /// Returns the entry stored under lesions_operations_import_text for resourceCulture,
        /// unchanged; this getter does no trimming or formatting.
        /// </summary>
        internal static string lesions_operations_import_text {
            get {
                return ResourceManager.GetString("lesions_operations_import_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is a literal, so renaming this property does not change which entry is fetched.
        /// Editing only the literal breaks the name-to-key match.
        /// </summary>
        internal static string lesions_operations_markbookmark_text {
            get {
                return ResourceManager.GetString("lesions_operations_markbookmark_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read calls GetString again, so a caller that keeps the returned string still holds
        /// the old text if resourceCulture changes later.
        /// </summary>
        internal static string lesions_operations_show_threshold_dialog_text {
            get {
                return ResourceManager.GetString("lesions_operations_show_threshold_dialog_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name and the key are identical; keep them in step when editing either this
        /// getter or the resource entry.
        /// </summary>
        internal static string lesions_operations_showhistogram_text {
            get {
                return ResourceManager.GetString("lesions_operations_showhistogram_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of a pair. This key ends in _text and the next getter reads the matching _tooltip
        /// key; they are two separate lookups with no link in code.
        /// </summary>
        internal static string lesions_seed_growing_tool_text {
            get {
                return ResourceManager.GetString("lesions_seed_growing_tool_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tooltip half of the pair above is fetched on its own, so either entry can be edited
        /// without touching the other.
        /// </summary>
        internal static string lesions_seed_growing_tool_tooltip {
            get {
                return ResourceManager.GetString("lesions_seed_growing_tool_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single lookup with no tooltip counterpart in this class; callers get only this one
        /// string.
        /// </summary>
        internal static string lesions_segmentation_text {
            get {
                return ResourceManager.GetString("lesions_segmentation_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Together with the next getter, this forms a text/tooltip pair for the same base key;
        /// each still resolves independently.
        /// </summary>
        internal static string lesions_stop_auto_lesion_followup_text {
            get {
                return ResourceManager.GetString("lesions_stop_auto_lesion_followup_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the _tooltip variant of the key above, using the same resourceCulture as every
        /// other getter here.
        /// </summary>
        internal static string lesions_stop_auto_lesion_followup_tooltip {
            get {
                return ResourceManager.GetString("lesions_stop_auto_lesion_followup_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A plain lookup; no formatting arguments are applied, so any composing of text is left to
        /// the caller.
        /// </summary>
        internal static string lesions_tab_text {
            get {
                return ResourceManager.GetString("lesions_tab_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text half of a threshold_tool pair. The matching tooltip comes from the next
        /// property.
        /// </summary>
        internal static string lesions_threshold_tool_text {
            get {
                return ResourceManager.GetString("lesions_threshold_tool_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip partner of the getter above; both go through the same ResourceManager instance.
        /// </summary>
        internal static string lesions_threshold_tool_tooltip {
            get {
                return ResourceManager.GetString("lesions_threshold_tool_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the toggle_secondary_segmentation text/tooltip pair; each half is its own
        /// GetString call.
        /// </summary>
        internal static string lesions_toggle_secondary_segmentation_text {
            get {
                return ResourceManager.GetString("lesions_toggle_secondary_segmentation_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of the pair above. Its key differs only in the _tooltip suffix.
        /// </summary>
        internal static string lesions_toggle_secondary_segmentation_tooltip {
            get {
                return ResourceManager.GetString("lesions_toggle_secondary_segmentation_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first of three login_disclaimer keys; each one is fetched separately on every read.
        /// </summary>
        internal static string login_disclaimer_text {
            get {
                return ResourceManager.GetString("login_disclaimer_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains the segment _UD_ exactly as written, so the resource entry must use
        /// this same casing and spelling.
        /// </summary>
        internal static string login_disclaimer_UD_text {
            get {
                return ResourceManager.GetString("login_disclaimer_UD_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key mixes an underscore with camel case (disclaimerHeader) and is used verbatim; the
        /// resource entry must match it character for character.
        /// </summary>
        internal static string login_disclaimerHeader_text {
            get {
                return ResourceManager.GetString("login_disclaimerHeader_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns the stored string for this key under resourceCulture, with no caching between
        /// reads.
        /// </summary>
        internal static string mammo_bar_annotations_text {
            get {
                return ResourceManager.GetString("mammo_bar_annotations_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This tooltip key has no _text counterpart among these properties; only the tooltip
        /// string is exposed.
        /// </summary>
        internal static string mammo_compare_butting_tooltip {
            get {
                return ResourceManager.GetString("mammo_compare_butting_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains the camel-case segment chestWall and is used exactly as written. It
        /// begins a text/tooltip pair.
        /// </summary>
        internal static string mammo_compare_chestWall_justification_text {
            get {
                return ResourceManager.GetString("mammo_compare_chestWall_justification_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip partner of the chestWall getter above, fetched by its own literal.
        /// </summary>
        internal static string mammo_compare_chestWall_justification_tooltip {
            get {
                return ResourceManager.GetString("mammo_compare_chestWall_justification_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A standalone tooltip lookup; like the others, it resolves against the current
        /// resourceCulture on every access.
        /// </summary>
        internal static string mammo_compare_intellizoom_tooltip {
            get {
                return ResourceManager.GetString("mammo_compare_intellizoom_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of the mammo_compare_reset pair. The next property supplies the tooltip.
        /// </summary>
        internal static string mammo_compare_reset_text {
            get {
                return ResourceManager.GetString("mammo_compare_reset_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of the reset pair; it is fetched independently of the text.
        /// </summary>
        internal static string mammo_compare_reset_tooltip {
            get {
                return ResourceManager.GetString("mammo_compare_reset_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the samesize text/tooltip pair. The key has no separator inside samesize and must
        /// appear that way in the resource entry.
        /// </summary>
        internal static string mammo_compare_samesize_text {
            get {
                return ResourceManager.GetString("mammo_compare_samesize_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip partner of samesize, fetched with the same literal-key pattern.
        /// </summary>
        internal static string mammo_compare_samesize_tooltip {
            get {
                return ResourceManager.GetString("mammo_compare_samesize_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of the nipple_alignment pair; the tooltip follows.
        /// </summary>
        internal static string mammo_nipple_alignment_text {
            get {
                return ResourceManager.GetString("mammo_nipple_alignment_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of nipple_alignment, read separately.
        /// </summary>
        internal static string mammo_nipple_alignment_tooltip {
            get {
                return ResourceManager.GetString("mammo_nipple_alignment_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the nipple_correction_mode pair, with two independent GetString calls.
        /// </summary>
        internal static string mammo_nipple_correction_mode_text {
            get {
                return ResourceManager.GetString("mammo_nipple_correction_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for the correction-mode pair above.
        /// </summary>
        internal static string mammo_nipple_correction_mode_tooltip {
            get {
                return ResourceManager.GetString("mammo_nipple_correction_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A standalone text key with no tooltip counterpart among these getters.
        /// </summary>
        internal static string mammo_nipple_correction_remove_text {
            get {
                return ResourceManager.GetString("mammo_nipple_correction_remove_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of reference_lines_mode; the matching tooltip comes from the next property.
        /// </summary>
        internal static string mammo_reference_lines_mode_text {
            get {
                return ResourceManager.GetString("mammo_reference_lines_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of reference_lines_mode.
        /// </summary>
        internal static string mammo_reference_lines_mode_tooltip {
            get {
                return ResourceManager.GetString("mammo_reference_lines_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single text lookup that stands apart from the reference_lines_mode pair above.
        /// </summary>
        internal static string mammo_reference_lines_remove_text {
            get {
                return ResourceManager.GetString("mammo_reference_lines_remove_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the toggle_absolute_alignment pair; each half resolves on its own.
        /// </summary>
        internal static string mammo_toggle_absolute_alignment_text {
            get {
                return ResourceManager.GetString("mammo_toggle_absolute_alignment_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip partner of absolute alignment.
        /// </summary>
        internal static string mammo_toggle_absolute_alignment_tooltip {
            get {
                return ResourceManager.GetString("mammo_toggle_absolute_alignment_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of toggle_breast_mask_size; its tooltip follows.
        /// </summary>
        internal static string mammo_toggle_breast_mask_size_text {
            get {
                return ResourceManager.GetString("mammo_toggle_breast_mask_size_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of toggle_breast_mask_size.
        /// </summary>
        internal static string mammo_toggle_breast_mask_size_tooltip {
            get {
                return ResourceManager.GetString("mammo_toggle_breast_mask_size_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only a tooltip key exists here; no _text variant is exposed.
        /// </summary>
        internal static string mammo_toggle_cad_tooltip {
            get {
                return ResourceManager.GetString("mammo_toggle_cad_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A text key that stands on its own, separate from the nipple_alignment pair earlier.
        /// </summary>
        internal static string mammo_toggle_nipple_alignment_text {
            get {
                return ResourceManager.GetString("mammo_toggle_nipple_alignment_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// A standalone tooltip lookup for tomo_slab_alg_switch.
        /// </summary>
        internal static string mammo_tomo_slab_alg_switch_tooltip {
            get {
                return ResourceManager.GetString("mammo_tomo_slab_alg_switch_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first of five numbered keys, preset_prefix_1 to preset_prefix_5. There is no indexed
        /// accessor, so code that selects one by number must map that number to the property
        /// itself.
        /// </summary>
        internal static string mammo_tomo_slab_preset_prefix_1_tooltip {
            get {
                return ResourceManager.GetString("mammo_tomo_slab_preset_prefix_1_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key number 2 of the five preset_prefix tooltips; it is fetched independently of the
        /// others.
        /// </summary>
        internal static string mammo_tomo_slab_preset_prefix_2_tooltip {
            get {
                return ResourceManager.GetString("mammo_tomo_slab_preset_prefix_2_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key number 3 of the preset_prefix series.
        /// </summary>
        internal static string mammo_tomo_slab_preset_prefix_3_tooltip {
            get {
                return ResourceManager.GetString("mammo_tomo_slab_preset_prefix_3_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key number 4 of the preset_prefix series.
        /// </summary>
        internal static string mammo_tomo_slab_preset_prefix_4_tooltip {
            get {
                return ResourceManager.GetString("mammo_tomo_slab_preset_prefix_4_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key number 5, the last of the numbered preset_prefix tooltips.
        /// </summary>
        internal static string mammo_tomo_slab_preset_prefix_5_tooltip {
            get {
                return ResourceManager.GetString("mammo_tomo_slab_preset_prefix_5_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A tooltip for preset_switch, separate from the numbered prefix keys above.
        /// </summary>
        internal static string mammo_tomo_slab_preset_switch_tooltip {
            get {
                return ResourceManager.GetString("mammo_tomo_slab_preset_switch_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A tooltip for thickness_switch; it resolves like every other getter, with no fallback of
        /// its own.
        /// </summary>
        internal static string mammo_tomo_slab_thickness_switch_tooltip {
            get {
                return ResourceManager.GetString("mammo_tomo_slab_thickness_switch_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the windowing_breast_tissue_only text/tooltip pair.
        /// </summary>
        internal static string mammo_windowing_breast_tissue_only_text {
            get {
                return ResourceManager.GetString("mammo_windowing_breast_tissue_only_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of windowing_breast_tissue_only.
        /// </summary>
        internal static string mammo_windowing_breast_tissue_only_tooltip {
            get {
                return ResourceManager.GetString("mammo_windowing_breast_tissue_only_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key names a count of months, but the getter returns a string. A caller that needs a
        /// number must parse it; no parsing or range check happens here, and the value may differ
        /// by resourceCulture.
        /// </summary>
        internal static string minimum_study_age_in_months {
            get {
                return ResourceManager.GetString("minimum_study_age_in_months", resourceCulture);
            }
        }
        
        /// <summary>
        /// A standalone tooltip lookup under the mpr_ prefix.
        /// </summary>
        internal static string mpr_bartype_tooltip {
            get {
                return ResourceManager.GetString("mpr_bartype_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A text key with no tooltip partner among these properties.
        /// </summary>
        internal static string mpr_cardiac_reset_text {
            get {
                return ResourceManager.GetString("mpr_cardiac_reset_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the curve_concentric pair; the text and the tooltip are read separately.
        /// </summary>
        internal static string mpr_direction_curve_concentric_text {
            get {
                return ResourceManager.GetString("mpr_direction_curve_concentric_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of curve_concentric.
        /// </summary>
        internal static string mpr_direction_curve_concentric_tooltip {
            get {
                return ResourceManager.GetString("mpr_direction_curve_concentric_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of curve_parallel. Its tooltip key ends in _toolitp rather than _tooltip.
        /// </summary>
        internal static string mpr_direction_curve_parallel_text {
            get {
                return ResourceManager.GetString("mpr_direction_curve_parallel_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key suffix _toolitp is used verbatim, so the resource entry must carry that exact
        /// spelling for the lookup to match.
        /// </summary>
        internal static string mpr_direction_curve_parallel_toolitp {
            get {
                return ResourceManager.GetString("mpr_direction_curve_parallel_toolitp", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of curve_sectional_parallel; its partner key also ends in _toolitp.
        /// </summary>
        internal static string mpr_direction_curve_sectional_parallel_text {
            get {
                return ResourceManager.GetString("mpr_direction_curve_sectional_parallel_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Another key whose _toolitp suffix must match the resource entry exactly.
        /// </summary>
        internal static string mpr_direction_curve_sectional_parallel_toolitp {
            get {
                return ResourceManager.GetString("mpr_direction_curve_sectional_parallel_toolitp", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of curve_sectional; the following getter uses the standard _tooltip suffix.
        /// </summary>
        internal static string mpr_direction_curve_sectional_text {
            get {
                return ResourceManager.GetString("mpr_direction_curve_sectional_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of curve_sectional.
        /// </summary>
        internal static string mpr_direction_curve_sectional_tooltip {
            get {
                return ResourceManager.GetString("mpr_direction_curve_sectional_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The shortest mpr_direction_curve key, fetched on its own.
        /// </summary>
        internal static string mpr_direction_curve_text {
            get {
                return ResourceManager.GetString("mpr_direction_curve_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first of several heart_axis keys (four, heart, long, mode, patient, reset, short),
        /// each exposed as its own property.
        /// </summary>
        internal static string mpr_direction_heart_axis_four_text {
            get {
                return ResourceManager.GetString("mpr_direction_heart_axis_four_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// heart_axis_heart entry, one separate lookup.
        /// </summary>
        internal static string mpr_direction_heart_axis_heart_text {
            get {
                return ResourceManager.GetString("mpr_direction_heart_axis_heart_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// heart_axis_long entry, resolved against the current culture.
        /// </summary>
        internal static string mpr_direction_heart_axis_long_text {
            get {
                return ResourceManager.GetString("mpr_direction_heart_axis_long_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// heart_axis_mode entry; there is no tooltip variant among these getters.
        /// </summary>
        internal static string mpr_direction_heart_axis_mode_text {
            get {
                return ResourceManager.GetString("mpr_direction_heart_axis_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// heart_axis_patient entry, read by its literal key.
        /// </summary>
        internal static string mpr_direction_heart_axis_patient_text {
            get {
                return ResourceManager.GetString("mpr_direction_heart_axis_patient_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// heart_axis_reset entry; a different key from mpr_cardiac_reset_text above.
        /// </summary>
        internal static string mpr_direction_heart_axis_reset_text {
            get {
                return ResourceManager.GetString("mpr_direction_heart_axis_reset_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// heart_axis_short entry, the last of the heart_axis group.
        /// </summary>
        internal static string mpr_direction_heart_axis_short_text {
            get {
                return ResourceManager.GetString("mpr_direction_heart_axis_short_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for plane_heart, distinct from the plain plane key that follows.
        /// </summary>
        internal static string mpr_direction_plane_heart_text {
            get {
                return ResourceManager.GetString("mpr_direction_plane_heart_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the bare direction_plane key.
        /// </summary>
        internal static string mpr_direction_plane_text {
            get {
                return ResourceManager.GetString("mpr_direction_plane_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains camel-case referenceImages and must match it exactly.
        /// </summary>
        internal static string mpr_direction_referenceImages_reset_text {
            get {
                return ResourceManager.GetString("mpr_direction_referenceImages_reset_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The shortest mpr_direction key; it is fetched independently of the longer ones.
        /// </summary>
        internal static string mpr_direction_text {
            get {
                return ResourceManager.GetString("mpr_direction_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single text lookup with no tooltip partner.
        /// </summary>
        internal static string mpr_export_series_text {
            get {
                return ResourceManager.GetString("mpr_export_series_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the mpr_parameters text/tooltip pair.
        /// </summary>
        internal static string mpr_parameters_text {
            get {
                return ResourceManager.GetString("mpr_parameters_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of mpr_parameters.
        /// </summary>
        internal static string mpr_parameters_tooltip {
            get {
                return ResourceManager.GetString("mpr_parameters_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key reads refomat in the text variant but reformat in the tooltip below; each
        /// literal is used exactly as written.
        /// </summary>
        internal static string mpr_plane_refomat_text {
            get {
                return ResourceManager.GetString("mpr_plane_refomat_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for plane reformat; its key spelling differs from the text key above, so the two
        /// entries are matched separately.
        /// </summary>
        internal static string mpr_plane_reformat_tooltip {
            get {
                return ResourceManager.GetString("mpr_plane_reformat_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A standalone text key for mpr_tools.
        /// </summary>
        internal static string mpr_tools_text {
            get {
                return ResourceManager.GetString("mpr_tools_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first of three mpr_type tooltips (avg, min, mip), each fetched on its own.
        /// </summary>
        internal static string mpr_type_avg_tooltip {
            get {
                return ResourceManager.GetString("mpr_type_avg_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// mpr_type_min tooltip, one independent lookup.
        /// </summary>
        internal static string mpr_type_min_tooltip {
            get {
                return ResourceManager.GetString("mpr_type_min_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// mpr_type_mip tooltip, the last of the three type keys.
        /// </summary>
        internal static string mpr_type_mip_tooltip {
            get {
                return ResourceManager.GetString("mpr_type_mip_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for my_tab_configuration, separate from my_tab_text below.
        /// </summary>
        internal static string my_tab_configuration_text {
            get {
                return ResourceManager.GetString("my_tab_configuration_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the bare my_tab key.
        /// </summary>
        internal static string my_tab_text {
            get {
                return ResourceManager.GetString("my_tab_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// A standalone text key, resolved on every read with no caching.
        /// </summary>
        internal static string next_gda_shortcut_text {
            get {
                return ResourceManager.GetString("next_gda_shortcut_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the notes_crn group of three text/tooltip pairs (delivered, inprogress,
        /// notification).
        /// </summary>
        internal static string notes_crn_delivered_text {
            get {
                return ResourceManager.GetString("notes_crn_delivered_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of crn_delivered.
        /// </summary>
        internal static string notes_crn_delivered_tooltip {
            get {
                return ResourceManager.GetString("notes_crn_delivered_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of crn_inprogress; inprogress is written as one word in the key.
        /// </summary>
        internal static string notes_crn_inprogress_text {
            get {
                return ResourceManager.GetString("notes_crn_inprogress_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of crn_inprogress.
        /// </summary>
        internal static string notes_crn_inprogress_tooltip {
            get {
                return ResourceManager.GetString("notes_crn_inprogress_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of crn_notification.
        /// </summary>
        internal static string notes_crn_notification_text {
            get {
                return ResourceManager.GetString("notes_crn_notification_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of crn_notification, the last pair in the crn group.
        /// </summary>
        internal static string notes_crn_notification_tooltip {
            get {
                return ResourceManager.GetString("notes_crn_notification_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of notes_delete.
        /// </summary>
        internal static string notes_delete_text {
            get {
                return ResourceManager.GetString("notes_delete_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of notes_delete.
        /// </summary>
        internal static string notes_delete_tooltip {
            get {
                return ResourceManager.GetString("notes_delete_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of notes_new.
        /// </summary>
        internal static string notes_new_text {
            get {
                return ResourceManager.GetString("notes_new_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of notes_new.
        /// </summary>
        internal static string notes_new_tooltip {
            get {
                return ResourceManager.GetString("notes_new_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of notes_save.
        /// </summary>
        internal static string notes_save_text {
            get {
                return ResourceManager.GetString("notes_save_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of notes_save.
        /// </summary>
        internal static string notes_save_tooltip {
            get {
                return ResourceManager.GetString("notes_save_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single text lookup for panel_layout.
        /// </summary>
        internal static string panel_layout_text {
            get {
                return ResourceManager.GetString("panel_layout_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the perfusion add-mode keys (artery, free_ROI, ROI, vein), each with a text and a
        /// tooltip.
        /// </summary>
        internal static string perfusion_add_artery_mode_text {
            get {
                return ResourceManager.GetString("perfusion_add_artery_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of add_artery_mode.
        /// </summary>
        internal static string perfusion_add_artery_mode_tooltip {
            get {
                return ResourceManager.GetString("perfusion_add_artery_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains upper-case ROI and must match that casing exactly.
        /// </summary>
        internal static string perfusion_add_free_ROI_mode_text {
            get {
                return ResourceManager.GetString("perfusion_add_free_ROI_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for free-ROI mode, with the same upper-case segment.
        /// </summary>
        internal static string perfusion_add_free_ROI_mode_tooltip {
            get {
                return ResourceManager.GetString("perfusion_add_free_ROI_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for add_ROI_mode, a different key from the free_ROI variant.
        /// </summary>
        internal static string perfusion_add_ROI_mode_text {
            get {
                return ResourceManager.GetString("perfusion_add_ROI_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for add_ROI_mode.
        /// </summary>
        internal static string perfusion_add_ROI_mode_tooltip {
            get {
                return ResourceManager.GetString("perfusion_add_ROI_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of add_vein_mode.
        /// </summary>
        internal static string perfusion_add_vein_mode_text {
            get {
                return ResourceManager.GetString("perfusion_add_vein_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of add_vein_mode.
        /// </summary>
        internal static string perfusion_add_vein_mode_tooltip {
            get {
                return ResourceManager.GetString("perfusion_add_vein_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the arteries_correction pairs (add, erase).
        /// </summary>
        internal static string perfusion_arteries_correction_add_mode_text {
            get {
                return ResourceManager.GetString("perfusion_arteries_correction_add_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for arteries_correction add mode.
        /// </summary>
        internal static string perfusion_arteries_correction_add_mode_tooltip {
            get {
                return ResourceManager.GetString("perfusion_arteries_correction_add_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for arteries_correction erase mode.
        /// </summary>
        internal static string perfusion_arteries_correction_erase_mode_text {
            get {
                return ResourceManager.GetString("perfusion_arteries_correction_erase_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for arteries_correction erase mode.
        /// </summary>
        internal static string perfusion_arteries_correction_erase_mode_tooltip {
            get {
                return ResourceManager.GetString("perfusion_arteries_correction_erase_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of arteries_toggle.
        /// </summary>
        internal static string perfusion_arteries_toggle_text {
            get {
                return ResourceManager.GetString("perfusion_arteries_toggle_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of arteries_toggle.
        /// </summary>
        internal static string perfusion_arteries_toggle_tooltip {
            get {
                return ResourceManager.GetString("perfusion_arteries_toggle_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the brain_mask_correction pairs, laid out like the arteries_correction keys
        /// above.
        /// </summary>
        internal static string perfusion_brain_mask_correction_add_mode_text {
            get {
                return ResourceManager.GetString("perfusion_brain_mask_correction_add_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for brain_mask_correction add mode.
        /// </summary>
        internal static string perfusion_brain_mask_correction_add_mode_tooltip {
            get {
                return ResourceManager.GetString("perfusion_brain_mask_correction_add_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for brain_mask_correction erase mode.
        /// </summary>
        internal static string perfusion_brain_mask_correction_erase_mode_text {
            get {
                return ResourceManager.GetString("perfusion_brain_mask_correction_erase_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for brain_mask_correction erase mode.
        /// </summary>
        internal static string perfusion_brain_mask_correction_erase_mode_tooltip {
            get {
                return ResourceManager.GetString("perfusion_brain_mask_correction_erase_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of brain_mask_toggle.
        /// </summary>
        internal static string perfusion_brain_mask_toggle_text {
            get {
                return ResourceManager.GetString("perfusion_brain_mask_toggle_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of brain_mask_toggle.
        /// </summary>
        internal static string perfusion_brain_mask_toggle_tooltip {
            get {
                return ResourceManager.GetString("perfusion_brain_mask_toggle_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A standalone tooltip for perfusion_calc; no _text variant is exposed.
        /// </summary>
        internal static string perfusion_calc_tooltip {
            get {
                return ResourceManager.GetString("perfusion_calc_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for damaged_brain_side_dropdownbase. The left and right dropdownitem keys below are
        /// separate entries.
        /// </summary>
        internal static string perfusion_damaged_brain_side_dropdownbase_text {
            get {
                return ResourceManager.GetString("perfusion_damaged_brain_side_dropdownbase_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for the dropdownbase key.
        /// </summary>
        internal static string perfusion_damaged_brain_side_dropdownbase_tooltip {
            get {
                return ResourceManager.GetString("perfusion_damaged_brain_side_dropdownbase_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of delete_all_ROIs; ROIs keeps its upper-case letters in the key.
        /// </summary>
        internal static string perfusion_delete_all_ROIs_text {
            get {
                return ResourceManager.GetString("perfusion_delete_all_ROIs_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of delete_all_ROIs.
        /// </summary>
        internal static string perfusion_delete_all_ROIs_tooltip {
            get {
                return ResourceManager.GetString("perfusion_delete_all_ROIs_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of diffusion_ignore_mask_toggle.
        /// </summary>
        internal static string perfusion_diffusion_ignore_mask_toggle_text {
            get {
                return ResourceManager.GetString("perfusion_diffusion_ignore_mask_toggle_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of diffusion_ignore_mask_toggle.
        /// </summary>
        internal static string perfusion_diffusion_ignore_mask_toggle_tooltip {
            get {
                return ResourceManager.GetString("perfusion_diffusion_ignore_mask_toggle_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of perfusion_export.
        /// </summary>
        internal static string perfusion_export_text {
            get {
                return ResourceManager.GetString("perfusion_export_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of perfusion_export.
        /// </summary>
        internal static string perfusion_export_tooltip {
            get {
                return ResourceManager.GetString("perfusion_export_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the left-side dropdownitem; its right-side counterpart is a separate key
        /// further down.
        /// </summary>
        internal static string perfusion_left_side_damaged_brain_dropdownitem_text {
            get {
                return ResourceManager.GetString("perfusion_left_side_damaged_brain_dropdownitem_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for the left-side dropdownitem.
        /// </summary>
        internal static string perfusion_left_side_damaged_brain_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("perfusion_left_side_damaged_brain_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of motion_correction_toggle.
        /// </summary>
        internal static string perfusion_motion_correction_toggle_text {
            get {
                return ResourceManager.GetString("perfusion_motion_correction_toggle_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of motion_correction_toggle.
        /// </summary>
        internal static string perfusion_motion_correction_toggle_tooltip {
            get {
                return ResourceManager.GetString("perfusion_motion_correction_toggle_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of open_settings_dialog.
        /// </summary>
        internal static string perfusion_open_settings_dialog_text {
            get {
                return ResourceManager.GetString("perfusion_open_settings_dialog_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of open_settings_dialog.
        /// </summary>
        internal static string perfusion_open_settings_dialog_tooltip {
            get {
                return ResourceManager.GetString("perfusion_open_settings_dialog_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in displayed_value rather than _text or _tooltip; it is still a plain
        /// string lookup.
        /// </summary>
        internal static string perfusion_permeability_alg_none_displayed_value {
            get {
                return ResourceManager.GetString("perfusion_permeability_alg_none_displayed_value", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first of five regularization_type keys (lcurve, lpf, oscilating_index, sv_cutoff,
        /// tikhonov). Nothing in this code links them to any enum or numeric value.
        /// </summary>
        internal static string perfusion_regularization_type_lcurve {
            get {
                return ResourceManager.GetString("perfusion_regularization_type_lcurve", resourceCulture);
            }
        }
        
        /// <summary>
        /// regularization_type_lpf entry, fetched on its own.
        /// </summary>
        internal static string perfusion_regularization_type_lpf {
            get {
                return ResourceManager.GetString("perfusion_regularization_type_lpf", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is spelled oscilating and must match the resource entry exactly as written.
        /// </summary>
        internal static string perfusion_regularization_type_oscilating_index {
            get {
                return ResourceManager.GetString("perfusion_regularization_type_oscilating_index", resourceCulture);
            }
        }
        
        /// <summary>
        /// regularization_type_sv_cutoff entry.
        /// </summary>
        internal static string perfusion_regularization_type_sv_cutoff {
            get {
                return ResourceManager.GetString("perfusion_regularization_type_sv_cutoff", resourceCulture);
            }
        }
        
        /// <summary>
        /// regularization_type_tikhonov entry, the last of the five.
        /// </summary>
        internal static string perfusion_regularization_type_tikhonov {
            get {
                return ResourceManager.GetString("perfusion_regularization_type_tikhonov", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text half of reporting_generate.
        /// </summary>
        internal static string perfusion_reporting_generate_text {
            get {
                return ResourceManager.GetString("perfusion_reporting_generate_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip half of reporting_generate.
        /// </summary>
        internal static string perfusion_reporting_generate_tooltip {
            get {
                return ResourceManager.GetString("perfusion_reporting_generate_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A standalone tooltip for reset_calculations.
        /// </summary>
        internal static string perfusion_reset_calculations_tooltip {
            get {
                return ResourceManager.GetString("perfusion_reset_calculations_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for the right-side dropdownitem, the mirror of the left-side key above.
        /// </summary>
        internal static string perfusion_right_side_damaged_brain_dropdownitem_text {
            get {
                return ResourceManager.GetString("perfusion_right_side_damaged_brain_dropdownitem_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for the right-side dropdownitem.
        /// </summary>
        internal static string perfusion_right_side_damaged_brain_dropdownitem_tooltip {
            get {
                return ResourceManager.GetString("perfusion_right_side_damaged_brain_dropdownitem_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// A text key for set_artery, distinct from add_artery_mode.
        /// </summary>
        internal static string perfusion_set_artery_text {
            get {
                return ResourceManager.GetString("perfusion_set_artery_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// A text key for set_vein, distinct from add_vein_mode.
        /// </summary>
        internal static string perfusion_set_vein_text {
            get {
                return ResourceManager.GetString("perfusion_set_vein_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The first of many perfusion_settings_ keys. Many carry no _text suffix, yet they are
        /// read the same way.
        /// </summary>
        internal static string perfusion_settings_absolute {
            get {
                return ResourceManager.GetString("perfusion_settings_absolute", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_acceptance_criteria entry.
        /// </summary>
        internal static string perfusion_settings_acceptance_criteria {
            get {
                return ResourceManager.GetString("perfusion_settings_acceptance_criteria", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_aif_candidates entry; its tooltip body follows under a longer key.
        /// </summary>
        internal static string perfusion_settings_aif_candidates {
            get {
                return ResourceManager.GetString("perfusion_settings_aif_candidates", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tooltip key ends in _tooltip_body, a different suffix pattern from the plain
        /// _tooltip keys earlier.
        /// </summary>
        internal static string perfusion_settings_aif_candidates_tooltip_body {
            get {
                return ResourceManager.GetString("perfusion_settings_aif_candidates_tooltip_body", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the advanced algorithm settings. The csvd, osvd and ssvd body and title keys
        /// follow.
        /// </summary>
        internal static string perfusion_settings_algorithm_advanced_title {
            get {
                return ResourceManager.GetString("perfusion_settings_algorithm_advanced_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip body for the csvd variant.
        /// </summary>
        internal static string perfusion_settings_algorithm_advanced_tooltip_body_csvd {
            get {
                return ResourceManager.GetString("perfusion_settings_algorithm_advanced_tooltip_body_csvd", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip body for the osvd variant.
        /// </summary>
        internal static string perfusion_settings_algorithm_advanced_tooltip_body_osvd {
            get {
                return ResourceManager.GetString("perfusion_settings_algorithm_advanced_tooltip_body_osvd", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip body for the ssvd variant.
        /// </summary>
        internal static string perfusion_settings_algorithm_advanced_tooltip_body_ssvd {
            get {
                return ResourceManager.GetString("perfusion_settings_algorithm_advanced_tooltip_body_ssvd", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip title for the csvd variant, paired by name with the csvd body above.
        /// </summary>
        internal static string perfusion_settings_algorithm_advanced_tooltip_title_csvd {
            get {
                return ResourceManager.GetString("perfusion_settings_algorithm_advanced_tooltip_title_csvd", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip title for the osvd variant.
        /// </summary>
        internal static string perfusion_settings_algorithm_advanced_tooltip_title_osvd {
            get {
                return ResourceManager.GetString("perfusion_settings_algorithm_advanced_tooltip_title_osvd", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip title for the ssvd variant.
        /// </summary>
        internal static string perfusion_settings_algorithm_advanced_tooltip_title_ssvd {
            get {
                return ResourceManager.GetString("perfusion_settings_algorithm_advanced_tooltip_title_ssvd", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for the non-advanced algorithm setting.
        /// </summary>
        internal static string perfusion_settings_algorithm_title {
            get {
                return ResourceManager.GetString("perfusion_settings_algorithm_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip body for the algorithm setting.
        /// </summary>
        internal static string perfusion_settings_algorithm_tooltip_body {
            get {
                return ResourceManager.GetString("perfusion_settings_algorithm_tooltip_body", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip title for the algorithm setting; it is fetched independently of the body.
        /// </summary>
        internal static string perfusion_settings_algorithm_tooltip_title {
            get {
                return ResourceManager.GetString("perfusion_settings_algorithm_tooltip_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_average entry.
        /// </summary>
        internal static string perfusion_settings_average {
            get {
                return ResourceManager.GetString("perfusion_settings_average", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_core entry, separate from the longer core_ keys below.
        /// </summary>
        internal static string perfusion_settings_core {
            get {
                return ResourceManager.GetString("perfusion_settings_core", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for core_criteria.
        /// </summary>
        internal static string perfusion_settings_core_criteria_title {
            get {
                return ResourceManager.GetString("perfusion_settings_core_criteria_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip title for core_criteria.
        /// </summary>
        internal static string perfusion_settings_core_criteria_tooltip_title {
            get {
                return ResourceManager.GetString("perfusion_settings_core_criteria_tooltip_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for core_morphology.
        /// </summary>
        internal static string perfusion_settings_core_morphology_title {
            get {
                return ResourceManager.GetString("perfusion_settings_core_morphology_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip title for core_morphology.
        /// </summary>
        internal static string perfusion_settings_core_morphology_tooltip_title {
            get {
                return ResourceManager.GetString("perfusion_settings_core_morphology_tooltip_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_criteria_comment entry.
        /// </summary>
        internal static string perfusion_settings_criteria_comment {
            get {
                return ResourceManager.GetString("perfusion_settings_criteria_comment", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip body for criteria, a separate key from the core_criteria titles.
        /// </summary>
        internal static string perfusion_settings_criteria_tooltip_body {
            get {
                return ResourceManager.GetString("perfusion_settings_criteria_tooltip_body", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_criterion_type entry; note the singular criterion in this key.
        /// </summary>
        internal static string perfusion_settings_criterion_type {
            get {
                return ResourceManager.GetString("perfusion_settings_criterion_type", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_deconvolution_algorithm entry.
        /// </summary>
        internal static string perfusion_settings_deconvolution_algorithm {
            get {
                return ResourceManager.GetString("perfusion_settings_deconvolution_algorithm", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for default_b_value. Title and tooltip variants follow as separate keys.
        /// </summary>
        internal static string perfusion_settings_default_b_value_text {
            get {
                return ResourceManager.GetString("perfusion_settings_default_b_value_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for default_b_value.
        /// </summary>
        internal static string perfusion_settings_default_b_value_title {
            get {
                return ResourceManager.GetString("perfusion_settings_default_b_value_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for default_b_value.
        /// </summary>
        internal static string perfusion_settings_default_b_value_tooltip {
            get {
                return ResourceManager.GetString("perfusion_settings_default_b_value_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_default_windowing entry.
        /// </summary>
        internal static string perfusion_settings_default_windowing {
            get {
                return ResourceManager.GetString("perfusion_settings_default_windowing", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_define_criterion entry.
        /// </summary>
        internal static string perfusion_settings_define_criterion {
            get {
                return ResourceManager.GetString("perfusion_settings_define_criterion", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_denoising entry; its tooltip body is the next key.
        /// </summary>
        internal static string perfusion_settings_denoising {
            get {
                return ResourceManager.GetString("perfusion_settings_denoising", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip body for denoising.
        /// </summary>
        internal static string perfusion_settings_denoising_tooltip_body {
            get {
                return ResourceManager.GetString("perfusion_settings_denoising_tooltip_body", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_dialog_title entry, fetched like every other key.
        /// </summary>
        internal static string perfusion_settings_dialog_title {
            get {
                return ResourceManager.GetString("perfusion_settings_dialog_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_difference entry.
        /// </summary>
        internal static string perfusion_settings_difference {
            get {
                return ResourceManager.GetString("perfusion_settings_difference", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title for filter_b_value.
        /// </summary>
        internal static string perfusion_settings_filter_b_value_title {
            get {
                return ResourceManager.GetString("perfusion_settings_filter_b_value_title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip for filter_b_value.
        /// </summary>
        internal static string perfusion_settings_filter_b_value_tooltip {
            get {
                return ResourceManager.GetString("perfusion_settings_filter_b_value_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// settings_gamma_fit entry.
        /// </summary>
        internal static string perfusion_settings_gamma_fit {
            get {
                return ResourceManager.GetString("perfusion_settings_gamma_fit", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal reads hematocit and is matched exactly as written, separately from the
        /// hematocrit tooltip keys below.
        /// </summary>
        internal static string perfusion_settings_hematocit {
            get {
                return ResourceManager.GetString("perfusion_settings_hematocit", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip body for hematocrit; its key spelling differs from the key above.
        /// </summary>
        internal static string perfusion_settings_hematocrit_tooltip_body {
            get {
                return ResourceManager.GetString("perfusion_settings_hematocrit_tooltip_body", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip title for hematocrit, the last getter before the warning is restored.
        /// </summary>
        internal static string perfusion_settings_hematocrit_tooltip_title {
            get {
                return ResourceManager.GetString("perfusion_settings_hematocrit_tooltip_title", resourceCulture);
            }
        }
    }
}

#pragma warning restore CS1591
