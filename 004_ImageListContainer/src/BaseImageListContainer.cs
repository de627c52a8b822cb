using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ImageListContainer
{
   public class BaseImageListContainer : UserControl
    {
        public const int LOW_RES_LARGE_SQ_BTN_SIZE = 48;
        public const int LOW_RES_MEDIUM_SQ_BTN_SIZE = 24;
        public const int LOW_RES_SMALL_SQ_BTN_SIZE = 16;
        public const int LOW_RES_SEMILARGE_SQ_BTN_SIZE = 32;
        public const int LOW_RES_HORIZONTAL_BTN_WIDTH = 48;
        public const int LOW_RES_HORIZONTAL_BTN_HIGHT = 16;

        /// <summary>
        /// Medium-resolution sizes match the low-resolution ones exactly.
        /// </summary>
        public const int MEDIUM_RES_LARGE_SQ_BTN_SIZE = 48;
        public const int MEDIUM_RES_MEDIUM_SQ_BTN_SIZE = 24;
        public const int MEDIUM_RES_SMALL_SQ_BTN_SIZE = 16;
        public const int MEDIUM_RES_SEMILARGE_SQ_BTN_SIZE = 32;
        public const int MEDIUM_RES_HORIZONTAL_BTN_WIDTH = 48;
        public const int MEDIUM_RES_HORIZONTAL_BTN_HIGHT = 16;

       /// <summary>
       /// High-resolution sizes are 1.5 times the low-resolution ones, for example 48 becomes 72
       /// and 16 becomes 24.
       /// </summary>
       public const int HIGH_RES_LARGE_SQ_BTN_SIZE = 72;
       public const int HIGH_RES_MEDIUM_SQ_BTN_SIZE = 36;
       public const int HIGH_RES_SMALL_SQ_BTN_SIZE = 24;
       public const int HIGH_RES_SEMILARGE_SQ_BTN_SIZE = 48;
       public const int HIGH_RES_HORIZONTAL_BTN_WIDTH = 72;
       public const int HIGH_RES_HORIZONTAL_BTN_HIGHT = 24;
        /// <summary>
        /// Required designer variable.
        /// </summary> 
       private System.ComponentModel.IContainer components = null;
        
       public BaseImageListContainer()
        {
          InitializeComponent();
        }

        /// <summary>
        /// Returns an empty 0 x 0 size for every logical size, so a derived control must override
        /// this to get a usable button size.
        /// </summary>
        public virtual Size GetResolutionDepandantButtonSize(eLogicButtonsSize logicButtonSize)
        {
          return new Size(0, 0);
        }

        /// <summary>
        /// Fills an image list with one blank placeholder image of the list's size for each key of
        /// the "<name>.ImageKeys" string resource (one key a line, in index order: the keys the
        /// designer names, then the keys callers ask for), in place of the icon art.
        /// </summary>
        protected static void AddPlaceholderImages(ImageList imageList, ComponentResourceManager resources, string name, Size imageSize)
        {
          imageList.ColorDepth = ColorDepth.Depth32Bit;
          imageList.ImageSize = imageSize;
          Bitmap blank = new Bitmap(imageSize.Width, imageSize.Height);
          foreach (string key in resources.GetString(name + ".ImageKeys").Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries))
          {
            imageList.Images.Add(key, blank);
          }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
          // Dispose the designer container only on an explicit Dispose, not on the finalizer path,
          // but always run base.Dispose.
          if (disposing && (components != null)) 
          {
            components.Dispose();
          }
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
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
