using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using CFGLib;

namespace DictionaryToolControl
{
    internal class GroupEventArgs : EventArgs
    {
        private string m_sValue;

        internal string Value
        {
            get { return m_sValue; }
        }

        internal GroupEventArgs(string value)
        {
            m_sValue = value;
        }
    }

    internal class Group : List<string>
    {
        internal delegate void ValueAddedHandler(object sender, GroupEventArgs e);
        internal event ValueAddedHandler ValueAdded;

        private Bitmap m_thumbnail;
        private string m_sModality = "";
        private string m_sTag = "";
        private string m_sLastFound = "";
        private bool m_bDummy;

        internal Group(string tag,string modality)
        {
            m_sModality = modality;
            m_sTag = tag;
            m_bDummy = false;
        }

        internal Group()
        {
            m_bDummy = true;
        }

        internal string Modality
        {
            get { return m_sModality;  }
            set { m_sModality = value;  }
        }

        internal bool Dummy
        {
            get { return m_bDummy; }
            set { m_bDummy = value; }
        }

        internal string Tag
        {
            get { return m_sTag; }
            set { m_sTag = value; }
        }

        internal void Import(CFG_ITree tree)
        {
            const string sValue = "value";
            int i = 1;
            string sVal;
            
            // Reads value1, value2, ... until the first missing or empty entry, so a gap in
            // numbering ends the group early.
            while ((sVal = tree.get_DefaultValue(sValue + i.ToString(),"")) != "")
            {
                this.Add(sVal.ToUpper());
                ++i;
            }

            update_thumbnail();
        }

        internal void ImportLegacyDicomSynonyms(CFG_ITree tree)
        {
            string sNextItem;
            const string sItemPrefix = "syn_";
            int i = 1;

            // The legacy format keeps the first synonym at "value" itself and the rest under
            // syn_1, syn_2, ... as "<syn_n>\value".
            this.Add(tree.get_Value("value"));
            while (tree.get_SubTreeExist(sNextItem = sItemPrefix + i.ToString()) != 0)
            {
                this.Add(tree.get_Value(sNextItem + "\\value"));
                ++i;
            }
        }

        /// <summary>
        /// Writes value1..valueN in list order, matching the numbering that Import reads back.
        /// </summary>
        internal void Export(CFG_ITree root, string sPath)
        {
            int i = 1;

            foreach (string s in this)
            {
                root.set_Value(sPath + "\\value" + i.ToString(), s);
                ++i;
            }
        }

        private void update_thumbnail()
        {
            /*
             * This method tries to draw as many words from the group as may fit into a thumbnail.
             */
            m_thumbnail = new Bitmap(64, 64);
            // Loads the background icon from a resource embedded next to the Group type; the
            // thumbnail is 64x64 and words are drawn over it.
            Image thumbnailSource = new Bitmap(typeof(Group), "SynToolIcon.bmp");
            Graphics g = Graphics.FromImage(m_thumbnail);

            g.DrawImage(thumbnailSource,0,0);
            Point pt = new Point(5, 4);
            Rectangle rect = new Rectangle(pt, new Size(54, 12));
            foreach (string s in this)
            {
                g.DrawString(s, new Font("Arial", 10, FontStyle.Bold,GraphicsUnit.Pixel),  new SolidBrush(Color.Black), rect);
                // Each line takes 12 pixels plus 1 of spacing; starting at top 4, lines land at 4,
                // 17, 30, 43, and the next (56) is past 50, so at most four words are drawn.
                rect.Offset(0, 13);
                if (rect.Top > 50)
                    break;
            }
            g.Dispose();
        }

        internal string ToolTipText
        {
            get
            {
                string s = "";
                foreach (string w in this)
                {
                    s += w;
                    s += "\n";
                }
                return s.Trim();
            }
        }

        internal Image Thumbnail
        {
            get { return m_thumbnail; }
        }
        
        /// <summary>
        /// Hides List.Add: values are stored upper-cased, the thumbnail is redrawn, and ValueAdded
        /// fires with the value as passed in, not upper-cased.
        /// </summary>
        internal new void Add(string value)
        {
            base.Add(value.ToUpper());
            update_thumbnail();
            if (ValueAdded != null)  ValueAdded(this,new GroupEventArgs(value));
        }

        internal new void Remove(string value)
        {
            // Matching is case-sensitive here, unlike Add and Contains, so the caller must pass
            // the upper-cased form.
            base.Remove(value);
            update_thumbnail();
        }

        /// <summary>
        /// Returns the first value containing the upper-cased text and remembers it for ToString;
        /// an empty filter matches the first value, and an empty group returns null.
        /// </summary>
        internal string PartialFind(string partialValue)
        {
            string v = partialValue.ToUpper();

            foreach (string s in this)
                if (s.Contains(v))
                {
                    m_sLastFound = s;
                    return s;
                }
            return null;
        }

        internal new bool Contains(string value)
        {
            return base.Contains(value.ToUpper());
        }

        public override string ToString()
        {
            // With no remembered match this reads the first value, or an empty string for an empty group.
            return (m_sLastFound.Length > 0) ? m_sLastFound : (Count > 0 ? base[0] : "");
        }

        public string AsString
        {
            get { return (m_sLastFound.Length > 0) ? m_sLastFound : base[0]; }
        }
    }
}
