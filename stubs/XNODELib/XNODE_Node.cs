// Stand-in for the viewer's XNODELib type library: the patient model served from a data file.
// XNODE_ModelTree.Load reads an XML file (sample/patients.xml) of
//   <patients><patient ...><study ...><group ...><series .../></group></study></patient></patients>
// (also <order> for an order without images, <dummy_study> for an empty study and <multi_group> for a
// group over several series). Every attribute
// whose name is upper case is a field of the node (PATIENTS_NAME, STUDY_DATE, MODALITY, ...);
// primary="1" marks the session's primary study, icon_origin="custom|text" a series icon.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml.Linq;

namespace XNODELib
{
    public class XNODE_Node : XNODE_ISeriesNode
    {
        private readonly XNODE_NodeType m_eType;
        private readonly XNODE_Node m_pParent;
        private readonly Dictionary<string, string> m_fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<XNODE_Node> m_children = new List<XNODE_Node>();
        private readonly XElement m_source;
        private bool m_bExplored;
        private bool m_bPrimary;
        private XNODE_IconOrigin m_eIconOrigin = XNODE_IconOrigin.XNODE_ICON_ORIGIN_IMAGE;

        public XNODE_Node(XNODE_NodeType eType, XNODE_Node pParent)
        {
            m_eType = eType;
            m_pParent = pParent;
        }

        internal XNODE_Node(XElement source, XNODE_NodeType eType, XNODE_Node pParent) : this(eType, pParent)
        {
            m_source = source;
            foreach (XAttribute a in source.Attributes())
            {
                string name = a.Name.LocalName;
                if (name == "primary")
                    m_bPrimary = a.Value == "1" || a.Value.Equals("true", StringComparison.OrdinalIgnoreCase);
                else if (name == "icon_origin")
                    m_eIconOrigin = a.Value == "custom" ? XNODE_IconOrigin.XNODE_ICON_ORIGIN_CUSTOM_ICON
                                  : a.Value == "text" ? XNODE_IconOrigin.XNODE_ICON_ORIGIN_SMALL_TEXT_ONLY
                                  : XNODE_IconOrigin.XNODE_ICON_ORIGIN_IMAGE;
                else if (name.ToUpperInvariant() == name)
                    m_fields[name] = a.Value;
            }
        }

        public XNODE_NodeType Type { get { return m_eType; } }
        public int NoChildNodes { get { return m_bExplored ? m_children.Count : 0; } }
        public XNODE_INode Parent { get { return m_pParent; } }
        public XNODE_IModelTreeListener ModelTreeListener { get; set; }
        public XNODE_IconOrigin IconOrigin { get { return m_eIconOrigin; } }

        public void Explore(object pFilter, object pListener)
        {
            XNODE_IModelTreeListener listener = ModelTreeListener;
            if (listener != null) listener.OnExploreStarted(-1);
            if (!m_bExplored)
            {
                if (m_source != null)
                {
                    foreach (XElement e in m_source.Elements())
                    {
                        XNODE_NodeType t;
                        if (XNODE_ModelTree.TryGetType(e.Name.LocalName, out t))
                            m_children.Add(new XNODE_Node(e, t, this));
                    }
                }
                m_bExplored = true;
            }
            if (listener != null) listener.OnExploreEnded(-1);
        }

        public XNODE_INode get_ChildNode(int nIndex)
        {
            if (nIndex < 0 || nIndex >= NoChildNodes) return null;
            return m_children[nIndex];
        }

        /// <summary>Adds a child (for a host or test building a tree in code).</summary>
        public XNODE_Node AddChild(XNODE_NodeType eType)
        {
            XNODE_Node child = new XNODE_Node(eType, this);
            m_children.Add(child);
            m_bExplored = true;
            return child;
        }

        public string get_Field(string sTag, int nIndex)
        {
            string value = null;
            for (XNODE_Node n = this; n != null && value == null; n = n.m_pParent)
                n.m_fields.TryGetValue(sTag ?? "", out value);
            if (value == null) return "";
            if (nIndex < 0) return value;
            string[] parts = value.Split('\\');
            return nIndex < parts.Length ? parts[nIndex] : "";
        }

        public void set_Field(string sTag, string sValue)
        {
            m_fields[sTag] = sValue;
            if (m_pParent != null && m_pParent.ModelTreeListener != null)
                m_pParent.ModelTreeListener.OnUpdateNode(m_pParent.m_children.IndexOf(this));
        }

        public bool CheckTag(string sTag)
        {
            return sTag != null && m_fields.ContainsKey(sTag) && m_fields[sTag] != "";
        }

