/*
 * Holds a flat catalogue of command identifiers as public string constants, with no methods, no
 * changing state and no required order of calls. Each value is a lowercase dotted key, and its
 * first segment marks its area. Most list, load, report and tool commands start with "ae.",
 * application-level and online help items with "scn.", and the later groups with "tf.", "sp.",
 * "notes.", "vdp.", "volr." and "dpw.". One value starts with "ext.". The grouping comments have
 * no effect in code; only each identifier and its string matter.
 */
namespace Talredex
{
    /// <summary>
    /// Only constants are declared, so the class carries no instance state and its members are read
    /// through the type name, as in AECommand.EXIT_APP. C# copies a const value into every assembly
    /// that uses it at compile time, so changing a string here has no effect on an already built
    /// caller until that caller is recompiled.
    /// </summary>
    public class AECommand
    {
        /// <summary>
        /// Two constants with equal strings compare equal wherever commands are matched by value,
        /// so a new entry needs a string not already used in this class. The default string
        /// equality in C# is ordinal and case-sensitive, so "ae.Menu" would not match "ae.menu".
        /// </summary>
        public const string AE_ROUND_BTN            = "ae.menu";
        //main tab command
        public const string AE_MAIN_TAB             = "ae.main.tab";
        //File
        public const string AE_FILE                 = "ae.file.menu";
        /// <summary>
        /// Identifier and value use different words here: LOGOUT_APP carries "ae.close". Tracing
        /// this command through string literals therefore means searching for the value, not the
        /// name.
        /// </summary>
        public const string LOGOUT_APP              = "ae.close";
        public const string EXIT_APP                = "ae.exit";
        //Edit
        public const string AE_EDIT                 = "ae.edit.menu";
        public const string SELECT_ALL              = "ae.select.all";
        public const string DESELECT_ALL            = "ae.deselect.all";
        public const string SUB_SELECT              = "ae.sub.select";
        /// <summary>
        /// The value "ae.always.assign.to" shares no words with CHANGE_ATTENDEE and is separate
        /// from SET_STUDY_ASSIGNED_TO ("ae.assign.to.doctor"), so the two never compare equal.
        /// </summary>
        public const string CHANGE_ATTENDEE         ="ae.always.assign.to";
        //View
        public const string AE_VIEW                 = "ae.view.menu";
        public const string AE_GO                   = "ae.go";
        public const string RESET_FILTER            = "ae.reset.filter";
        public const string LIST_GRID_LINES         = "ae.grid.lines";
        //Push
        public const string AE_PUSH                 = "ae.push.menu";
        /// <summary>
        /// This is the first of two groups labelled Push; the second, further down, holds the push
        /// and receive commands.
        /// </summary>
        public const string CLEAN_CACHE             = "ae.clean.cache";
        //Tools menu
        public const string AE_TOOLS                = "ae.tools.menu";
        /// <summary>
        /// "ae.dictation" is a textual prefix of "ae.dictation.worklist" (AE_DICTATION_WORKLIST),
        /// so a StartsWith test against this value would match both, while exact comparison matches
        /// only this one.
        /// </summary>
        public const string OPEN_DICTATION          = "ae.dictation";
        //Help menu
        public const string AE_HELP                 = "aeHelpTab&no.model";
        public const string MP_HELP                 = "ae.contents";
        public const string AE_ANONYMIZE_MODE       = "ae.anonymized.mode";
        //Load
        public const string LOAD_ANON_NODE          = "ae.load.anonymized";
        public const string LOAD_DROP_DOWN_BASE_ELEMET  = "ae.load.dropdownbase";
        /// <summary>
        /// "ae.load" is the shortest load key and begins every other "ae.load..." value, including
        /// "ae.load.anonymized", "ae.load.key.images", "ae.load.quick.vue" and
        /// "ae.load.worklist.with.ps". A prefix match on it would catch all of them.
        /// </summary>
        public const string LOAD_NODE               = "ae.load";
        public const string AE_WORKLIST_FROM_STUDY  = "ae.worklist.from.study";
        public const string AE_DICTATION_WORKLIST_FROM_STUDY = "ae.dictation.worklist.from.study";
        public const string LOAD_FOR_VIEWING        = "ae.load.for.viewing";
        /// <summary>
        /// The identifier says KEY but the value says "significant". The same holds for
        /// MARK_KEY_SERIES and UNMARK_KEY_SERIES, so searching for "significant" finds all of these
        /// strings.
        /// </summary>
        public const string LOAD_KEY_SERIES         = "ae.load.significant.series";
        public const string LOAD_WITH_PS            = "ae.load.with.presentation";
        //Report
        public const string REP_DICTATE_REPORT                              = "ae.dictate.report";
        public const string REP_EDIT_REPORT_SUB_ITEM                        = "ae.edit.report.sub.item";
        public const string REP_EDIT_REPORT                                 = "ae.edit.report";
        public const string REP_DICTATE_REPORT_SUB_ITEM                     = "ae.dictate.report.sub.item";
        /// <summary>
        /// Each of the five sign levels (final, approved, preliminary, wetread, reviewed) has three
        /// keys built the same way. For final they are "ae.batch.sign.final",
        /// "ae.batch.sign.dropdown.final" and "ae.batch.sign.subitem.final". A further level in the
        /// same style would need three new keys.
        /// </summary>
        public const string REP_BATCH_SIGN_DROP_DOWN_BASE_ELEMET            = "ae.batch.sign.dropdownbase";
        public const string REP_BATCH_SIGN_FINAL                            = "ae.batch.sign.final";
        public const string REP_BATCH_SIGN_DROP_DOWN_FINAL                  = "ae.batch.sign.dropdown.final";
        public const string REP_BATCH_SIGN_SUB_ITEM_FINAL                   = "ae.batch.sign.subitem.final";
        public const string REP_BATCH_SIGN_APPROVED                         = "ae.batch.sign.approved";
        public const string REP_BATCH_SIGN_DROP_DOWN_APPROVED               = "ae.batch.sign.dropdown.approved";
        public const string REP_BATCH_SIGN_SUB_ITEM_APPROVED                = "ae.batch.sign.subitem.approved";
        public const string REP_BATCH_SIGN_PRELIMINARY                      = "ae.batch.sign.preliminary";
        public const string REP_BATCH_SIGN_DROP_DOWN_PRELIMINARY            = "ae.batch.sign.dropdown.preliminary";
        public const string REP_BATCH_SIGN_SUB_ITEM_PRELIMINARY             = "ae.batch.sign.subitem.preliminary";
        public const string REP_BATCH_SIGN_WETREAD                          = "ae.batch.sign.wetread";
        public const string REP_BATCH_SIGN_DROP_DOWN_WETREAD                = "ae.batch.sign.dropdown.wetread";
        public const string REP_BATCH_SIGN_SUB_ITEM_WETREAD                 = "ae.batch.sign.subitem.wetread";
        public const string REP_BATCH_SIGN_REVIEWED                         = "ae.batch.sign.reviewed";
        public const string REP_BATCH_SIGN_DROP_DOWN_REVIEWED               = "ae.batch.sign.dropdown.reviewed";
        public const string REP_BATCH_SIGN_SUB_ITEM_REVIEWED                = "ae.batch.sign.subitem.reviewed";
        /// <summary>
        /// This value extends the dropdownbase key with ".context.menu", so the plain dropdownbase
        /// string is a prefix of it.
        /// </summary>
        public const string REP_BATCH_SIGN_DROP_DOWN_BASE_ELEMET_CONTEXT_MENU = "ae.batch.sign.dropdownbase.context.menu";
        public const string REP_REGENERATE_REPORT                           = "ae.regenerate.report";
        public const string REP_ADD_REPORT                                  = "ae.add.report";
        public const string REP_CREATE_REPORT_WITHOUT_STUDY_FOR_PATIENT     = "ae.create.report.without.study.for.patient";
        public const string REP_CREATE_ANOTHER_REPORT_FOR_STUDY             = "ae.create.another.report.for.study";

