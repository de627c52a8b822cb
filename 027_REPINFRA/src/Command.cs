/*
 * Holds the string ids by which ribbon tabs, groups, buttons, dropdowns, popup menus, dynamic
 * containers, status-bar items and workflow, speech and recorder notifications are looked up. The
 * class declares no methods and no state. Every member is a public const, so the C# compiler
 * copies each value into any code that reads it, and a changed value reaches that code only once
 * it is recompiled. Ids are dotted strings grouped under a leading segment such as "img.", "gda.",
 * "scn.", "reporting." or "pmui.", and many end in a role tail such as ".mode", ".dropdownbase",
 * ".dropdownitem", ".group", ".popup" or ".container.dynamic". .NET string equality is ordinal and
 * case-sensitive, so a match must reproduce each value exactly, capitals, underscores and spelling
 * included, rather than anything derived from the member name. Several values are prefixes of
 * others and a few members share one value, which matters to any prefix test or switch statement
 * over these ids.
 */
using System;

namespace REPINFRA
{
	/// <summary>
	/// Contains application-level commands.
	/// </summary>
	public class Command 
	{
		// Application Level
		public const string RIBBON_CONTROL = "ribbon.control";
		/// <summary>
		/// The value ends with the whole of RIBBON_CONTROL's value, "ribbon.control", so an
		/// ends-with test on that id also matches this one; only an exact comparison tells the two
		/// ribbon controls apart.
		/// </summary>
		public const string FP_RIBBON_CONTROL = "fp.ribbon.control";
		/// <summary>
		/// The value is "default.tab.menu", with none of the member name's "set" or "popup"
		/// wording; anything raising or handling this popup must use the literal value, because
		/// ordinal equality compares characters, not member names.
		/// </summary>
		public const string SET_DEFAULT_TAB_POPUP = "default.tab.menu";
		/// <summary>
		/// Set and clean act on the same default-tab choice, yet their values share no stem
		/// ("set.tab.as.default" against "clean.tab.from.default"), so neither can be found from
		/// the other by a prefix or suffix test.
		/// </summary>
		public const string RIBBON_CONTROL_SET_DEFAULT_TAB = "set.tab.as.default";
		public const string RIBBON_CONTROL_CLEAN_DEFAULT_TAB = "clean.tab.from.default";

		/// <summary>
		/// The family segment sits in the value, not the member name: image, light, graphics and 3d
		/// tabs start with "img.", layout, export and comparison with "pnl.", the film tab with
		/// "fp.", and search carries no family segment at all.
		/// </summary>
		public const string RIBBONBAR_IMAGE_TAB = "img.image.tab";
		public const string RIBBONBAR_LIGHT_TAB = "img.light.tab";
		public const string RIBBONBAR_GRAPHICS_TAB = "img.graphics.tab";
		public const string RIBBONBAR_3D_TAB = "img.3d.tab";
		/// <summary>
		/// These three tabs use "pnl." rather than "img.", so picking image tabs by the "img."
		/// prefix leaves them out.
		/// </summary>
		public const string RIBBONBAR_LAYOUT_TAB = "pnl.layout.tab";
		public const string RIBBONBAR_EXPORT_TAB = "pnl.export.tab";
		public const string RIBBONBAR_COMPARISON_TAB = "pnl.comparison.tab";
		
		/// <summary>
		/// Vessel, tissue, MPR, CCS and perfusion tabs sit under "gda."; search.tab, declared among
		/// them, does not, so a "gda." prefix test over this block yields five tabs and skips
		/// search.
		/// </summary>
		public const string RIBBONBAR_VESSEL_TAB = "gda.vessel.tab";
		public const string RIBBONBAR_TISSUE_TAB = "gda.tissue.tab";
		public const string RIBBONBAR_MPR_TAB = "gda.mpr.tab";
		public const string RIBBONBAR_CCS_TAB = "gda.ccs.tab";
		public const string RIBBONBAR_SEARCH_TAB = "search.tab";
		public const string RIBBONBAR_PERFUSION_TAB = "gda.perfusion.tab";
		/// <summary>
		/// Valued "fp.export.tab", which is not equal to RIBBONBAR_EXPORT_TAB ("pnl.export.tab"),
		/// so the two export-like tabs remain separate ids.
		/// </summary>
		public const string RIBBONBAR_FILM_TAB = "fp.export.tab";

		/// <summary>
		/// Declared among the tabs but ending in ".control.group" rather than ".tab", so an
		/// ends-with test for ".tab" does not count it as a tab.
		/// </summary>
		public const string RIBBONBAR_GDA_SLAVE_CONTROL = "gda.slave.control.group";
		public const string RIBBONBAR_MAMMO_TAB = "img.mammo.tab";
		public const string RIBBONBAR_AUTOCINE_TAB = "img.autocine.tab";

		// Graphics/Measurement
		public const string RIBBONBAR_ROI_GENERAL = "img.graphics.generalMeasurement.dropdownbase";
		/// <summary>
		/// The measurement tools end in ".mode" while their host ends in ".dropdownbase"; unlike
		/// the template items below, these items carry no ".dropdownitem" segment.
		/// </summary>
		public const string RIBBONBAR_LINE_STRAIGHT = "img.graphics.lineMeasurement.mode";
		public const string RIBBONBAR_LINES_RATIO = "img.graphics.linesRatio.mode";
		public const string RIBBONBAR_ROI_OVAL = "img.graphics.ovalMeasurement.mode";
		public const string RIBBONBAR_ROI_SQUARE = "img.graphics.squareMeasurement.mode";
		public const string RIBBONBAR_GRAPHICS_CURSOR = "img.graphics.cursorMeasurement.mode";
		public const string RIBBONBAR_GRAPHICS_ANGLE = "img.graphics.angleMeasurement.mode";
		public const string RIBBONBAR_ROI_FREEHAND = "img.graphics.freehandMeasurement.mode";
		public const string RIBBONBAR_GRAPHICS_CURVE = "img.graphics.curveMeasurement.mode";

		// Graphics/Templates
		public const string RIBBONBAR_GRAPHICS_TEMPLATES = "img.graphics.templatesDropDown.dropdownbase";
		/// <summary>
		/// Template items end in ".dropdownitem.mode": an ends-with test for ".mode" matches them
		/// together with the plain measurement modes, while one for ".dropdownitem" matches none of
		/// them, since ".mode" follows that segment.
		/// </summary>
		public const string RIBBONBAR_LINE_TEMPLATE_STRAIGHT = "img.graphics.lineTemplate.dropdownitem.mode";
		public const string RIBBONBAR_GRAPHICS_TEMPLATE_CURVE = "img.graphics.curveTemplate.dropdownitem.mode";
		public const string RIBBONBAR_ROI_TEMPLATE_OVAL = "img.graphics.ovalTemplateROI.dropdownitem.mode";
		public const string RIBBONBAR_ROI_TEMPLATE_SQUARE = "img.graphics.squareTemplateROI.dropdownitem.mode";
		public const string RIBBONBAR_ROI_TEMPLATE_FREEHAND = "img.graphics.freehandTemplateROI.dropdownitem.mode";
		/// <summary>
		/// Grouped with the templates and ending the same way, but its second segment is
		/// "ovalPersistentMeasurement", which does not contain "Template".
		/// </summary>
		public const string RIBBONBAR_ROI_PERSISTENT_OVAL = "img.graphics.ovalPersistentMeasurement.dropdownitem.mode";
		
		public const string RIBBONBAR_GRAPHICS_ARROW = "img.graphics.arrow.mode";
		public const string RIBBONBAR_GRAPHICS_TEXT = "img.graphics.text.mode";
		public const string RIBBONBAR_GRAPHICS_COBBANGLE = "img.graphics.cobbAngle.mode";
		/// <summary>
		/// Shares the stem "img.graphics.cobbAngle." with the cobb-angle mode id, but neither value
		/// is a prefix of the other; this one continues with "multiLine", whose capital L ordinal
		/// comparison keeps.
		/// </summary>
		public const string RIBBONBAR_GRAPHICS_COBBANGLE_MULTI = "img.graphics.cobbAngle.multiLine";
		public const string RIBBONBAR_GRAPHICS_SPINELABEL = "img.graphics.spineLabel.mode";

		// Graphics/Orthopedic
		public const string RIBBONBAR_GRAPHICS_ORTHOPEDIC = "img.graphics.orthopedic.dropdownbase";
		/// <summary>
		/// The orthopedic items keep the spellings "gonometry" and "coxometry" in their values; any
		/// other spelling is a different id.
		/// </summary>
		public const string RIBBONBAR_GRAPHICS_GONOMETRY = "img.graphics.gonometry.dropdownitem.mode";
		public const string RIBBONBAR_GRAPHICS_COXOMETRY = "img.graphics.coxometry.dropdownitem.mode";
		public const string RIBBONBAR_GRAPHICS_PELVIS = "img.graphics.pelvis.dropdownitem.mode";

		/// <summary>
		/// Properties, the hide toggles, delete-all and calibration sit directly under
		/// "img.graphics.", so a prefix test on "img.graphics." catches them along with every
		/// measurement and template id above and the graphics tab "img.graphics.tab" itself.
		/// </summary>
		public const string RIBBONBAR_GRAPHICS_PROPERTIES = "img.graphics.properties";
		public const string RIBBONBAR_GRAPHICS_HIDE_GRAPHICS = "img.graphics.hideGraphics";
		/// <summary>
		/// "img.graphics.hideGraphics" is not a prefix of "img.graphics.hideSystemGraphics", which
		/// continues "hideS", so the two hide toggles stay apart even under a prefix test.
		/// </summary>
		public const string RIBBONBAR_GRAPHICS_HIDE_SYS_GRAPHICS = "img.graphics.hideSystemGraphics";
		public const string RIBBONBAR_GRAPHICS_DELETE_ALL_GRAPHICS = "img.graphics.deleteAllGraphics";
		public const string RIBBONBAR_GRAPHICS_HIDE_ANNOTATIONS = "img.graphics.hideAnnotations";
		public const string RIBBONBAR_GRAPHICS_HIDE_LOC_REF = "img.graphics.hideLocationReferences";
		public const string RIBBONBAR_GRAPHICS_HIDE_TECHNICAL_REF = "img.graphics.hideTechnicalReferences";
		public const string RIBBONBAR_GRAPHICS_CALIBRATION = "img.graphics.calibration";
		/// <summary>
		/// The second segment is "graphic" without the final s, so this id does not start with
		/// "img.graphics." and is missed by any prefix test aimed at that family.
		/// </summary>
		public const string RIBBONBAR_GRAPHICS_PASTE = "img.graphic.paste";

		/// <summary>
		/// The popup id lives under "viewer." and shares no prefix with the ribbon graphics ids, so
		/// the graphics popup and the graphics tab are told apart by value alone.
		/// </summary>
		public const string IMAGE_POPUP_GRAPHICS = "viewer.graphics";

		// Graphics/Measurement Units
		public const string RIBBONBAR_GRAPHICS_UNITS = "img.graphics.measurement.units";
		/// <summary>
		/// "img.graphics.measurement.units" is a prefix of this group id and of every unit item
		/// below, so only an exact comparison singles out the menu itself.
		/// </summary>
		public const string RIBBONBAR_GRAPHICS_UNITS_GROUP = "img.graphics.measurement.units.group";
		public const string RIBBONBAR_GRAPHICS_UNITS_PIXELS = "img.graphics.measurement.units.pixels";
		public const string RIBBONBAR_GRAPHICS_UNITS_HU = "img.graphics.measurement.units.hounsfield";
		public const string RIBBONBAR_GRAPHICS_UNITS_SUV_BW = "img.graphics.measurement.units.suv_bw";
		public const string RIBBONBAR_GRAPHICS_UNITS_SUV_BSA = "img.graphics.measurement.units.suv_bsa";
		public const string RIBBONBAR_GRAPHICS_UNITS_SUV_LBM = "img.graphics.measurement.units.suv_lbm";
		public const string RIBBONBAR_GRAPHICS_UNITS_SUV_ZENTEVIK = "img.graphics.measurement.units.suv_zentevik";
		/// <summary>
		/// Edit uses a dot ("units.suv.edit") while the SUV kinds use an underscore ("suv_bw" and
		/// so on); a prefix test on "img.graphics.measurement.units.suv" matches all five SUV ids,
		/// and adding a trailing dot narrows it to edit alone.
		/// </summary>
		public const string RIBBONBAR_GRAPHICS_UNITS_SUV_EDIT = "img.graphics.measurement.units.suv.edit";

		// Graphic Operations
		public const string RIBBONBAR_GRAPHICS_OBJECT_OPERATIONS = "graphics.object.operations";
		/// <summary>
		/// Object operations drop "img." and sit under "graphics.object.operations", which is a
		/// prefix of copy, delete, properties, toggle-all-lines, mark-as-bookmark and both followup
		/// ids, seven in all.
		/// </summary>
		public const string RIBBONBAR_GRAPHICS_OBJECT_COPY = "graphics.object.operations.copy";
		public const string RIBBONBAR_GRAPHICS_OBJECT_DELETE = "graphics.object.operations.delete";
		public const string RIBBONBAR_GRAPHICS_OBJECT_PROPERTIES = "graphics.object.operations.properties";
		public const string RIBBONBAR_GRAPHICS_OBJECT_TOGGLE_ALL_LINES = "graphics.object.operations.togglealllines";

		public const string RIBBONBAR_GRAPHICS_OBJECT_MARK_AS_BOOKMARK = "graphics.object.operations.markasbookmark";
		/// <summary>
		/// The lesion popup ids further down reuse these tails under "lesions.operations.", so an
		/// ends-with test on ".detach.followup" or ".associate.followup" matches both families.
		/// </summary>
		public const string RIBBONBAR_GRAPHICS_OBJECT_DETACH_FOLLOWUP = "graphics.object.operations.detach.followup";
		public const string RIBBONBAR_GRAPHICS_OBJECT_ASSOCIATE_FOLLOWUP = "graphics.object.operations.associate.followup";

		/// <summary>
		/// The spine-label popup sits under "graphics.spineLabel.", while toggleLine and
		/// defaultLocation sit under "graphics.operations."; a "graphics.spineLabel." prefix does
		/// not reach them.
		/// </summary>
		public const string RIBBONBAR_GRAPHICS_SPINE_LABEL_OPERATIONS = "graphics.spineLabel.operations";
		public const string RIBBONBAR_GRAPHICS_TOGGLE_LINE = "graphics.operations.toggleLine";
		public const string RIBBONBAR_GRAPHICS_DEFAULT_LOCATION = "graphics.operations.defaultLocation";

		public const string RIBBONBAR_GRAPHICS_ATTACHED_TEXT_OPERATIONS = "img.graphics.text.operations";

		// Light/General Pointer
		public const string RIBBONBAR_POINTER_MODE = "img.general.pointer.mode";

		// Light/Zoom
		public const string RIBBONBAR_GENERAL_ZOOM = "img.general.zoom.dropdownbase";
		/// <summary>
		/// The regular zoom item sits under "img.regular.zoom" and ends in ".dropdownitem.mode"; it
		/// does not share the "img.general.zoom" stem of its dropdown base.
		/// </summary>
		public const string RIBBONBAR_REGULAR_ZOOM = "img.regular.zoom.dropdownitem.mode";

		/// <summary>
		/// The three delta ids share the tail ".deltacommand"; zoom sits under "img.general.zoom."
		/// and so falls within a zoom prefix test, while pan and windowing do not.
		/// </summary>
		public const string RIBBONBAR_EXTERNAL_DELTA_ZOOM = "img.general.zoom.deltacommand";
		public const string RIBBONBAR_EXTERNAL_DELTA_PAN = "img.general.pan.deltacommand";
		public const string RIBBONBAR_EXTERNAL_DELTA_WINDOWING = "img.general.windowing.deltacommand";
		/// <summary>
		/// The ROI zoom item carries neither a ".mode" tail nor the "img.general.zoom." stem; it
		/// ends bare in ".dropdownitem".
		/// </summary>
		public const string RIBBONBAR_ROI_ZOOM = "img.roi.zoom.dropdownitem";
		public const string RIBBONBAR_ZOOM_TO_POINT = "img.general.zoom.fromCursor.dropdownitem.mode";
		/// <summary>
		/// "img.general.zoom." is a prefix of this id and of the dropdown base, delta zoom, zoom to
		/// point, the zoom reset, true size, true pixel and same size ids, and the zoom
		/// synchronization menu further down: nine ids in all.
		/// </summary>
		public const string RIBBONBAR_ZOOM_FIT_TO_WINDOW = "img.general.zoom.fitToWindow";


		// Light/Pan
		public const string RIBBONBAR_GENERAL_PAN = "img.general.pan.mode";

		// Light/Reset
		public const string RIBBONBAR_RESET_ALL = "img.general.reset.all";
		/// <summary>
		/// Reset-all and reset-orientation are the only ids under "img.general.reset."; the zoom
		/// resets below sit under "img.general.zoom." and are missed by that prefix.
		/// </summary>
		public const string RIBBONBAR_RESET_ORIENTATION = "img.general.reset.orientation";
		public const string RIBBONBAR_GENERAL_ZOOM_RESET = "img.general.zoom.reset";
		public const string RIBBONBAR_GENERAL_ZOOM_TRUESIZE = "img.general.zoom.truesize";
		public const string RIBBONBAR_GENERAL_ZOOM_TRUEPIXEL = "img.general.zoom.truepixel";
		public const string RIBBONBAR_GENERAL_ZOOM_SAMESIZE = "img.general.zoom.samesize";

		// Light/Zoom Synchronization
		public const string RIBBONBAR_FUSE_ZOOM_SYNCMODE = "img.fuse.zoom.syncmode";
		/// <summary>
		/// The sync choices drop "img." and start with "zoom.sync.", so the sync-mode dropdown
		/// "img.fuse.zoom.syncmode" is a prefix of none of them; group, all, auto and active are
		/// each complete and none prefixes another.
		/// </summary>
		public const string RIBBONBAR_FUSE_ZOOM_SYNC_GROUP = "zoom.sync.group";
		public const string RIBBONBAR_FUSE_ZOOM_SYNC_ALL = "zoom.sync.all";
		public const string RIBBONBAR_FUSE_ZOOM_SYNC_AUTO = "zoom.sync.auto";
		public const string RIBBONBAR_FUSE_ZOOM_SYNC_ACTIVE = "zoom.sync.active";

		// Light/Magnify Glass
		public const string RIBBONBAR_GENERAL_MAGNIFY_GLASS = "img.general.magnify.mode";
		/// <summary>
		/// The plain magnify value is a prefix of this sticky one, so a prefix test on
		/// "img.general.magnify.mode" fires for both; only equality picks out the sticky variant.
		/// </summary>
		public const string RIBBONBAR_GENERAL_MAGNIFY_GLASS_STICKY = "img.general.magnify.mode.sticky";

		// Light/Shutter
		public const string RIBBONBAR_GENERAL_SHUTTER = "img.general.shutter";

		// Light/Enhance
		public const string RIBBONBAR_GENERAL_ENHANCE_GROUP = "img.general.enhance.group";
		/// <summary>
		/// "img.general.enhance" is a prefix of the group id and of every level below, so only
		/// exact comparison identifies the plain enhance id.
		/// </summary>
		public const string RIBBONBAR_GENERAL_ENHANCE = "img.general.enhance";
		/// <summary>
		/// Level tails keep a capital first letter; with ordinal equality,
		/// "img.general.enhance.soft" would not equal "img.general.enhance.Soft".
		/// </summary>
		public const string RIBBONBAR_GENERAL_ENHANCE_SOFTER = "img.general.enhance.Softer";
		/// <summary>
		/// "img.general.enhance.Soft" is a prefix of "img.general.enhance.Softer", and "Sharp"
		/// likewise of "Sharper", so a prefix test on a shorter level also matches its stronger
		/// neighbour.
		/// </summary>
		public const string RIBBONBAR_GENERAL_ENHANCE_SOFT = "img.general.enhance.Soft";
		public const string RIBBONBAR_GENERAL_ENHANCE_NORMAL = "img.general.enhance.Normal";
		public const string RIBBONBAR_GENERAL_ENHANCE_SHARP = "img.general.enhance.Sharp";
		public const string RIBBONBAR_GENERAL_ENHANCE_SHARPER = "img.general.enhance.Sharper";

