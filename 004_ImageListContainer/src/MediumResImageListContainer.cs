/*
 * Builds five medium-resolution WinForms image lists the first time any getter runs, and maps keys
 * to their indices. The lists belong to one components container, which Dispose releases. Each
 * list's pixel size matches the button size returned for the same logical size. Only the small
 * list is filled with keyed images, so lookups in the other lists find nothing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ImageListContainer
{
    public class MediumResImageListContainer : BaseImageListContainer
    {
        /// <summary>
        /// Per instance, like the lists it guards. It records that InitializeComponent has
        /// already run.
        /// </summary>
        public bool initialized = false;

        /// <summary>
        /// Stays null until InitializeComponent runs, which is why Dispose checks it.
        /// </summary>
        private IContainer components;
        private ImageList horizontalImageList;
        private ImageList semiLargeImageList;
        private ImageList smallImageList;
        private ImageList largeImageList;
        private ImageList mediumImageList;

        /// <summary>
        /// Every getter sets the flag only after InitializeComponent returns, so if the build
        /// throws, it runs again on the next call.
        /// </summary>
        public ImageList GetLargeImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return largeImageList;
        }

        public ImageList GetMediumImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return mediumImageList;
        }

        public ImageList GetSmallImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return smallImageList;
        }

        public ImageList GetHorizontalImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return horizontalImageList;
        }

        public ImageList GetSemiLargeImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return semiLargeImageList;
        }

        /// <summary>
        /// This call builds the lists if needed. IndexOfKey returns -1 for a missing key, which is
        /// what every list except the small one gives.
        /// </summary>
        public int GetLargeImageIndex(string tag)
        {
            return GetLargeImageList().Images.IndexOfKey(tag);
        }

        public int GetMediumImageIndex(string tag)
        {
            return GetMediumImageList().Images.IndexOfKey(tag);
        }

        public int GetSmallImageIndex(string tag)
        {
            return GetSmallImageList().Images.IndexOfKey(tag);
        }

        public int GetHorizontalImageIndex(string tag)
        {
            return GetHorizontalImageList().Images.IndexOfKey(tag);
        }

        public int GetSemiLargeImageIndex(string tag)
        {
            return GetSemiLargeImageList().Images.IndexOfKey(tag);
        }

        public MediumResImageListContainer()
        {
        }

        /// <summary>
        /// The sizes match the ImageSize values set in InitializeComponent, e.g. HORIZONTAL is
        /// 48x16. Any value outside the five cases returns 0x0.
        /// </summary>
        public override Size GetResolutionDepandantButtonSize(eLogicButtonsSize logicButtonSize)
        {
            Size size = new Size(0, 0);
            switch (logicButtonSize)
            {
                case eLogicButtonsSize.LARGE: size = new Size(48, 48); break;
                case eLogicButtonsSize.MEDIUM: size = new Size(24, 24); break;
                case eLogicButtonsSize.HORIZONTAL: size = new Size(48, 16); break;
                case eLogicButtonsSize.SEMILARGE: size = new Size(32, 32); break;
                case eLogicButtonsSize.SMALL: size = new Size(16, 16); break;
            }
            return size;
        }

        protected override void Dispose(bool disposing)
        {
            // If no getter ever ran, components is null and there is nothing of this class's own
            // to release.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed in both cases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only smallImageList loads images. Each SetKeyName index must match the key order in
        /// its ImageKeys resource.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MediumResImageListContainer));
            this.horizontalImageList = new ImageList(this.components);
            this.semiLargeImageList = new ImageList(this.components);
            this.smallImageList = new ImageList(this.components);
            this.largeImageList = new ImageList(this.components);
            this.mediumImageList = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // horizontalImageList
            // 
            this.horizontalImageList.ColorDepth = ColorDepth.Depth24Bit;
            this.horizontalImageList.ImageSize = new Size(48, 16);
            this.horizontalImageList.TransparentColor = Color.Transparent;
            // 
            // semiLargeImageList
            // 
            this.semiLargeImageList.ColorDepth = ColorDepth.Depth24Bit;
            this.semiLargeImageList.ImageSize = new Size(32, 32);
            this.semiLargeImageList.TransparentColor = Color.Transparent;
            // 
            // smallImageList
            // 
            AddPlaceholderImages(this.smallImageList, resources, "smallImageList", new Size(16, 16));
            this.smallImageList.TransparentColor = Color.Transparent;
            this.smallImageList.Images.SetKeyName(0, "imagebar.cine.tools.png");
            this.smallImageList.Images.SetKeyName(1, "image.film.image.bw.png");
            this.smallImageList.Images.SetKeyName(2, "image.film.image.png");
            this.smallImageList.Images.SetKeyName(3, "image.key.mark.bw.png");
            this.smallImageList.Images.SetKeyName(4, "image.key.mark.png");
            this.smallImageList.Images.SetKeyName(5, "imagebar.cine.frame.next.bw.png");
            this.smallImageList.Images.SetKeyName(6, "imagebar.cine.frame.next.png");
            this.smallImageList.Images.SetKeyName(7, "imagebar.cine.frame.prev.bw.png");
            this.smallImageList.Images.SetKeyName(8, "imagebar.cine.frame.prev.png");
            this.smallImageList.Images.SetKeyName(9, "imagebar.cine.pause.bw.png");
            this.smallImageList.Images.SetKeyName(10, "imagebar.cine.pause.png");
            this.smallImageList.Images.SetKeyName(11, "imagebar.cine.play.bw.png");
            this.smallImageList.Images.SetKeyName(12, "imagebar.cine.play.png");
            this.smallImageList.Images.SetKeyName(13, "imagebar.cine.tools.bw.png");
            // 
            // largeImageList
            // 
            this.largeImageList.ColorDepth = ColorDepth.Depth24Bit;
            this.largeImageList.ImageSize = new Size(48, 48);
            this.largeImageList.TransparentColor = Color.Transparent;
            // 
            // mediumImageList
            // 
            this.mediumImageList.ColorDepth = ColorDepth.Depth24Bit;
            this.mediumImageList.ImageSize = new Size(24, 24);
            this.mediumImageList.TransparentColor = Color.Transparent;
            // 
            // MediumResImageListContainer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "MediumResImageListContainer";
            this.Size = new Size(173, 150);
            this.ResumeLayout(false);
        }
    }
}