        public int CompareByTag(XNODE_INode pOther, string sTag)
        {
            string a = get_Field(sTag, -1);
            string b = pOther == null ? "" : pOther.get_Field(sTag, -1);
            double da, db;
            if (double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out da) &&
                double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out db))
                return da.CompareTo(db);
            return Math.Sign(string.CompareOrdinal(a, b));
        }

        public int IsPrimary() { return m_bPrimary ? 1 : 0; }


        public XNODE_INode GetPrimaryStudy()
        {
            foreach (XNODE_Node child in m_children)
                if (child.m_bPrimary) return child;
            return null;
        }

        public void ResetRefresh()
        {
            m_fields.Remove("IS_REFRESHED");
        }

        public IntPtr GenerateBitmap()
        {
            if (m_eType != XNODE_NodeType.XNODE_NT_SERIES && m_eType != XNODE_NodeType.XNODE_NT_SERIES_GROUP && m_eType != XNODE_NodeType.XNODE_NT_MULTI_SERIES_GROUP)
                return IntPtr.Zero;
            using (Bitmap bmp = XNODE_ModelTree.DrawThumbnail(get_Field("MODALITY", 0),
                       Caption(),
                       get_Field(m_eType == XNODE_NodeType.XNODE_NT_SERIES ? "NUMBER_OF_SERIES_RELATED_IMAGES" : "NUMBER_OF_IMAGES_IN_A_GROUP", -1)))
            {
                return bmp.GetHbitmap();
            }
        }

        /// <summary>A series' description; a group's tile is captioned by its series' descriptions.</summary>
        private string Caption()
        {
            if (m_eType == XNODE_NodeType.XNODE_NT_SERIES)
                return get_Field("SERIES_DESCRIPTION", -1);
            List<string> captions = new List<string>();
            if (m_bExplored)
                foreach (XNODE_Node child in m_children) captions.Add(child.Caption());
            else if (m_source != null)
                foreach (XElement e in m_source.Elements("series")) captions.Add(new XNODE_Node(e, XNODE_NodeType.XNODE_NT_SERIES, this).Caption());
            return string.Join(", ", captions);
        }
    }

    /// <summary>Loads the patient model from its data file.</summary>
    public static class XNODE_ModelTree
    {
        /// <summary>The root node (type XNODE_NT_ROOT); its children are the patients.</summary>
        public static XNODE_Node Load(string sPath)
        {
            return FromXml(XDocument.Load(sPath).Root);
        }

        public static XNODE_Node Parse(string sXml)
        {
            return FromXml(XDocument.Parse(sXml).Root);
        }

        private static XNODE_Node FromXml(XElement root)
        {
            return new XNODE_Node(root, XNODE_NodeType.XNODE_NT_ROOT, null);
        }

        internal static bool TryGetType(string sElement, out XNODE_NodeType eType)
        {
            switch (sElement)
            {
                case "patient": eType = XNODE_NodeType.XNODE_NT_PATIENT; return true;
                case "study": eType = XNODE_NodeType.XNODE_NT_STUDY; return true;
                case "dummy_study": eType = XNODE_NodeType.XNODE_NT_STUDY_DUMMY; return true;
                case "order": eType = XNODE_NodeType.XNODE_NT_ORDER; return true;
                case "group": eType = XNODE_NodeType.XNODE_NT_SERIES_GROUP; return true;
                case "multi_group": eType = XNODE_NodeType.XNODE_NT_MULTI_SERIES_GROUP; return true;
                case "series": eType = XNODE_NodeType.XNODE_NT_SERIES; return true;
            }
            eType = XNODE_NodeType.XNODE_NT_ROOT;
            return false;
        }

        /// <summary>The generated thumbnail: a dark tile with the modality, a caption and the image count.</summary>
        internal static Bitmap DrawThumbnail(string sModality, string sCaption, string sCount)
        {
            Bitmap bmp = new Bitmap(96, 96);
            using (Graphics g = Graphics.FromImage(bmp))
            using (LinearGradientBrush back = new LinearGradientBrush(new Rectangle(0, 0, 96, 96), Color.FromArgb(40, 40, 48), Color.Black, 90f))
            using (Font big = new Font(FontFamily.GenericSansSerif, 18f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Font small = new Font(FontFamily.GenericSansSerif, 10f, GraphicsUnit.Pixel))
            {
                g.FillRectangle(back, 0, 0, 96, 96);
                g.DrawEllipse(Pens.Gray, 24, 30, 48, 40);
                g.DrawString(sModality ?? "", big, Brushes.White, 4, 4);
                g.DrawString(sCaption ?? "", small, Brushes.LightGray, new RectangleF(4, 72, 88, 12));
                g.DrawString(sCount ?? "", small, Brushes.Yellow, 4, 84);
            }
            return bmp;
        }
    }
}