		// Light/Windowing
		public const string RIBBONBAR_WINDOWING_INVERSE = "img.wlp.inverse";
		/// <summary>
		/// Inverse and auto windowing have no ".mode" tail, while ROI windowing and windowing mode
		/// do; all share "img.wlp.".
		/// </summary>
		public const string RIBBONBAR_AUTO_WINDOWING = "img.wlp.autowindowing";
		public const string RIBBONBAR_ROI_WINDOWING_SQUARE = "img.wlp.roiwindowing.mode";
		public const string RIBBONBAR_WINDOWING_MODE = "img.wlp.windowingmode.mode";

		/// <summary>
		/// These are the legacy command names, included for backward compatibility.
		/// New versions of plugins should use the common names for windowing.
		/// </summary>
		public const string RIBBONBAR_WINDOWING_DYNAMIC_PRESETS_PREFIX = "img.wlp.dynamic.presets.prefix";
		/// <summary>
		/// The summary above documents only the single member declared right after it; for XML
		/// documentation this id and the ones after it carry no text.
		/// </summary>
		public const string RIBBONBAR_WINDOWING_DYNAMIC_VOILUT_PREFIX = "img.wlp.dynamic.voi.lut.prefix";
		/// <summary>
		/// The label ids end in ".label"; the preset label is not a prefix of the dynamic presets
		/// id because "img.wlp.preset." and "img.wlp.dynamic." part ways after "img.wlp.".
		/// </summary>
		public const string RIBBONBAR_WINDOWING_PRESET_LABEL = "img.wlp.preset.label";
		public const string RIBBONBAR_WINDOWING_VOI_LUT_LABEL = "img.wlp.voi.lut.label";
		public const string RIBBONBAR_WINDOWING_COLORMAP_LABEL = "img.wlp.colormap.label";
		/// <summary>
		/// Like the other dynamic prefixes here, the value ends in the word "prefix" with no
		/// trailing dot, so text appended without a separator runs straight on from that word.
		/// </summary>
		public const string RIBBONBAR_WINDOWING_DYNAMIC_COLORMAPS_PREFIX = "img.wlp.dynamic.colormaps.prefix";
		/// <summary>
		/// The semi-dynamic colormaps share "img.wlp.semidynamic.colormaps." and do not start with
		/// the dynamic colormaps prefix above.
		/// </summary>
		public const string RIBBONBAR_WINDOWING_SEMIDYNAMIC_COLORMAPS_GRAYSCALE = "img.wlp.semidynamic.colormaps.grayscale";
		public const string RIBBONBAR_WINDOWING_SEMIDYNAMIC_COLORMAPS_DICOM = "img.wlp.semidynamic.colormaps.dicom";
		/// <summary>
		/// Original windowing and min-max scaling sit directly under "img.wlp.", so a prefix test
		/// on "img.wlp." takes in every windowing, preset, VOI LUT and colormap id of this section.
		/// </summary>
		public const string RIBBONBAR_WINDOWING_ORIG_WINDOWING = "img.wlp.origwindowing";
		public const string RIBBONBAR_WINDOWING_MINMAX = "img.wlp.scale.minmax";

		// Light/Flip
		public const string RIBBONBAR_FLIP_HORIZONTAL = "img.flp.horizontal";
		/// <summary>
		/// Flip ids use the segment "flp", so searching values for "flip" finds neither of them.
		/// </summary>
		public const string RIBBONBAR_FLIP_VERTICAL = "img.flp.vertical";

		// Light/Rotate
		public const string RIBBONBAR_ROTATE_LEFT = "img.rotate.left";
		public const string RIBBONBAR_ROTATE_RIGHT = "img.rotate.right";

		// Selection/Edit
		public const string RIBBONBAR_SELECTION_RADIO_GROUP = "img.selection.radiogroup";
		/// <summary>
		/// "img.selection" is a prefix of the radio group and of the image, group and all ids, so
		/// only an exact comparison picks the plain selection id.
		/// </summary>
		public const string RIBBONBAR_SELECTION = "img.selection";
		public const string RIBBONBAR_SELECTION_IMAGE = "img.selection.image";
		public const string RIBBONBAR_SELECTION_GROUP = "img.selection.group";
		public const string RIBBONBAR_SELECTION_ALL = "img.selection.all";

		// 3D/Orientation
		public const string RIBBONBAR_3DORIENT_SWIVEL = "img.3dorient.swivel.mode";
		/// <summary>
		/// Swivel and roll end in ".mode"; auto roll, declared next, does not, so a ".mode"
		/// ends-with test leaves it out.
		/// </summary>
		public const string RIBBONBAR_3DORIENT_ROLL = "img.3dorient.roll.mode";

		public const string RIBBONBAR_3DORIENT_AUTO_ROLL = "img.3dorient.auto.roll";

		/// <summary>
		/// Mode, popup and remove share "img.3dorient.relate.", and "img.3dorient.relate.mode" is a
		/// prefix of neither of the other two.
		/// </summary>
		public const string RIBBONBAR_3DORIENT_RELATE = "img.3dorient.relate.mode";
		public const string RIBBONBAR_3DORIENT_RELATE_POPUP = "img.3dorient.relate.popup";
		public const string RIBBONBAR_3DORIENT_RELATE_REMOVE = "img.3dorient.relate.remove";


		/// <summary>
		/// The refbox reset sits under "img.3dorient.refbox.", whereas "img.3dorient.reset." is a
		/// prefix of the six directional resets, flip view, the reset group, axial, coronal,
		/// sagittal and original, twelve ids in all.
		/// </summary>
		public const string RIBBONBAR_3DORIENT_REFBOX_RESET = "img.3dorient.refbox.reset";
		public const string RIBBONBAR_3DORIENT_RESET_INFERIOR = "img.3dorient.reset.inferior";
		public const string RIBBONBAR_3DORIENT_RESET_SUPERIOR = "img.3dorient.reset.superior";
		public const string RIBBONBAR_3DORIENT_RESET_ANTERIOR = "img.3dorient.reset.anterior";
		public const string RIBBONBAR_3DORIENT_RESET_POSTERIOR = "img.3dorient.reset.posterior";
		public const string RIBBONBAR_3DORIENT_RESET_LEFT = "img.3dorient.reset.left";
		public const string RIBBONBAR_3DORIENT_RESET_RIGHT = "img.3dorient.reset.right";
		public const string RIBBONBAR_3DORIENT_RESET_FLIPVIEW = "img.3dorient.reset.flipview";

		/// <summary>
		/// The reset group shares "img.3dorient.reset." with the view resets and differs from them
		/// only in its last segment, ".group".
		/// </summary>
		public const string RIBBONBAR_3DORIENT_RESET_GROUP = "img.3dorient.reset.group";
		public const string RIBBONBAR_3DORIENT_RESET_AXIAL = "img.3dorient.reset.axial";
		public const string RIBBONBAR_3DORIENT_RESET_CORONAL = "img.3dorient.reset.coronal";
		public const string RIBBONBAR_3DORIENT_RESET_SAGITTAL = "img.3dorient.reset.sagittal";
		public const string RIBBONBAR_3DORIENT_RESET_ORIGINAL = "img.3dorient.reset.original";

		/// <summary>
		/// "img.general.phase" and the cine id "cine.phase" are different strings, so the ribbon
		/// phase and the cine phase never collide.
		/// </summary>
		public const string RIBBONBAR_PHASE = "img.general.phase";

		// Comparison / Linking
		public const string RIBBONBAR_COMPARISON_LINK_TOOL = "comparison.link.tool.mode";
		/// <summary>
		/// Link tool, auto and unlink-all share "comparison.link."; the group unlink is
		/// "comparison.unlink" and falls outside that prefix.
		/// </summary>
		public const string RIBBONBAR_COMPARISON_LINK_AUTO = "comparison.link.auto";
		public const string RIBBONBAR_COMPARISON_LINK_UNLINK_ALL = "comparison.link.unlinkall";
		public const string RIBBONBAR_COMPARISON_LINK_UNLINK_GROUP = "comparison.unlink";

		// Comparison / Reference Lines
		public const string RIBBONBAR_COMPARISON_REFLINES_POPUP = "comparison.scout.operations";
		/// <summary>
		/// "comparison.scout." covers the reference-line popup and all three toggles, which share
		/// the narrower "comparison.scout.toggle.".
		/// </summary>
		public const string RIBBONBAR_COMPARISON_TOGGLE_AUTOSCOUT = "comparison.scout.toggle.autoscout";
		public const string RIBBONBAR_COMPARISON_TOGGLE_LOCALIZER_ONLY = "comparison.scout.toggle.localizer";
		public const string RIBBONBAR_COMPARISON_TOGGLE_SHOW_ALL_LINES = "comparison.scout.toggle.showallreflines";
		
		// Comparison / Registration
		public const string RIBBONBAR_COMPARISON_REG_GENERAL = "comparison.registration.general.dropdownbase";
		/// <summary>
		/// The automatic item is named REG_TOOL but valued "auto", and the assisted one further
		/// down is valued "guided"; handlers must match these values, not the member names.
		/// </summary>
		public const string RIBBONBAR_COMPARISON_REG_TOOL = "comparison.registration.auto.dropdownitem.mode";
		public const string RIBBONBAR_COMPARISON_REG_MANUAL = "comparison.registration.manual.dropdownitem.mode";
		public const string RIBBONBAR_COMPARISON_REG_TREAT_AS_REG = "comparison.registration.treatas.dropdownitem.mode";
		public const string RIBBONBAR_COMPARISON_REG_ASSISTED = "comparison.registration.guided.dropdownitem.mode";
		/// <summary>
		/// Refine ends in plain ".mode" and break has no tail, so neither is a dropdown item,
		/// though both still start with "comparison.registration.".
		/// </summary>
		public const string RIBBONBAR_COMPARISON_REG_REFINE = "comparison.registration.refine.mode";
		public const string RIBBONBAR_COMPARISON_REG_BREAK = "comparison.registration.break";

		// PV Synchronization
		public const string RIBBONBAR_IMAGE_PV_PARAM_SYNC_BASE = "img.synchronize.none.dropdownbase";
		/// <summary>
		/// Base and none item share "img.synchronize.none." and differ only in "dropdownbase"
		/// against "dropdownitem"; zoom-only and zoom-and-pan follow the item ending under their
		/// own segment.
		/// </summary>
		public const string RIBBONBAR_IMAGE_PV_PARAM_SYNC_NONE = "img.synchronize.none.dropdownitem";
		public const string RIBBONBAR_IMAGE_PV_PARAM_SYNC_ZOOM = "img.synchronize.zoomonly.dropdownitem";
		public const string RIBBONBAR_IMAGE_PV_PARAM_SYNC_ZOOM_PAN = "img.synchronize.zoomandpan.dropdownitem";
		/// <summary>
		/// The zoom synchronization menu sits under "img.general.zoom.", not "img.synchronize.", so
		/// the zoom prefix reaches it and the synchronize prefix does not.
		/// </summary>
		public const string RIBBONBAR_IMAGE_PV_PARAM_SYNC_ZOOM_MENU = "img.general.zoom.synchronization";

		// VOL-r
		public const string RIBBONBAR_VOLR_PROTOCOL = "img.volr.protocol";
		/// <summary>
		/// "img.volr.quality" is a prefix of the group and of the three level ids; the protocol id
		/// shares only "img.volr.".
		/// </summary>
		public const string RIBBONBAR_VOLR_QUALITY = "img.volr.quality";
		public const string RIBBONBAR_VOLR_QUALITY_GROUP = "img.volr.quality.group";
		public const string RIBBONBAR_VOLR_QUALITY_HIGH = "img.volr.quality.high";
		public const string RIBBONBAR_VOLR_QUALITY_MEDIUM = "img.volr.quality.medium";
		public const string RIBBONBAR_VOLR_QUALITY_LOW = "img.volr.quality.low";

		// 3D/Clip & Slab
		public const string RIBBONBAR_SHOW_HIDE_FRAME = "img.3d.hide.show.frame";

		/// <summary>
		/// Clip has six ids (add, hide, reset, flip, undo, screen) and slab, below, four; in both
		/// sets only the add id ends in ".mode".
		/// </summary>
		public const string RIBBONBAR_CLIP_ADD = "img.3d.clip.add.mode";
		public const string RIBBONBAR_CLIP_HIDE = "img.3d.clip.hide";
		public const string RIBBONBAR_CLIP_RESET = "img.3d.clip.reset";
		public const string RIBBONBAR_CLIP_FLIP = "img.3d.clip.flip";
		public const string RIBBONBAR_CLIP_UNDO = "img.3d.clip.undo";
		public const string RIBBONBAR_CLIP_SCREEN = "img.3d.clip.screen";

		/// <summary>
		/// The slab ids mirror clip segment for segment with "slab" in place of "clip", so swapping
		/// that segment maps add, hide, reset and undo between them; flip and screen have no slab
		/// counterpart.
		/// </summary>
		public const string RIBBONBAR_SLAB_ADD = "img.3d.slab.add.mode";
		public const string RIBBONBAR_SLAB_HIDE = "img.3d.slab.hide";
		public const string RIBBONBAR_SLAB_RESET = "img.3d.slab.reset";
		public const string RIBBONBAR_SLAB_UNDO = "img.3d.slab.undo";

		// 3D/Remove
		public const string RIBBONBAR_3D_REMOVE_BONE = "img.3d.bone.remove.general";
		/// <summary>
		/// Bone, cage and bed removal order their words differently ("bone.remove", "remove.cage",
		/// "bed.remove"), so no single prefix beyond "img.3d." covers the three.
		/// </summary>
		public const string RIBBONBAR_3D_REMOVE_CAGE = "img.3d.remove.cage";
		public const string RIBBONBAR_3D_BED_REMOVE = "img.3d.bed.remove";

		/// <summary>
		/// "img.3d.bone.remove." covers the general bone removal and fragment removal; fragment
		/// removal, vessel restore and fragment marking are ".mode" tools, undo last and remove
		/// residuals are not.
		/// </summary>
		public const string RIBBONBAR_3D_BONE_REMOVE_FRAGMENT = "img.3d.bone.remove.fragment.mode";
		public const string RIBBONBAR_3D_BONE_RESTORE_VESSEL = "img.3d.bone.restore.removed.vessels.mode";
		public const string RIBBONBAR_3D_BONE_UNDO_LAST = "img.3d.bone.undo.last.correction";
		public const string RIBBONBAR_3D_BONE_REMOVE_RESIDUALS = "img.3d.bone.remove.residuals";
		public const string RIBBONBAR_3D_BONE_MARK_FRAGMENT = "img.3d.bone.mark.fragment.mode";


		// 3D/Cutting
		public const string RIBBONBAR_3D_GENERAL_VOI_PLUS = "img.3d.voi.plus.general.dropdownbase";
		/// <summary>
		/// Bases put the sign before "general" ("img.3d.voi.plus.general.dropdownbase") while items
		/// put the shape first and the sign second ("img.3d.voi.free.plus.dropdownitem.mode"), so a
		/// base value is not a prefix of its items.
		/// </summary>
		public const string RIBBONBAR_3D_GENERAL_VOI_MINUS = "img.3d.voi.minus.general.dropdownbase";
		public const string RIBBONBAR_3D_FREE_VOI_PLUS = "img.3d.voi.free.plus.dropdownitem.mode";
		public const string RIBBONBAR_3D_FREE_VOI_MINUS = "img.3d.voi.free.minus.dropdownitem.mode";
		/// <summary>
		/// Because shape precedes sign, "img.3d.voi.rect." matches both rect items whatever their
		/// sign, and the same holds for free and oval.
		/// </summary>
		public const string RIBBONBAR_3D_RECT_VOI_PLUS = "img.3d.voi.rect.plus.dropdownitem.mode";
		public const string RIBBONBAR_3D_RECT_VOI_MINUS = "img.3d.voi.rect.minus.dropdownitem.mode";
		public const string RIBBONBAR_3D_OVAL_VOI_PLUS = "img.3d.voi.oval.plus.dropdownitem.mode";
		public const string RIBBONBAR_3D_OVAL_VOI_MINUS = "img.3d.voi.oval.minus.dropdownitem.mode";

		/// <summary>
		/// Save, reset, undo and redo sit directly under "img.3d.voi.", as do both bases and all
		/// six items, so that prefix covers twelve ids.
		/// </summary>
		public const string RIBBONBAR_3D_VOI_SAVE = "img.3d.voi.save";
		public const string RIBBONBAR_3D_VOI_RESET = "img.3d.voi.reset";
		public const string RIBBONBAR_3D_VOI_UNDO = "img.3d.voi.undo";
		public const string RIBBONBAR_3D_VOI_REDO = "img.3d.voi.redo";

		// Tissue
		public const string RIBBONBAR_3D_TISSUE_MENU = "img.3d.tissue.define";
		/// <summary>
		/// The tissue menu value "img.3d.tissue.define" is a prefix of define-new; the two differ
		/// only in the ".new" tail.
		/// </summary>
		public const string RIBBONBAR_3D_TISSUE_TOGGLE = "img.3d.tissue.toggle";
		public const string RIBBONBAR_3D_TISSUE_DEFINE = "img.3d.tissue.define.new";
		public const string RIBBONBAR_3D_TISSUE_HIDE_ALL = "img.3d.tissue.hide.all";
		public const string RIBBONBAR_3D_TISSUE_MEASUREMENTS = "img.3d.tissue.measurements";

		/// <summary>
		/// The edit menu "img.3d.tissue.edit" is a prefix of none of redefine, clip and split,
		/// which sit directly under "img.3d.tissue.".
		/// </summary>
		public const string RIBBONBAR_3D_TISSUE_EDIT_MENU = "img.3d.tissue.edit";
		public const string RIBBONBAR_3D_TISSUE_REDEFINE = "img.3d.tissue.redefine";
		public const string RIBBONBAR_3D_TISSUE_CLIP = "img.3d.tissue.clip";
		public const string RIBBONBAR_3D_TISSUE_SPLIT = "img.3d.tissue.split";

		//
		// CTA
		//
		public const string RIBBONBAR_VESSEL_QUICK = "img.vessel.definition.quick";

		/// <summary>
		/// Quick and new definition share "img.vessel.definition." with the user point ids and the
		/// hide-auto id.
		/// </summary>
		public const string RIBBONBAR_VESSEL_NEW = "img.vessel.definition.new";

		public const string RIBBONBAR_VESSEL_PROTOCOL_LABEL = "img.vessel.protocol.label";
		public const string RIBBONBAR_VESSEL_PROTOCOL_LIST = "img.vessel.protocol.list";

		/// <summary>
		/// New, delete last and delete all share "img.vessel.definition.user.point."; the delete
		/// tails end in "point" and "points" respectively.
		/// </summary>
		public const string RIBBONBAR_VESSEL_USER_POINT_NEW = "img.vessel.definition.user.point.new";
		public const string RIBBONBAR_VESSEL_USER_POINT_DELETE_LAST = "img.vessel.definition.user.point.delete.last.point";
		public const string RIBBONBAR_VESSEL_USER_POINT_DELETE_ALL = "img.vessel.definition.user.point.delete.all.points";

		/// <summary>
		/// The list value is a prefix of the list item value, so only equality tells the list from
		/// one of its items.
		/// </summary>
		public const string RIBBONBAR_VESSEL_LIST = "img.vessel.vessels.list";
		public const string RIBBONBAR_VESSEL_HIDE_AUTO = "img.vessel.definition.hideauto";
		public const string RIBBONBAR_VESSEL_LIST_ITEM = "img.vessel.vessels.list.item";

		/// <summary>
		/// Among the corrections only fix and extend are ".mode" tools; reset, truncate,
		/// recalculate, the deletes, rename and branch act without a mode.
		/// </summary>
		public const string RIBBONBAR_VESSEL_FIX = "img.vessel.correction.fix.mode";
		public const string RIBBONBAR_VESSEL_RESET = "img.vessel.correction.reset";
		public const string RIBBONBAR_VESSEL_TRUNCATE = "img.vessel.correction.truncate";
		/// <summary>
		/// Segment recalculation inserts "segment." before "recalculate", so neither recalculation
		/// value is a prefix of the other.
		/// </summary>
		public const string RIBBONBAR_VESSEL_RECALCULATE = "img.vessel.correction.recalculate";
		public const string RIBBONBAR_VESSEL_RECALCULATE_CONTOURS = "img.vessel.correction.segment.recalculate";
		public const string RIBBONBAR_VESSEL_DELETE_ALL = "img.vessel.correction.delete.all";
		public const string RIBBONBAR_VESSEL_DELETE = "img.vessel.correction.delete.active";

