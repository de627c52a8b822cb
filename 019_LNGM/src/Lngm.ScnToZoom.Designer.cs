namespace LNGM {

    internal partial class Lngm {

        /// <summary>
        ///   Looks up a localized string similar to Save As.
        /// </summary>
        internal static string scn_layout_ddp_saveAs_text {
            get {
                return Lngm.ResourceManager.GetString("scn_layout_ddp_saveAs_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save the selected IDDPLayout to a selected location.
        /// </summary>
        internal static string scn_layout_ddp_saveAs_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_layout_ddp_saveAs_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string scn_layout_presentation_delete_text {
            get {
                return Lngm.ResourceManager.GetString("scn_layout_presentation_delete_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Presentation List.
        /// </summary>
        internal static string scn_layout_presentation_list_text {
            get {
                return Lngm.ResourceManager.GetString("scn_layout_presentation_list_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Designate the presentation which will be applied.
        /// </summary>
        internal static string scn_layout_presentation_list_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_layout_presentation_list_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Re-Apply the selected IDDPPresentation to the panel layout.
        /// </summary>
        internal static string scn_layout_presentation_reapply_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_layout_presentation_reapply_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        internal static string scn_layout_presentation_save_text {
            get {
                return Lngm.ResourceManager.GetString("scn_layout_presentation_save_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save the selected IDDPPresentation to a new name.
        /// </summary>
        internal static string scn_layout_presentation_save_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_layout_presentation_save_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to L&amp;oad from AE.
        /// </summary>
        internal static string scn_load_from_ae_text {
            get {
                return Lngm.ResourceManager.GetString("scn_load_from_ae_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Load any cached server studies matching the specified identifiers.
        /// </summary>
        internal static string scn_load_from_ae_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_load_from_ae_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Load / Import.
        /// </summary>
        internal static string scn_load_menu_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_load_menu_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Load.
        /// </summary>
        internal static string scn_load_text {
            get {
                return Lngm.ResourceManager.GetString("scn_load_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Load the matched recent studies into panels.
        /// </summary>
        internal static string scn_load_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_load_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to L&amp;ossless.
        /// </summary>
        internal static string scn_lossless_text {
            get {
                return Lngm.ResourceManager.GetString("scn_lossless_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download files from the current study in lossless format.
        /// </summary>
        internal static string scn_lossless_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_lossless_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mark As Stat.
        /// </summary>
        internal static string scn_mark_as_stat_text {
            get {
                return Lngm.ResourceManager.GetString("scn_mark_as_stat_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mark the current studies as &quot;stat&quot;.
        /// </summary>
        internal static string scn_mark_as_stat_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_mark_as_stat_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Session Management.
        /// </summary>
        internal static string scn_menu_text {
            get {
                return Lngm.ResourceManager.GetString("scn_menu_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Session Management Functions.
        /// </summary>
        internal static string scn_menu_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_menu_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &lt;&lt;.
        /// </summary>
        internal static string scn_mytab_add_button_text {
            get {
                return Lngm.ResourceManager.GetString("scn_mytab_add_button_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &gt;&gt;.
        /// </summary>
        internal static string scn_mytab_remove_button_text {
            get {
                return Lngm.ResourceManager.GetString("scn_mytab_remove_button_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        internal static string scn_panel_new_text {
            get {
                return Lngm.ResourceManager.GetString("scn_panel_new_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Purple on PP&amp;Ms.
        /// </summary>
        internal static string scn_pma_text {
            get {
                return Lngm.ResourceManager.GetString("scn_pma_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show the ability to perform Purple Marking on applicable presentation models.
        /// </summary>
        internal static string scn_pma_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_pma_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;First Toolbar.
        /// </summary>
        internal static string scn_pmui_toggle_strip_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_pmui_toggle_strip_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No fin&amp;al report.
        /// </summary>
        internal static string scn_preliminary_sign_end_text {
            get {
                return Lngm.ResourceManager.GetString("scn_preliminary_sign_end_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggle to indicate that the current report is not the final report.
        /// </summary>
        internal static string scn_preliminary_sign_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_preliminary_sign_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to History:.
        /// </summary>
        internal static string scn_recent_studies_label_text {
            get {
                return Lngm.ResourceManager.GetString("scn_recent_studies_label_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start &amp;Dicta on Dictate.
        /// </summary>
        internal static string scn_record_on_dictate_text {
            get {
                return Lngm.ResourceManager.GetString("scn_record_on_dictate_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Automatically start recording when Dictate is pressed.
        /// </summary>
        internal static string scn_record_on_dictate_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_record_on_dictate_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rename View.
        /// </summary>
        internal static string scn_rename_button_text {
            get {
                return Lngm.ResourceManager.GetString("scn_rename_button_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Report.
        /// </summary>
        internal static string scn_report_text {
            get {
                return Lngm.ResourceManager.GetString("scn_report_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows / hides the report panel.
        /// </summary>
        internal static string scn_report_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_report_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reset AppMyTab to Default.
        /// </summary>
        internal static string scn_reset_appmytab_text {
            get {
                return Lngm.ResourceManager.GetString("scn_reset_appmytab_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reset ImageMyTab to Default.
        /// </summary>
        internal static string scn_reset_imagemytab_text {
            get {
                return Lngm.ResourceManager.GetString("scn_reset_imagemytab_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Reset Shortcuts to Default.
        /// </summary>
        internal static string scn_reset_shortcuts_text {
            get {
                return Lngm.ResourceManager.GetString("scn_reset_shortcuts_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No r&amp;eturn.
        /// </summary>
        internal static string scn_return_end_text {
            get {
                return Lngm.ResourceManager.GetString("scn_return_end_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows / hides the return state in anything but wet read.
        /// </summary>
        internal static string scn_return_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_return_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No revie&amp;w.
        /// </summary>
        internal static string scn_reviewed_end_text {
            get {
                return Lngm.ResourceManager.GetString("scn_reviewed_end_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Re&amp;view.
        /// </summary>
        internal static string scn_reviewed_text {
            get {
                return Lngm.ResourceManager.GetString("scn_reviewed_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows / hides the review state for the pressed session.
        /// </summary>
        internal static string scn_reviewed_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_reviewed_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Capture Key &amp;Images.
        /// </summary>
        internal static string scn_save_key_images_text {
            get {
                return Lngm.ResourceManager.GetString("scn_save_key_images_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Captures the visible panes of the currently loaded studies as KOS.
        /// </summary>
        internal static string scn_save_key_images_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_save_key_images_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save Presentation for RAD Conference.
        /// </summary>
        internal static string scn_save_presentation_for_ris_conference_text {
            get {
                return Lngm.ResourceManager.GetString("scn_save_presentation_for_ris_conference_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;New.
        /// </summary>
        internal static string scn_session_new_text {
            get {
                return Lngm.ResourceManager.GetString("scn_session_new_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Se&amp;ssions.
        /// </summary>
        internal static string scn_sessions_menu_text {
            get {
                return Lngm.ResourceManager.GetString("scn_sessions_menu_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Share Session Di&amp;alog....
        /// </summary>
        internal static string scn_share_session_text {
            get {
                return Lngm.ResourceManager.GetString("scn_share_session_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Share current session or join a shared session.
        /// </summary>
        internal static string scn_share_session_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_share_session_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Measurement Report.
        /// </summary>
        internal static string scn_show_image_report_text {
            get {
                return Lngm.ResourceManager.GetString("scn_show_image_report_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows / hides the measurement report panel.
        /// </summary>
        internal static string scn_show_image_report_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_show_image_report_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Shortcut List.
        /// </summary>
        internal static string scn_show_shortcut_list_text {
            get {
                return Lngm.ResourceManager.GetString("scn_show_shortcut_list_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Shortcut List dialog.
        /// </summary>
        internal static string scn_show_shortcut_list_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_show_shortcut_list_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No &amp;signature.
        /// </summary>
        internal static string scn_sign_end_text {
            get {
                return Lngm.ResourceManager.GetString("scn_sign_end_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggle to sign the current report.
        /// </summary>
        internal static string scn_sign_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_sign_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sticky &amp;Notes.
        /// </summary>
        internal static string scn_sticky_notes_text {
            get {
                return Lngm.ResourceManager.GetString("scn_sticky_notes_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add a new sticky note block.
        /// </summary>
        internal static string scn_sticky_notes_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_sticky_notes_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stop improving result.
        /// </summary>
        internal static string scn_stop_improving_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_stop_improving_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel the image load.
        /// </summary>
        internal static string scn_stop_load_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_stop_load_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to T&amp;eaching File.
        /// </summary>
        internal static string scn_teaching_file_text {
            get {
                return Lngm.ResourceManager.GetString("scn_teaching_file_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mark the current studies as Teaching Files.
        /// </summary>
        internal static string scn_teaching_file_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_teaching_file_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggles the Films panel.
        /// </summary>
        internal static string scn_toggle_film_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_toggle_film_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggles the Key Panes Toolbar.
        /// </summary>
        internal static string scn_toggle_kp_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_toggle_kp_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Traini&amp;ng Stages Dialog.
        /// </summary>
        internal static string scn_toggle_show_training_text {
            get {
                return Lngm.ResourceManager.GetString("scn_toggle_show_training_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows / hides the Training Stage Navigation dialog.
        /// </summary>
        internal static string scn_toggle_show_training_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_toggle_show_training_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Draft Re&amp;port.
        /// </summary>
        internal static string scn_transcribe_end_text {
            get {
                return Lngm.ResourceManager.GetString("scn_transcribe_end_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggle to transcribe current dictation into a draft report.
        /// </summary>
        internal static string scn_transcribe_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_transcribe_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to W&amp;ork Calendar.
        /// </summary>
        internal static string scn_user_lock_workstation_text {
            get {
                return Lngm.ResourceManager.GetString("scn_user_lock_workstation_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shows / hides the work calendar panel.
        /// </summary>
        internal static string scn_user_lock_workstation_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_user_lock_workstation_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Layout Lock.
        /// </summary>
        internal static string scn_view_only_mode_pressed_text {
            get {
                return Lngm.ResourceManager.GetString("scn_view_only_mode_pressed_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggle breaking out of view-only mode.
        /// </summary>
        internal static string scn_view_only_mode_pressed_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_view_only_mode_pressed_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;GPU Lock.
        /// </summary>
        internal static string scn_view_only_mode_text {
            get {
                return Lngm.ResourceManager.GetString("scn_view_only_mode_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggle disabling GPU computation and texture loading.  Render processing is still fully enabled.  This is useful for temporarily reducing CPU load or GPU memory usage, and recovering from proper layout.  Restarting the app is required to release and resume all GPU functionality.
        /// </summary>
        internal static string scn_view_only_mode_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_view_only_mode_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No wet read.
        /// </summary>
        internal static string scn_wet_read_end_text {
            get {
                return Lngm.ResourceManager.GetString("scn_wet_read_end_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggle to indicate that the current report is a wet read.
        /// </summary>
        internal static string scn_wet_read_tooltip {
            get {
                return Lngm.ResourceManager.GetString("scn_wet_read_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Worklist:.
        /// </summary>
        internal static string scn_worklist_label_text {
            get {
                return Lngm.ResourceManager.GetString("scn_worklist_label_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Help.
        /// </summary>
        internal static string scnHelpTab_text {
            get {
                return Lngm.ResourceManager.GetString("scnHelpTab_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search in Google.
        /// </summary>
        internal static string search_google_tooltip {
            get {
                return Lngm.ResourceManager.GetString("search_google_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search in StatDx.
        /// </summary>
        internal static string search_statdx_tooltip {
            get {
                return Lngm.ResourceManager.GetString("search_statdx_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search.
        /// </summary>
        internal static string search_tab_text {
            get {
                return Lngm.ResourceManager.GetString("search_tab_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search Text.
        /// </summary>
        internal static string search_text_box_tooltip {
            get {
                return Lngm.ResourceManager.GetString("search_text_box_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Se&amp;arch:.
        /// </summary>
        internal static string search_text_label_text {
            get {
                return Lngm.ResourceManager.GetString("search_text_label_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search in Yotta Look.
        /// </summary>
        internal static string search_yotta_look_tooltip {
            get {
                return Lngm.ResourceManager.GetString("search_yotta_look_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to When you or your session collaborator navigates through the session, this application will attempt to keep the stack positions consistent..
        /// </summary>
        internal static string session_viewer_auto_resize_tooltip {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_auto_resize_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Synchronize image stack positions.
        /// </summary>
        internal static string session_viewer_auto_resize_tooltip_title {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_auto_resize_tooltip_title", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lanvirio RIS Session Viewer.
        /// </summary>
        internal static string session_viewer_Lanvirio_session_viewer_title {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_Lanvirio_session_viewer_title", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Collaborator.
        /// </summary>
        internal static string session_viewer_collaborator_role {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_collaborator_role", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connected.
        /// </summary>
        internal static string session_viewer_connected_status {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_connected_status", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed to connect to session..
        /// </summary>
        internal static string session_viewer_connection_failure_message {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_connection_failure_message", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connection to the session has been terminated..
        /// </summary>
        internal static string session_viewer_connection_terminated_message {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_connection_terminated_message", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Disconnected.
        /// </summary>
        internal static string session_viewer_disconnected_status {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_disconnected_status", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An Error has occurred..
        /// </summary>
        internal static string session_viewer_error_message {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_error_message", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to When you or your session collaborator navigates through the session, this application will resize your image stacks, allowing all images to fit within the image viewing area..
        /// </summary>
        internal static string session_viewer_fit_window_tooltip {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_fit_window_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fit images in viewer.
        /// </summary>
        internal static string session_viewer_fit_window_tooltip_title {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_fit_window_tooltip_title", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transfer your session control to another participant. If you are the session collaborator, you can transfer your session control to a session viewer..
        /// </summary>
        internal static string session_viewer_request_control_tooltip {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_request_control_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sharing Control.
        /// </summary>
        internal static string session_viewer_request_control_tooltip_title {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_request_control_tooltip_title", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Session Number {0}.
        /// </summary>
        internal static string session_viewer_session_description {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_session_description", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Viewer.
        /// </summary>
        internal static string session_viewer_viewer_role {
            get {
                return Lngm.ResourceManager.GetString("session_viewer_viewer_role", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set As Default.
        /// </summary>
        internal static string set_tab_as_default_text {
            get {
                return Lngm.ResourceManager.GetString("set_tab_as_default_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Lanvirio HIS/RIS Session Sharing service provides HIS/RIS customers the ability to share and join sessions with collaborators. Click &quot;Share Session&quot; to share your session or enter a session number and click &quot;Join Session&quot; to join an existing session..
        /// </summary>
        internal static string share_session_dialog_heading {
            get {
                return Lngm.ResourceManager.GetString("share_session_dialog_heading", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You are sharing session number {0}.. An attempt to share another session will cause the current session to be terminated..
        /// </summary>
        internal static string share_session_dialog_heading_in_progress {
            get {
                return Lngm.ResourceManager.GetString("share_session_dialog_heading_in_progress", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Join Session.
        /// </summary>
        internal static string share_session_dialog_join_session_button {
            get {
                return Lngm.ResourceManager.GetString("share_session_dialog_join_session_button", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Session Number:.
        /// </summary>
        internal static string share_session_dialog_join_session_label {
            get {
                return Lngm.ResourceManager.GetString("share_session_dialog_join_session_label", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Session &amp;Number:.
        /// </summary>
        internal static string share_session_dialog_session_number_label {
            get {
                return Lngm.ResourceManager.GetString("share_session_dialog_session_number_label", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Share Session.
        /// </summary>
        internal static string share_session_dialog_share_session_button {
            get {
                return Lngm.ResourceManager.GetString("share_session_dialog_share_session_button", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shortcuts:.
        /// </summary>
        internal static string shortcut_list_label_text {
            get {
                return Lngm.ResourceManager.GetString("shortcut_list_label_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error opening print dialog.
        /// </summary>
        internal static string shortcut_list_print_error_text {
            get {
                return Lngm.ResourceManager.GetString("shortcut_list_print_error_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Print.
        /// </summary>
        internal static string shortcuts_list_print_text {
            get {
                return Lngm.ResourceManager.GetString("shortcuts_list_print_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shortcut List.
        /// </summary>
        internal static string shortcuts_list_text {
            get {
                return Lngm.ResourceManager.GetString("shortcuts_list_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Windowing Preset.
        /// </summary>
        internal static string shortcuts_list_windowing_preset {
            get {
                return Lngm.ResourceManager.GetString("shortcuts_list_windowing_preset", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Priors.
        /// </summary>
        internal static string show_priors_text {
            get {
                return Lngm.ResourceManager.GetString("show_priors_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel Request.
        /// </summary>
        internal static string sp_cancel_req_text {
            get {
                return Lngm.ResourceManager.GetString("sp_cancel_req_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancel a pending web query request.
        /// </summary>
        internal static string sp_cancel_req_tooltip {
            get {
                return Lngm.ResourceManager.GetString("sp_cancel_req_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Refr&amp;esh.
        /// </summary>
        internal static string sp_refresh_text {
            get {
                return Lngm.ResourceManager.GetString("sp_refresh_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Refresh the data in the Study Browser.
        /// </summary>
        internal static string sp_refresh_tooltip {
            get {
                return Lngm.ResourceManager.GetString("sp_refresh_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Re&amp;try.
        /// </summary>
        internal static string sp_retry_text {
            get {
                return Lngm.ResourceManager.GetString("sp_retry_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Retry the online rewquest, if possible.
        /// </summary>
        internal static string sp_retry_tooltip {
            get {
                return Lngm.ResourceManager.GetString("sp_retry_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select &amp;All.
        /// </summary>
        internal static string sp_select_all_text {
            get {
                return Lngm.ResourceManager.GetString("sp_select_all_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selects all hanging protocols from all EIRs.
        /// </summary>
        internal static string sp_select_all_tooltip {
            get {
                return Lngm.ResourceManager.GetString("sp_select_all_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search Only &amp;Current EIR.
        /// </summary>
        internal static string sp_select_node_text {
            get {
                return Lngm.ResourceManager.GetString("sp_select_node_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search only the hanging protocols from the current study&apos;s EIR.
        /// </summary>
        internal static string sp_select_node_tooltip {
            get {
                return Lngm.ResourceManager.GetString("sp_select_node_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Next State.
        /// </summary>
        internal static string statemachine_next_state_text {
            get {
                return Lngm.ResourceManager.GetString("statemachine_next_state_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Progress to the next state in the protocol.
        /// </summary>
        internal static string statemachine_next_state_tooltip {
            get {
                return Lngm.ResourceManager.GetString("statemachine_next_state_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Select State...
        /// </summary>
        internal static string statemachine_select_state_text {
            get {
                return Lngm.ResourceManager.GetString("statemachine_select_state_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Choose which state in the current state machine protocol to display.
        /// </summary>
        internal static string statemachine_select_state_tooltip {
            get {
                return Lngm.ResourceManager.GetString("statemachine_select_state_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Steps:.
        /// </summary>
        internal static string statemachine_steps_label_text {
            get {
                return Lngm.ResourceManager.GetString("statemachine_steps_label_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Click to view the authenticated user&apos;s info.  Scroll up and down to cycle through the session users, as defined with Config Key: PMUI.SessionUsers.
        /// </summary>
        internal static string status_user_info_text {
            get {
                return Lngm.ResourceManager.GetString("status_user_info_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggle syncing window level changes between synced panels.  While using the keyboard to adjust the the windowing, this syncing will be paused for performance reasons, allowing only the current panel to update.  After some time, the panels who have not yet synced will perform the sync.  For optimal performance, turn off this setting while doing a lot of adjusting&apos;the windowing.
        /// </summary>
        internal static string sync_window_level_tooltip {
            get {
                return Lngm.ResourceManager.GetString("sync_window_level_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Align Left:.
        /// </summary>
        internal static string tf_align_left_label_text {
            get {
                return Lngm.ResourceManager.GetString("tf_align_left_label_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Align Left.
        /// </summary>
        internal static string tf_align_left_text_box_text {
            get {
                return Lngm.ResourceManager.GetString("tf_align_left_text_box_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clear all text fields.
        /// </summary>
        internal static string tf_clear_all_tooltip {
            get {
                return Lngm.ResourceManager.GetString("tf_clear_all_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close the Text Fields Window.
        /// </summary>
        internal static string tf_close_tooltip {
            get {
                return Lngm.ResourceManager.GetString("tf_close_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Design Text Fields.
        /// </summary>
        internal static string tf_design_tooltip {
            get {
                return Lngm.ResourceManager.GetString("tf_design_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &lt; Drop down text field here.
        /// </summary>
        internal static string tf_drop_down_field_text {
            get {
                return Lngm.ResourceManager.GetString("tf_drop_down_field_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Make Same Width as Leftmost.
        /// </summary>
        internal static string tf_make_same_width_text {
            get {
                return Lngm.ResourceManager.GetString("tf_make_same_width_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove the leftmost text field.
        /// </summary>
        internal static string tf_remove_tooltip {
            get {
                return Lngm.ResourceManager.GetString("tf_remove_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reset layout to the layout saved with study.
        /// </summary>
        internal static string tf_reset_layout_tooltip {
            get {
                return Lngm.ResourceManager.GetString("tf_reset_layout_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Revert Raw Data Fields to Those Saved With Study.
        /// </summary>
        internal static string tf_revert_tooltip {
            get {
                return Lngm.ResourceManager.GetString("tf_revert_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save text fields layout with study.
        /// </summary>
        internal static string tf_save_layout_tooltip {
            get {
                return Lngm.ResourceManager.GetString("tf_save_layout_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Submit Sub Studies for Display in the Text Fields Panel.
        /// </summary>
        internal static string tf_submit_tooltip {
            get {
                return Lngm.ResourceManager.GetString("tf_submit_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Final Layout Tables.
        /// </summary>
        internal static string tf_tables_tooltip {
            get {
                return Lngm.ResourceManager.GetString("tf_tables_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text Field.
        /// </summary>
        internal static string tf_text_field_text {
            get {
                return Lngm.ResourceManager.GetString("tf_text_field_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tissue Definitions.
        /// </summary>
        internal static string tissue_defs_text {
            get {
                return Lngm.ResourceManager.GetString("tissue_defs_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name:.
        /// </summary>
        internal static string type_new_name_text {
            get {
                return Lngm.ResourceManager.GetString("type_new_name_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enable compound modality support.
        /// </summary>
        internal static string use_compound_modality {
            get {
                return Lngm.ResourceManager.GetString("use_compound_modality", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;User Points.
        /// </summary>
        internal static string vdp_add_user_point_text {
            get {
                return Lngm.ResourceManager.GetString("vdp_add_user_point_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Use the U key to mark User Points on the front surface of the 3D model.
        /// </summary>
        internal static string vdp_add_user_point_tooltip {
            get {
                return Lngm.ResourceManager.GetString("vdp_add_user_point_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string vdp_close_text {
            get {
                return Lngm.ResourceManager.GetString("vdp_close_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close the Virtual Device Placement window.
        /// </summary>
        internal static string vdp_close_tooltip {
            get {
                return Lngm.ResourceManager.GetString("vdp_close_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to D&amp;elete All Points.
        /// </summary>
        internal static string vdp_delete_all_points_text {
            get {
                return Lngm.ResourceManager.GetString("vdp_delete_all_points_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete all point sets, including user-indicated and standard reference anatomical structure points.  Reference anatomical structure points are brought back when Definition Mode is toggled off and back on, but the user may manually delete those as well..
        /// </summary>
        internal static string vdp_delete_all_points_tooltip {
            get {
                return Lngm.ResourceManager.GetString("vdp_delete_all_points_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete Last P&amp;oint.
        /// </summary>
        internal static string vdp_delete_last_point_text {
            get {
                return Lngm.ResourceManager.GetString("vdp_delete_last_point_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete the C-clamp or anatomical structure point last added to the 3D model.
        /// </summary>
        internal static string vdp_delete_last_point_tooltip {
            get {
                return Lngm.ResourceManager.GetString("vdp_delete_last_point_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Define Next Reference Anatomical Structure.
        /// </summary>
        internal static string vdp_next_text {
            get {
                return Lngm.ResourceManager.GetString("vdp_next_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Jump to the reference anatomical structure defined in which one point is missing.  In the text above the button, only the missing points are described within the parentheses..
        /// </summary>
        internal static string vdp_next_tooltip {
            get {
                return Lngm.ResourceManager.GetString("vdp_next_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Measurements.
        /// </summary>
        internal static string viewer_custom_measur_text {
            get {
                return Lngm.ResourceManager.GetString("viewer_custom_measur_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Extended Measurements.
        /// </summary>
        internal static string viewer_custom_measurement_text {
            get {
                return Lngm.ResourceManager.GetString("viewer_custom_measurement_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Grap&amp;hics.
        /// </summary>
        internal static string viewer_graphics_text {
            get {
                return Lngm.ResourceManager.GetString("viewer_graphics_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Delete.
        /// </summary>
        internal static string volr_delete_text {
            get {
                return Lngm.ResourceManager.GetString("volr_delete_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete the selected mask from the VOVR.
        /// </summary>
        internal static string volr_delete_tooltip {
            get {
                return Lngm.ResourceManager.GetString("volr_delete_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Full Scale.
        /// </summary>
        internal static string volr_full_scale_text {
            get {
                return Lngm.ResourceManager.GetString("volr_full_scale_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show the VOVR at its full width and height.
        /// </summary>
        internal static string volr_full_scale_tooltip {
            get {
                return Lngm.ResourceManager.GetString("volr_full_scale_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Grayscale.
        /// </summary>
        internal static string volr_grayscale_text {
            get {
                return Lngm.ResourceManager.GetString("volr_grayscale_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggle showing the VOVR as a greyscale image instead of the color mask overlay.
        /// </summary>
        internal static string volr_grayscale_tooltip {
            get {
                return Lngm.ResourceManager.GetString("volr_grayscale_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lighting &amp;Off.
        /// </summary>
        internal static string volr_lighting_text {
            get {
                return Lngm.ResourceManager.GetString("volr_lighting_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggles if the VOVR is lit only from within the volume or from the back as well as within.
        /// </summary>
        internal static string volr_lighting_tooltip {
            get {
                return Lngm.ResourceManager.GetString("volr_lighting_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Create.
        /// </summary>
        internal static string volr_new_class_text {
            get {
                return Lngm.ResourceManager.GetString("volr_new_class_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create a new VOVR based off of the underlying images.
        /// </summary>
        internal static string volr_new_class_tooltip {
            get {
                return Lngm.ResourceManager.GetString("volr_new_class_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Save.
        /// </summary>
        internal static string volr_save_text {
            get {
                return Lngm.ResourceManager.GetString("volr_save_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save changes made to the currently selected VOVR.
        /// </summary>
        internal static string volr_save_tooltip {
            get {
                return Lngm.ResourceManager.GetString("volr_save_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show &amp;All.
        /// </summary>
        internal static string volr_show_all_classes_text {
            get {
                return Lngm.ResourceManager.GetString("volr_show_all_classes_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show all VOVRs in the current study.
        /// </summary>
        internal static string volr_show_all_classes_tooltip {
            get {
                return Lngm.ResourceManager.GetString("volr_show_all_classes_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggle effect using ellipsis graphic to highlight windowing region.
        /// </summary>
        internal static string windowing_highlight_text {
            get {
                return Lngm.ResourceManager.GetString("windowing_highlight_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string wnd_ok {
            get {
                return Lngm.ResourceManager.GetString("wnd_ok", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to AI Analysis.
        /// </summary>
        internal static string xds_control_title {
            get {
                return Lngm.ResourceManager.GetString("xds_control_title", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zoom Sync: &amp;Active.
        /// </summary>
        internal static string zoom_sync_active_text {
            get {
                return Lngm.ResourceManager.GetString("zoom_sync_active_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggles zoom control to affect only synced panes.  When active, zooms inside a pane within a synced set will synchronize all in that set.  Configure synced sets with Ctrl+(Shift+)(Alt+)0-9..
        /// </summary>
        internal static string zoom_sync_active_tooltip {
            get {
                return Lngm.ResourceManager.GetString("zoom_sync_active_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zoom Sync: All.
        /// </summary>
        internal static string zoom_sync_all_text {
            get {
                return Lngm.ResourceManager.GetString("zoom_sync_all_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggles zoom control to affect all panes.  This will synchronize the zoom setting to all panes, synced or not, upon state change.  Afterwards, it works just like Zoom Sync: Active..
        /// </summary>
        internal static string zoom_sync_all_tooltip {
            get {
                return Lngm.ResourceManager.GetString("zoom_sync_all_tooltip", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zoom Sync: None.
        /// </summary>
        internal static string zoom_sync_auto_text {
            get {
                return Lngm.ResourceManager.GetString("zoom_sync_auto_text", Lngm.resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Toggles zoom control making panes individual.  When active, zooms inside any pane will only affect that particular pane.  This will not change the zoom settings upon state change..
        /// </summary>
        internal static string zoom_sync_auto_tooltip {
            get {
                return Lngm.ResourceManager.GetString("zoom_sync_auto_tooltip", Lngm.resourceCulture);
            }
        }
    }
}
