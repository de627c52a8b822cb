using System;
using System.Windows.Forms;
using Basic.Wrappers;
using FullViewer.Logging.Implementations;
using FullViewer.Logging.Abstractions;
using Qualerex.Infra.Log;

namespace Talredex
{
    /// <summary>
    /// Content window that hosts a browser (016's wrapper: WebView2 where it can run, else the
    /// Windows Forms WebBrowser) covering the window.
    /// </summary>
    public class Wnd_WebContentImpl : Wnd_BaseContentImpl
    {
        protected IBrowserComponent browserComponent;
        protected string m_sURL;

        public Wnd_WebContentImpl(bool useThemeColorsInWebControl)
        {
            m_bPaintEmptyAreas = false;
            browserComponent = BrowserComponentCreator.Create(new LoggerInfra(PkgID.WND), ForceWebType.NONE);
            if (useThemeColorsInWebControl)
            {
                browserComponent.SetColorsToWebControl(WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "background_color"),
                    WND_AppearanceObj.Instance.getColorByModule(WND_AppearanceObj.COLOR_MAP_MODULE.MP_COLOR_MAP, "label_forecolor"));
            }
            // The grid layout of the base window places the browser on the whole window.
            m_rectList.Add(new System.Drawing.RectangleF(0, 0, SizeResolution, SizeResolution));
            ((AssymetricGridLayout)LayoutEngine).setRelativeRectangles(m_rectList);
            Controls.Add(browserComponent.Control);
        }

        public IBrowserComponent BrowserComponent { get { return browserComponent; } }

        public string URL { get { return m_sURL; } }

        public virtual void SetURL(string sURL)
        {
            m_sURL = sURL;
            if (browserComponent != null && !string.IsNullOrEmpty(sURL))
                browserComponent.Navigate(sURL);
        }

        /// <summary>
        /// Hands data to the page's SetData function.
        /// </summary>
        public virtual void SetData(string sData)
        {
            if (browserComponent != null)
                browserComponent.InvokeScriptImmediately("SetData", new object[] { sData });
        }
    }
}