		public const string RIBBONBAR_VESSEL_EXTEND = "img.vessel.correction.extend.mode";
		public const string RIBBONBAR_VESSEL_EXTEND_UNDO = "img.vessel.correction.extend.undo";

		// Vessel Rename
		public const string RIBBONBAR_VESSEL_RENAME = "img.vessel.correction.rename.active";
		/// <summary>
		/// The only int among these constants, so it cannot stand where a string id is expected
		/// without a conversion.
		/// </summary>
		public const int RIBBONBAR_VESSEL_FREE_NAMING_EXTENSION = 999; // ok, its a hack, but it it's a natural piece of the rename command sequence, and doesn't seem to deserve an extra command
		/// <summary>
		/// The underscore in "_rename" keeps this value from starting with the rename command's
		/// value "img.vessel.correction.rename.active", so a prefix test on the rename id does not
		/// pick up the name list.
		/// </summary>
		public const string RIBBONBAR_VESSEL_NAME_LIST = "img.vessel.correction._rename.active.name.list";

		public const string RIBBONBAR_VESSEL_BRANCH_ACTIVE = "img.vessel.correction.branch.active";

		/// <summary>
		/// "img.vessel.projection" is a prefix of the popup label and of select, extend, rename and
		/// the name list, five ids in all.
		/// </summary>
		public const string RIBBONBAR_VESSEL_PROJECTION_POPUP = "img.vessel.projection";
		public const string RIBBONBAR_VESSEL_PROJECTION_POPUP_LABEL = "img.vessel.projection.popup.title";
		public const string RIBBONBAR_VESSEL_PROJECTION_SELECT = "img.vessel.projection.select";
		public const string RIBBONBAR_VESSEL_PROJECTION_EXTEND = "img.vessel.projection.extend";
		/// <summary>
		/// The projection name list again uses "_rename", so "img.vessel.projection._rename.list"
		/// does not start with "img.vessel.projection.rename".
		/// </summary>
		public const string RIBBONBAR_VESSEL_PROJECTION_RENAME = "img.vessel.projection.rename";
		public const string RIBBONBAR_VESSEL_PROJECTION_NAME_LIST = "img.vessel.projection._rename.list";

		/// <summary>
		/// "img.vessel.structure" is a prefix of accept and accept-up-to-here, but not of the two
		/// accept-as ids, whose second segment is "_structure".
		/// </summary>
		public const string RIBBONBAR_VESSEL_STRUCTURE = "img.vessel.structure";
		public const string RIBBONBAR_VESSEL_STRUCTURE_ACCEPT = "img.vessel.structure.accept";
		/// <summary>
		/// "img.vessel.structure.accept" is itself a prefix of the up-to-here value; only equality
		/// separates the two.
		/// </summary>
		public const string RIBBONBAR_VESSEL_STRUCTURE_ACCEPT_UPTOHERE = "img.vessel.structure.accept.uptohere";
		public const string RIBBONBAR_VESSEL_STRUCTURE_ACCEPT_AS = "img.vessel._structure.accept.as";
		/// <summary>
		/// The list adds "_accept" as well, so "img.vessel._structure._accept.as.list" does not
		/// start with the accept-as value "img.vessel._structure.accept.as".
		/// </summary>
		public const string RIBBONBAR_VESSEL_STRUCTURE_ACCEPT_AS_LIST = "img.vessel._structure._accept.as.list";

		public const string RIBBONBAR_VESSEL_BOOKMARK = "img.vessel.reporting.bookmark";

		public const string RIBBONBAR_VESSEL_STENOSIS_AND_ANEURYSM = "img.vessel.reporting.stenosisANDaneurysm";
		/// <summary>
		/// "img.vessel.reporting.stenosis" is a prefix of "stenosisANDaneurysm" and
		/// "stenosis_brand", so a prefix test on it fires for three ids; "aneurysm" is likewise a
		/// prefix of "aneurysm_brand". Auto stenosis begins "auto_" and is not reached.
		/// </summary>
		public const string RIBBONBAR_VESSEL_STENOSIS = "img.vessel.reporting.stenosis";
		public const string RIBBONBAR_VESSEL_AUTO_STENOSIS = "img.vessel.reporting.auto_stenosis";
		public const string RIBBONBAR_VESSEL_ANEURYSM = "img.vessel.reporting.aneurysm";
		public const string RIBBONBAR_VESSEL_ANEURYSM_BRAND_TYPE = "img.vessel.reporting.aneurysm_brand";
		public const string RIBBONBAR_VESSEL_STENOSIS_BRAND_TYPE = "img.vessel.reporting.stenosis_brand";
		/// <summary>
		/// The vessel report value ends in "generate"; the reporting module's copy and remove
		/// vessel report ids are separate strings under "reporting.".
		/// </summary>
		public const string RIBBONBAR_VESSEL_REPORT = "img.vessel.reporting.generate";

		// Hide Graphics or Hide Tissue Overlays commands
		public const string RIBBONBAR_VESSEL_GRAPHICS_HIDE = "img.vessel.graphics.hide";
		/// <summary>
		/// The two hide toggles share only "img.vessel.": one continues "graphics.hide", the other
		/// "tissue.overlays.hide".
		/// </summary>
		public const string RIBBONBAR_VESSEL_TISSUE_OVERLAYS_HIDE = "img.vessel.tissue.overlays.hide";
		
		// Hide Bone and Tissue
		public const string RIBBONBAR_VESSEL_HIDE_DATA = "img.vessel.hide.data";

		/// <summary>
		/// "img.vessel.panoramic.offset" is a prefix of its label and of the 0 and 90 ids; those
		/// numeric tails are text inside the id.
		/// </summary>
		public const string RIBBONBAR_VESSEL_PANORAMIC_OFFSET = "img.vessel.panoramic.offset";
		public const string RIBBONBAR_VESSEL_PANORAMIC_OFFSET_LABEL = "img.vessel.panoramic.offset.label";
		public const string RIBBONBAR_VESSEL_PANORAMIC_OFFSET_0 = "img.vessel.panoramic.offset.0";
		public const string RIBBONBAR_VESSEL_PANORAMIC_OFFSET_90 = "img.vessel.panoramic.offset.90";

		/// <summary>
		/// Graph-type popup and item share "img.vessel.panoramic.graphtype."; the reset-scale id
		/// uses "graph." instead and falls outside it.
		/// </summary>
		public const string RIBBONBAR_VESSEL_PANORAMIC_GRAPH_TYPE_POPUP = "img.vessel.panoramic.graphtype.popup";
		public const string RIBBONBAR_VESSEL_PANORAMIC_GRAPH_TYPE_ITEM = "img.vessel.panoramic.graphtype.item";

		public const string RIBBONBAR_VESSEL_PANORAMIC_GRAPH_RESET_SCALE = "img.vessel.panoramic.graph.resetscale";

		/// <summary>
		/// Though declared in the vessel section, this toggle lives under "layout.vessel." and so
		/// lies outside every "img.vessel." prefix.
		/// </summary>
		public const string RIBBONBAR_VESSEL_LAYOUT_TOGGLE_DISPLAY_OPTIONS = "layout.vessel.toggle.displayOptions";


		//
		// MPR Oblique Layout related constants
		//
		public const string LAYOUT_MPR_DUAL_WINDOWING = "layout.mpr.dual.windowing";
		public const string LAYOUT_MPR_DUAL_GROUP = "layout.mpr.dual.group";
		public const string LAYOUT_MPR_DUAL_NONE = "layout.mpr.dual.none";
		public const string LAYOUT_MPR_DUAL_HORIZONTAL = "layout.mpr.dual.horizontal";
		public const string LAYOUT_MPR_DUAL_VERTICAL = "layout.mpr.dual.vertical";
		/// <summary>
		/// "layout.mpr.layout" is a prefix of all ten ids that follow in this block, including the
		/// popup and custom update, so a prefix test on it does not separate layout choices from
		/// the popup.
		/// </summary>
		public const string LAYOUT_MPR_PRESET_PREFIX = "layout.mpr.layout";
		public const string LAYOUT_MPR_LAYOUT_POPUP = "layout.mpr.layout.popup";
		/// <summary>
		/// Grid tails are written as bare digits ("11", "12", "22", "23"); a value built from the
		/// member names' "1X1" form would not match.
		/// </summary>
		public const string LAYOUT_MPR_LAYOUT_1X1 = "layout.mpr.layout.11";
		public const string LAYOUT_MPR_LAYOUT_1X2 = "layout.mpr.layout.12";
		public const string LAYOUT_MPR_LAYOUT_2X2 = "layout.mpr.layout.22";
		public const string LAYOUT_MPR_LAYOUT_2X3 = "layout.mpr.layout.23";
		/// <summary>
		/// The custom value is a prefix of the custom update value, so a prefix test on custom also
		/// fires for the update.
		/// </summary>
		public const string LAYOUT_MPR_LAYOUT_CUSTOM = "layout.mpr.layout.custom";
		public const string LAYOUT_MPR_LAYOUT_CUSTOM_UPDATE = "layout.mpr.layout.custom.update";
		public const string LAYOUT_MPR_LAYOUT_STANDARD = "layout.mpr.layout.standard";
		/// <summary>
		/// "mpr2x2" has letters and a lower-case x, unlike the digit-only grid tails above.
		/// </summary>
		public const string LAYOUT_MPR_LAYOUT_MPR2X2 = "layout.mpr.layout.mpr2x2";
		public const string LAYOUT_MPR_LAYOUT_DOUBLE_OBLIQUE = "layout.mpr.layout.doubleOblique";
		public const string LAYOUT_MPR_PHASE_POPUP = "layout.mpr.phase.popup";
		public const string LAYOUT_MPR_PHASE_NO_PHASE = "layout.mpr.phase.none";
		public const string LAYOUT_MPR_PHASE_SAME_PHASE = "layout.mpr.phase.same";
		public const string LAYOUT_MPR_PHASE_SAME_POSITION = "layout.mpr.phase.position";
		
		/// <summary>
		/// Flip sort sits directly under "layout.mpr.", outside both the layout and the phase
		/// stems.
		/// </summary>
		public const string LAYOUT_MPR_FLIP_SORT = "layout.mpr.flipSort";

		//
		// Heart Analysis Ribbon Tab Commands
		//

		// Plane Reformat
		public const string RIBBONBAR_MPR_TOOLS = "mpr.plane.reformat";
		/// <summary>
		/// The three heart planes share "mpr.direction.heart.axis." with the patient, heart and
		/// reset ids just below, so that prefix matches six ids.
		/// </summary>
		public const string RIBBONBAR_MPR_DIRECTION_HEART_SHORT = "mpr.direction.heart.axis.short";
		public const string RIBBONBAR_MPR_DIRECTION_HEART_LONG = "mpr.direction.heart.axis.long";
		public const string RIBBONBAR_MPR_DIRECTION_HEART_FOUR_CHAMBER = "mpr.direction.heart.axis.four";

		// Operations around heart axis reformat
		public const string RIBBONBAR_MPR_DIRECTION_AXIS_GROUP = "mpr.direction.axis.group";
		public const string RIBBONBAR_MPR_DIRECTION_AXIS_PATIENT = "mpr.direction.heart.axis.patient";
		public const string RIBBONBAR_MPR_DIRECTION_AXIS_HEART = "mpr.direction.heart.axis.heart";
		public const string RIBBONBAR_MPR_DIRECTION_AXIS_RESET = "mpr.direction.heart.axis.reset";
		/// <summary>
		/// The reference-image reset sits under "mpr.direction.referenceImages." and is not reached
		/// by the heart axis stem, though declared beside the axis reset.
		/// </summary>
		public const string RIBBONBAR_MPR_DIRECTION_REFERENCE_RESET = "mpr.direction.referenceImages.reset";
		/// <summary>
		/// "mpr.direction.curve" is a prefix of the four curve ids below, so only equality selects
		/// the plain curve.
		/// </summary>
		public const string RIBBONBAR_MPR_CURVE = "mpr.direction.curve";	
		// Graphics Level
		public const string RIBBONBAR_MPR_CURVE_PARALLEL = "mpr.direction.curve.parallel";
		/// <summary>
		/// "mpr.direction.curve.sectional" is a prefix of its parallel variant, so a prefix test on
		/// sectional fires for both.
		/// </summary>
		public const string RIBBONBAR_MPR_CURVE_CONCENTRIC = "mpr.direction.curve.concentric";
		public const string RIBBONBAR_MPR_CURVE_SECTIONAL = "mpr.direction.curve.sectional";
		public const string RIBBONBAR_MPR_CURVE_SECTIONAL_PARALLEL = "mpr.direction.curve.sectional.parallel";
		// Annotation Level
		public const string RIBBONBAR_GRAPHICS_CURVE_PARALLEL = "graphics.curve.parallel";
		/// <summary>
		/// The annotation-level curves use "graphics.curve." where the graphics level uses
		/// "mpr.direction.curve."; the tails match one for one, so swapping the stem maps each to
		/// its twin.
		/// </summary>
		public const string RIBBONBAR_GRAPHICS_CURVE_CONCENTRIC = "graphics.curve.concentric";
		public const string RIBBONBAR_GRAPHICS_CURVE_SECTIONAL = "graphics.curve.sectional";
		public const string RIBBONBAR_GRAPHICS_CURVE_SECTIONAL_PARALLEL = "graphics.curve.sectional.parallel";
		
		// Rendering Options
		public const string RIBBONBAR_MPR_TYPE_GROUP = "mpr.type.group";
		/// <summary>
		/// The type choices share "mpr.type."; the average value is "mpr.type.avg", not the member
		/// name's spelling.
		/// </summary>
		public const string RIBBONBAR_MPR_TYPE_AVARAGE = "mpr.type.avg";
		public const string RIBBONBAR_MPR_TYPE_MIN = "mpr.type.min";
		public const string RIBBONBAR_MPR_TYPE_MIP = "mpr.type.mip";
		public const string RIBBONBAR_MPR_TYPE_VOLR = "mpr.type.volr";
		/// <summary>
		/// "mpr.parameters" sits outside "mpr.type." and is not one of the type choices.
		/// </summary>
		public const string RIBBONBAR_MPR_TYPE_PARAMETERS = "mpr.parameters";

		// Misc
		public const string RIBBONBAR_MPR_CARDIAC_RESET = "mpr.cardiac.reset";





		//
		// Tissue Ribbon Tab Commands
		//
		public const string RIBBONBAR_TISSUE_SEED = "img.tissue.seed.point.mode";
		/// <summary>
		/// Seed and outside points are ".mode" tools under "img.tissue.", a stem separate from the
		/// 3D "img.3d.tissue." ids.
		/// </summary>
		public const string RIBBONBAR_TISSUE_OUTSIDE = "img.tissue.outside.point.mode";

		public const string RIBBONBAR_TISSUE_ACCUMULATE_ADD = "img.tissue.accumulate.add";
		public const string RIBBONBAR_TISSUE_ACCUMULATE_REMOVE = "img.tissue.accumulate.remove";

		/// <summary>
		/// "img.tissue.accept" is a prefix of accept-and-continue; discard shares only
		/// "img.tissue.".
		/// </summary>
		public const string RIBBONBAR_TISSUE_ACCEPT = "img.tissue.accept";
		public const string RIBBONBAR_TISSUE_ACCEPT_AND_CONTINUE = "img.tissue.accept.and.continue";
		public const string RIBBONBAR_TISSUE_DISCARD = "img.tissue.discard";
		public const string RIBBONBAR_TISSUE_BALLOON = "img.tissue.balloon.mode";
		/// <summary>
		/// "img.tissue.balloon.mode" is not a prefix of "img.tissue.balloon.small.vessel.mode";
		/// they share "img.tissue.balloon." and both end in ".mode".
		/// </summary>
		public const string RIBBONBAR_TISSUE_BALLOON_SMALL_VESSEL = "img.tissue.balloon.small.vessel.mode";

		/// <summary>
		/// The reset menu value is a prefix of the accumulated, params and undo-last ids.
		/// </summary>
		public const string RIBBONBAR_TISSUE_RESET_MENU = "img.tissue.reset";
		public const string RIBBONBAR_TISSUE_RESET_ACCUMULATED = "img.tissue.reset.accumulated";
		public const string RIBBONBAR_TISSUE_RESET_PARAMS = "img.tissue.reset.params";
		public const string RIBBONBAR_TISSUE_RESET_UNDO_LAST = "img.tissue.reset.undo.last.accumulated";

		public const string RIBBONBAR_TISSUE_EXPAND = "img.tissue.expand";
		public const string RIBBONBAR_TISSUE_COLLAPSE = "img.tissue.collapse";
		public const string RIBBONBAR_TISSUE_PARAMETERS_MENU = "img.tissue.parameters.menu";
		/// <summary>
		/// "img.tissue.parameters" is a prefix of the parameters menu value, the reverse of the
		/// reset pair, where the menu is the shorter value.
		/// </summary>
		public const string RIBBONBAR_TISSUE_PARAMETERS = "img.tissue.parameters";
		public const string RIBBONBAR_TISSUE_BRIDGE_PLUS = "img.tissue.bridge.plus";
		public const string RIBBONBAR_TISSUE_BRIDGE_MINUS = "img.tissue.bridge.minus";
		public const string RIBBONBAR_TISSUE_FILL = "img.tissue.fill";
		public const string RIBBONBAR_TISSUE_MINVOL_PLUS = "img.tissue.minvol.plus";
		public const string RIBBONBAR_TISSUE_MINVOL_MINUS = "img.tissue.minvol.minus";
		/// <summary>
		/// "img.tissue.contour" is a prefix of the contour dropdown base only; the contour items
		/// start with "img.tissue.freehand.", "img.tissue.oval." and "img.tissue.square.".
		/// </summary>
		public const string RIBBONBAR_TISSUE_CONTOUR = "img.tissue.contour";

		public const string RIBBONBAR_TISSUE_HIGHLIGHT_MENU = "img.tissue.highlight";
		public const string RIBBONBAR_TISSUE_HIGHLIGHT_TOGGLE = "img.tissue.highlight.toggle";
		public const string RIBBONBAR_TISSUE_HIGHLIGHT_PRESET = "img.tissue.highlight.preset";

		/// <summary>
		/// ROI items put the shape first and "roi" second ("img.tissue.freehand.roi.mode"), so they
		/// do not start with the base's "img.tissue.roi."; the contour items follow the same
		/// shape-first order.
		/// </summary>
		public const string RIBBONBAR_TISSUE_ROI_BASE = "img.tissue.roi.dropdownbase";
		public const string RIBBONBAR_TISSUE_ROI_FREEHAND = "img.tissue.freehand.roi.mode";
		public const string RIBBONBAR_TISSUE_ROI_OVAL = "img.tissue.oval.roi.mode";
		public const string RIBBONBAR_TISSUE_ROI_SQUARE = "img.tissue.square.roi.mode";

		public const string RIBBONBAR_TISSUE_CONTOUR_BASE = "img.tissue.contour.dropdownbase";
		/// <summary>
		/// "img.tissue.freehand." is shared by the freehand ROI and the freehand contour; the third
		/// segment, "roi" or "contour", tells them apart.
		/// </summary>
		public const string RIBBONBAR_TISSUE_CONTOUR_FREEHAND = "img.tissue.freehand.contour.mode";
		public const string RIBBONBAR_TISSUE_CONTOUR_OVAL = "img.tissue.oval.contour.mode";
		public const string RIBBONBAR_TISSUE_CONTOUR_SQUARE = "img.tissue.square.contour.mode";


