/*
 * Checks that the image container singleton turns a tag into an image key, and that each
 * resolution's list finds images by key, returning -1 for an unknown name. The high-resolution
 * medium list holds 36×36 images. A separately constructed low-resolution container loads its own
 * lists.
 */
using System.Drawing;
using ImageListContainer;
using Xunit;

namespace Tests.ImageListContainer
{
    public class ImageListContainerTests
    {
        [Fact]
        public void ImageIndex_IsFoundByKey_AtEachResolution()
        {
            GlobalImageListContainer g = GlobalImageListContainer.Instance;
            string key = g.GetImageKeyFromTag("ribbonbar.cine.fwd.mytab");
            int low = g.LowResImageList.GetMediumImageIndex(key);
            int high = g.HighResImageList.GetMediumImageIndex(key);
            Assert.True(low >= 0 && high >= 0);
            Assert.Equal(new Size(36, 36), g.HighResImageList.GetMediumImageList().Images[high].Size);
            Assert.True(g.MediumResImageList.GetSmallImageIndex("image.key.mark.png") >= 0);
            Assert.Equal(-1, g.LowResImageList.GetLargeImageIndex("no.such.image.png"));
        }

        [Fact]
        public void SecondInstance_LoadsItsOwnLists()
        {
            Assert.NotNull(GlobalImageListContainer.Instance.LowResImageList.GetSmallImageList());
            Assert.True(new LowResImageListContainer().GetLargeImageIndex("msg.alert.info.png") >= 0);
        }
    }
}
