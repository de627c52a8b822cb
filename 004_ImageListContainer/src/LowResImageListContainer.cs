using System;
using System.Drawing;
using System.Windows.Forms;

namespace ImageListContainer
{
    /// <summary>
    /// Resolution depandat icons collection control - low resolution version
    /// </summary>
    public partial class LowResImageListContainer : BaseImageListContainer
    {
        #region Fields
        public bool initialized = false;

        #endregion // Fields

        #region Constructors

        /// <summary>
        /// C'tor
        /// </summary>
        public LowResImageListContainer()
        {
        }
        #endregion // Constructors

        #region Methods

        #region Getters

        /// <summary>
        /// Gets the large image list.
        /// </summary>
        /// <returns>Returns ImageList of large type</returns>
        public ImageList GetLargeImageList()
        {
            // Any getter's first call builds all six lists at once, so later calls to the other
            // getters load nothing more.
            if (!initialized)
            {
                InitializeComponent();
                // The flag is set only after InitializeComponent returns, so if loading a resource
                // stream throws, the flag stays false and the next getter call tries again.
                initialized = true;
            }
            return largeImageList;
        }

        /// <summary>
        /// Gets the medium image list.
        /// </summary>
        /// <returns>Returns ImageList of medium type</returns>
        public ImageList GetMediumImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return mediumImageList;
        }

        /// <summary>
        /// Gets the medium2 image list.
        /// </summary>
        /// <returns>Returns ImageList of medium2 type</returns>
        public ImageList GetMedium2ImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return medium2ImageList;
        }

        /// <summary>
        /// Gets the small image list.
        /// </summary>
        /// <returns>Returns ImageList of small type</returns>
        public ImageList GetSmallImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return smallImageList;
        }

        /// <summary>
        /// Gets the horizontal image list.
        /// </summary>
        /// <returns>Returns ImageList of horizontal type</returns>
        public ImageList GetHorizontalImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return horizontalImageList;
        }

        /// <summary>
        /// Gets the semi large image list.
        /// </summary>
        /// <returns>Returns ImageList of semiLarge type</returns>
        public ImageList GetSemiLargeImageList()
        {
            if (!initialized)
            {
                InitializeComponent();
                initialized = true;
            }
            return semiLargeImageList;
        }
        #endregion // Getters

        #region Image Index Getters

        /// <summary>
        /// Get the large image index by tag from large image list.
        /// </summary>
        /// <param name="tag">Tag to search by</param>
        /// <returns>Returns int, the index in the specific image list collection</returns>
        public int GetLargeImageIndex(string tag)
        {
            // IndexOfKey gives -1 for a name that is not in the list, including a null or empty
            // name. Key matching ignores case. The same name can sit at different positions in
            // different lists, so use an index only with the list it came from.
            return GetLargeImageList().Images.IndexOfKey(tag);
        }

        /// <summary>
        /// Get the medium image index by tag from medium image list.
        /// </summary>
        /// <param name="tag">Tag to search by</param>
        /// <returns>Returns int, the index in the specific image list collection</returns>
        public int GetMediumImageIndex(string tag)
        {
            return GetMediumImageList().Images.IndexOfKey(tag);
        }

        /// <summary>
        /// Get the small image index by tag from small image list.
        /// </summary>
        /// <param name="tag">Tag to search by</param>
        /// <returns>Returns int, the index in the specific image list collection</returns>
        public int GetSmallImageIndex(string tag)
        {
            return GetSmallImageList().Images.IndexOfKey(tag);
        }

        /// <summary>
        /// Gets the horizontal image index by tag from horizontal image list.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <returns>Returns int, the index in the specific image list collection</returns>
        public int GetHorizontalImageIndex(string tag)
        {
            return GetHorizontalImageList().Images.IndexOfKey(tag);
        }

        /// <summary>
        /// Gets the semi large image index by tag from semiLarge image list.
        /// </summary>
        /// <param name="tag">The tag.</param>
        /// <returns>Returns int, the index in the specific image list collection</returns>
        public int GetSemiLargeImageIndex(string tag)
        {
            return GetSemiLargeImageList().Images.IndexOfKey(tag);
        }
        #endregion // Image Index Getters

        #region Get size methods

        /// <summary>
        /// Gets the size according to the logical button size.
        /// </summary>
        /// <param name="logicButtonSize">Size of the button.</param>
        /// <returns>The button size.</returns>
        public override Size GetResolutionDepandantButtonSize(eLogicButtonsSize logicButtonSize)
        {
            // Any size value without a case below is returned as 0 x 0.
            Size buttonSize = new Size(0, 0);

            switch (logicButtonSize)
            {
                case eLogicButtonsSize.LARGE:
                    buttonSize = new Size(48, 48);
                    break;
                case eLogicButtonsSize.MEDIUM:
                    buttonSize = new Size(24, 24);
                    break;
                case eLogicButtonsSize.HORIZONTAL:
                    // Horizontal buttons are wide and short: 48 pixels across, 16 high.
                    buttonSize = new Size(48, 16);
                    break;
                case eLogicButtonsSize.SEMILARGE:
                    buttonSize = new Size(32, 32);
                    break;
                case eLogicButtonsSize.SMALL:
                    buttonSize = new Size(16, 16);
                    break;
            }

            return buttonSize;
        }

        #endregion  // Get size methods

        #endregion // Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent has run, so an instance whose lists
            // were never loaded skips this step. The six ImageLists were created inside
            // components, so disposing it also disposes them.
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