		// Image Fusion
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_MULTI_DATASET = "img.fusion.layout.multi";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_SINGLE_DATASET = "img.fusion.layout.single";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_COMPARE_1 = "img.fusion.layout.compare.1";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_COMPARE_2 = "img.fusion.layout.compare.2";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_COMPARE_3 = "img.fusion.layout.compare.3";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_TILE_1X1 = "img.fusion.layout.tile.1x1";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_TILE_2X2 = "img.fusion.layout.tile.2x2";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_TILE_3X3 = "img.fusion.layout.tile.3x3";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_ALL = "img.fusion.layout.all";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_COMMON_VIEW_1X2 = "img.fusion.layout.common.1x2";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_COMMON_VIEW_1X3 = "img.fusion.layout.common.1x3";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_COMMON_VIEW_2X1 = "img.fusion.layout.common.2x1";
		/// <summary>
		/// No dot separates "plus", so "img.fusion.layout.volr" is a prefix of
		/// "img.fusion.layout.volrplus".
		/// </summary>
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_VOLR = "img.fusion.layout.volr";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_VOLR_PLUS = "img.fusion.layout.volrplus";
		public const string RIBBONBAR_IMAGE_FUSION_LAYOUT_WITH_PRIOR = "img.fusion.layout.withprior";

		/// <summary>
		/// "fuse.opacity.type" is a prefix of the five percentage ids and of highlight and alpha
		/// blending, seven in all; the function group "fuse.opacity.func.group" is not among them.
		/// </summary>
		public const string RIBBONBAR_IMAGE_FUSION_OPACITY = "fuse.opacity.type";
		public const string RIBBONBAR_IMAGE_FUSION_OPACITY_100 = "fuse.opacity.type.100";
		public const string RIBBONBAR_IMAGE_FUSION_OPACITY_75 = "fuse.opacity.type.75";
		public const string RIBBONBAR_IMAGE_FUSION_OPACITY_50 = "fuse.opacity.type.50";
		public const string RIBBONBAR_IMAGE_FUSION_OPACITY_25 = "fuse.opacity.type.25";
		public const string RIBBONBAR_IMAGE_FUSION_OPACITY_0 = "fuse.opacity.type.0";
		public const string RIBBONBAR_IMAGE_FUSION_OPACITY_FUNC_GROUP = "fuse.opacity.func.group";
		public const string RIBBONBAR_IMAGE_FUSION_TYPE_HIGHLIGHT = "fuse.opacity.type.highlight";
		public const string RIBBONBAR_IMAGE_FUSION_TYPE_ALPHA_BLEND = "fuse.opacity.type.alphaBlending";

		// swap pet anatomy into pet's cell if the cell contains a pet-ct dataset and a ct is shown as primary dataset
		public const string RIBBONBAR_IMAGE_FUSION_SWAP_FUSED_DATA = "fuse.swapFusedData";
		/// <summary>
		/// The popup "fuse.swap.data" and the swap command "fuse.swapFusedData" part after
		/// "fuse.swap", so "fuse.swap." matches only the popup.
		/// </summary>
		public const string RIBBONBAR_IMAGE_FUSION_POPUP = "fuse.swap.data";

		//
		// Perfusion Ribbon Tab Commands
		//
		public const string RIBBONBAR_PERFUSION_CALC = "perfusion.calc";
		public const string RIBBONBAR_PERFUSION_SET_SIGNALS = "perfusion.set.signals";
		public const string RIBBONBAR_PERFUSION_SET_ARTERY = "perfusion.set.artery";
		public const string RIBBONBAR_PERFUSION_SET_VEIN = "perfusion.set.vein";

		//
		// CCS Commands
		//
		
		public const string RIBBONBAR_CCS_GROUP = "img.ccs.group";
		/// <summary>
		/// "img.ccs." is shared by the group, the artery ids, other, erase and the report, nine ids
		/// in all.
		/// </summary>
		public const string RIBBONBAR_CCS_LMA = "img.ccs.lma";
		public const string RIBBONBAR_CCS_LAD = "img.ccs.lad";
		public const string RIBBONBAR_CCS_LCX = "img.ccs.lcx";
		public const string RIBBONBAR_CCS_RCA = "img.ccs.rca";
		public const string RIBBONBAR_CCS_PDA = "img.ccs.pda";
		public const string RIBBONBAR_CCS_OTHER = "img.ccs.other";
		public const string RIBBONBAR_CCS_ERASE = "img.ccs.erase";

		public const string RIBBONBAR_CCS_REPORT = "img.ccs.report";

		// Image Layout
		public const string LAYOUT_CCS_PRESET_PREFIX = "layout.ccs.layout";
		/// <summary>
		/// Each layout value repeats "ccs" after the prefix, so stripping "layout.ccs.layout." from
		/// "layout.ccs.layout.ccs1x1" leaves "ccs1x1", not "1x1".
		/// </summary>
		public const string LAYOUT_CCS_LAYOUT_1X1 = "layout.ccs.layout.ccs1x1";
		public const string LAYOUT_CCS_LAYOUT_2X2 = "layout.ccs.layout.ccs2x2";
		public const string LAYOUT_CCS_LAYOUT_1X4 = "layout.ccs.layout.ccs1x4";

		// Bar DP List Layout
		public const string RIBBONBAR_LAYOUT_DDP_LIST_TAB = "scn.layout.ddp.list.tabplace";
		/// <summary>
		/// "scn.layout.ddp.list" is a prefix of the tab place value above; the additional, save-as,
		/// editor, reapply and label ids share only "scn.layout.ddp.".
		/// </summary>
		public const string RIBBONBAR_LAYOUT_DDP_LIST = "scn.layout.ddp.list";
		/// <summary>
		/// Same value as RIBBONBAR_DDP_ADDITIONAL_DPS_BUTTON further down, so both names denote one
		/// id and cannot both label cases in one switch statement.
		/// </summary>
		public const string RIBBONBAR_LAYOUT_DDP_ADDITIONAL_LIST = "scn.layout.ddp.additionalDPs";
		public const string RIBBONBAR_LAYOUT_DDP_SAVE_AS = "scn.layout.ddp.saveAs";
		public const string RIBBONBAR_LAYOUT_DDP_OPEN_EDITOR = "scn.layout.ddp.openDPEditor";
		public const string RIBBONBAR_LAYOUT_DDP_REAPPLY_ORIG = "scn.layout.ddp.reapplyOriginal";
		/// <summary>
		/// Same value as RIBBONBAR_DDP_SAME_MODALITY_LABEL further down; the two names are
		/// interchangeable wherever the value is compared.
		/// </summary>
		public const string RIBBONBAR_LAYOUT_DDP_SAMEMODALITYLABEL = "scn.layout.ddp.sameModalityLabel";

		// Bar Presentation Layout
		public const string RIBBONBAR_LAYOUT_PRESENTATION_LIST = "scn.layout.presentation.list";
		/// <summary>
		/// The presentation prefix ends in the word "prefix" with no dot; list, save, delete and
		/// reapply share "scn.layout.presentation." with it but do not start with it.
		/// </summary>
		public const string RIBBONBAR_LAYOUT_PRESENTATION_PREFIX = "scn.layout.presentation.prefix";
		public const string RIBBONBAR_LAYOUT_PRESENTATION_SAVE = "scn.layout.presentation.save";
		public const string RIBBONBAR_LAYOUT_PRESENTATION_DELETE = "scn.layout.presentation.delete";
		public const string RIBBONBAR_LAYOUT_PRESENTATION_REAPPLY = "scn.layout.presentation.reapply";
		/// <summary>
		/// "scn.layout.application.list" is distinct from the SCN applications list
		/// "scn.application.list" declared below.
		/// </summary>
		public const string RIBBONBAR_LAYOUT_APPLICATION_LIST = "scn.layout.application.list";

		// Bar DPLayout Bar
		public const string RIBBONBAR_LAYOUT_DDP_BAR = "scn.layout.ddp.bar";

		// Replacement Multi-Series
		public const string RIBBONBAR_REPLACEMENT_MULTI_SERIES_NEXT = "replacement.multi.series.next.series";
		public const string RIBBONBAR_REPLACEMENT_MULTI_SERIES_PREV = "replacement.multi.series.prev.series";
		public const string RIBBONBAR_REPLACEMENT_MULTI_SERIES_NEXT_SMALL = "replacement.multi.series.next.small";
		public const string RIBBONBAR_REPLACEMENT_MULTI_SERIES_PREV_SMALL = "replacement.multi.series.prev.small";
		public const string RIBBONBAR_REPLACEMENT_MULTI_SERIES_FIRST = "replacement.multi.series.first.series";
		
		// Drag Study Replacement Popup
		public const string DRAG_STUDY_REPLACEMENT_POPUP = "pnl.drag.study.replacementPopup";
		/// <summary>
		/// "replacement.drag" is a prefix of the five display and replace ids that follow, while
		/// the popup above uses "pnl.drag.study." and lies outside it.
		/// </summary>
		public const string DRAG_STUDY_TAG_START = "replacement.drag";
		public const string DRAG_STUDY_DISPLAY_STUDY_ON_CUR_MONIOTR = "replacement.drag.display.study.current.monitor";
		public const string DRAG_STUDY_DISPLAY_STUDY_ON_ALL_MONIOTRS = "replacement.drag.display.study.all.monitors";
		public const string DRAG_STUDY_DISPLAY_STUDY_BY_DP = "replacement.drag.display.study.by.dp";
		public const string DRAG_STUDY_REPLACE_STUDY_HERE = "replacement.drag.replace.study.here";
		public const string DRAG_STUDY_REPLACE_STUDY_SWITCH_DP = "replacement.drag.replace.study.switch.dp";

		//
		// Layout - Viewer Type related contants
		//
		public const string LAYOUT_VIEWER_VIEWBOX_11 = "layout.viewer.viewbox.11";
		/// <summary>
		/// Viewbox tails are digit pairs ("11", "22", "21", "24"); revert sits under
		/// "layout.viewer." rather than "layout.viewer.viewbox.".
		/// </summary>
		public const string LAYOUT_VIEWER_VIEWBOX_22 = "layout.viewer.viewbox.22";
		public const string LAYOUT_VIEWER_VIEWBOX_21 = "layout.viewer.viewbox.21";
		public const string LAYOUT_VIEWER_VIEWBOX_24 = "layout.viewer.viewbox.24";
		public const string LAYOUT_VIEWER_VIEWBOX_REVERT = "layout.viewer.revert";

		// MYLAYOUTS
		public const string LAYOUT_MYLAYOUTS_POPUP = "layout.generic.mylayouts.popup";
		public const string LAYOUT_ADD_TO_MY_LAYOUTS = "layout.generic.mylayouts.addto";
		public const string LAYOUT_REMOVE_FROM_MY_LAYOUTS = "layout.generic.mylayouts.removefrom";
		public const string LAYOUT_RESET_MY_LAYOUTS = "layout.generic.mylayouts.reset";
		public const string LAYOUT_MY_LAYOUTS_MOVE_LEFT = "layout.generic.mylayouts.moveLeft";
		public const string LAYOUT_MY_LAYOUTS_MOVE_RIGHT = "layout.generic.mylayouts.moveRight";
		public const string LAYOUT_MY_LAYOUTS_SAVE_AS_NEW = "layout.generic.mylayouts.saveAs";

		// Layout - Custom Display Mtrics
		public const string LAYOUT_VIEWER_VIEWBOX_MATRIX = "layout.viewer.custom.matrix";
		/// <summary>
		/// The matrix value is a prefix of the matrix update value; the dialog shares only
		/// "layout.viewer.custom.".
		/// </summary>
		public const string LAYOUT_VIEWER_VIEWBOX_MATRIX_UPDATE = "layout.viewer.custom.matrix.update";
		public const string LAYOUT_VIEWER_VIEWBOX_DIALOG = "layout.viewer.custom.dialog";

		// Layout - GDA Type related constants
		public const string LAYOUT_VIEWER_GDA_11 = "layout.viewer.gda.11";
		/// <summary>
		/// GDA layouts share "layout.viewer.gda.", which also covers tile mode;
		/// "layout.viewer.gda.custom" is a prefix of its update id, as with the MPR custom pair.
		/// </summary>
		public const string LAYOUT_VIEWER_GDA_12 = "layout.viewer.gda.12";
		public const string LAYOUT_VIEWER_GDA_22 = "layout.viewer.gda.22";
		public const string LAYOUT_VIEWER_GDA_23 = "layout.viewer.gda.23";
		public const string LAYOUT_VIEWER_GDA_CUSTOM = "layout.viewer.gda.custom";
		public const string LAYOUT_VIEWER_GDA_CUSTOM_UPDATE = "layout.viewer.gda.custom.update";
		public const string LAYOUT_VIEWER_GDA_TILE_MODE = "layout.viewer.gda.tileMode";

		// Generic Display Options

		public const string LAYOUT_GENERIC_GDA_DISPLAY_OPTION = "layout.generic.gda.display.option";
		/// <summary>
		/// "layout.generic.gda." covers the display option, the layout-element prefix and the
		/// custom matrix update; the element prefix has no trailing dot.
		/// </summary>
		public const string LAYOUT_GENERIC_GDA_LAYOUT_ELEMENT_PREFIX = "layout.generic.gda.layout.element";
		public const string LAYOUT_GENERIC_GDA_CUSTOM_MATRIX_UPDATE = "layout.generic.gda.custom.matrix.update";
		/// <summary>
		/// "layout.generic.save.display.option" is a prefix of the save-as-default id, which only
		/// adds ".default".
		/// </summary>
		public const string LAYOUT_GENERIC_SAVE_DISPLAY_OPTION = "layout.generic.save.display.option";
		public const string LAYOUT_GENERIC_SAVE_AS_DEFAULT_DISPLAY_OPTION = "layout.generic.save.display.option.default";
		public const string LAYOUT_GENERIC_RESTORE_DISPLAY_OPTION = "layout.generic.restore.display.option";
		/// <summary>
		/// Dual monitors and start-drag share "layout.viewbox.", a stem different from the
		/// "layout.viewer.viewbox." of the grid ids.
		/// </summary>
		public const string LAYOUT_VIEWBOX_TOGGLE_DUALMONITORS = "layout.viewbox.toggle.dualmonitors";
        public const string LAYOUT_VIEWBOX_STARTDRAG = "layout.viewbox.startdrag";


		//
		// Start - SCN related commands
		//
		// SCN Player App (>NAV/BROWSER)
		public const string RIBBONBAR_SCN_APPLICATIONS_LIST = "scn.application.list"; // Create a ribbon tabbed control
		/// <summary>
		/// "scn.application." is shared by the list, item, new viewer, new app, previous, next,
		/// minimize and close ids and by the dynamic container and viewbox navigation ids below;
		/// the application setting "scn.applicationsetting" has no dot there and falls outside it.
		/// </summary>
		public const string RIBBONBAR_SCN_APPLICATION_ITEM = "scn.application.item"; // Create a ribbon app item
		public const string RIBBONBAR_SCN_APPLICATION_LIST_NEW_VIEWER = "scn.application.new.viewer"; // Create new trident viewer
		public const string RIBBONBAR_SCN_APPLICATION_LIST_NEW_APP = "scn.application.new.app"; // Create new application
		public const string RIBBONBAR_SCN_PREV_APPLICATION = "scn.application.prev"; // For go to previous application
		public const string RIBBONBAR_SCN_NEXT_APPLICATION = "scn.application.next"; // For go to next application
		public const string RIBBONBAR_SCN_MINIMIZE_APPLICATION = "scn.application.minimize"; // minimize the current viewer
		public const string RIBBONBAR_SCN_CLOSE_APPLICATION = "scn.application.close"; // close the current viewer
		public const string RIBBONBAR_SCN_SESSION_NEW = "scn.session.new"; // Create a command

		// SCN Player Application Dynamic Container
		public const string RIBBONBAR_SCN_APP_NAV_DYNAMIC_CONTAINER = "scn.application.dynamic";
		/// <summary>
		/// The suffix is a bare word without a leading dot; joined directly to the container value
		/// above it would read "scn.application.dynamiccontainer", so any separator must be
		/// supplied by the code that joins them.
		/// </summary>
		public const string RIBBONBAR_SCN_APP_NAV_DYNAMIC_SUFFIX = "container";
		/// <summary>
		/// The container value "scn.application.dynamic" is a prefix of the more and more-panel
		/// ids, and the more value is a prefix of more-panel.
		/// </summary>
		public const string RIBBONBAR_SCN_APP_DYNAMIC_MORE = "scn.application.dynamic.more";
		public const string RIBBONBAR_SCN_APP_DYNAMIC_MORE_PANEL = "scn.application.dynamic.more.panel";

		// SCN Player Viewbox
		public const string RIBBONBAR_SCN_VIEWBOX_NAVIGATE = "scn.application.viewbox.nav";

		// SCN level 3 : TabControl->TabItem->GroupControl->ButtonItem->ItemPanelButton(MenuItems)
		public const string RIBBONBAR_DDP_DYNAMIC_PREFIX = "scn.layout.ddp.dynamic_dp.";
		
		// SCN level 4 : DDP> Complying, Same Modality, Additional DPs
		public const string RIBBONBAR_DDP_COMPLYING = "complying";
		/// <summary>
		/// These bare words, appended to RIBBONBAR_DDP_DYNAMIC_PREFIX (which already ends in a
		/// dot), give exactly the level-5 and level-6 prefixes below, e.g.
		/// "scn.layout.ddp.dynamic_dp." + "sameModality" =
		/// "scn.layout.ddp.dynamic_dp.sameModality".
		/// </summary>
		public const string RIBBONBAR_DDP_SAME_MODALITY = "sameModality";
		public const string RIBBONBAR_DDP_ADDITIONAL = "additional";

		// SCN level 5 : Complying List. (Set of ButtonItem)
		public const string RIBBONBAR_DDP_COMPLYING_MODELS_PREFIX = "scn.layout.ddp.dynamic_dp.complying";

		// SCN level 5 : Same Modality List. (Set of ButtonItem)
		public const string RIBBONBAR_DDP_SAME_MODALITY_MODELS_PREFIX = "scn.layout.ddp.dynamic_dp.sameModality";
		
		// SCN level 6 : Alter DP ButtonItems (Additional List. Set of MenuItem)
		public const string RIBBONBAR_DDP_ADDITIONAL_DPS_MODEL_PREFIX = "scn.layout.ddp.dynamic_dp.additional";
		/// <summary>
		/// The complying label is valued "matchingLabel", not built from RIBBONBAR_DDP_COMPLYING;
		/// none of the three prefixes above ends in a dot, so text appended to them runs straight
		/// on.
		/// </summary>
		public const string RIBBONBAR_DDP_COMPLYING_DP_LABEL = "scn.layout.ddp.matchingLabel";
		/// <summary>
		/// Same value as RIBBONBAR_LAYOUT_DDP_SAMEMODALITYLABEL above, so either name yields one
		/// id.
		/// </summary>
		public const string RIBBONBAR_DDP_SAME_MODALITY_LABEL = "scn.layout.ddp.sameModalityLabel";
		/// <summary>
		/// Same value as RIBBONBAR_LAYOUT_DDP_ADDITIONAL_LIST above; C# rejects two case labels
		/// with equal constant values in one switch, so only one of the two names can appear there.
		/// </summary>
		public const string RIBBONBAR_DDP_ADDITIONAL_DPS_BUTTON = "scn.layout.ddp.additionalDPs";
		//
		// End - SCN related commands
		//


		//
		//  Image Bar related commands
		//

		public const string IMAGEBAR_MARK_KEY = "image.key.mark";
		public const string IMAGEBAR_UNMARK_KEY = "image.key.unmark";
		/// <summary>
		/// "image.film." is also the stem of the significant, entire-group, slab, crop, clear,
		/// insert, print, font, layout and autoprint ids further down, so a prefix test on it
		/// reaches far beyond this block.
		/// </summary>
		public const string IMAGEBAR_FILM_FILE = "image.film.file";
		public const string IMAGEBAR_FILM_IMAGE = "image.film.image";
		public const string IMAGEBAR_FILM_GROUP = "image.film.group";
		public const string IMAGEBAR_FILM_SERIES = "image.film.series";
		public const string IMAGEBAR_FILM_SCREEN = "image.film.screen";
		public const string IMAGEBAR_FILM_ALL = "image.film.all";