        //Explore menu
        public const string EXPLORE_NODE            = "ae.explore";
        public const string GO_UP                   = "ae.up.one.level";
        public const string GO_HOME                 = "ae.home";
        //Tools
        public const string COPY_DATA               = "ae.copy";
        public const string OPEN_SPOOLER            = "ae.spooler";
        public const string BURN_CASE               = "ae.burn";
        public const string BURNER_SELECT           = "ae.select.burner";
        public const string DELETE_NODE             = "ae.delete";
        public const string ABORT_QUERY             = "ae.stop";
        public const string REFRESH_DATA            = "ae.refresh";
        /// <summary>
        /// "ae.cb.select.every" does not share the "ae.every." shape of SELECT_EVERY_2ND through
        /// SELECT_EVERY_10TH below, so neither form is a prefix of the other.
        /// </summary>
        public const string SELECT_EVERY            = "ae.cb.select.every";
        public const string COLOR_DISPLAY           = "ae.color.display";
        public const string SHOW_REPORTS            = "ae.view.reports";
        public const string SHOW_STICKY_NOTES       = "ae.sticky.notes";
        public const string GLOBAL_QUERY            = "ae.global.query";
        public const string AE_HEADER_POPUP         = "ae.header.popup";
        /// <summary>
        /// BURN_CASE's "ae.burn" is a textual prefix of this "ae.burn.significant.series", so only
        /// exact comparison keeps the two burn commands apart.
        /// </summary>
        public const string BURN_SIGNIFICANT_SERIES_ONLY = "ae.burn.significant.series";
        /// <summary>
        /// Both identifiers here differ from their values: SET_LOCAL_FOLDER is "ae.browse" and
        /// SET_HOME_FOLDER is "ae.set.as.home".
        /// </summary>
        public const string SET_LOCAL_FOLDER        = "ae.browse";
        public const string SET_HOME_FOLDER         = "ae.set.as.home";
        //Header popup
        public const string AE_FOLDER               = "ae.folder";
        public const string REMOVE_COLUMN           = "ae.remove.column";
        public const string FIELD_CHOOSER           = "ae.field.chooser";
        public const string AE_CLEAR_ALL_FILTER     = "ae.clear.all.filter";
        public const string RESET_VIEW              = "ae.reset.view";
        //Folders
        public const string SAVE_AS_FOLDER          = "ae.save.as.folder";
        public const string SAVE_FOLDER             = "ae.save.folder";
        public const string EXPORT_TABLE            = "ae.export.table";
        //Client Node popup
        public const string LOAD_TO                 = "ae.load.to";
        //Image
        public const string AE_FLAGE                = "ae.flag";
        public const string D3PRINT                 = "ae.d3print";
        public const string LOAD_KEY_IMAGES         = "ae.load.key.images";
        /// <summary>
        /// "ae.unmark.significant.series" does not start with "ae.mark", so even prefix tests keep
        /// MARK_KEY_SERIES and UNMARK_KEY_SERIES apart.
        /// </summary>
        public const string MARK_KEY_SERIES         = "ae.mark.significant.series";
        public const string UNMARK_KEY_SERIES       = "ae.unmark.significant.series";
        public const string REMOVE_TEACHING_FILE    = "ae.remove.teaching.file";
        //Push
        public const string PUSH_TO_CLIENT          = "ae.push.to.client";
        public const string RECEIVE_STUDIES         = "ae.receive.studies";
        /// <summary>
        /// RECEIVE_STUDIES ("ae.receive.studies") is a prefix of this "ae.receive.studies.ok".
        /// </summary>
        public const string RECEIVE_STUDIES_OK      = "ae.receive.studies.ok";
        public const string CLEAR_FROM_LOCAL        = "ae.clear";
        //QuickVue Command
        public const string AE_LOAD_QUICK_VUE       = "ae.load.quick.vue";

