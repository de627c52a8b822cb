/*
 * Keeps one shared instance that creates and owns a low-, medium- and high-resolution image-list
 * container and hands each out through a read-only property. It also turns a tag into an image key
 * by removing a known tab suffix and adding ".png".
 */
using System;

namespace ImageListContainer
{
    public class GlobalImageListContainer
    {


        private LowResImageListContainer m_lowResImageListContainer = new LowResImageListContainer();
        private MediumResImageListContainer m_mediumResImageListContainer = new MediumResImageListContainer();
        private HigeResImageListContainer m_higeResImageListContainer = new HigeResImageListContainer();

        //in-line initialization
        private static readonly GlobalImageListContainer instance = new GlobalImageListContainer();
        /// <summary>
        /// An explicit static constructor keeps the type from being marked beforefieldinit, so the
        /// shared instance is built when the type is first used.
        /// </summary>
        static GlobalImageListContainer() { }
        
        public static GlobalImageListContainer Instance
        {
            get { return instance; }
        }
    
        public GlobalImageListContainer()
        {
        }

        public HigeResImageListContainer HighResImageList
        {
            get { return m_higeResImageListContainer; }
        }

        public MediumResImageListContainer MediumResImageList
        {
            get { return m_mediumResImageListContainer; }
        }

        public LowResImageListContainer LowResImageList
        {
            get { return m_lowResImageListContainer; }
        }

        /// <summary>
        /// Examples: "report.mytab" gives "report.png", "scan.fpmytab" gives "scan.png", "icon.png"
        /// is unchanged and "plain" gives "plain.png". Replace removes every occurrence of the
        /// suffix, not just the last one.
        /// </summary>
        public string GetImageKeyFromTag(string tag)
        {
            var key = tag;
            // A null tag is returned as null.
            if (tag != null)
                if (!tag.EndsWith(".png"))
                {
                    if (key.EndsWith(".mytab"))
                    {
                        key = key.Replace(".mytab", "");
                    }
                    else if (key.EndsWith(".imgmytab"))
                    {
                        key = key.Replace(".imgmytab", "");
                    }
                    else if (key.EndsWith(".fpmytab"))
                    {
                        key = key.Replace(".fpmytab", "");
                    }
                    key += ".png";
                }
            return key;
        }
    }
}