		// Cine Player
		public const string IMAGEBAR_CINE_GROUP = "imagebar.cine.group";
		/// <summary>
		/// Player ids share "imagebar.cine."; previous and next frame share "imagebar.cine.frame.".
		/// </summary>
		public const string IMAGEBAR_CINE_PLAY = "imagebar.cine.play";
		public const string IMAGEBAR_CINE_PAUSE = "imagebar.cine.pause";
		public const string IMAGEBAR_CINE_STEP_BKWD = "imagebar.cine.frame.prev";
		public const string IMAGEBAR_CINE_STEP_FWD = "imagebar.cine.frame.next";
		public const string IMAGEBAR_CINE_TOOLS = "imagebar.cine.tools";

		/// <summary>
		/// These use the bare "cine." stem; "cine.fwd" is a prefix of "cine.fwd.bkwd", so only
		/// equality separates forward from forward-backward.
		/// </summary>
		public const string IMAGEBAR_CINE_BKWD = "cine.bkwd";
		public const string IMAGEBAR_CINE_FWD = "cine.fwd";
		public const string IMAGEBAR_CINE_FWD_BKWD = "cine.fwd.bkwd";
		public const string IMAGEBAR_CINE_FPS = "cine.fps";
		public const string IMAGEBAR_CINE_RESET = "cine.reset";
		public const string IMAGEBAR_CINE_SET_STATES = "cine.set.states";
		public const string IMAGEBAR_CINE_PHASE = "cine.phase";

		// Cine save buttons
		public const string IMAGEBAR_CINE_STOP = "cine.stop";
		/// <summary>
		/// "cine.save" is a prefix of both save-to ids, which also share "cine.save.to.".
		/// </summary>
		public const string IMAGEBAR_CINE_SAVE_TO_FILE = "cine.save.to.file";
		public const string IMAGEBAR_CINE_SAVE_TO_ARCHIVE = "cine.save.to.archive";
		public const string IMAGEBAR_CINE_SAVE = "cine.save";
		public const string IMAGEBAR_CINE_PREVIEW = "cine.preview";

		// navigation commands, these are for image keyboard commands only because the non-updated ribbon version still uses the above
		public const string IMAGEBAR_CINE_START_STOP_TOGGLE = "imagebar.cine.start.stop.toggle";
		/// <summary>
		/// "imagebar.cine.fps." covers plus and minus and "imagebar.cine.change.direction." covers
		/// both directions; the plain "cine.fps" shares neither stem.
		/// </summary>
		public const string IMAGEBAR_CINE_FPS_PLUS = "imagebar.cine.fps.plus";
		public const string IMAGEBAR_CINE_FPS_MINUS = "imagebar.cine.fps.minus";
		public const string IMAGEBAR_CINE_CHANGE_DIRECTION_BKWD = "imagebar.cine.change.direction.bkwd";
		public const string IMAGEBAR_CINE_CHANGE_DIRECTION_FWD = "imagebar.cine.change.direction.fwd";
		/// <summary>
		/// Both sync toggles share "cine.toggle." though their members carry the RIBBONBAR_ name
		/// prefix.
		/// </summary>
		public const string RIBBONBAR_CINE_PLAY_SYNCHRONIZED = "cine.toggle.auto.sync";
		public const string RIBBONBAR_CINE_SYNC_ABSOLUTE_TIME = "cine.toggle.sync.abs.time";

		// Save As tool command, these are already general cross-application commands but are listed here for reference
		public const string RIBBONBAR_COPY_TO_CLIPBOARD = "copy.image";
		/// <summary>
		/// "exp.save" is a prefix of save to, save as, save active and save selection; receive
		/// studies and burn share only "exp.".
		/// </summary>
		public const string RIBBONBAR_EXP_SAVE_TO = "exp.save.to";
		public const string RIBBONBAR_EXP_SAVE_AS = "exp.save.as";
		public const string RIBBONBAR_EXP_SAVE = "exp.save";
		public const string RIBBONBAR_EXP_SAVE_ACTIVE = "exp.save.active";
		public const string RIBBONBAR_EXP_SAVE_SELECTION = "exp.save.selection";
		public const string RIBBONBAR_EXP_RECEIVE_STUDIES = "exp.receive.studies";
		public const string RIBBONBAR_BURN = "exp.burn";

		// Image/Film tool command for Key Images
		public const string RIBBONBAR_IMAGE_FILM_SIGNIFICANT = "image.film.significant";
		public const string RIBBONBAR_IMAGE_FILM_ENTIRE_GROUP = "image.film.entire.group";
		//
		// Image/Film tool command for Thick Slab
		public const string RIBBONBAR_IMAGE_FILM_SLAB_BY_BORDER_MODE = "image.film.slab.by.border.mode";
		/// <summary>
		/// Border and center slab modes share "image.film.slab.by." and end in ".mode".
		/// </summary>
		public const string RIBBONBAR_IMAGE_FILM_SLAB_BY_CENTER_MODE = "image.film.slab.by.center.mode";

		// MPR Export Series
		public const string RIBBONBAR_MPR_EXPORT_SERIES = "mpr.export.series";

		// Mode Command
		public const string RIBBONBAR_CHANGE_TABS_MODE = "change.tabs.state";

		//
		//  Film and KP Operation Commands
		//
		public const string FP_LAYOUT_MENU = "layout.fp.menu";
		/// <summary>
		/// FP layout ids share "layout.fp."; "layout.fp.custom" is a prefix of the custom update
		/// id.
		/// </summary>
		public const string FP_LAYOUT_PORTRAIT = "layout.fp.portrait";
		public const string FP_LAYOUT_LANDSCAPE = "layout.fp.landscape";
		public const string FP_LAYOUT_LAYOUT = "layout.fp.layout";
		public const string FP_LAYOUT_CUSTOM = "layout.fp.custom";
		public const string FP_LAYOUT_CUSTOM_UPDATE = "layout.fp.custom.update";
		/// <summary>
		/// Both preset containers end in ".container.dynamic", the tail shared by every dynamic
		/// container id in this class.
		/// </summary>
		public const string FP_LEFT_LAYOUT_PRESET_DYNAMIC_CONTAINER = "left.layout.presets.container.dynamic";
		public const string FP_RIGHT_LAYOUT_PRESET_DYNAMIC_CONTAINER = "right.layout.presets.container.dynamic";

		/// <summary>
		/// Save all, save layout and update keys share "fp."; the crop id uses "image.film."
		/// instead and ends in ".mode".
		/// </summary>
		public const string FP_SAVE_ALL_CHANGES = "fp.save.all.changes";
		public const string FP_SAVE_LAYOUT = "fp.save.layout.changes";
		public const string FP_UPDATE_KEYS = "fp.update.keys.changes";
		public const string FP_CROP_ROI_TO_FILM = "image.film.crop.roi.mode";

		public const string FP_CLEAR_SELECTED_IMAGES = "image.film.clear.selected";
		public const string FP_CLEAR_CURRENT_PAGE = "image.film.clear.page";
		public const string FP_CLEAR_ALL = "image.film.clear.all";
		public const string FP_INSERT_NEW_PAGE = "image.film.insert.page";

		// Release 5.1 film layout
		public const string FP_FILM_PRINT = "image.film.print";
		/// <summary>
		/// "image.film.print" is a prefix of "image.film.print.truesize", so only equality
		/// separates the two print commands.
		/// </summary>
		public const string FP_FILM_PRINT_TRUESIZE = "image.film.print.truesize";
		public const string FP_ENLARGE_FONT_SIZE = "image.film.enlarge.font";
		public const string FP_REDUCE_FONT_SIZE = "image.film.reduce.font";
		public const string FP_OPTIMIZE_LAYOUT = "image.film.optimize.layout";

		// Release 5.1 autoprint commands
		public const string FP_AUTOPRINT_STOP = "image.film.autoprint.stop";
		/// <summary>
		/// Stop, start, continue and queue share "image.film.autoprint.", as does the formats id
		/// further down.
		/// </summary>
		public const string FP_AUTOPRINT_START = "image.film.autoprint.start";
		public const string FP_AUTOPRINT_CONTINUE = "image.film.autoprint.continue";
		public const string FP_AUTOPRINT_QUEUE = "image.film.autoprint.queue";

		/// <summary>
		/// The autoprint tab uses "pnl.", like the layout, export and comparison tabs.
		/// </summary>
		public const string RIBBONBAR_AUTOPRINT_TAB = "pnl.masterpage.tab";

		public const string FP_HEADER = "fp.header";
		public const string FP_FOOTER = "fp.footer";

		/// <summary>
		/// An ends-with test on ".container.dynamic" matches these two, the FP preset containers,
		/// and the my-tab and popup containers.
		/// </summary>
		public const string FP_KEY_IMAGES_CONTAINER = "keyimages.container.dynamic";
		public const string FP_FILM_CONTAINER_DYNAMIC = "film.container.dynamic";
		public const string FP_AUTOPRINT_FORMATS = "image.film.autoprint.formats";
		/// <summary>
		/// These share "bar." with the mammo FP bar "bar.mammo" and the autocine bar
		/// "bar.autocine.tools".
		/// </summary>
		public const string FP_BAR_KEY_IMAGES = "bar.key.images";
		public const string FP_BAR_FILM_SAVE = "bar.film.save";

		//
		// GDA related commands
		//

		//
		// GDA STRIP PIN COTNROL, COMMAND AND PANEL
		//
		public const string GDA_STRIP_PIN_BUTTON = "gdastrip.pin"; // set for the current active pin button
		/// <summary>
		/// The panel value extends the pin button value by ".panel", so "gdastrip.pin" is a prefix
		/// of both.
		/// </summary>
		public const string GDA_STRIP_PIN_PANEL = "gdastrip.pin.panel"; // set for the ItemPanel to host the pin button control, e.g., for GDAStrip

		/// <summary>
		/// Equal to GDA_STRIP_PIN_BUTTON ("gdastrip.pin"), so the pin button and the pin command
		/// are one id; a value comparison cannot tell them apart, and both constants cannot label
		/// cases in one switch.
		/// </summary>
		public const string GDASTRIP_PIN = "gdastrip.pin"; // set for the command to pin in or pin out the strip

		//
		// SCROLLBAR PIN CONTROL, COMMAND AND PANEL
		//
		public const string SCROLLBAR_PIN_BUTTON = "scrollbarControl.pin";
		/// <summary>
		/// The panel value extends the scrollbar pin button value by ".panel", mirroring the strip
		/// pin pair.
		/// </summary>
		public const string SCROLLBAR_PIN_PANEL = "scrollbarControl.pin.panel";

		/// <summary>
		/// Equal to SCROLLBAR_PIN_BUTTON ("scrollbarControl.pin"), so the same rule as for the
		/// strip pin applies; the capital C is kept by ordinal comparison.
		/// </summary>
		public const string SCROLLBAR_PIN = "scrollbarControl.pin";

		// STRIP WAVING ANIMATION COMMAND
		public const string GDA_STRIP_WAVING_MODE_TRIGGER = "gda.strip.waving.mode.trigger";
		
		// NAV / PatientBrowserSettings
		public const string GDA_STRIP_ITEM_PANEL = "gda.strip.item.panel";

		/// <summary>
		/// Study and series share "gda.strip.rw."; "gda.strip.rw.series" is a prefix of the series
		/// list id, and the study sub item sits outside "rw.".
		/// </summary>
		public const string GDA_STRIP_RW_STUDY = "gda.strip.rw.study";
		public const string GDA_STRIP_STUDY_SUB_ITEM = "gda.strip.study.sub.item";

		public const string GDA_STRIP_RW_SERIES = "gda.strip.rw.series";
		public const string GDA_STRIP_RW_SERIES_LIST = "gda.strip.rw.series.list";

		/// <summary>
		/// "gda.strip.group.sort" is a prefix of the sort list and sort reverse ids; clear and the
		/// series label share only "gda.strip.group.".
		/// </summary>
		public const string GDA_STRIP_GROUP_SORT = "gda.strip.group.sort";
		public const string GDA_STRIP_GROUP_SORT_LIST = "gda.strip.group.sort.list";
		public const string GDA_STRIP_GROUP_SORT_REVERSE = "gda.strip.group.sort.reverse";
		public const string GDA_STRIP_GROUP_CLEAR = "gda.strip.group.clear";
		public const string GDA_STRIP_GROUP_SERIES_LABEL = "gda.strip.group.series.list.label";

		// NAV / LAYOUT
		public const string GDA_STRIP_LAYOUT = "gda.strip.layout";
		public const string GROUP_LAYOUT = "group.layout";

		// NAV / Series Change Command
		public const string GDA_CHANGE_IMAGE = "gda.changeImage";
		/// <summary>
		/// The button value inserts "mpr.", giving "gda.mpr.changeImage", so "gda.changeImage" is
		/// not its prefix.
		/// </summary>
		public const string GDA_CHANGE_IMAGE_BUTTON = "gda.mpr.changeImage";


		public const string GDA_DROP_COMPARE = "gda.drop.compare";
		public const string GDA_DROP_COPY = "gda.drop.copy";
		public const string GDA_DROP_MOVE = "gda.drop.move";
		public const string GDA_DROP_LINK_GROUPS = "gda.drop.link.groups";

		public const string GDA_OTHER_PANEL_DROP = "gda.otherPanel.drop";
		
		public const string PGI_DROP_ADD_GROUP = "pgi.drop.addGroup";

		//
		// Level 0 : Ribbon Bar Tabs
		//
		public const string RIBBONBAR_OPERATION_MODE_GROUP = "operation.mode.group";

		//
		// Level 1 : Help Menus
		//
		public const string RIBBONBAR_HELP_INDEX = "scn.help.index";
		public const string RIBBONBAR_HELP_CONTENTS = "scn.help.contents";
		public const string RIBBONBAR_HELP_ONLINE = "scn.help.online";
		public const string RIBBONBAR_HELP_ABOUT = "scn.help.about";
		public const string RIBBONBAR_HELP_SHOW_DICOM_TAGS = "scn.help.show.dicom.tags";
		public const string RIBBONBAR_HELP_GENERATE_SESSION_LOG = "scn.help.generate.session.log";
		public const string RIBBONBAR_HELP_SHOW_SUPERTOOLTIPS = "scn.help.show.supertooltip";
		public const string RIBBONBAR_HELP_VIDEO_TUTORIALS = "scn.help.video.tutorials";
		public const string RIBBONBAR_HELP_QUICK_REF_CARDS = "scn.help.qrc";

		//
		// Common Commands for All
		//
		// Level 2 : Application Bar Tab Setting
		public const string RIBBONBAR_SCN_APPLICATION_SETTING = "scn.applicationsetting";

		//
		// Level 3 : Scene Menus
		//

		//
		// Scene Commands

		// main scene menu display button
		public const string SCN_MENU = "scn.menu";

		// exit the scene menu
		public const string SCN_EXIT = "scn.exit";

		// hide study bar within scene menu
		public const string RIBBONBAR_SCENE_BAR = "scn.bar";

		// load the study without custom settings
		public const string RIBBONBAR_SCENE_LOAD = "scn.load";

		// load the study without custom settings and start dictating
		public const string RIBBONBAR_SCENE_LOAD_AND_DICTATE = "scn.load.and.dictate";

		// Place the scene into hold status
		public const string RIBBONBAR_SCENE_HOLD = "scn.hold";

		// Place the scene into the 'Unread' status
		public const string RIBBONBAR_SCENE_DISMISS = "scn.dismiss";

		// Load the header information from the orders sent with the study
		public const string RIBBONBAR_SCENE_CONFIRM = "scn.confirm";

		// stop loading for loading studies
		public const string RIBBONBAR_SCENE_STOP_LOADING = "scn.stop.load";

		// Stop image quality improvement
		public const string RIBBONBAR_SCENE_STOP_IMPROVING = "scn.stop.improving";

		// Switch between "lossy" or "lossless" image quality mode
		public const string RIBBONBAR_SCENE_LOSSLESS_MODE = "scn.lossless";

		// Display menu change PMA (Parallel Multi Application) mode
		public const string RIBBONBAR_SCENE_PMA = "scn.pma";

		// Display menu change to sticky notes mode
		public const string RIBBONBAR_SCENE_STICKY_NOTES = "scn.sticky.notes";

		// Save the current stick notes mode
		public const string RIBBONBAR_SCENE_STICKY_NOTES_SAVE = "scn.sticky.notes.save";
		public const string RIBBONBAR_SCENE_CRN_NOTIFICATION = "scn.crn.notification";

		// Save the current study information as teaching file (Load Tab Page)
		public const string RIBBONBAR_SCENE_TEACHING_FILE = "scn.teaching.file";

		// Save the current study information as key images ( Apply Tab Page )
		public const string RIBBONBAR_SCENE_SAVE_KEY_IMAGES = "scn.save.key.images";

		// Surplus operation

		// Toggle Fullscreen Mode
		public const string RIBBONBAR_SCENE_TOGGLE_FULLSCREEN = "scn.fullscreen";

		// Toggle FP mode
		public const string RIBBONBAR_SCENE_TOGGLE_FP = "scn.toggle.film";

		// Toggle KP mode
		public const string RIBBONBAR_SCENE_TOGGLE_KP = "scn.toggle.kp";

		// Close the current application
		public const string RIBBONBAR_SCENE_CLOSE = "scn.close";

		// Sign : to sign for preliminary review
		public const string RIBBONBAR_SCENE_SIGN = "scn.sign";

		// Preliminary Sign : to sign for preliminary review
		public const string RIBBONBAR_SCENE_PRELIMINARY_SIGN = "scn.preliminary.sign";

		// Direct Sign : to sign for close review
		public const string RIBBONBAR_SCENE_DIRECT_SIGN = "scn.direct.sign";

		// Direct Transcribe : to sign for direct transcription
		public const string RIBBONBAR_SCENE_DIRECT_TRANSCRIBE = "scn.direct.transcribe";

		// Mark As Stat : For dictation accuracy check? : Not supported yet
		public const string RIBBONBAR_SCENE_MARK_AS_STAT = "scn.mark.as.stat";

		// Assign To : For dictation accuracy check? : Now, only re-assign for transcription by same user is working
		public const string RIBBONBAR_SCENE_ASSIGN_TO = "scn.assign.to";

		// Transcribe : to transcribe report manually for preliminary review
		public const string RIBBONBAR_SCENE_TRANSCRIBE = "scn.transcribe";

		// Done Transcribe : to sign for transcription after transcribe
		public const string RIBBONBAR_SCENE_DONETRANSCRIBE = "scn.done.transcribe";

		// Report : Active study only
		public const string RIBBONBAR_SCENE_REPORT = "scn.report";

		// Report with dictation for active study only
		public const string RIBBONBAR_SCENE_DICTATE_MENU = "scn.dictate.dropdownbase";
		/// <summary>
		/// "scn.dictate." is shared by the menu, this item, the multiple-studies item and the
		/// dictation toggle, four ids in all.
		/// </summary>
		public const string RIBBONBAR_SCENE_DICTATE = "scn.dictate.dropdownitem";

		// Report with multiple dictation for active study only
		public const string RIBBONBAR_SCENE_DICTATE_MULTIPLE = "scn.dictate.multiple.studies.dropdownitem";

		// Toggle dictation between start and stop
		public const string RIBBONBAR_SCENE_TOGGLE_DICTATION = "scn.dictate.toggle";

		// Confirm the end operation
		public const string RIBBONBAR_SCENE_CONFIRM_END = "scn.confirm.end";

		// Dismiss the end operation
		public const string RIBBONBAR_SCENE_DISMISS_END = "scn.dismiss.end";
		// Close the viewer after the read
		public const string RIBBONBAR_SCENE_CLOSE_END = "scn.close.end";

		// Sign the report immediately
		public const string RIBBONBAR_SCENE_SIGN_END = "scn.sign.end";

		// Transcribe for preliminary review immediately
		public const string RIBBONBAR_SCENE_TRANSCRIBE_END = "scn.transcribe.end";

		// Done transcribe for direct sign
		public const string RIBBONBAR_SCENE_DONETRANSCRIBE_END = "scn.done.transcribe.end";



		//
		// End of Scene Commands


		//
		// Personalized MyTab Button Commands
		//
		public const string RIBBONBAR_SCENE_ADD_TO_MYTAB = "scn.mytab.add.button";
		public const string RIBBONBAR_SCENE_REMOVE_FROM_MYTAB = "scn.mytab.remove.button";
		public const string RIBBONBAR_SCENE_PATIENT_NAME = "scn.patient.name";