        //Study drop down
        public const string SET_STUDY_PRIORITY      = "ae.set.priority";
        public const string SET_STUDY_STATUS        = "ae.set.status";
        public const string SET_STUDY_ASSIGNED_TO   = "ae.assign.to.doctor";
        public const string SET_STUDY_ASSIGNED_TO_ME = "ae.assign.to.me";
        public const string LOCK_UNLOCK_STUDY       = "ae.lock.unlock";
        public const string AE_NEW                  = "ae.new";
        //Print & Export
        public const string AE_PRINT_LIST           = "ae.print.list";
        public const string AE_PRINT_IMAGES         = "ae.print.images";
        /// <summary>
        /// "ae.auto.refresh" is a separate key from REFRESH_DATA's "ae.refresh", even though it
        /// sits in the Print &amp; Export group.
        /// </summary>
        public const string AUTO_REFRESH            = "ae.auto.refresh";
        /// <summary>
        /// The number ending each of these values equals the ordinal in its identifier:
        /// SELECT_EVERY_3RD is "ae.every.3" and SELECT_EVERY_10TH is "ae.every.10". Only 2, 3, 4, 5
        /// and 10 are defined.
        /// </summary>
        public const string SELECT_EVERY_2ND        = "ae.every.2";
        public const string SELECT_EVERY_3RD        = "ae.every.3";
        public const string SELECT_EVERY_4TH        = "ae.every.4";
        public const string SELECT_EVERY_5TH        = "ae.every.5";
        public const string SELECT_EVERY_10TH       = "ae.every.10";
        
