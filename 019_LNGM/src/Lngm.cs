namespace LNGM {
    internal partial class Lngm {

        /// <summary>
        ///   Looks up a localized string similar to Click the  [Teaching] toggle button to read a textual description about this field, if such a description exists..
        /// </summary>
        internal static string exp_teaching_tooltip {
            // The lookup uses resourceCulture. When that is null, ResourceManager uses the current
            // thread's UI culture. It then falls back through parent cultures to the neutral
            // resources, so an untranslated key still shows the neutral text.
            get {
                // The key is matched against the resource entry name exactly. Renaming the
                // property does not rename the key, so the string literal must stay in step with
                // the resource file.
                return ResourceManager.GetString("exp_teaching_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bookmarks.
        /// </summary>
        internal static string export_bar_bookmarks_text {
            get {
                // Export and image bars each have their own "Bookmarks" key (see
                // image_bar_bookmarks_text). Translating one does not change the other.
                return ResourceManager.GetString("export_bar_bookmarks_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fictive.
        /// </summary>
        internal static string fictive_bar_text {
            get {
                return ResourceManager.GetString("fictive_bar_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Film Bar Export.
        /// </summary>
        internal static string fp_export_tab_text {
            get {
                return ResourceManager.GetString("fp_export_tab_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Film Footer Text.
        /// </summary>
        internal static string fp_footer_text {
            get {
                return ResourceManager.GetString("fp_footer_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Film Header Text.
        /// </summary>
        internal static string fp_header_text {
            get {
                return ResourceManager.GetString("fp_header_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master Page.
        /// </summary>
        internal static string fp_master_page_tab_text {
            get {
                return ResourceManager.GetString("fp_master_page_tab_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save All Changes.
        /// </summary>
        internal static string fp_save_all_changes_text {
            get {
                return ResourceManager.GetString("fp_save_all_changes_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save all changes (Layout and Text).
        /// </summary>
        internal static string fp_save_all_changes_tooltip {
            get {
                return ResourceManager.GetString("fp_save_all_changes_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Layout Changes.
        /// </summary>
        internal static string fp_save_layout_changes_text {
            get {
                return ResourceManager.GetString("fp_save_layout_changes_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save changes to Film Page layout.
        /// </summary>
        internal static string fp_save_layout_changes_tooltip {
            get {
                return ResourceManager.GetString("fp_save_layout_changes_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update keys.
        /// </summary>
        internal static string fp_update_keys_changes_text {
            get {
                return ResourceManager.GetString("fp_update_keys_changes_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update keys for viewable film images.
        /// </summary>
        internal static string fp_update_keys_changes_tooltip {
            get {
                return ResourceManager.GetString("fp_update_keys_changes_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel Windowing Sync.
        /// </summary>
        internal static string fuse_cancel_windowing_sync_text {
            get {
                return ResourceManager.GetString("fuse_cancel_windowing_sync_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel the windowing sync initiated.
        /// </summary>
        internal static string fuse_cancel_windowing_sync_tooltip {
            get {
                return ResourceManager.GetString("fuse_cancel_windowing_sync_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0%.
        /// </summary>
        internal static string fuse_opacity_type_0_text {
            get {
                // The 0% entry has no "Opacity" prefix, unlike the 25, 50, 75 and 100 entries.
                // Code that builds or parses these labels must not assume a shared pattern.
                return ResourceManager.GetString("fuse_opacity_type_0_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opacity 100%.
        /// </summary>
        internal static string fuse_opacity_type_100_text {
            get {
                return ResourceManager.GetString("fuse_opacity_type_100_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opacity 25%.
        /// </summary>
        internal static string fuse_opacity_type_25_text {
            get {
                return ResourceManager.GetString("fuse_opacity_type_25_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opacity 50%.
        /// </summary>
        internal static string fuse_opacity_type_50_text {
            get {
                return ResourceManager.GetString("fuse_opacity_type_50_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opacity 75%.
        /// </summary>
        internal static string fuse_opacity_type_75_text {
            get {
                return ResourceManager.GetString("fuse_opacity_type_75_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alpha blending.
        /// </summary>
        internal static string fuse_opacity_type_alphaBlending_text {
            get {
                return ResourceManager.GetString("fuse_opacity_type_alphaBlending_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blend Image with Highlight VOIs.
        /// </summary>
        internal static string fuse_opacity_type_highlight_text {
            get {
                return ResourceManager.GetString("fuse_opacity_type_highlight_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blend Image VOIs shortcut.
        /// </summary>
        internal static string fuse_opacity_type_shortcut_text {
            get {
                return ResourceManager.GetString("fuse_opacity_type_shortcut_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Reverse.
        /// </summary>
        internal static string fuse_swap_data_text {
            get {
                // This key and fuse_swapFusedData_text hold the same neutral text but are separate
                // entries. Each caller reads its own key, so a translation must be set on both.
                return ResourceManager.GetString("fuse_swap_data_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Reverse.
        /// </summary>
        internal static string fuse_swapFusedData_text {
            get {
                // This entry duplicates fuse_swap_data_text; see the note there.
                return ResourceManager.GetString("fuse_swapFusedData_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Compatibility Set.
        /// </summary>
        internal static string fuse_use_compatibility_set_text {
            get {
                return ResourceManager.GetString("fuse_use_compatibility_set_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Match to an existing compatable series.
        /// </summary>
        internal static string fuse_use_compatibility_set_tooltip {
            get {
                return ResourceManager.GetString("fuse_use_compatibility_set_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to With.
        /// </summary>
        internal static string fuse_with_text {
            get {
                // fuse_with_text and fuseWithLabel_text differ only by the trailing colon. Labels
                // use the colon form and other uses take this one.
                return ResourceManager.GetString("fuse_with_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blend:.
        /// </summary>
        internal static string fuseBlendingLabel_text {
            get {
                return ResourceManager.GetString("fuseBlendingLabel_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opacity:.
        /// </summary>
        internal static string fuseOpacityLabel_text {
            get {
                return ResourceManager.GetString("fuseOpacityLabel_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to With:.
        /// </summary>
        internal static string fuseWithLabel_text {
            get {
                return ResourceManager.GetString("fuseWithLabel_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conformance Coverage.
        /// </summary>
        internal static string gda_ccs_tab_text {
            get {
                return ResourceManager.GetString("gda_ccs_tab_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Image.
        /// </summary>
        internal static string gda_changeImage_text {
            get {
                return ResourceManager.GetString("gda_changeImage_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to show a gallery of all the images in all the studies in the patient.
        /// </summary>
        internal static string gda_changeImage_tooltip {
            get {
                return ResourceManager.GetString("gda_changeImage_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose to create a group to compare.
        /// </summary>
        internal static string gda_drop_compare_text {
            get {
                return ResourceManager.GetString("gda_drop_compare_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose to copy this image.
        /// </summary>
        internal static string gda_drop_copy_text {
            get {
                return ResourceManager.GetString("gda_drop_copy_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose to link to this image.
        /// </summary>
        internal static string gda_drop_link_groups_text {
            get {
                return ResourceManager.GetString("gda_drop_link_groups_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose To move image to this location.
        /// </summary>
        internal static string gda_drop_move_text {
            get {
                return ResourceManager.GetString("gda_drop_move_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Image.
        /// </summary>
        internal static string gda_mpr_changeImage_text {
            get {
                // This key mirrors gda_changeImage_text for the MPR tab and is stored separately,
                // so the two can be translated differently.
                return ResourceManager.GetString("gda_mpr_changeImage_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to show a gallery of all the images in all the studies in the patient.
        /// </summary>
        internal static string gda_mpr_changeImage_tooltip {
            get {
                // This tooltip mirrors gda_changeImage_tooltip and is looked up under its own key.
                return ResourceManager.GetString("gda_mpr_changeImage_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MPR.
        /// </summary>
        internal static string gda_mpr_tab_text {
            get {
                return ResourceManager.GetString("gda_mpr_tab_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose To move image to this location.
        /// </summary>
        internal static string gda_otherPanel_drop_move_text {
            get {
                // This key has the same neutral text as gda_drop_move_text and is kept as a
                // separate entry for the other-panel drop target.
                return ResourceManager.GetString("gda_otherPanel_drop_move_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose to view this image as ... in this location.
        /// </summary>
        internal static string gda_otherPanel_drop_viewAs_text {
            get {
                return ResourceManager.GetString("gda_otherPanel_drop_viewAs_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Perfusion.
        /// </summary>
        internal static string gda_perfusion_tab_text {
            get {
                return ResourceManager.GetString("gda_perfusion_tab_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to go back to the next study..
        /// </summary>
        internal static string gda_scroll_next_key_tooltip {
            get {
                return ResourceManager.GetString("gda_scroll_next_key_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        internal static string gda_strip_group_clear_text {
            get {
                return ResourceManager.GetString("gda_strip_group_clear_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Series List For:.
        /// </summary>
        internal static string gda_strip_group_recommended_series_list_label_text {
            get {
                return ResourceManager.GetString("gda_strip_group_recommended_series_list_label_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Series List for Study:.
        /// </summary>
        internal static string gda_strip_group_series_list_label_text {
            get {
                return ResourceManager.GetString("gda_strip_group_series_list_label_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort List.
        /// </summary>
        internal static string gda_strip_group_sort_list_text {
            get {
                return ResourceManager.GetString("gda_strip_group_sort_list_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverse Sort Direction.
        /// </summary>
        internal static string gda_strip_group_sort_reverse_text {
            get {
                return ResourceManager.GetString("gda_strip_group_sort_reverse_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to toggle ascending/descending SortField.
        /// </summary>
        internal static string gda_strip_group_sort_reverse_tooltip {
            get {
                return ResourceManager.GetString("gda_strip_group_sort_reverse_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort.
        /// </summary>
        internal static string gda_strip_group_sort_text {
            get {
                return ResourceManager.GetString("gda_strip_group_sort_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Study List:.
        /// </summary>
        internal static string gda_strip_group_study_list_text {
            get {
                return ResourceManager.GetString("gda_strip_group_study_list_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout.
        /// </summary>
        internal static string gda_strip_layout_text {
            get {
                return ResourceManager.GetString("gda_strip_layout_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thumbnail View.
        /// </summary>
        internal static string gda_strip_rw_series_text {
            get {
                // The series and study strips both read "Thumbnail View", but they are looked up
                // under separate keys.
                return ResourceManager.GetString("gda_strip_rw_series_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thumbnail View.
        /// </summary>
        internal static string gda_strip_rw_study_text {
            get {
                // This entry is the study-strip counterpart of gda_strip_rw_series_text and holds
                // the same neutral text.
                return ResourceManager.GetString("gda_strip_rw_study_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tissue.
        /// </summary>
        internal static string gda_tissue_tab_text {
            get {
                return ResourceManager.GetString("gda_tissue_tab_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vessel.
        /// </summary>
        internal static string gda_vessel_tab_text {
            get {
                return ResourceManager.GetString("gda_vessel_tab_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View As.
        /// </summary>
        internal static string gda_viewas_text {
            get {
                return ResourceManager.GetString("gda_viewas_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pin Strip.
        /// </summary>
        internal static string gdastrip_pin_text {
            get {
                return ResourceManager.GetString("gdastrip_pin_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associate Followup.
        /// </summary>
        internal static string graphics_object_operations_associate_followup_text {
            get {
                return ResourceManager.GetString("graphics_object_operations_associate_followup_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        internal static string graphics_object_operations_copy_text {
            get {
                return ResourceManager.GetString("graphics_object_operations_copy_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string graphics_object_operations_delete_text {
            get {
                return ResourceManager.GetString("graphics_object_operations_delete_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split.
        /// </summary>
        internal static string graphics_object_operations_detach_followup_text {
            get {
                return ResourceManager.GetString("graphics_object_operations_detach_followup_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Followup.
        /// </summary>
        internal static string graphics_object_operations_detach_symmetric_text {
            get {
                return ResourceManager.GetString("graphics_object_operations_detach_symmetric_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Attached Text.
        /// </summary>
        internal static string graphics_object_operations_editattachedtext_text {
            get {
                return ResourceManager.GetString("graphics_object_operations_editattachedtext_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark as Bookmark.
        /// </summary>
        internal static string graphics_object_operations_markasbookmark_text {
            get {
                return ResourceManager.GetString("graphics_object_operations_markasbookmark_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark measurement graphic object as a bookmark.
        /// </summary>
        internal static string graphics_object_operations_markasbookmark_tooltip {
            get {
                return ResourceManager.GetString("graphics_object_operations_markasbookmark_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark as Lesion Bookmark.
        /// </summary>
        internal static string graphics_object_operations_markaslesionbookmark_text {
            get {
                return ResourceManager.GetString("graphics_object_operations_markaslesionbookmark_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mark annotation graphic object as a lesion bookmark.
        /// </summary>
        internal static string graphics_object_operations_markaslesionbookmark_tooltip {
            get {
                return ResourceManager.GetString("graphics_object_operations_markaslesionbookmark_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties.
        /// </summary>
        internal static string graphics_object_operations_properties_text {
            get {
                return ResourceManager.GetString("graphics_object_operations_properties_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Bookmark.
        /// </summary>
        internal static string graphics_object_operations_unmarkbookmark_text {
            get {
                return ResourceManager.GetString("graphics_object_operations_unmarkbookmark_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore Default Location.
        /// </summary>
        internal static string graphics_operations_defaultLocation_text {
            get {
                return ResourceManager.GetString("graphics_operations_defaultLocation_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle 3D Line.
        /// </summary>
        internal static string graphics_operations_toggleLine_text {
            get {
                return ResourceManager.GetString("graphics_operations_toggleLine_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label.
        /// </summary>
        internal static string graphics_spine_operations_label_text {
            get {
                // This key and graphics_spineLabel_operations_text both hold "Label" and are
                // separate entries.
                return ResourceManager.GetString("graphics_spine_operations_label_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label.
        /// </summary>
        internal static string graphics_spineLabel_operations_text {
            get {
                return ResourceManager.GetString("graphics_spineLabel_operations_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Text.
        /// </summary>
        internal static string graphics_text_operations_label_text {
            get {
                return ResourceManager.GetString("graphics_text_operations_label_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout.
        /// </summary>
        internal static string group_layout_text {
            get {
                return ResourceManager.GetString("group_layout_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please name your new Bookmark. If there is already a bookmark with the same name that will be overwritten 
        ///.
        /// </summary>
        internal static string IDS_BMK_NAMING {
            get {
                // The neutral text ends with a trailing space and a line break. Callers that lay
                // it out should expect that trailing whitespace.
                return ResourceManager.GetString("IDS_BMK_NAMING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name:.
        /// </summary>
        internal static string IDS_BMK_NAMING_LABEL {
            get {
                return ResourceManager.GetString("IDS_BMK_NAMING_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bookmarks.
        /// </summary>
        internal static string image_bar_bookmarks_text {
            get {
                return ResourceManager.GetString("image_bar_bookmarks_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        internal static string image_film_all_text {
            get {
                return ResourceManager.GetString("image_film_all_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saves an image on the film page to a graphic file in a variety of supported formats, such as JPEG, PNG, TIFF, and more.
        /// </summary>
        internal static string image_film_all_tooltip {
            get {
                return ResourceManager.GetString("image_film_all_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formats.
        /// </summary>
        internal static string image_film_autoprint_formats_label_text {
            get {
                return ResourceManager.GetString("image_film_autoprint_formats_label_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formats....
        /// </summary>
        internal static string image_film_autoprint_formats_text {
            get {
                return ResourceManager.GetString("image_film_autoprint_formats_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies which image formats to write to the automatic printing destination path.
        ///To set the destination path, use the Preferences Dialog.
        ///Each selected image format will generate a separate file or folder.
        ///The filenames will be: “a_{film_id}”, “b_{film_id}”, “c_{film_id}”, ..., where a,b,c..
        ///indicate seriese like 1,2,3,.. and 1 is the latest year.
        ///E.g.
        ///if P_A120828123 was printed on 1/9/2014 as an HTML printout: P_A120828123.html
        ///a_P_A120828123 would look like AccessionNbr, SeriesDescription, StudyDate taken from the most recent current images.. [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string image_film_autoprint_formats_tooltip {
            get {
                // This string spans several lines and is longer than the summary shows. The full
                // text lives only in the resource file, and the lookup returns all of it.
                return ResourceManager.GetString("image_film_autoprint_formats_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clears all images on film page..
        /// </summary>
        internal static string image_film_clear_all_tooltip {
            get {
                return ResourceManager.GetString("image_film_clear_all_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clears all images on current film page..
        /// </summary>
        internal static string image_film_clear_page_tooltip {
            get {
                return ResourceManager.GetString("image_film_clear_page_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clears all selected images on current film page..
        /// </summary>
        internal static string image_film_clear_selected_tooltip {
            get {
                return ResourceManager.GetString("image_film_clear_selected_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leaves only the annotation mark overlays on results and hides the image itself. Immediately reverts back to normal when the mouse button is released..
        /// </summary>
        internal static string image_film_crop_roi_mode_tooltip {
            get {
                return ResourceManager.GetString("image_film_crop_roi_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Make the image font size larger to match any decrease of size of the image..
        /// </summary>
        internal static string image_film_enlarge_font_tooltip {
            get {
                return ResourceManager.GetString("image_film_enlarge_font_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entire Group.
        /// </summary>
        internal static string image_film_entire_group_text {
            get {
                return ResourceManager.GetString("image_film_entire_group_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File....
        /// </summary>
        internal static string image_film_file_text {
            get {
                return ResourceManager.GetString("image_film_file_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export film on page as image in chosen format to any external location, such as a network drive..
        /// </summary>
        internal static string image_film_file_tooltip {
            get {
                return ResourceManager.GetString("image_film_file_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        internal static string image_film_group_text {
            get {
                return ResourceManager.GetString("image_film_group_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Makes a png image from any selected image group and saves it to chosen destination folder of a FTP/HTTP server..
        /// </summary>
        internal static string image_film_group_tooltip {
            get {
                return ResourceManager.GetString("image_film_group_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image....
        /// </summary>
        internal static string image_film_image_text {
            get {
                return ResourceManager.GetString("image_film_image_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Makes a png copy of screen image and prints it to selected image print server and saves it to chosen destination folder of a FTP/HTTP server..
        /// </summary>
        internal static string image_film_image_tooltip {
            get {
                return ResourceManager.GetString("image_film_image_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clears the last image on film page..
        /// </summary>
        internal static string image_film_insert_page_tooltip {
            get {
                return ResourceManager.GetString("image_film_insert_page_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opens the print dialog to print image page to any printer with all modules on..
        /// </summary>
        internal static string image_film_print_tooltip {
            get {
                return ResourceManager.GetString("image_film_print_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prints at true size, measured in millimeters. Opens up print preview before printing..
        /// </summary>
        internal static string image_film_print_truesize_tooltip {
            get {
                return ResourceManager.GetString("image_film_print_truesize_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Make the image font size smaller to match any increase of size of the image..
        /// </summary>
        internal static string image_film_reduce_font_tooltip {
            get {
                return ResourceManager.GetString("image_film_reduce_font_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Screen.
        /// </summary>
        internal static string image_film_screen_text {
            get {
                return ResourceManager.GetString("image_film_screen_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whole screen gets exported – including Zetta application window..
        /// </summary>
        internal static string image_film_screen_tooltip {
            get {
                return ResourceManager.GetString("image_film_screen_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Series.
        /// </summary>
        internal static string image_film_series_text {
            get {
                return ResourceManager.GetString("image_film_series_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Makes a png image from any selected series and saves it to chosen destination folder of a FTP/HTTP server..
        /// </summary>
        internal static string image_film_series_tooltip {
            get {
                return ResourceManager.GetString("image_film_series_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Significant.
        /// </summary>
        internal static string image_film_significant_text {
            get {
                return ResourceManager.GetString("image_film_significant_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Makes a .zip image from all significant series of the patient and saves it to chosen destination folder of a FTP/HTTP server..
        /// </summary>
        internal static string image_film_significant_tooltip {
            get {
                return ResourceManager.GetString("image_film_significant_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto-Window: Group Border.
        /// </summary>
        internal static string image_film_slab_by_border_mode_text {
            get {
                return ResourceManager.GetString("image_film_slab_by_border_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set windowing to min and max by border voxel in group..
        /// </summary>
        internal static string image_film_slab_by_border_mode_tooltip {
            get {
                return ResourceManager.GetString("image_film_slab_by_border_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto-Window: Group Center.
        /// </summary>
        internal static string image_film_slab_by_center_mode_text {
            get {
                return ResourceManager.GetString("image_film_slab_by_center_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set windowing according to center voxel in group..
        /// </summary>
        internal static string image_film_slab_by_center_mode_tooltip {
            get {
                return ResourceManager.GetString("image_film_slab_by_center_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the layout of display so that only tagged images get shown per row..
        /// </summary>
        internal static string image_key_mark_layout_tooltip {
            get {
                return ResourceManager.GetString("image_key_mark_layout_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle key.
        /// </summary>
        internal static string image_key_mark_text {
            get {
                return ResourceManager.GetString("image_key_mark_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tags the current image with “key” , associating it with the location of the image. Clicking toggles the state of the key..
        /// </summary>
        internal static string image_key_mark_tooltip {
            get {
                return ResourceManager.GetString("image_key_mark_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the current image as key and unsets any previously tagged key image..
        /// </summary>
        internal static string image_key_marknew_tooltip {
            get {
                return ResourceManager.GetString("image_key_marknew_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove key.
        /// </summary>
        internal static string image_key_unmark_text {
            get {
                return ResourceManager.GetString("image_key_unmark_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removes the “key” tag if the current image is already tagged. Clicking toggles the state of the key tag..
        /// </summary>
        internal static string image_key_unmark_tooltip {
            get {
                return ResourceManager.GetString("image_key_unmark_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capture Image.
        /// </summary>
        internal static string image_menu_text {
            get {
                return ResourceManager.GetString("image_menu_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note: &lt; Ctrl+Y &gt; clears all images of all desktop film pages so please be careful before auto printing is turned on.
        /// </summary>
        internal static string image_popup_mytab_add_button_text {
            get {
                // The neutral text contains angle brackets around the key names. The summary
                // escapes them, but the returned string holds the literal characters.
                return ResourceManager.GetString("image_popup_mytab_add_button_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note: &lt;Ctrl+X&gt; clears all images of the entire group so please be careful on Auto-Print is turned on.
        /// </summary>
        internal static string image_popup_mytab_remove_button_text {
            get {
                // Like the entry above, the returned text holds the literal angle brackets of the
                // shortcut.
                return ResourceManager.GetString("image_popup_mytab_remove_button_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Play images in reverse.
        /// </summary>
        internal static string imagebar_cine_change_direction_bkwd_text {
            get {
                return ResourceManager.GetString("imagebar_cine_change_direction_bkwd_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Play frames from beginning to the end.
        /// </summary>
        internal static string imagebar_cine_change_direction_fwd_text {
            get {
                return ResourceManager.GetString("imagebar_cine_change_direction_fwd_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrease the frame update rate....
        /// </summary>
        internal static string imagebar_cine_fps_minus_text {
            get {
                return ResourceManager.GetString("imagebar_cine_fps_minus_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increase the frame update rate.
        /// </summary>
        internal static string imagebar_cine_fps_plus_text {
            get {
                return ResourceManager.GetString("imagebar_cine_fps_plus_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go one image further.
        /// </summary>
        internal static string imagebar_cine_frame_next_tooltip {
            get {
                return ResourceManager.GetString("imagebar_cine_frame_next_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go one image back.
        /// </summary>
        internal static string imagebar_cine_frame_prev_tooltip {
            get {
                return ResourceManager.GetString("imagebar_cine_frame_prev_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pause.
        /// </summary>
        internal static string imagebar_cine_pause_tooltip {
            get {
                return ResourceManager.GetString("imagebar_cine_pause_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start the cine loop mode, cycling throuth all series images at selected frame intervals .
        /// </summary>
        internal static string imagebar_cine_play_tooltip {
            get {
                return ResourceManager.GetString("imagebar_cine_play_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Cine.
        /// </summary>
        internal static string imagebar_cine_start_stop_toggle_text {
            get {
                return ResourceManager.GetString("imagebar_cine_start_stop_toggle_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand the cine bar to a bigger selection of options..
        /// </summary>
        internal static string imagebar_cine_tools_tooltip {
            get {
                return ResourceManager.GetString("imagebar_cine_tools_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links all loaded groups in common synchronized actions e.g. window-level, zoom, index displayed. If not enabled actions of a GDA/Strip group will only effect that group..
        /// </summary>
        internal static string imagebar_group_link_text {
            get {
                return ResourceManager.GetString("imagebar_group_link_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removes the patient table movements seen in the image and provides a more natural view of the original status, removing the changes that have been appied into each image during the acquisition..
        /// </summary>
        internal static string img_3d_bed_remove_text {
            get {
                return ResourceManager.GetString("img_3d_bed_remove_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removes the effect of Bed Removal correction – navigation in 3D caused by adjusting the angle for observation was no correcting the images with assumed imbalances in the patient table movements. To correct this view, RemoveBed function can be used..
        /// </summary>
        internal static string img_3d_bed_remove_tooltip {
            get {
                return ResourceManager.GetString("img_3d_bed_remove_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removes bone in existing vessels correction range based on selected threshold..
        /// </summary>
        internal static string img_3d_bone_remove_fragment_mode_text {
            get {
                return ResourceManager.GetString("img_3d_bone_remove_fragment_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removes bone in existing vessels correction range based on selected threshold. Click to remove bone and drag mouse up or down to adjust correction range. Drag mouse left or right to adjust opacity..
        /// </summary>
        internal static string img_3d_bone_remove_fragment_mode_tooltip {
            get {
                return ResourceManager.GetString("img_3d_bone_remove_fragment_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removes the bone while retaining the vessels..
        /// </summary>
        internal static string img_3d_bone_remove_general_text {
            get {
                return ResourceManager.GetString("img_3d_bone_remove_general_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removes the bone while retaining the vessels. Drag mouse left or right to incrementally adjust threshold. Drag mouse up or down to adjust opacity..
        /// </summary>
        internal static string img_3d_bone_remove_general_tooltip {
            get {
                return ResourceManager.GetString("img_3d_bone_remove_general_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removes Bone Residuals..
        /// </summary>
        internal static string img_3d_bone_remove_residuals_text {
            get {
                return ResourceManager.GetString("img_3d_bone_remove_residuals_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removes bone residuals based on selected threshold..
        /// </summary>
        internal static string img_3d_bone_remove_residuals_tooltip {
            get {
                return ResourceManager.GetString("img_3d_bone_remove_residuals_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bone Removal Tools.
        /// </summary>
        internal static string img_3d_bone_remove_tools_label_text {
            get {
                return ResourceManager.GetString("img_3d_bone_remove_tools_label_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restores the removed vessels..
        /// </summary>
        internal static string img_3d_bone_restore_removed_vessels_mode_text {
            get {
                return ResourceManager.GetString("img_3d_bone_restore_removed_vessels_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restores the removed vessels and undoes bone removal. Drag mouse left or right to incrementally adjust threshold. Drag mouse up or down to adjust opacity..
        /// </summary>
        internal static string img_3d_bone_restore_removed_vessels_mode_tooltip {
            get {
                return ResourceManager.GetString("img_3d_bone_restore_removed_vessels_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo last correction..
        /// </summary>
        internal static string img_3d_bone_undo_last_correction_text {
            get {
                return ResourceManager.GetString("img_3d_bone_undo_last_correction_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo last correction (operation history length is 3)..
        /// </summary>
        internal static string img_3d_bone_undo_last_correction_tooltip {
            get {
                // The history length of 3 is part of the displayed text only. Changing the undo
                // depth elsewhere does not update this string.
                return ResourceManager.GetString("img_3d_bone_undo_last_correction_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clip an area of 3D image as in Windows Paint “Rect Select”..
        /// </summary>
        internal static string img_3d_clip_add_mode_text {
            get {
                return ResourceManager.GetString("img_3d_clip_add_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click and drag to clip but in opposite direction to raw signal..
        /// </summary>
        internal static string img_3d_clip_add_mode_tooltip {
            get {
                return ResourceManager.GetString("img_3d_clip_add_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flip image around.
        /// </summary>
        internal static string img_3d_clip_flip_text {
            get {
                return ResourceManager.GetString("img_3d_clip_flip_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flips the image around – helps to provide a different and easier view for special purposes, such as Perforators..
        /// </summary>
        internal static string img_3d_clip_flip_tooltip {
            get {
                return ResourceManager.GetString("img_3d_clip_flip_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide the clip range..
        /// </summary>
        internal static string img_3d_clip_hide_text {
            get {
                return ResourceManager.GetString("img_3d_clip_hide_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hides the currently clipped range (not permanently).
        /// </summary>
        internal static string img_3d_clip_hide_tooltip {
            get {
                return ResourceManager.GetString("img_3d_clip_hide_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the current clip..
        /// </summary>
        internal static string img_3d_clip_reset_text {
            get {
                return ResourceManager.GetString("img_3d_clip_reset_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the current clip at any time – helps to provide a proper view..
        /// </summary>
        internal static string img_3d_clip_reset_tooltip {
            get {
                return ResourceManager.GetString("img_3d_clip_reset_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click and drag to set clipping area on an image..
        /// </summary>
        internal static string img_3d_clip_screen_tooltip {
            get {
                return ResourceManager.GetString("img_3d_clip_screen_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clip Tools.
        /// </summary>
        internal static string img_3d_clip_tools_label_text {
            get {
                return ResourceManager.GetString("img_3d_clip_tools_label_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo last clip..
        /// </summary>
        internal static string img_3d_clip_undo_text {
            get {
                return ResourceManager.GetString("img_3d_clip_undo_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hides the frame of image..
        /// </summary>
        internal static string img_3d_hide_show_frame_tooltip {
            get {
                return ResourceManager.GetString("img_3d_hide_show_frame_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MIP highquality..
        /// </summary>
        internal static string img_3d_mip_highquality_text {
            get {
                return ResourceManager.GetString("img_3d_mip_highquality_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggles between MIP and MIP Highquality (antialiasing). Does not affect the Performance in 2D and does alter the performance in 3D. Hardware dependent..
        /// </summary>
        internal static string img_3d_mip_highquality_tooltip {
            get {
                return ResourceManager.GetString("img_3d_mip_highquality_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property has no summary, so the text it returns can only be seen in the resource
        /// file. The key must still match the resource entry exactly, or the getter returns null.
        /// </summary>
        internal static string img_3d_remove_bone_tooltip {
            get {
                return ResourceManager.GetString("img_3d_remove_bone_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thorax Removal.
        /// </summary>
        internal static string img_3d_remove_cage_text {
            get {
                return ResourceManager.GetString("img_3d_remove_cage_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removes the thorax from the image..
        /// </summary>
        internal static string img_3d_remove_cage_tooltip {
            get {
                return ResourceManager.GetString("img_3d_remove_cage_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Performs a similar function as Clip minus, e.g.: puts a slab on the clipped part, making it easier to see what has been clipped and how it relates with the environment..
        /// </summary>
        internal static string img_3d_slab_add_mode_text {
            get {
                return ResourceManager.GetString("img_3d_slab_add_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property also has no summary. Like every getter here, it does a fresh lookup on
        /// each read. It returns null when no culture in the fallback chain holds the key.
        /// </summary>
        internal static string img_3d_slab_add_mode_tooltip {
            get {
                return ResourceManager.GetString("img_3d_slab_add_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide Slab settings..
        /// </summary>
        internal static string img_3d_slab_hide_text {
            get {
                return ResourceManager.GetString("img_3d_slab_hide_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slab Reset.
        /// </summary>
        internal static string img_3d_slab_reset_text {
            get {
                return ResourceManager.GetString("img_3d_slab_reset_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slab Tools.
        /// </summary>
        internal static string img_3d_slab_tools_label_text {
            get {
                return ResourceManager.GetString("img_3d_slab_tools_label_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove last slab effect..
        /// </summary>
        internal static string img_3d_slab_undo_text {
            get {
                return ResourceManager.GetString("img_3d_slab_undo_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3D.
        /// </summary>
        internal static string img_3d_tab_text {
            get {
                return ResourceManager.GetString("img_3d_tab_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clip Tissue.
        /// </summary>
        internal static string img_3d_tissue_clip_text {
            get {
                return ResourceManager.GetString("img_3d_tissue_clip_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clip Tissue..
        /// </summary>
        internal static string img_3d_tissue_clip_tooltip {
            get {
                // The tooltip repeats img_3d_tissue_clip_text with a trailing period, and it is a
                // separate entry.
                return ResourceManager.GetString("img_3d_tissue_clip_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define New VOI.
        /// </summary>
        internal static string img_3d_tissue_define_new_text {
            get {
                return ResourceManager.GetString("img_3d_tissue_define_new_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines a new Volume Of Interest – tissue or lesion in an image may be marked by 2D annotations overlaid on top of the image and each annotation graphic that meets specific criteria, such as the shape annotation attribute of “Freehand”, the pixel spacing of CT image, and the ROI can be converted by the software to a 3D volume of interest (VOI)..
        /// </summary>
        internal static string img_3d_tissue_define_new_tooltip {
            get {
                return ResourceManager.GetString("img_3d_tissue_define_new_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define VOI.
        /// </summary>
        internal static string img_3d_tissue_define_tooltip {
            get {
                return ResourceManager.GetString("img_3d_tissue_define_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit VOI.
        /// </summary>
        internal static string img_3d_tissue_edit_text {
            get {
                return ResourceManager.GetString("img_3d_tissue_edit_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export VOI.
        /// </summary>
        internal static string img_3d_tissue_export_polygons_text {
            get {
                return ResourceManager.GetString("img_3d_tissue_export_polygons_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide All Tissues.
        /// </summary>
        internal static string img_3d_tissue_hide_all_text {
            get {
                return ResourceManager.GetString("img_3d_tissue_hide_all_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tissue Measurements.
        /// </summary>
        internal static string img_3d_tissue_measurements_text {
            get {
                return ResourceManager.GetString("img_3d_tissue_measurements_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto calculation of Tissue Measurements: Volume. Mean Gray Level. StDev. Grey Level..
        /// </summary>
        internal static string img_3d_tissue_measurements_tooltip {
            get {
                return ResourceManager.GetString("img_3d_tissue_measurements_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split Tissue.
        /// </summary>
        internal static string img_3d_tissue_split_text {
            get {
                return ResourceManager.GetString("img_3d_tissue_split_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split Tissue..
        /// </summary>
        internal static string img_3d_tissue_split_tooltip {
            get {
                // The tooltip repeats img_3d_tissue_split_text with a trailing period, and it is a
                // separate entry.
                return ResourceManager.GetString("img_3d_tissue_split_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minus.
        /// </summary>
        internal static string img_3d_voi_free_minus_dropdownitem_mode_text {
            get {
                // The "Minus" and "Plus" captions are repeated per tool (free, oval, rect), each
                // under its own key, so a menu can be retranslated without touching the others.
                return ResourceManager.GetString("img_3d_voi_free_minus_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allows freehand clipping e.g. like with Lasso tool in MS Paint..
        /// </summary>
        internal static string img_3d_voi_free_minus_dropdownitem_mode_tooltip {
            get {
                // The free plus and minus tooltips share the same neutral text under two keys.
                return ResourceManager.GetString("img_3d_voi_free_minus_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plus.
        /// </summary>
        internal static string img_3d_voi_free_plus_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_3d_voi_free_plus_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allows freehand clipping e.g. like with Lasso tool in MS Paint..
        /// </summary>
        internal static string img_3d_voi_free_plus_dropdownitem_mode_tooltip {
            get {
                // This tooltip has the same neutral text as
                // img_3d_voi_free_minus_dropdownitem_mode_tooltip.
                return ResourceManager.GetString("img_3d_voi_free_plus_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minus.
        /// </summary>
        internal static string img_3d_voi_oval_minus_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_3d_voi_oval_minus_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allows annulus clipping e.g. like with Oval tool in MS Paint..
        /// </summary>
        internal static string img_3d_voi_oval_minus_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_3d_voi_oval_minus_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plus.
        /// </summary>
        internal static string img_3d_voi_oval_plus_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_3d_voi_oval_plus_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allows annulus clipping or plus e.g. like with Oval tool in MS Paint..
        /// </summary>
        internal static string img_3d_voi_oval_plus_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_3d_voi_oval_plus_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minus.
        /// </summary>
        internal static string img_3d_voi_rect_minus_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_3d_voi_rect_minus_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allows area clipping d.g. like with Rect… tool in MS Paint..
        /// </summary>
        internal static string img_3d_voi_rect_minus_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_3d_voi_rect_minus_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plus.
        /// </summary>
        internal static string img_3d_voi_rect_plus_dropdownitem_mode_text {
            get {
                return ResourceManager.GetString("img_3d_voi_rect_plus_dropdownitem_mode_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Allows area clipping or plus d.g. like with Rect… tool in MS Paint..
        /// </summary>
        internal static string img_3d_voi_rect_plus_dropdownitem_mode_tooltip {
            get {
                return ResourceManager.GetString("img_3d_voi_rect_plus_dropdownitem_mode_tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redo last VOI operation..
        /// </summary>
        internal static string img_3d_voi_redo_text {
            get {
                // Every getter in this class follows the same pattern: it reads through
                // ResourceManager with resourceCulture and caches nothing itself. Reading a
                // property after a culture change returns the newly selected language.
                return ResourceManager.GetString("img_3d_voi_redo_text", resourceCulture);
            }
        }
    }
}