		/// <summary>
		/// The image popup my-tab container ends with this whole value and the FP popup container
		/// ends with that one, so an ends-with test on "mytab.container.dynamic" matches all three.
		/// </summary>
		public const string RIBBONBAR_MYTAB_DYNAMIC_CONTAINER = "mytab.container.dynamic"; // DYNAMIC CONTAINER TYPE FOR MY TAB

		/// <summary>
		/// "my.tab" has a dot inside the word, so it shares no prefix with the "mytab." ids.
		/// </summary>
		public const string RIBBONBAR_MYTAB = "my.tab"; // COMMAND TO HOST MY TAB BUTTONS

		// we need different IDs for the equivalent popup commands for all buttons that are available both on my tab and in image popup
		public const string IMAGE_POPUP_ADD_TO_MYTAB = "image.popup.mytab.add.button";
		public const string IMAGE_POPUP_REMOVE_FROM_MYTAB = "image.popup.mytab.remove.button";

		//
		// Commands for showing shortcut keys information.
		// These commands will work in all scene applications which trident supports, such as NAV and REPORTING applications.
		//

		public const string RIBBONBAR_SCENE_SHOW_SHORTCUT_LISTS = "scn.show.shortcut.list";
		public const string RIBBONBAR_SCENE_SHOW_TRAININ_MSGS = "scn.toggle.show.training";
		public const string RIBBONBAR_SCENE_ASSIGN_SHORTCUT = "scn.assign.shortcut";
		public const string RIBBONBAR_SCENE_RESET_SHORTCUTS = "scn.reset.shortcuts";

		public const string RIBBONBAR_SCENE_MYTAB_BTN_MOVE_LEFT = "scn.btn.move.left";
		public const string RIBBONBAR_SCENE_MYTAB_BTN_MOVE_RIGHT = "scn.btn.move.right";
		public const string RIBBONBAR_SCENE_RESET_APP_MYTAB = "scn.reset.appmytab";
		public const string RIBBONBAR_SCENE_RESET_IMG_MYTAB = "scn.reset.imagemytab";

		public const string RIBBONBAR_SCENE_ACTIVATE = "scn.activate";


		/// <summary>
		/// The prefix item ends in ".dropdownitem" and the button in ".dropdownbase", but they
		/// start "ext." and "exp." respectively, so no common stem pairs them.
		/// </summary>
		public const string RIBBONBAR_EXT_INTEGRATION_BTN_PREFIX = "ext.integration.btn.prefix.dropdownitem";
		public const string RIBBONBAR_EXP_INTEGRATION_BTN = "exp.integration.btn.dropdownbase";
		public const string RIBBONBAR_EXP_INTEGRATION_BTN_MENU = "exp.integration.btn.menu";

		// Popup menu related commands
		public const string IMAGE_POPUP_MENU = "image.menu";
		/// <summary>
		/// The FP popup value is the image popup value with "fp." in front, so an ends-with test on
		/// "image.menu" matches both.
		/// </summary>
		public const string FP_IMAGE_POPUP_MENU = "fp.image.menu";

		// Popup MyTab is a user-defined list of image keystroke sequences
		public const string IMAGE_POPUP_DYNAMIC_CONTAINER = "image.popup.mytab.container.dynamic"; // DYNAMIC CONTAINER TYPE FOR IMAGE POPUP MY TAB

		// Popup Application is a user-defined list of image keystroke sequence for active application
		public const string IMAGE_POPUP_APP_DYNAMIC_CONTAINER = "image.popup.application.container.dynamic"; // DYNAMIC CONTAINER TYPE FOR IMAGE APPLICATION MY TAB

		// Options exposed in mytab and run from image popup both used these commands
		public const string RIBBONBAR_ADD_TO_MYTAB_POPUP = "add.to.mytab1";
		/// <summary>
		/// "add.to.mytab1" ends in a digit with no separator; "remove.from.mytab" is not a prefix
		/// of "remove.from.image.mytab".
		/// </summary>
		public const string RIBBONBAR_REMOVE_FROM_MYTAB_POPUP = "remove.from.mytab";
		public const string RIBBONBAR_REMOVE_FROM_IMAGE_MYTAB_POPUP = "remove.from.image.mytab";

		public const string FP_KP_IMAGE_POPUP_DYNAMIC_CONTAINER = "fp.image.popup.mytab.container.dynamic";

		// Search text box commands
		public const string RIBBONBAR_SEARCH_TEXT_BOX = "search.text.box";
		public const string RIBBONBAR_SEARCH_YOTTA_LOOK = "search.yotta.look";
		public const string RIBBONBAR_SEARCH_GOOGLE = "search.google";
		public const string RIBBONBAR_SEARCH_STATDX = "search.statdx";

		//
		// Commands for controlling LDC (LOSSLESS DATA COMPRESSION) via Ribbon Toolbar
		//
		public const string RIBBONBAR_COMPLETE_TO_LOSSLESS = "complete.to.lossless";
		/// <summary>
		/// "complete.to.lossless" is a prefix of the image, slab and group ids.
		/// </summary>
		public const string RIBBONBAR_COMPLETE_TO_LOSSLESS_IMAGE = "complete.to.lossless.image";
		public const string RIBBONBAR_COMPLETE_TO_LOSSLESS_SLAB = "complete.to.lossless.slab";
		public const string RIBBONBAR_COMPLETE_TO_LOSSLESS_GROUP = "complete.to.lossless.group";

		// "Cross Section Bar"
		public const string RIBBONBAR_CROSS_SECTION = "img.3dorient.crossSection.info";
		/// <summary>
		/// Cross-section ids start with "img.3dorient.", so a prefix test for the 3D orientation
		/// family includes them.
		/// </summary>
		public const string RIBBONBAR_CROSS_SECTION_SHOW_HIDE_DIAMETERS = "img.3dorient.crossSection.diameters.show.hide";
		public const string RIBBONBAR_CROSS_SECTION_APPROVED = "img.3dorient.crossSection.approved";

		//
		// Resolving the issue to support the Status bar commands 
		//
		public const string STATUSBAR_MSG = "status.msg";
		/// <summary>
		/// The progress bar and record indicator further down also start with "status.".
		/// </summary>
		public const string STATUSBAR_USERID = "status.userid";
		public const string STATUSBAR_SERVERNAME = "status.servername";
		public const string STATUSBAR_DATE_TIME = "status.date.time";


		//
		// Reporting
		//

		// Reporting Menu
		public const string RIBBONBAR_REP_MENU = "reporting.menu";

		// Application Settings
		public const string RIBBONBAR_REP_APPLICATION_SETTINGS = "reporting.application.settings";

		// Save Report
		public const string RIBBONBAR_REP_SAVE = "reporting.save";

		// Clear Report
		public const string RIBBONBAR_REP_CLEAR_REPORT = "reporting.clear.report";

		// Default Template
		public const string RIBBONBAR_REP_DEFAULT_TEMPLATE = "reporting.default.template";

		// Load Study
		public const string RIBBONBAR_REP_LOAD_STUDY = "reporting.load.study";

		// Help - What can I say?
		public const string RIBBONBAR_REP_WHAT_CAN_I_SAY = "reporting.what.can.i.say";

		// Speech Commands
		// Voice commands specific to rich text
		public const string RIBBONBAR_REP_BOLD = "reporting.bold";
		public const string RIBBONBAR_REP_ITALIC = "reporting.italic";
		public const string RIBBONBAR_REP_UNDERLINE = "reporting.underline";
		/// <summary>
		/// "reporting.cap.that" and "reporting.capitalize" both begin "reporting.cap", so a prefix
		/// test on that text matches both.
		/// </summary>
		public const string RIBBONBAR_REP_CAPITALIZE = "reporting.capitalize";
		public const string RIBBONBAR_REP_BULLET_LIST = "reporting.bullet.list";
		public const string RIBBONBAR_REP_NUMBER_LIST = "reporting.number.list";
		/// <summary>
		/// "reporting.new." is shared with new report and with the new master, addendum and
		/// preliminary template ids further down.
		/// </summary>
		public const string RIBBONBAR_REP_NEW_PARAGRAPH = "reporting.new.paragraph";
		public const string RIBBONBAR_REP_ALL_CAPS = "reporting.all.caps";
		public const string RIBBONBAR_REP_CAP_THAT = "reporting.cap.that";
		public const string RIBBONBAR_REP_NEW_LINE = "reporting.new.line";

		// General voice commands
		public const string RIBBONBAR_REP_COPY_KEY_IMAGES = "reporting.copy.key.images";
		public const string RIBBONBAR_REP_REMOVE_KEY_IMAGES = "reporting.remove.key.images";
		public const string RIBBONBAR_REP_COPY_VESSEL_REPORT = "reporting.copy.vessel.report";
		public const string RIBBONBAR_REP_REMOVE_VESSEL_REPORT = "reporting.remove.vessel.report";
		/// <summary>
		/// "reporting.select" is a prefix of select previous, next, again, area and the field
		/// select id, five ids; unselect is not reached.
		/// </summary>
		public const string RIBBONBAR_REP_SELECT = "reporting.select";
		public const string RIBBONBAR_REP_UNSELECT = "reporting.unselect";
		public const string RIBBONBAR_REP_SELECT_PREVIOUS = "reporting.select.previous";
		public const string RIBBONBAR_REP_SELECT_NEXT = "reporting.select.next";
		/// <summary>
		/// "reporting.delete.that" spells out "delete", as does the delete section id, while
		/// removal ids such as the template, auto text and field ones use "del.".
		/// </summary>
		public const string RIBBONBAR_REP_DELETE_THAT = "reporting.delete.that";
		public const string RIBBONBAR_REP_SELECT_AGAIN = "reporting.select.again";
		public const string RIBBONBAR_REP_SELECT_AREA = "reporting.select.area";
		public const string RIBBONBAR_REP_SCRATCH_THAT = "reporting.scratch.that";
		/// <summary>
		/// The undo id ends with "scratch.that", so an ends-with test on that tail matches both.
		/// </summary>
		public const string RIBBONBAR_REP_UNDO_SCRATCH_THAT = "reporting.undo.scratch.that";

		// Report/Templates/Macros
		public const string RIBBONBAR_REP_INSERT_MACRO = "reporting.insert.macro";
		/// <summary>
		/// "reporting.insert.macro" and "reporting.insert.template" are prefixes of their
		/// for-editing variants; "reporting.insert.normal.template" is not reached by the template
		/// prefix.
		/// </summary>
		public const string RIBBONBAR_REP_INSERT_MACRO_FOR_EDITING = "reporting.insert.macro.for.editing";
		public const string RIBBONBAR_REP_INSERT_TEMPLATE = "reporting.insert.template";
		public const string RIBBONBAR_REP_INSERT_TEMPLATE_FOR_EDITING = "reporting.insert.template.for.editing";
		public const string RIBBONBAR_REP_INSERT_TAG = "reporting.insert.tag";
		public const string RIBBONBAR_REP_INSERT_NORMAL_TEMPLATE = "reporting.insert.normal.template";
		/// <summary>
		/// Verb prefixes such as "reporting.add." reach well beyond templates, also matching the
		/// normal template, auto text, field, report, body, header, footer, section and master
		/// template add ids.
		/// </summary>
		public const string RIBBONBAR_REP_ADD_TEMPLATE = "reporting.add.template";
		public const string RIBBONBAR_REP_DEL_TEMPLATE = "reporting.del.template";
		public const string RIBBONBAR_REP_EDIT_TEMPLATE = "reporting.edit.template";
		public const string RIBBONBAR_REP_RENAME_TEMPLATE = "reporting.rename.template";
		/// <summary>
		/// The plain save value "reporting.save" is a prefix of save current template, save header,
		/// save footer, save addendum and save layout.
		/// </summary>
		public const string RIBBONBAR_REP_SAVE_CURRENT_TEMPLATE = "reporting.save.current.template";
		public const string RIBBONBAR_REP_ADD_NORMAL_TEMPLATE = "reporting.add.normal.template";
		/// <summary>
		/// "reporting.add.auto.text" is a prefix of its complex variant.
		/// </summary>
		public const string RIBBONBAR_REP_ADD_AUTOTEXT = "reporting.add.auto.text";
		public const string RIBBONBAR_REP_SAVE_HEADER = "reporting.save.header";
		public const string RIBBONBAR_REP_SAVE_FOOTER = "reporting.save.footer";
		public const string RIBBONBAR_REP_SAVE_ADDENDUM = "reporting.save.addendum";
		/// <summary>
		/// Auto-text action ids write "auto.text" as two segments, while the limited, full-view and
		/// community ids write "autotext" as one word; a search for one form misses the other.
		/// </summary>
		public const string RIBBONBAR_REP_DEL_AUTOTEXT = "reporting.del.auto.text";
		public const string RIBBONBAR_REP_EDIT_AUTOTEXT = "reporting.edit.auto.text";
		public const string RIBBONBAR_REP_ADD_AUTOTEXT_COMPLEX = "reporting.add.auto.text.complex";
		public const string RIBBONBAR_REP_RENAME_AUTOTEXT = "reporting.rename.auto.text";

		// Report/Template Tag
		public const string RIBBONBAR_REP_CLEAR_FIELDS = "reporting.clear.fields";

		// Report/Template Structure
		public const string RIBBONBAR_REP_TEMPLATE_STRUCTURE = "reporting.template.structure";
		/// <summary>
		/// Inline and block-level share "reporting.add.field."; delete, edit and render use their
		/// own verb before ".field".
		/// </summary>
		public const string RIBBONBAR_REP_ADD_FIELD_INLINE = "reporting.add.field.inline";
		public const string RIBBONBAR_REP_ADD_FIELD_BLOCK_LEVEL = "reporting.add.field.block.level";
		public const string RIBBONBAR_REP_DEL_FIELD = "reporting.del.field";
		public const string RIBBONBAR_REP_EDIT_FIELD = "reporting.edit.field";
		public const string RIBBONBAR_REP_RENDER_FIELD = "reporting.render.field";
		/// <summary>
		/// "reporting.add.section" is not a prefix of the procedure section id, which inserts
		/// "procedure." before "section".
		/// </summary>
		public const string RIBBONBAR_REP_ADD_REPORT = "reporting.add.report";
		public const string RIBBONBAR_REP_ADD_BODY = "reporting.add.body";
		public const string RIBBONBAR_REP_ADD_HEADER = "reporting.add.header";
		public const string RIBBONBAR_REP_ADD_FOOTER = "reporting.add.footer";
		/// <summary>
		/// "reporting.toggle." is shared with the view, protection, field selection and recording
		/// mode toggles.
		/// </summary>
		public const string RIBBONBAR_REP_TOGGLE_HEADER = "reporting.toggle.header";
		public const string RIBBONBAR_REP_TOGGLE_FOOTER = "reporting.toggle.footer";
		public const string RIBBONBAR_REP_ADD_SECTION = "reporting.add.section";
		/// <summary>
		/// Its siblings are "add.section" and "edit.section", but this one spells "delete", so a
		/// "reporting.del." prefix test misses it.
		/// </summary>
		public const string RIBBONBAR_REP_DEL_SECTION = "reporting.delete.section";
		public const string RIBBONBAR_REP_EDIT_SECTION = "reporting.edit.section";
		public const string RIBBONBAR_REP_ADD_PROCEDURE_SECTION = "reporting.add.procedure.section";

		// Document Navigation
		public const string RIBBONBAR_REP_BEGINNING_OF_LINE = "reporting.beginning.of.line";
		public const string RIBBONBAR_REP_END_OF_LINE = "reporting.end.of.line";
		public const string RIBBONBAR_REP_BEGINNING_OF_SENTENCE = "reporting.beginning.of.sentence";
		public const string RIBBONBAR_REP_END_OF_SENTENCE = "reporting.end.of.sentence";
		public const string RIBBONBAR_REP_NEXT_FIELD = "reporting.next.field";
		public const string RIBBONBAR_REP_PREVIOUS_FIELD = "reporting.previous.field";
		/// <summary>
		/// "reporting.named.field" is a prefix of its to-fill variant.
		/// </summary>
		public const string RIBBONBAR_REP_NAMED_FIELD = "reporting.named.field";
		public const string RIBBONBAR_REP_NAMED_FIELD_TO_FILL = "reporting.named.field.to.fill";

		// Preview
		public const string RIBBONBAR_REP_RECORD = "reporting.record";
		/// <summary>
		/// "reporting.record" is a prefix of the recording mode id further down, because
		/// "recording" begins with "record".
		/// </summary>
		public const string RIBBONBAR_REP_REWIND = "reporting.rewind";
		public const string RIBBONBAR_REP_FORWARD = "reporting.forward";
		public const string RIBBONBAR_REP_PLAY = "reporting.play";
		public const string RIBBONBAR_REP_STOP = "reporting.stop";

		// Wizards/Toggles/Saves
		public const string RIBBONBAR_REP_AUDIO_WIZARD = "reporting.audio.wizard";
		public const string RIBBONBAR_REP_TRAINING_WIZARD = "reporting.training.wizard";
		public const string RIBBONBAR_REP_RESTORE_DEFAULT_LAYOUT = "reporting.restore.default.layout";
		public const string RIBBONBAR_REP_SAVE_LAYOUT = "reporting.save.layout";

		// Ribbon Tabs
		public const string RIBBONBAR_REP_TAB_DICTATE = "reporting.tab.dictate";
		/// <summary>
		/// The tab page value "reporting.tab", declared further down, is a prefix of all five tab
		/// ids.
		/// </summary>
		public const string RIBBONBAR_REP_TAB_DISTRIBUTE = "reporting.tab.distribute";
		public const string RIBBONBAR_REP_TAB_TRAINING = "reporting.tab.training";
		public const string RIBBONBAR_REP_TAB_LAYOUT = "reporting.tab.layout";
		public const string RIBBONBAR_REP_TAB_TEMPLATES = "reporting.tab.templates";

		// Ribbon Groups
		public const string RIBBONBAR_REP_BAR_BASIC = "reporting.bar.basic";
		public const string RIBBONBAR_REP_BAR_PLAYBACK = "reporting.bar.playback";
		public const string RIBBONBAR_REP_BAR_AUDIO = "reporting.bar.audio";
		public const string RIBBONBAR_REP_BAR_PACS_INTEGRATION = "reporting.bar.pacs.integration";

		// Ribbon Groups for Layout
		public const string RIBBONBAR_REP_BAR_TRAINING = "reporting.bar.training";
		public const string RIBBONBAR_REP_BAR_FIELDS = "reporting.bar.fields";
		public const string RIBBONBAR_REP_BAR_AUTOTEXTS = "reporting.bar.auto.texts";
		public const string RIBBONBAR_REP_BAR_TEMPLATES = "reporting.bar.templates";
		public const string RIBBONBAR_REP_BAR_REPORT = "reporting.bar.report";
		public const string RIBBONBAR_REP_BAR_DISTRIBUTE = "reporting.bar.distribute";
		public const string RIBBONBAR_REP_BAR_HF = "reporting.bar.hf";

		// Ribbon Groups for Limited View
		public const string RIBBONBAR_REP_LIMITED_REPORT = "reporting.limited.report";
		/// <summary>
		/// The limited view has five groups (report, auto text, templates, priors, order) and the
		/// full view four, without a report group.
		/// </summary>
		public const string RIBBONBAR_REP_LIMITED_AUTOTEXT = "reporting.limited.autotext";
		public const string RIBBONBAR_REP_LIMITED_TEMPLATES = "reporting.limited.templates";
		public const string RIBBONBAR_REP_LIMITED_PRIORS = "reporting.limited.priors";
		public const string RIBBONBAR_REP_LIMITED_ORDER = "reporting.limited.order";

		// Ribbon Groups for Full View
		public const string RIBBONBAR_REP_FULLVIEW_AUTOTEXT = "reporting.fullview.autotext";
		public const string RIBBONBAR_REP_FULLVIEW_TEMPLATES = "reporting.fullview.templates";
		public const string RIBBONBAR_REP_FULLVIEW_PRIORS = "reporting.fullview.priors";
		public const string RIBBONBAR_REP_FULLVIEW_ORDER = "reporting.fullview.order";

