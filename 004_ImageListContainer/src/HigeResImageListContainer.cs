/*
 * Holds six keyed ImageLists at fixed pixel sizes and builds all of them at once through
 * InitializeComponent, on the first call to any of the six list getters. The index lookups go
 * through those getters, so they can trigger the same loading, and every getter shares the one
 * initialized flag. GetResolutionDepandantButtonSize maps a logical button size to the pixel size
 * of the matching list. Dispose releases the lists through the components container that owns
 * them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ImageListContainer
{
    /// <summary>
    /// Class which holds the high resolution ImageLists
    /// </summary>
    public class HigeResImageListContainer : BaseImageListContainer
    {
        /// <summary>
        /// Set only after InitializeComponent returns, so if loading throws, the next getter call
        /// tries again. The flag is per instance, like the lists it guards.
        /// </summary>
        public bool initialized = false;

        /// <summary>
        /// Created in InitializeComponent and passed to each ImageList constructor, so it owns all
        /// six lists; it stays null while no getter has run.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This and the lists below stay null until InitializeComponent runs, so read them only
        /// through their getters.
        /// </summary>
        private System.Windows.Forms.ImageList largeImageList;
        private System.Windows.Forms.ImageList mediumImageList;
        private System.Windows.Forms.ImageList smallImageList;
        private System.Windows.Forms.ImageList horizontalImageList;
        private System.Windows.Forms.ImageList semiLargeImageList;
        private System.Windows.Forms.ImageList medium2ImageList;

        /// <summary>
        /// Builds nothing, so creating a container loads no images.
        /// </summary>
        public HigeResImageListContainer()
        {
        }
		#region -------- Public Methods -------- 

        /// <summary>
        /// Gets the large image list.
        /// </summary>
        /// <returns></returns>
        public ImageList GetLargeImageList()
        {
            // Any getter can be the first one called. Whichever runs first loads all six lists,
            // and later calls to any getter skip this block.
            if (!initialized)
            {
                // A second run would replace every list and the container with new instances; the
                // flag check above prevents that.
                InitializeComponent();
                initialized = true;
            }
            // Returns the same field instance on every call, so every caller shares one list and
            // sees any change made to it.
            return this.largeImageList;
        }

        /// <summary>
        /// Gets the medium image list.
        /// </summary>
        /// <returns></returns>
        public ImageList GetMediumImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return this.mediumImageList;
        }

        /// <summary>
        /// Gets the second medium image list.
        /// </summary>
        /// <returns></returns>
        public ImageList GetMedium2ImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return this.medium2ImageList;
        }

        /// <summary>
        /// Gets the small image list.
        /// </summary>
        /// <returns></returns>
        public ImageList GetSmallImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return this.smallImageList;
        }

        /// <summary>
        /// Gets the horizontal image list.
        /// </summary>
        /// <returns></returns>
        public ImageList GetHorizontalImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return this.horizontalImageList;
        }

        /// <summary>
        /// Gets the semi large image list.
        /// </summary>
        /// <returns></returns>
        public ImageList GetSemiLargeImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return this.semiLargeImageList;
        }
        /// <summary>
        /// Gets the large index of the image.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <returns></returns>
        public int GetLargeImageIndex(string tag)
        {
            // The keys are the names given with SetKeyName in InitializeComponent. IndexOfKey
            // returns -1 when no image in this list has the key, for example a name that is only
            // in the medium list.
            return this.GetLargeImageList().Images.IndexOfKey(tag);
        }

        /// <summary>
        /// Gets the medium index of the image.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <returns></returns>
        public int GetMediumImageIndex(string tag)
        {
            return this.GetMediumImageList().Images.IndexOfKey(tag);
        }

        /// <summary>
        /// Gets the small index of the image.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <returns></returns>
        public int GetSmallImageIndex(string tag)
        {
            return this.GetSmallImageList().Images.IndexOfKey(tag);
        }

        /// <summary>
        /// Gets the horizontal index of the image.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <returns></returns>
        public int GetHorizontalImageIndex(string tag)
        {
            return this.GetHorizontalImageList().Images.IndexOfKey(tag);
        }

        /// <summary>
        /// Gets the semi large index of the image.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <returns></returns>
        public int GetSemiLargeImageIndex(string tag)
        {
            return this.GetSemiLargeImageList().Images.IndexOfKey(tag);
        }

        /// <summary>
        /// Get the optimal resolution button size according to logic button size
        /// </summary>
        /// <param name="logicButtonSize"></param>
        /// <returns></returns>
        public override Size GetResolutionDepandantButtonSize(eLogicButtonsSize logicButtonSize)
        {
            // Stays 0 by 0 for any value without a case below, because the default branch leaves
            // it unchanged.
            Size resolutionDependantButtonSize = new Size(0, 0);
            switch (logicButtonSize)
            { 
                case (eLogicButtonsSize.LARGE):
                    // Each case matches the size its same-named list is built with in
                    // InitializeComponent: LARGE gives 72 by 72 like largeImageList, and
                    // HORIZONTAL gives 72 by 24 like horizontalImageList.
                    resolutionDependantButtonSize = new Size(72, 72);
                    break;
                case (eLogicButtonsSize.MEDIUM):
                    resolutionDependantButtonSize = new Size(36, 36);
                    break;  
                case (eLogicButtonsSize.SEMILARGE):
                    resolutionDependantButtonSize = new Size(48, 48);
                    break; 
                case (eLogicButtonsSize.SMALL):
                    resolutionDependantButtonSize = new Size(24, 24);
                    break;
                case (eLogicButtonsSize.HORIZONTAL):
                    resolutionDependantButtonSize = new Size(72, 24);
                    break;            
                default:
                    break;
            }

            return resolutionDependantButtonSize;
        }
       


		#endregion
		
		private void HigeResImageListContainer_Load(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is still null if no getter ever ran, so a container that never loaded
            // disposes nothing here. Otherwise, disposing components also disposes each ImageList
            // it owns.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base class always releases its own
            // resources.
            base.Dispose(disposing);
        }

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HigeResImageListContainer));
			this.largeImageList = new System.Windows.Forms.ImageList(this.components);
			this.mediumImageList = new System.Windows.Forms.ImageList(this.components);
			this.smallImageList = new System.Windows.Forms.ImageList(this.components);
			this.horizontalImageList = new System.Windows.Forms.ImageList(this.components);
			this.semiLargeImageList = new System.Windows.Forms.ImageList(this.components);
			this.medium2ImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
			// 
			// largeImageList
			// 
			AddPlaceholderImages(this.largeImageList, resources, "largeImageList", new System.Drawing.Size(72, 72));
			this.largeImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.largeImageList.Images.SetKeyName(0, "cine.toggle.auto.sync.png");
			this.largeImageList.Images.SetKeyName(1, "comparison.link.tool.mode.png");
			this.largeImageList.Images.SetKeyName(2, "comparison.registration.auto.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(3, "comparison.registration.break.png");
			this.largeImageList.Images.SetKeyName(4, "comparison.registration.general.dropdownbase.png");
			this.largeImageList.Images.SetKeyName(5, "comparison.registration.guided.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(6, "comparison.registration.manual.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(7, "comparison.registration.refine.mode.png");
			this.largeImageList.Images.SetKeyName(8, "comparison.registration.tool.png");
			this.largeImageList.Images.SetKeyName(9, "comparison.registration.treatas.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(10, "comparison.relate.png");
			this.largeImageList.Images.SetKeyName(11, "comparison.scout.toggle.autoscout.png");
			this.largeImageList.Images.SetKeyName(12, "exp.burn.png");
			this.largeImageList.Images.SetKeyName(13, "exp.integration.btn.dropdownbase.png");
			this.largeImageList.Images.SetKeyName(14, "exp.receive.studies.png");
			this.largeImageList.Images.SetKeyName(15, "exp.save.active.png");
			this.largeImageList.Images.SetKeyName(16, "exp.save.png");
			this.largeImageList.Images.SetKeyName(17, "fp.save.all.changes.png");
			this.largeImageList.Images.SetKeyName(18, "fp.save.layout.changes.png");
			this.largeImageList.Images.SetKeyName(19, "fp.update.keys.changes.png");
			this.largeImageList.Images.SetKeyName(20, "gda.mpr.changeImage.png");
			this.largeImageList.Images.SetKeyName(21, "graphics.object.operations.markasbookmark.png");
			this.largeImageList.Images.SetKeyName(22, "image.film.autoprint.continue.png");
			this.largeImageList.Images.SetKeyName(23, "image.film.autoprint.queue.png");
			this.largeImageList.Images.SetKeyName(24, "image.film.autoprint.start.png");
			this.largeImageList.Images.SetKeyName(25, "image.film.autoprint.stop.png");
			this.largeImageList.Images.SetKeyName(26, "image.film.clear.all.png");
			this.largeImageList.Images.SetKeyName(27, "image.film.clear.page.png");
			this.largeImageList.Images.SetKeyName(28, "image.film.clear.selected.png");
			this.largeImageList.Images.SetKeyName(29, "image.film.crop.roi.mode.png");
			this.largeImageList.Images.SetKeyName(30, "image.film.enlarge.font.png");
			this.largeImageList.Images.SetKeyName(31, "image.film.file.png");
			this.largeImageList.Images.SetKeyName(32, "image.film.insert.page.png");
			this.largeImageList.Images.SetKeyName(33, "image.film.optimize.layout.png");
			this.largeImageList.Images.SetKeyName(34, "image.film.optimize.pagemode.png");
			this.largeImageList.Images.SetKeyName(35, "image.film.print.png");
			this.largeImageList.Images.SetKeyName(36, "image.film.print.truesize.png");
			this.largeImageList.Images.SetKeyName(37, "image.film.reduce.font.png");
			this.largeImageList.Images.SetKeyName(38, "image.film.series.png");
			this.largeImageList.Images.SetKeyName(39, "image.film.significant.png");
			this.largeImageList.Images.SetKeyName(40, "image.key.mark.png");
			this.largeImageList.Images.SetKeyName(41, "image.key.unmark&no.model.png");
			this.largeImageList.Images.SetKeyName(42, "img.3d.bed.remove.png");
			this.largeImageList.Images.SetKeyName(43, "img.3d.bone.remove.fragment.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(44, "img.3d.bone.remove.general.png");
			this.largeImageList.Images.SetKeyName(45, "img.3d.bone.restore.removed.vessels.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(46, "img.3d.clip.add.mode.png");
			this.largeImageList.Images.SetKeyName(47, "img.3d.remove.cage.png");
			this.largeImageList.Images.SetKeyName(48, "img.3d.slab.add.mode.png");
			this.largeImageList.Images.SetKeyName(49, "img.3d.tissue.clip.png");
			this.largeImageList.Images.SetKeyName(50, "img.3d.tissue.define.new.png");
			this.largeImageList.Images.SetKeyName(51, "img.3d.tissue.define.png");
			this.largeImageList.Images.SetKeyName(52, "img.3d.voi.free.minus.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(53, "img.3d.voi.free.plus.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(54, "img.3d.voi.oval.minus.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(55, "img.3d.voi.oval.plus.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(56, "img.3d.voi.rect.minus.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(57, "img.3d.voi.rect.plus.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(58, "img.3dorient.relate.mode.png");
			this.largeImageList.Images.SetKeyName(59, "img.3dorient.swivel.mode.png");
			this.largeImageList.Images.SetKeyName(60, "img.bookmarks.get.next.png");
			this.largeImageList.Images.SetKeyName(61, "img.bookmarks.get.prev.png");
			this.largeImageList.Images.SetKeyName(62, "img.bookmarks.list.toggle.png");
			this.largeImageList.Images.SetKeyName(63, "img.bookmarks.mode.png");
			this.largeImageList.Images.SetKeyName(64, "img.bookmarks.report.disabled.png");
			this.largeImageList.Images.SetKeyName(65, "img.bookmarks.report.hover.png");
			this.largeImageList.Images.SetKeyName(66, "img.bookmarks.report.normal.png");
			this.largeImageList.Images.SetKeyName(67, "img.bookmarks.report.png");
			this.largeImageList.Images.SetKeyName(68, "img.bookmarks.report.pressed.png");
			this.largeImageList.Images.SetKeyName(69, "img.ccs.erase.png");
			this.largeImageList.Images.SetKeyName(70, "img.ccs.lad.png");
			this.largeImageList.Images.SetKeyName(71, "img.ccs.lcx.png");
			this.largeImageList.Images.SetKeyName(72, "img.ccs.lma.png");
			this.largeImageList.Images.SetKeyName(73, "img.ccs.other.png");
			this.largeImageList.Images.SetKeyName(74, "img.ccs.pda.png");
			this.largeImageList.Images.SetKeyName(75, "img.ccs.rca.png");
			this.largeImageList.Images.SetKeyName(76, "img.ccs.report.png");
			this.largeImageList.Images.SetKeyName(77, "img.followup.association.png");
			this.largeImageList.Images.SetKeyName(78, "img.general.magnify.mode.png");
			this.largeImageList.Images.SetKeyName(79, "img.general.pan.mode.png");
			this.largeImageList.Images.SetKeyName(80, "img.general.pointer.mode.png");
			this.largeImageList.Images.SetKeyName(81, "img.general.zoom.dropdownbase.png");
			this.largeImageList.Images.SetKeyName(82, "img.general.zoom.fromCursor.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(83, "img.graphics.arrow.mode.png");
			this.largeImageList.Images.SetKeyName(84, "img.graphics.cobbAngle.mode.png");
			this.largeImageList.Images.SetKeyName(85, "img.graphics.coxometry.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(86, "img.graphics.curveTemplate.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(87, "img.graphics.freehandMeasurement.mode.png");
			this.largeImageList.Images.SetKeyName(88, "img.graphics.freehandTemplateROI.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(89, "img.graphics.generalMeasurement.dropdownbase.png");
			this.largeImageList.Images.SetKeyName(90, "img.graphics.gonometry.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(91, "img.graphics.hideAnnotations.png");
			this.largeImageList.Images.SetKeyName(92, "img.graphics.hideGraphics.png");
			this.largeImageList.Images.SetKeyName(93, "img.graphics.lineMeasurement.mode.png");
			this.largeImageList.Images.SetKeyName(94, "img.graphics.lineTemplate.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(95, "img.graphics.measurement.units.png");
			this.largeImageList.Images.SetKeyName(96, "img.graphics.orthopedic.dropdownbase.png");
			this.largeImageList.Images.SetKeyName(97, "img.graphics.ovalMeasurement.mode.png");
			this.largeImageList.Images.SetKeyName(98, "img.graphics.ovalPersistentMeasurement.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(99, "img.graphics.ovalTemplateROI.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(100, "img.graphics.pelvis.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(101, "img.graphics.spineLabel.mode.png");
			this.largeImageList.Images.SetKeyName(102, "img.graphics.squareMeasurement.mode.png");
			this.largeImageList.Images.SetKeyName(103, "img.graphics.squareTemplateROI.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(104, "img.graphics.templatesDropDown.dropdownbase.png");
			this.largeImageList.Images.SetKeyName(105, "img.graphics.text.mode.png");
			this.largeImageList.Images.SetKeyName(106, "img.regular.zoom.dropdownitem.mode.png");
			this.largeImageList.Images.SetKeyName(107, "img.roi.zoom.dropdownitem.png");
			this.largeImageList.Images.SetKeyName(108, "img.selection.png");
			this.largeImageList.Images.SetKeyName(109, "img.synchronize.none.dropdownbase.png");
			this.largeImageList.Images.SetKeyName(110, "img.synchronize.none.dropdownitem.png");
			this.largeImageList.Images.SetKeyName(111, "img.synchronize.zoomandpan.dropdownitem.png");
			this.largeImageList.Images.SetKeyName(112, "img.synchronize.zoomonly.dropdownitem.png");
			this.largeImageList.Images.SetKeyName(113, "img.tissue.accept.and.continue.png");
			this.largeImageList.Images.SetKeyName(114, "img.tissue.accept.png");
			this.largeImageList.Images.SetKeyName(115, "img.tissue.accumulate.add.png");
			this.largeImageList.Images.SetKeyName(116, "img.tissue.accumulate.remove.png");
			this.largeImageList.Images.SetKeyName(117, "img.tissue.balloon.mode.png");
			this.largeImageList.Images.SetKeyName(118, "img.tissue.contour.dropdownbase.png");
			this.largeImageList.Images.SetKeyName(119, "img.tissue.contour.png");
			this.largeImageList.Images.SetKeyName(120, "img.tissue.discard.png");
			this.largeImageList.Images.SetKeyName(121, "img.tissue.freehand.contour.mode.png");
			this.largeImageList.Images.SetKeyName(122, "img.tissue.freehand.roi.mode.png");
			this.largeImageList.Images.SetKeyName(123, "img.tissue.highlight.toggle.png");
			this.largeImageList.Images.SetKeyName(124, "img.tissue.outside.point.mode.png");
			this.largeImageList.Images.SetKeyName(125, "img.tissue.oval.contour.mode.png");
			this.largeImageList.Images.SetKeyName(126, "img.tissue.oval.roi.mode.png");
			this.largeImageList.Images.SetKeyName(127, "img.tissue.parameters.menu.png");
			this.largeImageList.Images.SetKeyName(128, "img.tissue.reset.png");
			this.largeImageList.Images.SetKeyName(129, "img.tissue.roi.dropdownbase.png");
			this.largeImageList.Images.SetKeyName(130, "img.tissue.seed.point.mode.png");
			this.largeImageList.Images.SetKeyName(131, "img.tissue.square.contour.mode.png");
			this.largeImageList.Images.SetKeyName(132, "img.tissue.square.roi.mode.png");
			this.largeImageList.Images.SetKeyName(133, "img.vessel.correction.extend.mode.png");
			this.largeImageList.Images.SetKeyName(134, "img.vessel.correction.fix.mode.png");
			this.largeImageList.Images.SetKeyName(135, "img.vessel.correction.truncate.png");
			this.largeImageList.Images.SetKeyName(136, "img.vessel.definition.new.png");
			this.largeImageList.Images.SetKeyName(137, "img.vessel.definition.quick.png");
			this.largeImageList.Images.SetKeyName(138, "img.vessel.graphics.hide.png");
			this.largeImageList.Images.SetKeyName(139, "img.vessel.reporting.generate.png");
			this.largeImageList.Images.SetKeyName(140, "img.vessel.tissue.overlays.hide.png");
			this.largeImageList.Images.SetKeyName(141, "img.vessel.vessels.list.png");
			this.largeImageList.Images.SetKeyName(142, "img.volr.protocol.png");
			this.largeImageList.Images.SetKeyName(143, "img.wlp.windowingmode.mode.png");
			this.largeImageList.Images.SetKeyName(144, "layout.fp.custom.png");
			this.largeImageList.Images.SetKeyName(145, "layout.fp.landscape.png");
			this.largeImageList.Images.SetKeyName(146, "layout.fp.portrait.png");
			this.largeImageList.Images.SetKeyName(147, "layout.generic.gda.display.option.all.png");
			this.largeImageList.Images.SetKeyName(148, "layout.generic.gda.display.option.common_view.png");
			this.largeImageList.Images.SetKeyName(149, "layout.generic.gda.display.option.compare.png");
			this.largeImageList.Images.SetKeyName(150, "layout.generic.gda.display.option.definition.png");
			this.largeImageList.Images.SetKeyName(151, "layout.generic.gda.display.option.examination.png");
			this.largeImageList.Images.SetKeyName(152, "layout.generic.gda.display.option.history.png");
			this.largeImageList.Images.SetKeyName(153, "layout.generic.gda.display.option.multi_dataset.png");
			this.largeImageList.Images.SetKeyName(154, "layout.generic.gda.display.option.single_dataset.png");
			this.largeImageList.Images.SetKeyName(155, "layout.generic.gda.display.option.tile.png");
			this.largeImageList.Images.SetKeyName(156, "layout.generic.gda.display.option.volr.png");
			this.largeImageList.Images.SetKeyName(157, "layout.generic.gda.layout.element.definition_1x1.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(158, "layout.generic.gda.layout.element.definition_1x1.png");
			this.largeImageList.Images.SetKeyName(159, "layout.generic.gda.layout.element.definition_1x4.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(160, "layout.generic.gda.layout.element.definition_1x4.png");
			this.largeImageList.Images.SetKeyName(161, "layout.generic.gda.layout.element.definition_2x2.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(162, "layout.generic.gda.layout.element.definition_2x2.png");
			this.largeImageList.Images.SetKeyName(163, "layout.generic.gda.layout.element.examination_1x1.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(164, "layout.generic.gda.layout.element.examination_1x1.png");
			this.largeImageList.Images.SetKeyName(165, "layout.generic.gda.layout.element.examination_2x2_symmetric.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(166, "layout.generic.gda.layout.element.examination_2x2_symmetric.png");
			this.largeImageList.Images.SetKeyName(167, "layout.generic.gda.layout.element.examination_horizontal.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(168, "layout.generic.gda.layout.element.examination_horizontal.png");
			this.largeImageList.Images.SetKeyName(169, "layout.generic.gda.layout.element.examination_vertical.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(170, "layout.generic.gda.layout.element.examination_vertical.png");
			this.largeImageList.Images.SetKeyName(171, "layout.generic.gda.layout.element.MIP_LAYOUT_LONG_HORIZONTAL.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(172, "layout.generic.gda.layout.element.MIP_LAYOUT_LONG_HORIZONTAL.png");
			this.largeImageList.Images.SetKeyName(173, "layout.generic.gda.layout.element.MIP_LAYOUT_LONG_HORIZONTAL_2_PANORAMIC.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(174, "layout.generic.gda.layout.element.MIP_LAYOUT_LONG_HORIZONTAL_2_PANORAMIC.png");
			this.largeImageList.Images.SetKeyName(175, "layout.generic.gda.layout.element.MIP_LAYOUT_LONG_VERTICAL.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(176, "layout.generic.gda.layout.element.MIP_LAYOUT_LONG_VERTICAL.png");
			this.largeImageList.Images.SetKeyName(177, "layout.generic.gda.layout.element.MIP_LAYOUT_LONG_VERTICAL_2_PANORAMIC.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(178, "layout.generic.gda.layout.element.MIP_LAYOUT_LONG_VERTICAL_2_PANORAMIC.png");
			this.largeImageList.Images.SetKeyName(179, "layout.generic.gda.layout.element.MIP_LAYOUT_SHORT_HORIZONTAL.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(180, "layout.generic.gda.layout.element.MIP_LAYOUT_SHORT_HORIZONTAL.png");
			this.largeImageList.Images.SetKeyName(181, "layout.generic.gda.layout.element.MIP_LAYOUT_SHORT_HORIZONTAL_2_PANORAMIC.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(182, "layout.generic.gda.layout.element.MIP_LAYOUT_SHORT_HORIZONTAL_2_PANORAMIC.png");
			this.largeImageList.Images.SetKeyName(183, "layout.generic.gda.layout.element.MIP_LAYOUT_SHORT_VERTICAL.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(184, "layout.generic.gda.layout.element.MIP_LAYOUT_SHORT_VERTICAL.png");
			this.largeImageList.Images.SetKeyName(185, "layout.generic.gda.layout.element.MIP_LAYOUT_SHORT_VERTICAL_2_PANORAMIC.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(186, "layout.generic.gda.layout.element.MIP_LAYOUT_SHORT_VERTICAL_2_PANORAMIC.png");
			this.largeImageList.Images.SetKeyName(187, "layout.generic.gda.layout.png");
			this.largeImageList.Images.SetKeyName(188, "layout.mpr.dual.windowing.png");
			this.largeImageList.Images.SetKeyName(189, "layout.mpr.layout.custom.png");
			this.largeImageList.Images.SetKeyName(190, "layout.mpr.layout.doubleOblique.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(191, "layout.mpr.layout.doubleOblique.png");
			this.largeImageList.Images.SetKeyName(192, "layout.mpr.layout.mpr2x2.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(193, "layout.mpr.layout.mpr2x2.png");
			this.largeImageList.Images.SetKeyName(194, "layout.mpr.layout.popup.png");
			this.largeImageList.Images.SetKeyName(195, "layout.mpr.layout.standard.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(196, "layout.mpr.layout.standard.png");
			this.largeImageList.Images.SetKeyName(197, "layout.mpr.phase.popup.png");
			this.largeImageList.Images.SetKeyName(198, "layout.png");
			this.largeImageList.Images.SetKeyName(199, "layout.stack.png");
			this.largeImageList.Images.SetKeyName(200, "layout.vessel.toggle.displayOptions.png");
			this.largeImageList.Images.SetKeyName(201, "layout.viewbox.toggle.dualmonitors.png");
			this.largeImageList.Images.SetKeyName(202, "layout.viewer.blowup.png");
			this.largeImageList.Images.SetKeyName(203, "layout.viewer.custom.dialog.png");
			this.largeImageList.Images.SetKeyName(204, "layout.viewer.custom.matrix.png");
			this.largeImageList.Images.SetKeyName(205, "layout.viewer.gda.11.png");
			this.largeImageList.Images.SetKeyName(206, "layout.viewer.gda.12.png");
			this.largeImageList.Images.SetKeyName(207, "layout.viewer.gda.22.png");
			this.largeImageList.Images.SetKeyName(208, "layout.viewer.gda.23.png");
			this.largeImageList.Images.SetKeyName(209, "layout.viewer.gda.custom.png");
			this.largeImageList.Images.SetKeyName(210, "layout.viewer.revert.png");
			this.largeImageList.Images.SetKeyName(211, "layout.viewer.tileMode.png");
			this.largeImageList.Images.SetKeyName(212, "layout.viewer.viewbox.10101.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(213, "layout.viewer.viewbox.10101.png");
			this.largeImageList.Images.SetKeyName(214, "layout.viewer.viewbox.10102.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(215, "layout.viewer.viewbox.10102.png");
			this.largeImageList.Images.SetKeyName(216, "layout.viewer.viewbox.10103.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(217, "layout.viewer.viewbox.10103.png");
			this.largeImageList.Images.SetKeyName(218, "layout.viewer.viewbox.10104.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(219, "layout.viewer.viewbox.10104.png");
			this.largeImageList.Images.SetKeyName(220, "layout.viewer.viewbox.10201.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(221, "layout.viewer.viewbox.10201.png");
			this.largeImageList.Images.SetKeyName(222, "layout.viewer.viewbox.10202.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(223, "layout.viewer.viewbox.10202.png");
			this.largeImageList.Images.SetKeyName(224, "layout.viewer.viewbox.10203.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(225, "layout.viewer.viewbox.10203.png");
			this.largeImageList.Images.SetKeyName(226, "layout.viewer.viewbox.10204.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(227, "layout.viewer.viewbox.10204.png");
			this.largeImageList.Images.SetKeyName(228, "layout.viewer.viewbox.10301.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(229, "layout.viewer.viewbox.10301.png");
			this.largeImageList.Images.SetKeyName(230, "layout.viewer.viewbox.10302.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(231, "layout.viewer.viewbox.10302.png");
			this.largeImageList.Images.SetKeyName(232, "layout.viewer.viewbox.10303.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(233, "layout.viewer.viewbox.10303.png");
			this.largeImageList.Images.SetKeyName(234, "layout.viewer.viewbox.10401.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(235, "layout.viewer.viewbox.10401.png");
			this.largeImageList.Images.SetKeyName(236, "layout.viewer.viewbox.10402.layoutmytab.png");
			this.largeImageList.Images.SetKeyName(237, "layout.viewer.viewbox.10402.png");
			this.largeImageList.Images.SetKeyName(238, "lesions.auto_lesion_followup.mode.png");
			this.largeImageList.Images.SetKeyName(239, "lesions.brain.png");
			this.largeImageList.Images.SetKeyName(240, "lesions.calc_contours.png");
			this.largeImageList.Images.SetKeyName(241, "lesions.cancel_contours.png");
			this.largeImageList.Images.SetKeyName(242, "lesions.combine.mode.png");
			this.largeImageList.Images.SetKeyName(243, "lesions.contour_definition.png");
			this.largeImageList.Images.SetKeyName(244, "lesions.contours.correct.png");
			this.largeImageList.Images.SetKeyName(245, "lesions.contours.png");
			this.largeImageList.Images.SetKeyName(246, "lesions.contours.windowing.png");
			this.largeImageList.Images.SetKeyName(247, "lesions.delete_last.png");
			this.largeImageList.Images.SetKeyName(248, "lesions.delete_last_contour.png");
			this.largeImageList.Images.SetKeyName(249, "lesions.draw_recist_diameters.mode.png");
			this.largeImageList.Images.SetKeyName(250, "lesions.induce_secondary_segmentations.png");
			this.largeImageList.Images.SetKeyName(251, "lesions.liver.analysis.png");
			this.largeImageList.Images.SetKeyName(252, "lesions.liver.png");
			this.largeImageList.Images.SetKeyName(253, "lesions.lung.png");
			this.largeImageList.Images.SetKeyName(254, "lesions.stop_auto_lesion_followup.png");
			this.largeImageList.Images.SetKeyName(255, "lesions.toggle_secondary_segmentation.png");
			this.largeImageList.Images.SetKeyName(256, "mammo.compare.butting.png");
			this.largeImageList.Images.SetKeyName(257, "mammo.compare.intellizoom.png");
			this.largeImageList.Images.SetKeyName(258, "mammo.compare.reset.png");
			this.largeImageList.Images.SetKeyName(259, "mammo.compare.samesize.png");
			this.largeImageList.Images.SetKeyName(260, "mammo.nipple.alignment.png");
			this.largeImageList.Images.SetKeyName(261, "mammo.nipple.correction.mode.png");
			this.largeImageList.Images.SetKeyName(262, "mammo.reference.lines.mode.png");
			this.largeImageList.Images.SetKeyName(263, "mammo.reference.lines.remove.png");
			this.largeImageList.Images.SetKeyName(264, "mammo.toggle.cad.png");
			this.largeImageList.Images.SetKeyName(265, "mammo.windowing.breast.tissue.only.png");
			this.largeImageList.Images.SetKeyName(266, "mpr.parameters.png");
			this.largeImageList.Images.SetKeyName(267, "mpr.plane.reformat.png");
			this.largeImageList.Images.SetKeyName(268, "mpr.type.avg.png");
			this.largeImageList.Images.SetKeyName(269, "mpr.type.min.png");
			this.largeImageList.Images.SetKeyName(270, "mpr.type.mip.png");
			this.largeImageList.Images.SetKeyName(271, "msg.alert.error.png");
			this.largeImageList.Images.SetKeyName(272, "msg.alert.info.png");
			this.largeImageList.Images.SetKeyName(273, "msg.alert.training.png");
			this.largeImageList.Images.SetKeyName(274, "msg.alert.warning.png");
			this.largeImageList.Images.SetKeyName(275, "my.tab.configuration.png");
			this.largeImageList.Images.SetKeyName(276, "no.icon.png");
			this.largeImageList.Images.SetKeyName(277, "perfusion.calc.png");
			this.largeImageList.Images.SetKeyName(278, "replacement.multi.series.first.series.png");
			this.largeImageList.Images.SetKeyName(279, "replacement.multi.series.next.series.png");
			this.largeImageList.Images.SetKeyName(280, "replacement.multi.series.next.small.png");
			this.largeImageList.Images.SetKeyName(281, "replacement.multi.series.prev.series.png");
			this.largeImageList.Images.SetKeyName(282, "replacement.multi.series.prev.small.png");
			this.largeImageList.Images.SetKeyName(283, "reporting.add.auto.text.png");
			this.largeImageList.Images.SetKeyName(284, "reporting.add.field.inline.png");
			this.largeImageList.Images.SetKeyName(285, "reporting.add.normal.template.png");
			this.largeImageList.Images.SetKeyName(286, "reporting.add.section.png");
			this.largeImageList.Images.SetKeyName(287, "reporting.add.template.png");
			this.largeImageList.Images.SetKeyName(288, "reporting.audio.wizard.png");
			this.largeImageList.Images.SetKeyName(289, "reporting.clear.field.png");
			this.largeImageList.Images.SetKeyName(290, "reporting.clear.report.png");
			this.largeImageList.Images.SetKeyName(291, "reporting.copy.key.images.png");
			this.largeImageList.Images.SetKeyName(292, "reporting.copy.vessel.report.png");
			this.largeImageList.Images.SetKeyName(293, "reporting.default.template.png");
			this.largeImageList.Images.SetKeyName(294, "reporting.failed.notification.png");
			this.largeImageList.Images.SetKeyName(295, "reporting.fullview.autotext.png");
			this.largeImageList.Images.SetKeyName(296, "reporting.fullview.order.png");
			this.largeImageList.Images.SetKeyName(297, "reporting.fullview.priors.png");
			this.largeImageList.Images.SetKeyName(298, "reporting.fullview.templates.png");
			this.largeImageList.Images.SetKeyName(299, "reporting.insert.normal.template.png");
			this.largeImageList.Images.SetKeyName(300, "reporting.load.local.png");
			this.largeImageList.Images.SetKeyName(301, "reporting.new.addendum.master.template.png");
			this.largeImageList.Images.SetKeyName(302, "reporting.new.master.template.png");
			this.largeImageList.Images.SetKeyName(303, "reporting.print.preview.png");
			this.largeImageList.Images.SetKeyName(304, "reporting.quick.field.png");
			this.largeImageList.Images.SetKeyName(305, "reporting.restore.default.layout.png");
			this.largeImageList.Images.SetKeyName(306, "reporting.run.insert.data.field.tool.png");
			this.largeImageList.Images.SetKeyName(307, "reporting.save.layout.png");
			this.largeImageList.Images.SetKeyName(308, "reporting.save.local.png");
			this.largeImageList.Images.SetKeyName(309, "reporting.save.png");
			this.largeImageList.Images.SetKeyName(310, "reporting.template.association.tool.png");
			this.largeImageList.Images.SetKeyName(311, "reporting.template.editor.form.run.png");
			this.largeImageList.Images.SetKeyName(312, "reporting.template.editor.save.addendum.png");
			this.largeImageList.Images.SetKeyName(313, "reporting.template.editor.save.as.addendum.png");
			this.largeImageList.Images.SetKeyName(314, "reporting.template.editor.save.as.png");
			this.largeImageList.Images.SetKeyName(315, "reporting.template.editor.save.png");
			this.largeImageList.Images.SetKeyName(316, "reporting.template.editor.save.preliminary.png");
			this.largeImageList.Images.SetKeyName(317, "reporting.toggle.protection.png");
			this.largeImageList.Images.SetKeyName(318, "reporting.tools.export.profile.png");
			this.largeImageList.Images.SetKeyName(319, "reporting.tools.import.profile.png");
			this.largeImageList.Images.SetKeyName(320, "reporting.tools.save.local.png");
			this.largeImageList.Images.SetKeyName(321, "reporting.tools.sync.profile.png");
			this.largeImageList.Images.SetKeyName(322, "reporting.tools.synchronization.progress.png");
			this.largeImageList.Images.SetKeyName(323, "reporting.training.wizard.png");
			this.largeImageList.Images.SetKeyName(324, "ribbonbar.cine.pause.png");
			this.largeImageList.Images.SetKeyName(325, "ribbonbar.cine.play.png");
			this.largeImageList.Images.SetKeyName(326, "ribbonbar.cine.stop.png");
			this.largeImageList.Images.SetKeyName(327, "scn.burn.png");
			this.largeImageList.Images.SetKeyName(328, "scn.confirm.png");
			this.largeImageList.Images.SetKeyName(329, "scn.dismiss.png");
			this.largeImageList.Images.SetKeyName(330, "scn.done.transcribe.png");
			this.largeImageList.Images.SetKeyName(331, "scn.load.from.ae.png");
			this.largeImageList.Images.SetKeyName(332, "scn.pma.png");
			this.largeImageList.Images.SetKeyName(333, "scn.report.png");
			this.largeImageList.Images.SetKeyName(334, "scn.sametime.png");
			this.largeImageList.Images.SetKeyName(335, "scn.sign.png");
			this.largeImageList.Images.SetKeyName(336, "scn.teaching.file.png");
			this.largeImageList.Images.SetKeyName(337, "scn.toggle.film.png");
			this.largeImageList.Images.SetKeyName(338, "scn.toggle.kp.png");
			this.largeImageList.Images.SetKeyName(339, "scn.transcribe.png");
			this.largeImageList.Images.SetKeyName(340, "search.google.png");
			this.largeImageList.Images.SetKeyName(341, "search.statdx.png");
			this.largeImageList.Images.SetKeyName(342, "search.yotta.look.png");
			this.largeImageList.Images.SetKeyName(343, "reporting.tools.accuracy.training.png");
			this.largeImageList.Images.SetKeyName(344, "reporting.add.reporting.crn.notification.png");
			this.largeImageList.Images.SetKeyName(345, "reporting.application.settings.png");
			this.largeImageList.Images.SetKeyName(346, "img.graphics.linesRatio.mode.png");
			this.largeImageList.Images.SetKeyName(347, "img.graphics.angleMeasurement.mode.png");
			// 
			// mediumImageList
			// 
			AddPlaceholderImages(this.mediumImageList, resources, "mediumImageList", new System.Drawing.Size(36, 36));
			this.mediumImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.mediumImageList.Images.SetKeyName(0, "cine.bkwd.png");
			this.mediumImageList.Images.SetKeyName(1, "cine.fps.png");
			this.mediumImageList.Images.SetKeyName(2, "cine.fwd.bkwd.png");
			this.mediumImageList.Images.SetKeyName(3, "cine.fwd.png");
			this.mediumImageList.Images.SetKeyName(4, "cine.phase.png");
			this.mediumImageList.Images.SetKeyName(5, "cine.preview.png");
			this.mediumImageList.Images.SetKeyName(6, "cine.reset.png");
			this.mediumImageList.Images.SetKeyName(7, "cine.save.png");
			this.mediumImageList.Images.SetKeyName(8, "cine.set.states.png");
			this.mediumImageList.Images.SetKeyName(9, "cine.stepbkwd.png");
			this.mediumImageList.Images.SetKeyName(10, "cine.stepfwd.png");
			this.mediumImageList.Images.SetKeyName(11, "cine.stop.png");
			this.mediumImageList.Images.SetKeyName(12, "comparison.auto.reflines.png");
			this.mediumImageList.Images.SetKeyName(13, "comparison.clear.reflines.png");
			this.mediumImageList.Images.SetKeyName(14, "comparison.link.auto.png");
			this.mediumImageList.Images.SetKeyName(15, "comparison.link.unlinkall.png");
			this.mediumImageList.Images.SetKeyName(16, "graphics.object.operations.markasbookmark.png");
			this.mediumImageList.Images.SetKeyName(17, "image.film.enlarge.font.png");
			this.mediumImageList.Images.SetKeyName(18, "image.film.file.png");
			this.mediumImageList.Images.SetKeyName(19, "image.film.reduce.font.png");
			this.mediumImageList.Images.SetKeyName(20, "img.3d.bone.remove.fragment.mode.png");
			this.mediumImageList.Images.SetKeyName(21, "img.3d.bone.remove.general.png");
			this.mediumImageList.Images.SetKeyName(22, "img.3d.bone.remove.residuals.png");
			this.mediumImageList.Images.SetKeyName(23, "img.3d.bone.restore.removed.vessels.mode.png");
			this.mediumImageList.Images.SetKeyName(24, "img.3d.bone.undo.last.correction.png");
			this.mediumImageList.Images.SetKeyName(25, "img.3d.clip.add.mode.png");
			this.mediumImageList.Images.SetKeyName(26, "img.3d.clip.flip.png");
			this.mediumImageList.Images.SetKeyName(27, "img.3d.clip.hide.png");
			this.mediumImageList.Images.SetKeyName(28, "img.3d.clip.reset.png");
			this.mediumImageList.Images.SetKeyName(29, "img.3d.clip.screen.png");
			this.mediumImageList.Images.SetKeyName(30, "img.3d.clip.undo.png");
			this.mediumImageList.Images.SetKeyName(31, "img.3d.hide.show.frame.png");
			this.mediumImageList.Images.SetKeyName(32, "img.3d.slab.add.mode.png");
			this.mediumImageList.Images.SetKeyName(33, "img.3d.slab.hide.png");
			this.mediumImageList.Images.SetKeyName(34, "img.3d.slab.reset.png");
			this.mediumImageList.Images.SetKeyName(35, "img.3d.slab.undo.png");
			this.mediumImageList.Images.SetKeyName(36, "img.3d.voi.redo.png");
			this.mediumImageList.Images.SetKeyName(37, "img.3d.voi.reset.png");
			this.mediumImageList.Images.SetKeyName(38, "img.3d.voi.save.png");
			this.mediumImageList.Images.SetKeyName(39, "img.3d.voi.undo.png");
			this.mediumImageList.Images.SetKeyName(40, "img.3dorient.auto.roll.png");
			this.mediumImageList.Images.SetKeyName(41, "img.3dorient.powerviewer.relate.delete.png");
			this.mediumImageList.Images.SetKeyName(42, "img.3dorient.relate.mode.png");
			this.mediumImageList.Images.SetKeyName(43, "img.3dorient.roll.mode.png");
			this.mediumImageList.Images.SetKeyName(44, "img.bookmarks.get.next.png");
			this.mediumImageList.Images.SetKeyName(45, "img.bookmarks.get.prev.png");
			this.mediumImageList.Images.SetKeyName(46, "img.bookmarks.list.toggle.png");
			this.mediumImageList.Images.SetKeyName(47, "img.bookmarks.mode.png");
			this.mediumImageList.Images.SetKeyName(48, "img.bookmarks.report.png");
			this.mediumImageList.Images.SetKeyName(49, "img.flp.horizontal.png");
			this.mediumImageList.Images.SetKeyName(50, "img.flp.vertical.png");
			this.mediumImageList.Images.SetKeyName(51, "img.followup.association.png");
			this.mediumImageList.Images.SetKeyName(52, "img.general.enhance.png");
			this.mediumImageList.Images.SetKeyName(53, "img.general.magnify.mode.png");
			this.mediumImageList.Images.SetKeyName(54, "img.general.pan.mode.png");
			this.mediumImageList.Images.SetKeyName(55, "img.general.pointer.mode.png");
			this.mediumImageList.Images.SetKeyName(56, "img.general.reset.all.png");
			this.mediumImageList.Images.SetKeyName(57, "img.general.reset.orientation.png");
			this.mediumImageList.Images.SetKeyName(58, "img.general.shutter.png");
			this.mediumImageList.Images.SetKeyName(59, "img.general.zoom.dropdownbase.png");
			this.mediumImageList.Images.SetKeyName(60, "img.graphics.angleMeasurement.mode.png");
			this.mediumImageList.Images.SetKeyName(61, "img.graphics.calibration.png");
			this.mediumImageList.Images.SetKeyName(62, "img.graphics.cursorMeasurement.mode.png");
			this.mediumImageList.Images.SetKeyName(63, "img.graphics.curveMeasurement.mode.png");
			this.mediumImageList.Images.SetKeyName(64, "img.graphics.deleteAllGraphics.png");
			this.mediumImageList.Images.SetKeyName(65, "img.graphics.freehandMeasurement.mode.png");
			this.mediumImageList.Images.SetKeyName(66, "img.graphics.hideAnnotations.png");
			this.mediumImageList.Images.SetKeyName(67, "img.graphics.measurement.units.png");
			this.mediumImageList.Images.SetKeyName(68, "img.graphics.properties.png");
			this.mediumImageList.Images.SetKeyName(69, "img.graphics.squareMeasurement.mode.png");
			this.mediumImageList.Images.SetKeyName(70, "img.rotate.left.png");
			this.mediumImageList.Images.SetKeyName(71, "img.rotate.right.png");
			this.mediumImageList.Images.SetKeyName(72, "img.tissue.accept.and.continue.png");
			this.mediumImageList.Images.SetKeyName(73, "img.tissue.collapse.png");
			this.mediumImageList.Images.SetKeyName(74, "img.tissue.expand.png");
			this.mediumImageList.Images.SetKeyName(75, "img.tissue.oval.contour.mode.png");
			this.mediumImageList.Images.SetKeyName(76, "img.tissue.square.contour.mode.png");
			this.mediumImageList.Images.SetKeyName(77, "img.vessel.correction.branch.active.png");
			this.mediumImageList.Images.SetKeyName(78, "img.vessel.correction.delete.active.png");
			this.mediumImageList.Images.SetKeyName(79, "img.vessel.correction.delete.all.png");
			this.mediumImageList.Images.SetKeyName(80, "img.vessel.correction.extend.mode.png");
			this.mediumImageList.Images.SetKeyName(81, "img.vessel.correction.extend.undo.png");
			this.mediumImageList.Images.SetKeyName(82, "img.vessel.correction.fix.mode.png");
			this.mediumImageList.Images.SetKeyName(83, "img.vessel.correction.recalculate.png");
			this.mediumImageList.Images.SetKeyName(84, "img.vessel.correction.rename.active.png");
			this.mediumImageList.Images.SetKeyName(85, "img.vessel.correction.reset.png");
			this.mediumImageList.Images.SetKeyName(86, "img.vessel.correction.segment.recalculate.png");
			this.mediumImageList.Images.SetKeyName(87, "img.vessel.definition.hideauto.png");
			this.mediumImageList.Images.SetKeyName(88, "img.vessel.hide.data.png");
			this.mediumImageList.Images.SetKeyName(89, "img.vessel.reporting.bookmark.png");
			this.mediumImageList.Images.SetKeyName(90, "img.vessel.reporting.stenosis.png");
			this.mediumImageList.Images.SetKeyName(91, "img.vessel.reporting.stenosisANDaneurysm.png");
			this.mediumImageList.Images.SetKeyName(92, "img.wlp.autowindowing.png");
			this.mediumImageList.Images.SetKeyName(93, "img.wlp.dual.horizontal.png");
			this.mediumImageList.Images.SetKeyName(94, "img.wlp.dual.none.png");
			this.mediumImageList.Images.SetKeyName(95, "img.wlp.dual.png");
			this.mediumImageList.Images.SetKeyName(96, "img.wlp.dual.vertical.png");
			this.mediumImageList.Images.SetKeyName(97, "img.wlp.inverse.png");
			this.mediumImageList.Images.SetKeyName(98, "img.wlp.roiwindowing.mode.png");
			this.mediumImageList.Images.SetKeyName(99, "layout.fp.landscape.png");
			this.mediumImageList.Images.SetKeyName(100, "layout.fp.portrait.png");
			this.mediumImageList.Images.SetKeyName(101, "layout.png");
			this.mediumImageList.Images.SetKeyName(102, "mammo.compare.reset.png");
			this.mediumImageList.Images.SetKeyName(103, "mammo.windowing.breast.tissue.only.png");
			this.mediumImageList.Images.SetKeyName(104, "pmui.icon.size.png");
			this.mediumImageList.Images.SetKeyName(105, "pmui.load.png");
			this.mediumImageList.Images.SetKeyName(106, "pmui.load.series.png");
			this.mediumImageList.Images.SetKeyName(107, "pmui.nextstudy.png");
			this.mediumImageList.Images.SetKeyName(108, "pmui.no.sticky.notes.png");
			this.mediumImageList.Images.SetKeyName(109, "pmui.order.png");
			this.mediumImageList.Images.SetKeyName(110, "pmui.prevstudy.png");
			this.mediumImageList.Images.SetKeyName(111, "pmui.report.png");
			this.mediumImageList.Images.SetKeyName(112, "pmui.sticky.notes.png");
			this.mediumImageList.Images.SetKeyName(113, "pmui.study.refresh.png");
			this.mediumImageList.Images.SetKeyName(114, "reporting.add.normal.template.png");
			this.mediumImageList.Images.SetKeyName(115, "reporting.clear.report.png");
			this.mediumImageList.Images.SetKeyName(116, "reporting.copy.key.images.png");
			this.mediumImageList.Images.SetKeyName(117, "reporting.copy.vessel.report.png");
			this.mediumImageList.Images.SetKeyName(118, "reporting.default.template.png");
			this.mediumImageList.Images.SetKeyName(119, "reporting.del.field.png");
			this.mediumImageList.Images.SetKeyName(120, "reporting.delete.section.png");
			this.mediumImageList.Images.SetKeyName(121, "reporting.edit.field.png");
			this.mediumImageList.Images.SetKeyName(122, "reporting.edit.section.png");
			this.mediumImageList.Images.SetKeyName(123, "reporting.e-mail.png");
			this.mediumImageList.Images.SetKeyName(124, "reporting.fax.png");
			this.mediumImageList.Images.SetKeyName(125, "reporting.forward.png");
			this.mediumImageList.Images.SetKeyName(126, "reporting.limited.autotext.png");
			this.mediumImageList.Images.SetKeyName(127, "reporting.limited.order.png");
			this.mediumImageList.Images.SetKeyName(128, "reporting.limited.priors.png");
			this.mediumImageList.Images.SetKeyName(129, "reporting.limited.report.png");
			this.mediumImageList.Images.SetKeyName(130, "reporting.limited.templates.png");
			this.mediumImageList.Images.SetKeyName(131, "reporting.load.study.png");
			this.mediumImageList.Images.SetKeyName(132, "reporting.play.png");
			this.mediumImageList.Images.SetKeyName(133, "reporting.print.png");
			this.mediumImageList.Images.SetKeyName(134, "reporting.record.png");
			this.mediumImageList.Images.SetKeyName(135, "reporting.rewind.png");
			this.mediumImageList.Images.SetKeyName(136, "reporting.save.current.template.png");
			this.mediumImageList.Images.SetKeyName(137, "reporting.save.png");
			this.mediumImageList.Images.SetKeyName(138, "reporting.stop.png");
			this.mediumImageList.Images.SetKeyName(139, "reporting.toggle.footer.png");
			this.mediumImageList.Images.SetKeyName(140, "reporting.toggle.header.png");
			this.mediumImageList.Images.SetKeyName(141, "reporting.toggle.view.png");
			this.mediumImageList.Images.SetKeyName(142, "ribbonbar.cine.fwd.png");
			this.mediumImageList.Images.SetKeyName(143, "ribbonbar.cine.bkwd.png");
			this.mediumImageList.Images.SetKeyName(144, "ribbonbar.cine.frame.next.png");
			this.mediumImageList.Images.SetKeyName(145, "ribbonbar.cine.frame.prev.png");
			this.mediumImageList.Images.SetKeyName(146, "ribbonbar.cine.fwd.bkwd.png");
			this.mediumImageList.Images.SetKeyName(147, "scn.dictate.dropdownbase.png");
			this.mediumImageList.Images.SetKeyName(148, "scn.dictate.dropdownitem.png");
			this.mediumImageList.Images.SetKeyName(149, "scn.dictate.multiple.studies.dropdownitem.png");
			this.mediumImageList.Images.SetKeyName(150, "scn.dictate.multiple.studies.png");
			this.mediumImageList.Images.SetKeyName(151, "scn.dictate.png");
			this.mediumImageList.Images.SetKeyName(152, "scn.dictate.toggle.png");
			this.mediumImageList.Images.SetKeyName(153, "scn.exit.png");
			this.mediumImageList.Images.SetKeyName(154, "scn.layout.ddp.reapplyOriginal.png");
			this.mediumImageList.Images.SetKeyName(155, "scn.layout.ddp.saveAs.png");
			this.mediumImageList.Images.SetKeyName(156, "scn.layout.presentation.reapply.png");
			this.mediumImageList.Images.SetKeyName(157, "scn.layout.presentation.save.png");
			this.mediumImageList.Images.SetKeyName(158, "scn.load.png");
			this.mediumImageList.Images.SetKeyName(159, "scn.lossless.png");
			this.mediumImageList.Images.SetKeyName(160, "scn.report.png");
			this.mediumImageList.Images.SetKeyName(161, "scn.sticky.notes.png");
			this.mediumImageList.Images.SetKeyName(162, "scn.stop.improving.png");
			this.mediumImageList.Images.SetKeyName(163, "scn.stop.load.png");
			this.mediumImageList.Images.SetKeyName(164, "scn.teaching.file.png");
			this.mediumImageList.Images.SetKeyName(165, "img.graphics.linesRatio.mode.png");
			// 
			// smallImageList
			// 
			AddPlaceholderImages(this.smallImageList, resources, "smallImageList", new System.Drawing.Size(24, 24));
			this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.smallImageList.Images.SetKeyName(0, "comparison.scout.toggle.autoscout.png");
			this.smallImageList.Images.SetKeyName(1, "gdastrip.pin.png");
			this.smallImageList.Images.SetKeyName(2, "graphics.object.operations.associate.followup.png");
			this.smallImageList.Images.SetKeyName(3, "graphics.object.operations.delete.png");
			this.smallImageList.Images.SetKeyName(4, "graphics.object.operations.detach.followup.png");
			this.smallImageList.Images.SetKeyName(5, "graphics.object.operations.markasbookmark.png");
			this.smallImageList.Images.SetKeyName(6, "image.film.image.bw.png");
			this.smallImageList.Images.SetKeyName(7, "image.film.image.png");
			this.smallImageList.Images.SetKeyName(8, "image.key.mark.bw.png");
			this.smallImageList.Images.SetKeyName(9, "image.key.mark.png");
			this.smallImageList.Images.SetKeyName(10, "imagebar.cine.frame.next.bw.png");
			this.smallImageList.Images.SetKeyName(11, "imagebar.cine.frame.next.png");
			this.smallImageList.Images.SetKeyName(12, "imagebar.cine.frame.prev.bw.png");
			this.smallImageList.Images.SetKeyName(13, "imagebar.cine.frame.prev.png");
			this.smallImageList.Images.SetKeyName(14, "imagebar.cine.pause.bw.png");
			this.smallImageList.Images.SetKeyName(15, "imagebar.cine.pause.png");
			this.smallImageList.Images.SetKeyName(16, "imagebar.cine.play.bw.png");
			this.smallImageList.Images.SetKeyName(17, "imagebar.cine.play.png");
			this.smallImageList.Images.SetKeyName(18, "imagebar.cine.tools.bw.png");
			this.smallImageList.Images.SetKeyName(19, "imagebar.cine.tools.png");
			this.smallImageList.Images.SetKeyName(20, "img.3d.bone.remove.general.png");
			this.smallImageList.Images.SetKeyName(21, "img.3d.clip.add.png");
			this.smallImageList.Images.SetKeyName(22, "img.3d.slab.add.png");
			this.smallImageList.Images.SetKeyName(23, "img.3d.tissue.clip.png");
			this.smallImageList.Images.SetKeyName(24, "img.3d.tissue.define.new.png");
			this.smallImageList.Images.SetKeyName(25, "img.3dorient.relate.mode.png");
			this.smallImageList.Images.SetKeyName(26, "img.3dorient.swivel.mode.png");
			this.smallImageList.Images.SetKeyName(27, "img.bookmarks.get.next.png");
			this.smallImageList.Images.SetKeyName(28, "img.bookmarks.get.prev.png");
			this.smallImageList.Images.SetKeyName(29, "img.bookmarks.list.toggle.png");
			this.smallImageList.Images.SetKeyName(30, "img.bookmarks.mode.png");
			this.smallImageList.Images.SetKeyName(31, "img.bookmarks.report.png");
			this.smallImageList.Images.SetKeyName(32, "img.followup.association.png");
			this.smallImageList.Images.SetKeyName(33, "img.general.zoom.fromCursor.dropdownitem.mode.png");
			this.smallImageList.Images.SetKeyName(34, "img.graphics.angleMeasurement.mode.png");
			this.smallImageList.Images.SetKeyName(35, "img.graphics.arrow.mode.png");
			this.smallImageList.Images.SetKeyName(36, "img.graphics.calibration.png");
			this.smallImageList.Images.SetKeyName(37, "img.graphics.cobbAngle.mode.png");
			this.smallImageList.Images.SetKeyName(38, "img.graphics.coxometry.dropdownitem.mode.png");
			this.smallImageList.Images.SetKeyName(39, "img.graphics.cursorMeasurement.mode.png");
			this.smallImageList.Images.SetKeyName(40, "img.graphics.curveMeasurement.mode.png");
			this.smallImageList.Images.SetKeyName(41, "img.graphics.curveTemplate.dropdownitem.mode.png");
			this.smallImageList.Images.SetKeyName(42, "img.graphics.deleteAllGraphics.png");
			this.smallImageList.Images.SetKeyName(43, "img.graphics.freehandMeasurement.mode.png");
			this.smallImageList.Images.SetKeyName(44, "img.graphics.freehandTemplateROI.dropdownitem.mode.png");
			this.smallImageList.Images.SetKeyName(45, "img.graphics.gonometry.dropdownitem.mode.png");
			this.smallImageList.Images.SetKeyName(46, "img.graphics.hideAnnotations.png");
			this.smallImageList.Images.SetKeyName(47, "img.graphics.hideGraphics.png");
			this.smallImageList.Images.SetKeyName(48, "img.graphics.lineMeasurement.mode.png");
			this.smallImageList.Images.SetKeyName(49, "img.graphics.lineTemplate.dropdownitem.mode.png");
			this.smallImageList.Images.SetKeyName(50, "img.graphics.measurement.units.png");
			this.smallImageList.Images.SetKeyName(51, "img.graphics.ovalMeasurement.mode.png");
			this.smallImageList.Images.SetKeyName(52, "img.graphics.ovalPersistentMeasurement.dropdownitem.mode.png");
			this.smallImageList.Images.SetKeyName(53, "img.graphics.ovalTemplateROI.dropdownitem.mode.png");
			this.smallImageList.Images.SetKeyName(54, "img.graphics.pelvis.dropdownitem.mode.png");
			this.smallImageList.Images.SetKeyName(55, "img.graphics.properties.png");
			this.smallImageList.Images.SetKeyName(56, "img.graphics.spineLabel.mode.png");
			this.smallImageList.Images.SetKeyName(57, "img.graphics.squareMeasurement.mode.png");
			this.smallImageList.Images.SetKeyName(58, "img.graphics.squareTemplateROI.dropdownitem.mode.png");
			this.smallImageList.Images.SetKeyName(59, "img.graphics.text.mode.png");
			this.smallImageList.Images.SetKeyName(60, "img.regular.zoom.dropdownitem.mode.png");
			this.smallImageList.Images.SetKeyName(61, "img.roi.zoom.dropdownitem.png");
			this.smallImageList.Images.SetKeyName(62, "img.tissue.accept.and.continue.png");
			this.smallImageList.Images.SetKeyName(63, "img.tissue.balloon.mode.png");
			this.smallImageList.Images.SetKeyName(64, "img.tissue.freehand.contour.mode.png");
			this.smallImageList.Images.SetKeyName(65, "img.tissue.freehand.roi.mode.png");
			this.smallImageList.Images.SetKeyName(66, "img.tissue.oval.contour.mode.png");
			this.smallImageList.Images.SetKeyName(67, "img.tissue.oval.roi.mode.png");
			this.smallImageList.Images.SetKeyName(68, "img.tissue.square.contour.mode.png");
			this.smallImageList.Images.SetKeyName(69, "img.tissue.square.roi.mode.png");
			this.smallImageList.Images.SetKeyName(70, "img.volr.protocol.png");
			this.smallImageList.Images.SetKeyName(71, "img.wlp.windowingmode.mode.png");
			this.smallImageList.Images.SetKeyName(72, "layout.mpr.dual.horizontal.png");
			this.smallImageList.Images.SetKeyName(73, "layout.mpr.dual.none.png");
			this.smallImageList.Images.SetKeyName(74, "layout.mpr.dual.vertical.png");
			this.smallImageList.Images.SetKeyName(75, "layout.viewbox.startdrag.png");
			this.smallImageList.Images.SetKeyName(76, "lesions.auto_lesion_followup.mode.png");
			this.smallImageList.Images.SetKeyName(77, "lesions.draw_recist_diameters.mode.png");
			this.smallImageList.Images.SetKeyName(78, "lesions.operations.combine.begin.png");
			this.smallImageList.Images.SetKeyName(79, "lesions.operations.correct.png");
			this.smallImageList.Images.SetKeyName(80, "lesions.operations.correctbothdiameters.png");
			this.smallImageList.Images.SetKeyName(81, "lesions.operations.correctlongdiameter.png");
			this.smallImageList.Images.SetKeyName(82, "lesions.operations.crop.png");
			this.smallImageList.Images.SetKeyName(83, "lesions.operations.delete.png");
			this.smallImageList.Images.SetKeyName(84, "lesions.operations.detach.followup.png");
			this.smallImageList.Images.SetKeyName(85, "lesions.stop_auto_lesion_followup.png");
			this.smallImageList.Images.SetKeyName(86, "mammo.reference.lines.mode.png");
			this.smallImageList.Images.SetKeyName(87, "msg.alert.exit.png");
			this.smallImageList.Images.SetKeyName(88, "pmui.adjustheight.png");
			this.smallImageList.Images.SetKeyName(89, "pmui.collapse.all.png");
			this.smallImageList.Images.SetKeyName(90, "pmui.collapse.png");
			this.smallImageList.Images.SetKeyName(91, "pmui.expand.png");
			this.smallImageList.Images.SetKeyName(92, "pmui.report.view.png");
			this.smallImageList.Images.SetKeyName(93, "pmui.restore.view.png");
			this.smallImageList.Images.SetKeyName(94, "pmui.text.view.png");
			this.smallImageList.Images.SetKeyName(95, "pmui.thumbnails.view.png");
			this.smallImageList.Images.SetKeyName(96, "reporting.hide.ribbon.png");
			this.smallImageList.Images.SetKeyName(97, "reporting.limited.autotext.png");
			this.smallImageList.Images.SetKeyName(98, "reporting.limited.order.png");
			this.smallImageList.Images.SetKeyName(99, "reporting.limited.priors.png");
			this.smallImageList.Images.SetKeyName(100, "reporting.limited.report.png");
			this.smallImageList.Images.SetKeyName(101, "reporting.limited.templates.png");
			this.smallImageList.Images.SetKeyName(102, "reporting.toggle.view.limited.png");
			this.smallImageList.Images.SetKeyName(103, "reporting.toggle.view.png");
			this.smallImageList.Images.SetKeyName(104, "scn.application.close.1.png");
			this.smallImageList.Images.SetKeyName(105, "scn.application.close.2.png");
			this.smallImageList.Images.SetKeyName(106, "scn.application.close.3.png");
			this.smallImageList.Images.SetKeyName(107, "scn.application.close.4.png");
			this.smallImageList.Images.SetKeyName(108, "scn.application.minimize.1.png");
			this.smallImageList.Images.SetKeyName(109, "scn.application.minimize.2.png");
			this.smallImageList.Images.SetKeyName(110, "scn.application.minimize.3.png");
			this.smallImageList.Images.SetKeyName(111, "scn.application.minimize.4.png");
			this.smallImageList.Images.SetKeyName(112, "scn.application.next.png");
			this.smallImageList.Images.SetKeyName(113, "scn.application.prev.png");
			this.smallImageList.Images.SetKeyName(114, "scn.dictate.dropdownitem.png");
			this.smallImageList.Images.SetKeyName(115, "scn.dictate.multiple.studies.dropdownitem.png");
			this.smallImageList.Images.SetKeyName(116, "scn.sticky.notes.png");
			this.smallImageList.Images.SetKeyName(117, "status.record.indicator.png");
			this.smallImageList.Images.SetKeyName(118, "img.graphics.linesRatio.mode.png");
			// 
			// horizontalImageList
			// 
			AddPlaceholderImages(this.horizontalImageList, resources, "horizontalImageList", new System.Drawing.Size(72, 24));
			this.horizontalImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.horizontalImageList.Images.SetKeyName(0, "gda.trigger.png");
			this.horizontalImageList.Images.SetKeyName(1, "gda.trigger.bw.png");
			// 
			// semiLargeImageList
			// 
			AddPlaceholderImages(this.semiLargeImageList, resources, "semiLargeImageList", new System.Drawing.Size(48, 48));
			this.semiLargeImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.semiLargeImageList.Images.SetKeyName(0, "pmui.collapse.all.png");
			this.semiLargeImageList.Images.SetKeyName(1, "pmui.expand.all.png");
			this.semiLargeImageList.Images.SetKeyName(2, "pmui.global.prior.error.png");
			this.semiLargeImageList.Images.SetKeyName(3, "pmui.global.prior.png");
			this.semiLargeImageList.Images.SetKeyName(4, "pmui.icon.size.png");
			this.semiLargeImageList.Images.SetKeyName(5, "pmui.layout.png");
			this.semiLargeImageList.Images.SetKeyName(6, "pmui.load.png");
			this.semiLargeImageList.Images.SetKeyName(7, "pmui.no.sticky.notes.png");
			this.semiLargeImageList.Images.SetKeyName(8, "pmui.order.png");
			this.semiLargeImageList.Images.SetKeyName(9, "pmui.print.png");
			this.semiLargeImageList.Images.SetKeyName(10, "pmui.report.png");
			this.semiLargeImageList.Images.SetKeyName(11, "pmui.show.loaded.only.png");
			this.semiLargeImageList.Images.SetKeyName(12, "pmui.showapplication.png");
			this.semiLargeImageList.Images.SetKeyName(13, "pmui.sticky.notes.png");
			this.semiLargeImageList.Images.SetKeyName(14, "pmui.strip.png");
			this.semiLargeImageList.Images.SetKeyName(15, "pmui.viewtypes.png");
			this.semiLargeImageList.Images.SetKeyName(16, "scn.menu.png");
			// 
			// medium2ImageList
			// 
			AddPlaceholderImages(this.medium2ImageList, resources, "medium2ImageList", new System.Drawing.Size(64, 64));
			this.medium2ImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.medium2ImageList.Images.SetKeyName(0, "assign2.selectuserdirectory.pressed.png");
			this.medium2ImageList.Images.SetKeyName(1, "assign2.adduser.disabled.png");
			this.medium2ImageList.Images.SetKeyName(2, "assign2.adduser.hover.png");
			this.medium2ImageList.Images.SetKeyName(3, "assign2.adduser.normal.png");
			this.medium2ImageList.Images.SetKeyName(4, "assign2.adduser.pressed.png");
			this.medium2ImageList.Images.SetKeyName(5, "assign2.clearselection.disabled.png");
			this.medium2ImageList.Images.SetKeyName(6, "assign2.clearselection.hover.png");
			this.medium2ImageList.Images.SetKeyName(7, "assign2.clearselection.normal.png");
			this.medium2ImageList.Images.SetKeyName(8, "assign2.clearselection.pressed.png");
			this.medium2ImageList.Images.SetKeyName(9, "assign2.createreadingteam.disabled.png");
			this.medium2ImageList.Images.SetKeyName(10, "assign2.createreadingteam.hover.png");
			this.medium2ImageList.Images.SetKeyName(11, "assign2.createreadingteam.normal.png");
			this.medium2ImageList.Images.SetKeyName(12, "assign2.createreadingteam.pressed.png");
			this.medium2ImageList.Images.SetKeyName(13, "assign2.removeuser.disabled.png");
			this.medium2ImageList.Images.SetKeyName(14, "assign2.removeuser.hover.png");
			this.medium2ImageList.Images.SetKeyName(15, "assign2.removeuser.normal.png");
			this.medium2ImageList.Images.SetKeyName(16, "assign2.removeuser.pressed.png");
			this.medium2ImageList.Images.SetKeyName(17, "assign2.selectuserdirectory.disabled.png");
			this.medium2ImageList.Images.SetKeyName(18, "assign2.selectuserdirectory.hover.png");
			this.medium2ImageList.Images.SetKeyName(19, "assign2.selectuserdirectory.normal.png");
			// 
			// HigeResImageListContainer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "HigeResImageListContainer";
			this.Size = new System.Drawing.Size(173, 150);
            this.ResumeLayout(false);
		}
		#endregion
    }
}