        //Help
        public const string HELP_ONLINE             = "scn.help.online";
        public const string HELP_PRINT              = "scn.help.print";
        public const string HELP_QUICK_REF_CARDS    = "scn.help.qrc";
        public const string HELP_VIDEO_TUTORIALS    = "scn.help.video.tutorials";
        public const string HELP_GENERATE_SESSION_LOG = "scn.help.generate.session.log";
        public const string HELP_USER_WRITE_TO_LOG  = "scn.help.user.write.to.log";
        public const string HELP_ABOUT              = "scn.help.about";
        // command for export
        public const string AE_STATUS               = "ae.status";
        /// <summary>
        /// "ae.priority" and "ae.priorities" part after "ae.priorit" ('y' against 'i'), so neither
        /// is a prefix of the other.
        /// </summary>
        public const string AE_PRIORITIES           = "ae.priorities";
        public const string AE_PRIORITY             = "ae.priority";
        public const string LOAD_WORKLIST_WITH_PS   = "ae.load.worklist.with.ps";
        //Push folder
        public const string PUSH_WORKLIST_ENABLE    = "ae.push.worklist.enable";
        public const string PUSH_WORKLIST_DISABLE   = "ae.push.worklist.disable";
        //User Folder
        public const string AE_ARCHIVE              = "ae.archive";
        public const string AE_HEADER               = "ae.header";
        public const string RESET_FIELD_FILTER      = "ae.clear.field.filter";
        public const string SAVE_AS_DEFAULT_SETTINGS = "ae.save.as.default.settings";
        //Explorer Tree
        public const string AE_IMAGE                = "ae.image";
        public const string AE_PATIENT_FOLDER       = "ae.patient.folder";
        public const string AE_PATIENT              = "ae.patient";
        public const string AE_SEARCH_FOLDER        = "ae.search.folder";
        public const string AE_SERIES               = "ae.series";
        public const string AE_STUDY                = "ae.study";
        public const string AE_BATCH_SIGN_POPUP     = "ae.batch.sign.popup";
        public const string AE_TEACHING_FILE        = "ae.teaching.file";
        public const string AE_WORKLIST             = "ae.worklist";
        public const string AE_DICTATION_WORKLIST   = "ae.dictation.worklist";
        //Client Tools
        public const string AE_APPLICATION          = "ae.application";
        public const string AE_DOCTORS              = "ae.doctors";
        public const string AE_FOLDER2              = "ae.folder2";
        //Presentation State tree
        public const string AE_PRESENTATION         = "ae.presentation";
        //Print tree
        public const string AE_PRINT                = "ae.print";
        //Scenario application commands
        public const string AE_SCN_EXIT                             = "scn.exit";
        public const string AE_SCN_CLIENT_TOOLS_DPREPAIR            = "scn.clienttools.menu.dprepair";
        public const string AE_SCN_CLIENT_TOOLS_DICTIONARYMAINTENANCE = "scn.clienttools.menu.dictionarymaintenance";
        public const string AE_SCN_CLIENT_TOOLS_SCREENPRINTCALIBRATION  = "scn.clienttools.menu.screenprintcalibration";
        public const string AE_SCN_CLIENT_TOOLS_LOGLEVELUTILITY     = "scn.clienttools.menu.loglevelutility";
        public const string AE_SCN_APPLICATION_SETTING              = "scn.applicationsetting";
        /// <summary>
        /// The value starts with "ae." even though the identifier carries SCN, so grouping keys by
        /// their first segment places it with the "ae." commands.
        /// </summary>
        public const string AE_SCN_EXTERNAL_APPLICATIONS            = "ae.exp.integration.btn.menu";
        /// <summary>
        /// This is the only value that starts with "ext.".
        /// </summary>
        public const string AE_SCN_EXTERNAL_APPLICATION_PREFIX      = "ext.integration.btn.prefix.dropdownitem";
        /// <summary>
        /// "scn.session" begins both "scn.session.new" and "scn.sessions.menu", so a StartsWith
        /// test on it would also match AE_SCN_NEW_SESSION and AE_SCN_SESSIONS.
        /// </summary>
        public const string AE_SCN_SESSION_PREFIX                   = "scn.session";
        public const string AE_SCN_SESSIONS                         = "scn.sessions.menu";
        public const string AE_SCN_NEW_SESSION                      = "scn.session.new";
        public const string AE_SCN_USER_LOCK_WORKSTATION            = "scn.user.lock.workstation";
        public const string AE_SCN_VIEW_ONLY_MODE                   = "scn.view.only.mode";
        
        public const string AE_REPORTS_RIBBON_BAR                   = "ae.reports.ribbon.bar";
        
        /////////////////////////////////////////////////////////////
        /// 
        ///  Command for Text Field Editor Start  
        /// 