		/// <summary>
		/// "reporting.toggle.view" is a prefix of its limited variant.
		/// </summary>
		public const string RIBBONBAR_REP_TOGGLE_VIEW = "reporting.toggle.view";
		public const string RIBBONBAR_REP_TOGGLE_VIEW_LIMITED = "reporting.toggle.view.limited";
		public const string RIBBONBAR_REP_TOGGLE_PROTECTION = "reporting.toggle.protection";
		/// <summary>
		/// The limited view bar starts "reporting.bar.", not "reporting.limited.", so it is not one
		/// of the limited groups.
		/// </summary>
		public const string RIBBONBAR_REP_BAR_LIMITED_VIEW = "reporting.bar.limited.view";

		// Ribbon Control
		public const string RIBBON_REPORTING = "reporting.ribbon";
		/// <summary>
		/// The ribbon control value "reporting.ribbon" is not a prefix of "reporting.hide.ribbon".
		/// </summary>
		public const string RIBBONBAR_REP_HIDE_RIBBON = "reporting.hide.ribbon";

		// Ribbon Tab Pages
		public const string RIBBONBAR_REP_TAB_MP_REPORTING = "reporting.tab";

		// Ribbon Groups (horizontal collection of command controls)
		public const string RIBBONBAR_REP_BAR_TOOLS = "reporting.bar.tools";

		// Ribbon Buttons
		public const string RIBBONBAR_REP_SAVE_LOCAL = "reporting.tools.save.local";
		/// <summary>
		/// This value lacks the "tools." segment of its save counterpart, so "reporting.tools."
		/// matches save local but not load local.
		/// </summary>
		public const string RIBBONBAR_REP_LOAD_LOCAL = "reporting.load.local"; // Test Pattern for Load

		/// <summary>
		/// The three resume ids share "reporting.tools.resume." and end in ".stage".
		/// </summary>
		public const string RIBBONBAR_REP_SEND_ADAPTATION = "reporting.tools.send.adaptation";
		public const string RIBBONBAR_REP_SYNC_PROFILE = "reporting.tools.sync.profile";
		public const string RIBBONBAR_REP_IMPORT_PROFILE = "reporting.tools.import.profile";
		public const string RIBBONBAR_REP_EXPORT_PROFILE = "reporting.tools.export.profile";
		public const string RIBBONBAR_REP_ACCURACY_TRAINING = "reporting.tools.accuracy.training";
		public const string RIBBONBAR_REP_SYNCHRONIZATION_PROGRESS = "reporting.tools.synchronization.progress";
		public const string RIBBONBAR_REP_RESUME_ASYNC_STAGE = "reporting.tools.resume.async.stage";
		public const string RIBBONBAR_REP_RESUME_TEMPLATE_STAGE = "reporting.tools.resume.template.stage";
		public const string RIBBONBAR_REP_RESUME_ERROR_STAGE = "reporting.tools.resume.error.stage";
		/// <summary>
		/// These four mode ids and the six dropdown items below all start with
		/// "reporting.switch.to.", ten ids; "reporting.switch.to.template" alone reaches both the
		/// template mode and the template command item.
		/// </summary>
		public const string RIBBONBAR_REP_TEMPLATE_MODE = "reporting.switch.to.template.mode";
		public const string RIBBONBAR_REP_AUTOTEXT_MODE = "reporting.switch.to.auto.text.mode";
		public const string RIBBONBAR_REP_SELECT_MODE = "reporting.switch.to.select.mode";
		public const string RIBBONBAR_REP_INSERTTAG_MODE = "reporting.switch.to.insert.tag.mode";

		public const string RIBBONBAR_REP_RECOGNIZER_MODE = "reporting.recognizer.mode.dropdownbase"; // Dropdown Button Commands should be MenuModel.DropDownButtonId + postfix 'base' and 'item'
		/// <summary>
		/// The items start with "reporting.switch.to." while the base starts with
		/// "reporting.recognizer.mode", so swapping "dropdownbase" for "dropdownitem" in the base
		/// value does not yield any item.
		/// </summary>
		public const string RIBBONBAR_REP_COMMAND_MODE = "reporting.switch.to.command.dropdownitem"; // Dropdown button item commands
		public const string RIBBONBAR_REP_DICTATION_MODE = "reporting.switch.to.dictation.dropdownitem";
		public const string RIBBONBAR_REP_SPELLING_MODE = "reporting.switch.to.spelling.dropdownitem";
		public const string RIBBONBAR_REP_COMBINED_MODE = "reporting.switch.to.combined.dropdownitem";

		/// <summary>
		/// Template and PACS command items end in ".command.dropdownitem", and
		/// "reporting.switch.to.command.dropdownitem" is a prefix of neither.
		/// </summary>
		public const string RIBBONBAR_REP_TEMPLATE_COMMAND_MODE = "reporting.switch.to.template.command.dropdownitem";
		public const string RIBBONBAR_REP_PACS_COMMAND_MODE = "reporting.switch.to.pacs.command.dropdownitem";

		public const string RIBBONBAR_REP_BAR_MODES = "reporting.bar.modes";

		public const string RIBBONBAR_REP_BACKSPACE = "reporting.backspace";

		public const string RIBBONBAR_REP_DOCUMENT_READY = "reporting.document.ready";
		public const string RIBBONBAR_REP_DOCUMENT_ELEMENT_CHANGED = "reporting.document.element.changed";

		/// <summary>
		/// "reporting.quick.field" is a prefix of its mandatory variant.
		/// </summary>
		public const string RIBBONBAR_REP_QUICK_FIELD = "reporting.quick.field";
		public const string RIBBONBAR_REP_QUICK_FIELD_MANDATORY = "reporting.quick.field.mandatory";

		public const string RIBBONBAR_REP_TOGGLE_FIELD = "reporting.toggle.field.selection";
		public const string RIBBONBAR_REP_GOTO_FIELD_START = "reporting.goto.field.start";
		public const string RIBBONBAR_REP_GOTO_FIELD_END = "reporting.goto.field.end";
		public const string RIBBONBAR_REP_RESET_FIELD = "reporting.reset.field";
		/// <summary>
		/// "reporting.clear.field" is a prefix of "reporting.clear.fields", the template-tag id
		/// above, so a prefix test on the single-field id also fires for the plural one.
		/// </summary>
		public const string RIBBONBAR_REP_CLEAR_FIELD = "reporting.clear.field";
		public const string RIBBONBAR_REP_SELECT_FIELD = "reporting.select.field";
		public const string RIBBONBAR_REP_MULTIPLE_ACCESSIONS = "reporting.multiple.accessions";

		// data update integration
		public const string RIBBONBAR_REP_SLIDER = "reporting.slider";
		/// <summary>
		/// "reporting.slider" is a prefix of the slider time id; the update id starts
		/// "reporting.update." and lies outside it.
		/// </summary>
		public const string RIBBONBAR_REP_SLIDER_TIME = "reporting.slider.time";
		public const string RIBBONBAR_REP_UPDATE_SLIDER_TIME = "reporting.update.slider.time";

		public const string RIBBONBAR_REP_TOGGLE_RECORDING_MODE = "reporting.toggle.recording.mode";
		/// <summary>
		/// Because "recording" begins with "record", the playback id "reporting.record" is a prefix
		/// of this value; only equality keeps the two apart.
		/// </summary>
		public const string RIBBONBAR_REP_RECORDING_MODE = "reporting.recording.mode";

		public const string RIBBONBAR_REP_DELAYED_DICTATE = "reporting.delayed.dictate";

		// Tools
		public const string RIBBONBAR_REP_EDIT_REPORT = "reporting.edit.report";
		public const string RIBBONBAR_REP_NEW_REPORT = "reporting.new.report";
		public const string RIBBONBAR_REP_INSERT_DATA_FIELD = "reporting.insert.data.field";
		public const string RIBBONBAR_REP_MASTERTEMPLATE_COMBO = "reporting.mastertemplate.combo";
		/// <summary>
		/// Shares "reporting.template.editor." with the save ids and the editor tab below.
		/// </summary>
		public const string RIBBONBAR_REP_RUN_TEMPLATE_EDITOR = "reporting.template.editor.form.run";
		public const string RIBBONBAR_REP_PRINT_PREVIEW = "reporting.print.preview";
		public const string RIBBONBAR_REP_RUN_INSERT_DATA_FIELD_TOOL = "reporting.run.insert.data.field.tool";
		public const string RIBBONBAR_REP_FAILED_REPORTS_MONITOR = "reporting.failed.reports.monitor";
		public const string RIBBONBAR_REP_ASSOCIATE_WITH_STUDY = "reporting.associate.with.study";
		public const string RIBBONBAR_REP_TEMPLATE_ASSOCIATION_TOOL = "reporting.template.association.tool";
		/// <summary>
		/// "reporting.template.association." covers tool, list and remove all.
		/// </summary>
		public const string RIBBONBAR_REP_TEMPLATE_ASSOCIATION_LIST = "reporting.template.association.list";
		public const string RIBBONBAR_REP_TEMPLATE_ASSOCIATION_REMOVE_ALL = "reporting.template.association.remove.all";

		public const string RIBBONBAR_REP_SIGN_IMMEDIATE = "reporting.sign.immediate";

		// Template Editing
		public const string RIBBONBAR_REP_TEMPLATE_EDITOR_SAVE_MASTER_TEMPLATE = "reporting.template.editor.save";
		/// <summary>
		/// "reporting.template.editor.save" is a prefix of the five other save ids, and the save-as
		/// value of its two variants.
		/// </summary>
		public const string RIBBONBAR_REP_TEMPLATE_EDITOR_SAVE_ADDENDUM = "reporting.template.editor.save.addendum";
		public const string RIBBONBAR_REP_TEMPLATE_EDITOR_SAVE_PRELIMINARY = "reporting.template.editor.save.preliminary";
		public const string RIBBONBAR_REP_TEMPLATE_EDITOR_SAVE_AS_MASTER_TEMPLATE = "reporting.template.editor.save.as";
		public const string RIBBONBAR_REP_TEMPLATE_EDITOR_SAVE_AS_ADDENDUM = "reporting.template.editor.save.as.addendum";
		public const string RIBBONBAR_REP_TEMPLATE_EDITOR_SAVE_AS_PRELIMINARY = "reporting.template.editor.save.as.preliminary";
		/// <summary>
		/// The editor tab value does not start with "reporting.tab", so it is not one of the
		/// reporting tabs.
		/// </summary>
		public const string RIBBONBAR_REP_TEMPLATE_EDITOR_TAB = "reporting.template.editor.tab";
		/// <summary>
		/// Master template ids put the verb first and end in "master.template"; the insert value is
		/// a prefix of its for-editing variant.
		/// </summary>
		public const string RIBBONBAR_REP_INSERT_MASTER_TEMPLATE = "reporting.insert.master.template";
		public const string RIBBONBAR_REP_INSERT_MASTER_TEMPLATE_FOR_EDITING = "reporting.insert.master.template.for.editing";
		public const string RIBBONBAR_REP_NEW_MASTER_TEMPLATE = "reporting.new.master.template";
		public const string RIBBONBAR_REP_ADD_MASTER_TEMPLATE = "reporting.add.master.template";
		public const string RIBBONBAR_REP_DEL_MASTER_TEMPLATE = "reporting.del.master.template";
		public const string RIBBONBAR_REP_EDIT_MASTER_TEMPLATE = "reporting.edit.master.template";
		/// <summary>
		/// Edit-properties and edit part after "reporting.edit.", so neither edit value is a prefix
		/// of the other.
		/// </summary>
		public const string RIBBONBAR_REP_EDIT_PROPERTIES_MASTER_TEMPLATE = "reporting.edit.properties.master.template";
		public const string RIBBONBAR_REP_RENAME_MASTER_TEMPLATE = "reporting.rename.master.template";
		public const string RIBBONBAR_REP_CHANGE_MASTER_TEMPLATE_INDEX = "reporting.change.master.template.index";

		/// <summary>
		/// The addendum family has ten ids against nine for the plain master family; the extra one
		/// is the new-addendum dropdown.
		/// </summary>
		public const string RIBBONBAR_REP_INSERT_ADDENDUM_MASTER_TEMPLATE = "reporting.insert.addendum.master.template";
		public const string RIBBONBAR_REP_NEW_ADDENDUM_MASTER_TEMPLATE = "reporting.new.addendum.master.template";
		/// <summary>
		/// "reporting.new.addendum.master.template" is a prefix of this dropdown id.
		/// </summary>
		public const string RIBBONBAR_REP_NEW_ADDENDUM_MASTER_TEMPLATE_DROPDOWN = "reporting.new.addendum.master.template.dropdown";
		public const string RIBBONBAR_REP_INSERT_ADDENDUM_MASTER_TEMPLATE_FOR_EDITING = "reporting.insert.addendum.master.template.for.editing";
		public const string RIBBONBAR_REP_ADD_ADDENDUM_MASTER_TEMPLATE = "reporting.add.addendum.master.template";
		public const string RIBBONBAR_REP_DEL_ADDENDUM_MASTER_TEMPLATE = "reporting.del.addendum.master.template";
		public const string RIBBONBAR_REP_EDIT_ADDENDUM_MASTER_TEMPLATE = "reporting.edit.addendum.master.template";
		public const string RIBBONBAR_REP_EDIT_PROPERTIES_ADDENDUM_MASTER_TEMPLATE = "reporting.edit.properties.addendum.master.template";
		public const string RIBBONBAR_REP_RENAME_ADDENDUM_MASTER_TEMPLATE = "reporting.rename.addendum.master.template";
		public const string RIBBONBAR_REP_CHANGE_ADDENDUM_MASTER_TEMPLATE_INDEX = "reporting.change.addendum.master.template.index";

		/// <summary>
		/// The preliminary family has seven ids and no insert ids, unlike the master and addendum
		/// families.
		/// </summary>
		public const string RIBBONBAR_REP_NEW_PRELIMINARY_MASTER_TEMPLATE = "reporting.new.preliminary.master.template";
		public const string RIBBONBAR_REP_ADD_PRELIMINARY_MASTER_TEMPLATE = "reporting.add.preliminary.master.template";
		public const string RIBBONBAR_REP_DEL_PRELIMINARY_MASTER_TEMPLATE = "reporting.del.preliminary.master.template";
		public const string RIBBONBAR_REP_EDIT_PRELIMINARY_MASTER_TEMPLATE = "reporting.edit.preliminary.master.template";
		public const string RIBBONBAR_REP_EDIT_PROPERTIES_PRELIMINARY_MASTER_TEMPLATE = "reporting.edit.properties.preliminary.master.template";
		public const string RIBBONBAR_REP_RENAME_PRELIMINARY_MASTER_TEMPLATE = "reporting.rename.preliminary.master.template";
		public const string RIBBONBAR_REP_CHANGE_PRELIMINARY_MASTER_TEMPLATE_INDEX = "reporting.change.preliminary.master.template.index";


		// Community
		public const string RIBBONBAR_REP_COMMUNITY_SELECT_USER_TEMPLATES = "reporting.community.select.user.templates";
		public const string RIBBONBAR_REP_INSERT_COMMUNITY_TEMPLATE = "reporting.insert.community.template";
		public const string RIBBONBAR_REP_COPY_COMMUNITY_TEMPLATE = "reporting.copy.community.template";
		public const string RIBBONBAR_REP_PASTE_COMMUNITY_TEMPLATE = "reporting.paste.community.template";
		public const string RIBBONBAR_REP_INSERT_COMMUNITY_AUTOTEXT = "reporting.insert.community.autotext";
		public const string RIBBONBAR_REP_COPY_COMMUNITY_AUTOTEXT = "reporting.copy.community.autotext";
		public const string RIBBONBAR_REP_PASTE_COMMUNITY_AUTOTEXT = "reporting.paste.community.autotext";
		/// <summary>
		/// "reporting.text.entry" is a prefix of its response id; start text entry shares only
		/// "reporting.".
		/// </summary>
		public const string RIBBONBAR_REP_START_TEXT_ENTRY = "reporting.start.text.entry";
		public const string RIBBONBAR_REP_TEXT_ENTRY = "reporting.text.entry";
		public const string RIBBONBAR_REP_TEXT_ENTRY_RESPONSE = "reporting.text.entry.response";
		public const string RIBBONBAR_REP_HYPERLINK_EVENT = "reporting.hyperlink.event";
		public const string RIBBONBAR_REP_CLICK_OK = "reporting.click.ok"; // for updating mode in base editor workflow

		// CRN create/dictate report without a study
		public const string RIBBONBAR_REP_REPORT_WITHOUT_STUDY_CREATE_STUDY = "reporting.create.report.without.study";
		/// <summary>
		/// The member lacks the RIBBONBAR_ name prefix of its sibling, yet its value still starts
		/// with "reporting.".
		/// </summary>
		public const string REP_REPORT_WITHOUT_STUDY_DICTATE_REPORT = "reporting.dictate.report.without.study";

		//CRN
		public const string RIBBONBAR_REP_BAR_CRN = "reporting.bar.crn";
		public const string RIBBONBAR_REP_ADD_REPORTING_CRN_NOTIFICATION = "reporting.add.reporting.crn.notification"; //Process this command in MainUserInterfaceTool

		// 'Load Additional Studies' command
		public const string REP_LOAD_ADDITIONAL_STUDIES = "reporting.load.additional.studies";

		// Transaction Counter changed command
		public const string REP_TRANSACTION_COUNTER_CHANGED = "reporting.transaction.counter.changed";

		public const string WORKFLOW_RESUME_TRANSITION = "workflow.resume.transition";
		public const string WORKFLOW_CANCEL_TRANSITION = "workflow.cancel.transition";

		/// <summary>
		/// "workflow.save.complete" is not a prefix of "workflow.pending.save.complete", which has
		/// "pending." in front, though both end in "save.complete".
		/// </summary>
		public const string WORKFLOW_SIGN_COMPLETE = "workflow.sign.complete";
		public const string WORKFLOW_CLOSE_COMPLETE = "workflow.close.complete";
		public const string WORKFLOW_SAVE_COMPLETE = "workflow.save.complete";
		public const string WORKFLOW_PENDING_SAVE_COMPLETE = "workflow.pending.save.complete";
		public const string WORKFLOW_BLOCK_UI = "workflow.block.ui";
		public const string WORKFLOW_AE_SHOWN = "workflow.ae.shown";

		// Speech Commands
		public const string SPEECH_SYNCHRONIZED_OPERATION = "speech.synchronized.operation";
		public const string SPEECH_STATE_CHANGED = "speech.state.changed";
		public const string SPEECH_UNPROCESSED_AUDIO_LENGTH = "speech.unprocessed.audio.length";
		public const string SPEECH_COMMAND_TEXT = "speech.command.text";
		public const string SPEECH_RECOGNIZER_CHANGED = "speech.recognizer.changed";
		public const string SPEECH_VOLUME_CHANGED = "speech.volume.changed";
		public const string SPEECH_ASYNC_EVENT = "speech.async.event";
		/// <summary>
		/// Both this value and the plain synchronization complete value end in
		/// "synchronization.complete", so an ends-with test on that tail matches both.
		/// </summary>
		public const string SPEECH_QUERY_SYNCHRONIZATION_COMPLETE = "speech.query.synchronization.complete";
		public const string SPEECH_SYNCHRONIZATION_COMPLETE = "speech.synchronization.complete";
		/// <summary>
		/// Upload initial training and initial training both end in "initial.training.complete".
		/// </summary>
		public const string SPEECH_UPLOAD_INITIAL_TRAINING_COMPLETE = "speech.upload.initial.training.complete";
		public const string SPEECH_SYNCHRONIZE_ADAPTATION_COMPLETE = "speech.synchronize.adaptation.complete";
		public const string SPEECH_AUDIO_WIZARD_COMPLETE = "speech.audio.wizard.complete";
		public const string SPEECH_INITIAL_TRAINING_COMPLETE = "speech.initial.training.complete";
		public const string SPEECH_OPEN_SESSION_COMPLETE = "speech.open.session.complete";
		public const string SPEECH_EXPORT_COMPLETE = "speech.export.complete";
		public const string SPEECH_INSERT_DOCUMENT = "speech.insert.document";

		public const string RECORDER_STATE_CHANGED = "recorder.state.changed";
		public const string RECORDER_BUFFER_EVENT = "recorder.buffer.event";

		// Status bar progress indicator
		public const string STATUS_PROGRESS_BAR = "status.progress.bar";

		// Status bar record indicator
		public const string STATUS_RECORD_INDICATOR = "status.record.indicator";

