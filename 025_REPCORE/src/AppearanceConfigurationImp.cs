using System;
using Infra;
using REPINFRA;

namespace REPCORE
{
    /// <summary>
    /// A writeable representation of the appearance settings
    /// </summary>
    public class AppearanceConfigurationImp : AppearanceConfiguration
    {
        /// <summary>
        /// Source of the CFG manager and of the path translation that all writes in this class use.
        /// </summary>
        private EditorConfigurationBuilderHelper m_helper;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="appearanceConfigurationBase">the settings to start from.</param>
        public AppearanceConfigurationImp(AppearanceConfigurationBase appearanceConfigurationBase, EditorConfigurationBuilderHelper helper)
            : base(appearanceConfigurationBase)
        {
            this.m_helper = helper;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteViewMode(string val)
        {
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("editor\\tx\\view_mode"), val);
            ViewMode = val;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WritePlaybackControlVisible(enReportingApplicationType application_type, bool val)
        {
            // One key per application type, under "layout\<application
            // type>\show_playback_controls".
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("layout" + @"\" + application_type.ToString() + @"\" + @"show_playback_controls"), System.Convert.ToInt32(val));
            SetPlaybackControlVisible(application_type, val);
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteLayoutType(enReportingApplicationType application_type, enLayoutType val)
        {
            // The layout type is saved only when limited view is enabled. Otherwise the call does
            // nothing, neither in cfg nor in memory.
            if (EnableLimitedView)
            {
                this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath(@"layout" + @"\" + application_type.ToString() + @"\" + @"default_view_type"), val.ToString());
                SetLayoutType(application_type, val);
            }
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="templateViewMode">the value to be written.</param>
        public override void WriteTemplateViewMode(enTemplateViewMode templateViewMode)
        {
            // Template and autotext view modes share the "template_view" subtree but use separate
            // keys.
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("editor\\appearance\\template_view\\template_view_mode"), templateViewMode.ToString());
            TemplateViewMode = templateViewMode;
        }
        
        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="autotextViewMode">the value to be written.</param>
        public override void WriteAutotextViewMode(enTemplateViewMode autotextViewMode)
        {
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("editor\\appearance\\template_view\\autotext_view_mode"), autotextViewMode.ToString());
            AutotextViewMode = autotextViewMode;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="bAllowDragAndDrop">the value to be written.</param>
        public override void WriteAllowDragAndDrop(bool bAllowDragAndDrop)
        {
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\tx\\allow_drag_and_drop"), System.Convert.ToInt32(bAllowDragAndDrop));
            AllowDragAndDrop = bAllowDragAndDrop;
        }
    }
}