       // sub menu commands
        public const string SUBMIT_BTN = "tf.submit";
        public const string CLEAR_ALL_BTN = "tf.clear.all";
        public const string REVERT_BTN = "tf.revert";
        public const string DESIGN_MODE_BTN = "tf.design";
        public const string SAVE_LAYOUT_BTN = "tf.save.layout";
        public const string RESET_LAYOUT_BTN = "tf.reset.layout";
        public const string TABLES_BTN = "tf.tables";
        public const string CLOSE_BTN = "tf.close";
        public const string REMOVE_BTN = "tf.remove";

        // popup menu commands
        public const string ALIGN_LEFT_LABEL = "tf.align.left.label";
        public const string ALIGN_LEFT_TEXT_BOX = "tf.align.left.text.box";
        public const string MAKE_SAME_WIDTH = "tf.make.same.width";
        public const string TF_FORMAT_POPUP = "tf.format";
        public const string TF_FIELD_POPUP = "tf.field";
        public const string DROP_DOWN_FIELD = "tf.drop.down.field";
        public const string TEXT_FIELD = "tf.text.field";

        /////////////////////////////////////////////////////////////
        /// 
        ///  Command for Text Field Editor End  
        /// 
        
        /////////////////////////////////////////////////////////////
        /// 
        ///  Command for  Server Popup Start  
        /// 
        public const string CANCEL_REQUEST = "sp.cancel.req";
        public const string SELECT_ALL_BTN = "sp.select.all";
        public const string SELECT_NONE_BTN = "sp.select.node";
        public const string REFRESH_BTN = "sp.refresh";
        public const string RETRY_BTN = "sp.retry";




        #region Notes Button Command

        public const string NOTES_NEW = "notes.new";
        public const string NOTES_DELETE = "notes.delete";
        public const string NOTES_SAVE = "notes.save";
        /// <summary>
        /// The three CRN keys share "notes.crn." and differ only in their last segment.
        /// </summary>
        public const string NOTES_CRN_DELIVERED = "notes.crn.delivered";
        public const string NOTES_CRN_INPROGRESS = "notes.crn.inprogress";
        public const string NOTES_CRN_NOTIFICATION = "notes.crn.notification";

        #endregion Notes Button Command

        #region VDP Button Command

        public const string VDP_NEXT = "vdp.next";
        public const string VDP_CLOSE = "vdp.close";
        public const string VDP_DELETE_LAST_POINT = "vdp.delete.last.point";
        public const string VDP_DELETE_ALL_POINTS = "vdp.delete.all.points";
        public const string VDP_ADD_USER_POINT = "vdp.add.user.point";
        #endregion VDP Button Command

        #region Volume Viewer Button Command
        public const string VOLR_DELETE = "volr.delete";
        public const string VOLR_FULL_SCALE = "volr.full.scale";
        public const string VOLR_GRAYSCALE = "volr.grayscale";
        public const string VOLR_LIGHTING = "volr.lighting";
        public const string VOLR_NEW_CLASS = "volr.new.class";
        public const string VOLR_SAVE = "volr.save";
        public const string VOLR_SHOW_ALL_CLASSES = "volr.show.all.classes";
        #endregion Volume Viewer Button Command

        /// <summary>
        /// The identifiers use TB_, but every value in this block starts with "dpw.". "dpw.group"
        /// is a prefix of both "dpw.group.selection" and "dpw.group.definition".
        /// </summary>
        public const string TB_GROUP_POPUP = "dpw.group";
        public const string TB_COPY = "dpw.copy";
        public const string TB_PASTE = "dpw.paste";
        public const string TB_VIEWER = "dpw.viewer";
        public const string TB_POWER_VIEWER = "dpw.power.viewer";
        /// <summary>
        /// "dpw.volr.volume.viewer" starts with "dpw.", so it stays apart from the "volr." Volume
        /// Viewer keys above.
        /// </summary>
        public const string TB_VOLR_VOLUME_VIEWER = "dpw.volr.volume.viewer";
        public const string TB_MPR = "dpw.mpr";
        public const string TB_MIP = "dpw.mip";
        public const string TB_CARDIAC = "dpw.cardiac";
        public const string TB_CORONARY = "dpw.coronary";
        public const string TB_CALCIUM_SCORING = "dpw.calcium.scoring";
        public const string TB_3D = "dpw.3d";
        public const string TB_GROUP_SELECTION = "dpw.group.selection";
        public const string TB_GROUP_DEFINITIONS = "dpw.group.definition";
        public const string TB_PARAMS = "dpw.params";
    }
}