		#region PMUI Commands
		/// <summary>
		/// PMUI tails mix underscores ("selection_changed") and dots; each form must be kept as
		/// written.
		/// </summary>
		public const string RIBBONBAR_PMUI_SELECTION_CHANGED = "pmui.selection_changed";
		public const string RIBBONBAR_PMUI_LAYOUT = "pmui.layout";
		public const string RIBBONBAR_PMUI_SHOW_APPLICATION = "pmui.showapplication";

		/// <summary>
		/// "pmui.sticky.notes" and "pmui.no.sticky.notes" share only "pmui.", while an ends-with
		/// test on "sticky.notes" matches both.
		/// </summary>
		public const string RIBBONBAR_PMUI_STICKY_NOTES = "pmui.sticky.notes";
		public const string RIBBONBAR_PMUI_NO_STICKY_NOTEE = "pmui.no.sticky.notes";

		/// <summary>
		/// "pmui.report" is a prefix of "pmui.report.view".
		/// </summary>
		public const string RIBBONBAR_PMUI_REPORT = "pmui.report";

		/// <summary>
		/// "pmui.load" is a prefix of "pmui.load.series"; "pmui.completeloadstudy" is not reached.
		/// </summary>
		public const string RIBBONBAR_PMUI_LOAD = "pmui.load";
		public const string RIBBONBAR_PMUI_LOAD_SERIES = "pmui.load.series";

		public const string RIBBONBAR_PMUI_ORDER = "pmui.order";

		public const string RIBBONBAR_PMUI_THUMBNAILS_VIEW = "pmui.thumbnails.view";
		public const string RIBBONBAR_PMUI_TEXT_VIEW = "pmui.text.view";
		public const string RIBBONBAR_PMUI_REPORT_VIEW = "pmui.report.view";

		/// <summary>
		/// Small, standard, large and the icon size group share "pmui.icon.", four ids; the icon
		/// creation id, "pmui.iconcreationfinished", starts with "pmui.icon" but not with
		/// "pmui.icon.".
		/// </summary>
		public const string RIBBONBAR_PMUI_ICON_SMALL = "pmui.icon.small";
		public const string RIBBONBAR_PMUI_ICON_STANDARD = "pmui.icon.standard";
		public const string RIBBONBAR_PMUI_ICON_LARGE = "pmui.icon.large";

		/// <summary>
		/// Expand all and collapse all extend the single expand and collapse values further down by
		/// ".all", so those shorter values are their prefixes.
		/// </summary>
		public const string RIBBONBAR_PMUI_EXPAND_ALL = "pmui.expand.all";
		public const string RIBBONBAR_PMUI_COLLAPSE_ALL = "pmui.collapse.all";

		/// <summary>
		/// The trailing dot makes this prefix match the four print ids below but not the dropdown
		/// "pmui.print", which has no dot after "print".
		/// </summary>
		public const string RIBBONBAR_PMUI_PRINT_PREFIX = "pmui.print.";
		public const string RIBBONBAR_PMUI_PRINT_GROUP = "pmui.print.group";
		/// <summary>
		/// "pmui.print.group" and "pmui.print.study" are prefixes of their immediately variants.
		/// </summary>
		public const string RIBBONBAR_PMUI_PRINT_GROUP_IMMEDIATELY = "pmui.print.group.immediately";
		public const string RIBBONBAR_PMUI_PRINT_STUDY = "pmui.print.study";
		public const string RIBBONBAR_PMUI_PRINT_STUDY_IMMEDIATELY = "pmui.print.study.immediately";

		/// <summary>
		/// Distinct from the filter id "pmui.filter.loadedonly".
		/// </summary>
		public const string RIBBONBAR_PMUI_SHOW_LOADED_ONLY = "pmui.show.loaded.only";

		/// <summary>
		/// "pmui.strip" is a prefix of "pmui.strip_selection_changed" and "pmui.stripped.desc",
		/// since both begin with "strip"; only equality isolates the strip id.
		/// </summary>
		public const string RIBBONBAR_PMUI_STRIP = "pmui.strip";
		public const string RIBBONBAR_PMUI_VIEWTYPES = "pmui.viewtypes";
		public const string RIBBONBAR_PMUI_ICON_SIZE = "pmui.icon.size";

		/// <summary>
		/// "pmui.print" is a prefix of the print prefix constant and of every print id.
		/// </summary>
		public const string RIBBONBAR_PMUI_PRINT_DROP_DOWN = "pmui.print";

		/// <summary>
		/// Ends in ".view" like the three view types, so an ends-with test on ".view" also matches
		/// it.
		/// </summary>
		public const string RIBBONBAR_PMUI_RESTORE_VIEW = "pmui.restore.view";

		public const string RIBBONBAR_PMUI_NEXT_STUDY = "pmui.nextstudy";
		public const string RIBBONBAR_PMUI_PREV_STUDY = "pmui.prevstudy";

		public const string RIBBONBAR_PMUI_ADJUST_HEIGHT = "pmui.adjustheight";
		public const string RIBBONBAR_PMUI_EXPAND = "pmui.expand";
		public const string RIBBONBAR_PMUI_COLLAPSE = "pmui.collapse";

		public const string RIBBONBAR_PMUI_STRIPPED_DESC = "pmui.stripped.desc";
		public const string RIBBONBAR_PMUI_MAJOR_DESC = "pmui.major.desc";
		public const string RIBBONBAR_PMUI_MINOR_DESC = "pmui.minor.desc";

		/// <summary>
		/// "pmui.filter" is a prefix of the seven filter ids below; the body-part and description
		/// values are also prefixes of their ".and.modality" variants.
		/// </summary>
		public const string RIBBONBAR_PMUI_FILTER = "pmui.filter";
		public const string RIBBONBAR_PMUI_FILTER_BODY_PART = "pmui.filter.body_part";
		public const string RIBBONBAR_PMUI_FILTER_MODALITY = "pmui.filter.modality";
		public const string RIBBONBAR_PMUI_FILTER_LOADED_ONLY = "pmui.filter.loadedonly";
		public const string RIBBONBAR_PMUI_FILTER_DESCRIPTION = "pmui.filter.description";
		public const string RIBBONBAR_PMUI_FILTER_DESCRIPTION_AND_MODALITY = "pmui.filter.description.and.modality";
		public const string RIBBONBAR_PMUI_FILTER_BODY_PART_AND_MODALITY = "pmui.filter.body_part.and.modality";
		/// <summary>
		/// "all_studies" uses an underscore, while the patient-origin "all.studies" further down
		/// uses a dot, so the two never match.
		/// </summary>
		public const string RIBBONBAR_PMUI_FILTER_ALL_STUDIES = "pmui.filter.all_studies";

		/// <summary>
		/// Named PMA but valued under "pmui."; "pmui.monitor" is a prefix of monitor1 to monitor4
		/// but not of the same-monitor value, which reads "moniter".
		/// </summary>
		public const string RIBBONBAR_PMA_MONITOR_1 = "pmui.monitor1";
		public const string RIBBONBAR_PMA_MONITOR_2 = "pmui.monitor2";
		public const string RIBBONBAR_PMA_MONITOR_3 = "pmui.monitor3";
		public const string RIBBONBAR_PMA_MONITOR_4 = "pmui.monitor4";
		public const string RIBBONBAR_PMA_MONITOR_THE_SAME = "pmui.moniter_the_same";
		
		/// <summary>
		/// "pmui.studypopup" is a prefix of the query and the four load ids, and
		/// "pmui.studypopup.load" of the four load ids alone.
		/// </summary>
		public const string RIBBONBAR_PMUI_STUDY_LIST_POPUP = "pmui.studypopup";
		public const string RIBBONBAR_PMUI_STUDY_LIST_POPUP_QUERY = "pmui.studypopup.query";
		public const string RIBBONBAR_PMUI_STUDY_LIST_POPUP_LOAD_STUDY = "pmui.studypopup.loadstudy";
		public const string RIBBONBAR_PMUI_STUDY_LIST_POPUP_LOAD_SWITCH_DP = "pmui.studypopup.loadswitchdp";
		public const string RIBBONBAR_PMUI_STUDY_LIST_POPUP_LOAD_KEY_IMAGE = "pmui.studypopup.loadkeyimage";
		public const string RIBBONBAR_PMUI_STUDY_LIST_POPUP_LOAD_SIGNIFICANT_SERIES = "pmui.studypopup.loadsignificant";

		/// <summary>
		/// "pmui.studylistheaderpopup" is a prefix of its four items and does not start with
		/// "pmui.studypopup".
		/// </summary>
		public const string RIBBONBAR_PMUI_STUDY_LIST_HEADER_POPUP = "pmui.studylistheaderpopup";
		public const string RIBBONBAR_PMUI_STUDY_LIST_HEADER_POPUP_FIELDCHOOSER = "pmui.studylistheaderpopup.fieldchooser";
		public const string RIBBONBAR_PMUI_STUDY_LIST_HEADER_POPUP_REMOVECOLUMN = "pmui.studylistheaderpopup.removecolumn";
		public const string RIBBONBAR_PMUI_STUDY_LIST_HEADER_POPUP_CLEARFILTER = "pmui.studylistheaderpopup.clearfilter";
		/// <summary>
		/// This item's value must be matched exactly as written here, not rebuilt from the member
		/// name.
		/// </summary>
		public const string RIBBONBAR_PMUI_STUDY_LIST_HEADER_POPUP_RESTORESETTINGS = "pmui.studylistheaderpopup.restorerettings";

		/// <summary>
		/// "pmui.series_popup" is a prefix of its load id.
		/// </summary>
		public const string RIBBONBAR_PMUI_SERIES_POPUP = "pmui.series_popup";
		public const string RIBBONBAR_PMUI_SERIES_POPUP_LOAD = "pmui.series_popup.load";

		public const string RIBBONBAR_PMUI_COMPLETE_LOAD_STUDY = "pmui.completeloadstudy";

		public const string RIBBONBAR_PMUI_STRIP_SELECTION_CHANGED = "pmui.strip_selection_changed";
		
		/// <summary>
		/// "pmui.global.prior" is a prefix of its error id.
		/// </summary>
		public const string RIBBONBAR_PMUI_GLOBAL_PRIOR = "pmui.global.prior";
		public const string RIBBONBAR_PMUI_GLOBAL_PRIOR_ERROR = "pmui.global.prior.error";

		public const string RIBBONBAR_PMUI_ICON_CREATION_FINISHED = "pmui.iconcreationfinished";

		public const string RIBBONBAR_PMUI_STUDY_REFRESH = "pmui.study.refresh";


		#endregion

		#region Mammo commands

		public const string RIBBONBAR_MAMMO_CAD = "mammo.toggle.cad";

		// Mammo Comparison
		public const string RIBBONBAR_MAMMO_JUSTIFICATION = "mammo.compare.butting";
		/// <summary>
		/// Breast-only windowing sits outside "mammo.compare.".
		/// </summary>
		public const string RIBBONBAR_MAMMO_WINDOWING_BREAST_ONLY = "mammo.windowing.breast.tissue.only";
		public const string RIBBONBAR_MAMMO_QUAD_ZOOM_RESET = "mammo.compare.reset";
		/// <summary>
		/// Next zoom is valued "intellizoom" and next same size "samesize"; both share
		/// "mammo.compare." with justification, valued "butting", and reset.
		/// </summary>
		public const string RIBBONBAR_MAMMO_QUAD_ZOOM_NEXT = "mammo.compare.intellizoom";
		public const string RIBBONBAR_MAMMO_QUAD_ZOOM_NEXT_SAMESIZE = "mammo.compare.samesize";

		// Mammo reference lines
		public const string RIBBONBAR_MAMMO_REFERENCE_LINES = "mammo.reference.lines.mode";
		public const string RIBBONBAR_MAMMO_REFERENCE_LINES_REMOVE = "mammo.reference.lines.remove";

		// Mammo nipple alignment
		public const string RIBBONBAR_MAMMO_NIPPLE_ALIGNMENT = "mammo.nipple.alignment";
		/// <summary>
		/// Alignment and correction share "mammo.nipple."; only correction is a ".mode" tool.
		/// </summary>
		public const string RIBBONBAR_MAMMO_NIPPLE_CORRECTION = "mammo.nipple.correction.mode";


		// Mammo FP
		public const string RIBBONBAR_FP_BAR_MAMMO = "bar.mammo";

		// Ribbon Bar Patient Origin and Study Replacement Modifications
		public const string RIBBONBAR_PATIENT_ISSUER = "patient.issuer";
		/// <summary>
		/// "replace.from.all.studies" ends with the all-studies value, so an ends-with test on
		/// "all.studies" matches both.
		/// </summary>
		public const string RIBBONBAR_STUDY_REPLACEMENT = "study.replacement";
		public const string RIBBONBAR_STUDY_REPLACEMENT_ALL_STUDIES = "all.studies";
		public const string RIBBONBAR_REPLACEMENT_FROM_ALL_STUDIES = "replace.from.all.studies";

		public const string RIBBONBAR_RIS_SHOW_PRIORS = "show.priors";

		#endregion

		public const string TASK_PROGRESS_BAR_FACTORY = "taskpb.factory";

		#region AutoCine Player

		public const string RIBBONBAR_AUTOCINE_TOOLS = "bar.autocine.tools";

		/// <summary>
		/// Ribbon cine ids repeat the image-bar tails ("play", "pause", "frame.prev", "frame.next")
		/// and the bare cine tails ("bkwd", "fwd", "fwd.bkwd", "stop") under "ribbonbar.cine.", so
		/// swapping the stem maps each to its counterpart.
		/// </summary>
		public const string RIBBONBAR_CINE_PLAY = "ribbonbar.cine.play";
		public const string RIBBONBAR_CINE_PAUSE = "ribbonbar.cine.pause";
		public const string RIBBONBAR_CINE_STEP_BKWD = "ribbonbar.cine.frame.prev";
		public const string RIBBONBAR_CINE_STEP_FWD = "ribbonbar.cine.frame.next";
		public const string RIBBONBAR_CINE_BKWD = "ribbonbar.cine.bkwd";
		public const string RIBBONBAR_CINE_FWD = "ribbonbar.cine.fwd";
		/// <summary>
		/// "ribbonbar.cine.fwd" is a prefix of "ribbonbar.cine.fwd.bkwd".
		/// </summary>
		public const string RIBBONBAR_CINE_FWD_BKWD = "ribbonbar.cine.fwd.bkwd";
		/// <summary>
		/// Speed has a slider and a percentage label under "ribbonbar.cine.speed."; the image bar
		/// uses fps ids instead.
		/// </summary>
		public const string RIBBONBAR_CINE_SPEED = "ribbonbar.cine.speed.slider";
		public const string RIBBONBAR_CINE_STOP = "ribbonbar.cine.stop";
		public const string RIBBONBAR_CINE_SPEED_LABEL = "ribbonbar.cine.speed.percentage";

		#endregion

		#region Lesions Commands

		public const string RIBBONBAR_LESIONS_TAB = "lesions.tab";
		public const string RIBBONBAR_LESIONS_LUNG = "lesions.lung";
		public const string RIBBONBAR_LESIONS_LIVER = "lesions.liver";
		public const string RIBBONBAR_LESIONS_BRAIN = "lesions.brain";
		/// <summary>
		/// "lesions.contours" is a prefix of the correct and windowing ids; "lesions.calc_contours"
		/// uses an underscore and is not reached.
		/// </summary>
		public const string RIBBONBAR_LESIONS_CONTOURS = "lesions.contours";

		public const string RIBBONBAR_LESIONS_CONTOURS_CORRECT = "lesions.contours.correct";
		public const string RIBBONBAR_LESIONS_CONTOURS_WINDOWING_RESTRICTION = "lesions.contours.windowing";
		
		public const string RIBBONBAR_LESIONS_CALC_CONTOURS = "lesions.calc_contours";
		/// <summary>
		/// "lesions.delete_last" is a prefix of "lesions.delete_last_contour", so a prefix test on
		/// it also fires for deleting the last contour.
		/// </summary>
		public const string RIBBONBAR_LESIONS_DELETE_LAST = "lesions.delete_last";

		public const string RIBBONBAR_LESIONS_START_CONTOUR_DEFINITION = "lesions.contour_definition";
		public const string RIBBONBAR_LESIONS_CANCEL_CONTOUR_DEFINITION = "lesions.cancel_contours";
		public const string RIBBONBAR_LESIONS_DELETE_CONTOUR = "lesions.delete_last_contour";

		/// <summary>
		/// The stop id contains the mode's "auto_lesion_followup" after "stop_", but the two share
		/// only "lesions." as a prefix.
		/// </summary>
		public const string RIBBONBAR_LESIONS_AUTO_LESION_FOLLOWUP_MODE = "lesions.auto_lesion_followup.mode";
		public const string RIBBONBAR_LESIONS_STOP_AUTO_LESION_FOLLOWUP = "lesions.stop_auto_lesion_followup";

		public const string RIBBONBAR_LESIONS_DRAW_RECIST_DIAMETERS = "lesions.draw_recist_diameters.mode";
		public const string RIBBONBAR_LESIONS_COMBINE_MODE = "lesions.combine.mode";

		/// <summary>
		/// "lesions.operations" is a prefix of the eleven popup operation ids below.
		/// </summary>
		public const string RIBBONBAR_LESIONS_POPUP = "lesions.operations";
		
		public const string RIBBONBAR_LESIONS_POPUP_ASSOCIATE_FOLLLOWUP = "lesions.operations.associate.followup";
		public const string RIBBONBAR_LESIONS_POPUP_DETACH_FOLLLOWUP = "lesions.operations.detach.followup";
		public const string RIBBONBAR_LESIONS_POPUP_BEGIN_COMBINE = "lesions.operations.combine.begin";
		public const string RIBBONBAR_LESIONS_POPUP_CUT = "lesions.operations.cut";
		/// <summary>
		/// "lesions.operations.correct" is a prefix of the both-diameters and long-diameter ids, so
		/// only equality picks the plain correct id.
		/// </summary>
		public const string RIBBONBAR_LESIONS_POPUP_CORRECT = "lesions.operations.correct";
		public const string RIBBONBAR_LESIONS_POPUP_DELETE = "lesions.operations.delete";

		public const string RIBBONBAR_LESIONS_CORRECT_BOTH_DIAMETERS = "lesions.operations.correctbothdiameters";
		public const string RIBBONBAR_LESIONS_CORRECT_LONGEST_DIAMETER = "lesions.operations.correctlongdiameter";

		/// <summary>
		/// Ends with ".3d.tissue.clip", the same tail as the 3D tissue clip id
		/// "img.3d.tissue.clip".
		/// </summary>
		public const string RIBBONBAR_LESIONS_POPUP_3D_TISSUE_CLIP = "lesions.operations.3d.tissue.clip";
		
		/// <summary>
		/// "lesions.operations.crop" is not a prefix of "lesions.operations.flipcropping".
		/// </summary>
		public const string RIBBONBAR_LESIONS_POPUP_CROP = "lesions.operations.crop";
		public const string RIBBONBAR_LESIONS_POPUP_FLIP_CROPPING = "lesions.operations.flipcropping";
		#endregion

		#region Bookmarks

		/// <summary>
		/// "img.bookmarks." covers report, mode, list toggle, next and previous;
		/// "img.bookmarks.get." covers next and previous.
		/// </summary>
		public const string RIBBONBAR_BOOKMARKS_REPORT = "img.bookmarks.report";
		public const string RIBBONBAR_BOOKMARKS_MODE = "img.bookmarks.mode";
		public const string RIBBONBAR_BOOKMARKS_LIST_TOGGLE = "img.bookmarks.list.toggle";
		public const string RIBBONBAR_BOOKMARKS_GET_NEXT = "img.bookmarks.get.next";
		public const string RIBBONBAR_BOOKMARKS_GET_PREV = "img.bookmarks.get.prev";
		public const string RIBBONBAR_FOLLOWUP_ASSOCIATION = "img.followup.association";
		/// <summary>
		/// "img.save.bookmarks" does not start with "img.bookmarks.", so the bookmark prefix misses
		/// the save flag, as it does the followup association.
		/// </summary>
		public const string RIBBONBAR_BOOKMARKS_SAVE_FLAG = "img.save.bookmarks";

		#endregion

	}
}
